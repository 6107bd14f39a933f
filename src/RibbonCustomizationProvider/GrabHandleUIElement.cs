using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.IO;
using Infragistics.Shared;


namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// UIElement for drawing the grab handle (a small image with a line right beside it) between the layout item elements.
	/// </summary>
	public class GrabHandleUIElement : UIElement
	{
		private RibbonItemTreeNodeBase node;
		/// <summary>
		/// Loaded lazily by ImageFromResource; this element owns it and disposes it in OnDispose.
		/// </summary>
		private System.Drawing.Image imageFromResource = null;

		internal GrabHandleUIElement( UIElement parent, RibbonItemTreeNodeBase node ) : base( parent )
		{
			this.node = node;
		}

		/// <summary>
		/// Gets the cursor for the element.
		/// </summary>		
		public override Cursor Cursor
		{
			get	{ return Cursors.Hand; }
		}

		/// <summary>
		/// Draws the background color.
		/// </summary>
		/// <param name="drawParams">Draw Parameters</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams)
		{
			base.DrawBackColor( ref drawParams );
			Rectangle borderRect = this.RectInsideBorders;
			Color borderColor = drawParams.AppearanceData.BorderColor;

			using ( Pen pen = new Pen( borderColor ) )
			{
				// Separator line along the right edge, inset 2 px at the top and bottom.
				drawParams.Graphics.DrawLine( pen, borderRect.Right, borderRect.Top + 2, borderRect.Right, borderRect.Bottom - 2 );
			}

			// The image area is inset 1 px on each side horizontally and 2 px vertically, e.g. a
			// 10x30 rect becomes 8x26.
			borderRect.X += 1;
			borderRect.Y += 2;
			borderRect.Width -= 2;
			borderRect.Height -= 4;

			System.Drawing.Image image;

			// An image set on the appearance wins, and the resource image is then never loaded.
			if ( drawParams.AppearanceData.HasPropertyBeenSet( AppearancePropFlags.Image ) )
				image = drawParams.AppearanceData.Image as System.Drawing.Image;
			else
				image = this.ImageFromResource;

			if ( null != image )
			{
				// Draw the grab handle image tiled when it is shorter than the available height.
				// ====
				if ( image.Height < borderRect.Height )
				{
					Size imgSize = image.Size;
					// Tiles only whole copies, centered: with a 26 px area and a 4 px image, 6
					// tiles fit and the 2 px remainder splits 1 px above. An image wider than the
					// area gives a negative x and shifts left.
					int tilesNum = borderRect.Height / imgSize.Height;

					int x = borderRect.Width - imgSize.Width;
					borderRect.X += x / 2;
					borderRect.Width = imgSize.Width;

					int y = borderRect.Height % imgSize.Height;
					borderRect.Y += y / 2;
					borderRect.Height = imgSize.Height;

					for ( int i = 0; i < tilesNum; i++ )
					{
						drawParams.Graphics.DrawImage( 
							image, 
							borderRect.Location
							);

						borderRect.Y += imgSize.Height;
					}

					// Skips the single scaled draw below.
					return;
				}
				// ====

				Size resizeTo = new Size( 16, 16 );
				int borderX = borderRect.Width - resizeTo.Width;
				if ( borderX > 0 )
				{
					borderRect.X += borderX / 2;
					borderRect.Width = resizeTo.Width;
				}
				int borderY = borderRect.Height - resizeTo.Height;
				if ( borderY > 0 )
				{
					borderRect.Y += borderY / 2;
					borderRect.Height = resizeTo.Height;
				}

				drawParams.Graphics.DrawImage( image, borderRect );
			}
		}


		/// <summary>
		/// Callback that gives the element a chance to provide its own AppearanceData.
		/// </summary>
		/// <param name="appearance">AppearanceData structure to modify.</param>
		/// <param name="requestedProps">Enumeration of flags indicating properties that need to be resolved. To resolve additional properties,
		/// remove the corresponding flag from the requestedProps parameter.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if ( null != this.node )
				this.node.ResolveGrabHandleAppearance( ref appearance, ref requestedProps, this.UIRoleResolved );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Dispose any resources
		/// </summary>
		protected override void OnDispose()
		{
			// Only the resource image is disposed; an appearance image is not owned here.
			if ( null != this.imageFromResource )
			{
				this.imageFromResource.Dispose();
				this.imageFromResource = null;
			}

			if ( null != this.node )
				this.node = null;

			base.OnDispose ();
		}

		/// <summary>
		/// The resolved UIRole for this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				// Returns null after disposal has cleared the node.
				if ( null != this.node )
					return StyleUtils.GetRole( this.node.CustomizationControl, StyleUtils.Role.RibbonCustomizerGrabHandle );

				return null;
			}
		}


		/// <summary>
		/// Gets the image loaded from a resource.
		/// </summary>
		internal System.Drawing.Image ImageFromResource
		{
			get
			{
				if ( null == this.imageFromResource )
				{
					Type type = typeof( GrabHandleUIElement );

					// A missing resource leaves the field null, so nothing is drawn and loading is
					// retried on every access.
					using ( Stream stream = type.Module.Assembly.GetManifestResourceStream( type, "Images.GrabHandle.png" ) )
					{
						if ( null != stream )
							this.imageFromResource = System.Drawing.Image.FromStream( stream );
					}
				}

				return this.imageFromResource;
			}
		}
	}
}
