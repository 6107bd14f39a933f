namespace Infragistics.Win.Design
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using System.Windows.Forms;
	using Infragistics.Win.Misc;
	using Infragistics.Win.SupportDialogs;
	using Infragistics.Win.UltraWinListView;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.FormattedLinkLabel;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.Printing;

	/// <summary>
	/// Only static helpers; it holds no state.
	/// </summary>
	internal class DesignerUtilities
	{
		/// <summary>
		/// Applies an Office 2003 gradient to an AppearanceBase object
		/// </summary>
		internal static void ApplyOffice2003Gradient( AppearanceBase appearance )
		{
			appearance.BackColor	= Office2003Colors.OutlookNavPaneGroupHeaderGradientLight;
			appearance.BackColor2	= Office2003Colors.OutlookNavPaneGroupHeaderGradientDark;
			appearance.BackGradientStyle = GradientStyle.Vertical;
			appearance.ForeColor	= Office2003Colors.OutlookNavPaneGroupHeaderForecolor;
		}

		internal static void InitializePreviewLabel(
			UltraFormattedLinkLabel lblPreview, Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor linkEditor )
		{
			// A null linkEditor leaves the label unchanged. lblPreview is dereferenced only when
			// linkEditor is non-null.
			if ( null != linkEditor )
			{
				lblPreview.BaseURL	= linkEditor.BaseURL;
				lblPreview.UnderlineLinks = linkEditor.UnderlineLinks;
				lblPreview.TextSmoothingMode = linkEditor.TextSmoothingMode;
			}
			
		}

		/// <summary>
		/// Returns null when no manifest resource matches. The name is resolved within the
		/// namespace of the Resources type.
		/// </summary>
		internal static Image GetImageFromResourse(string resourceName)
		{
			Type t = typeof(Infragistics.Win.SupportDialogs.Resources);
			Assembly asm = t.Module.Assembly;

			System.IO.Stream sr = asm.GetManifestResourceStream( t, resourceName );
			Image img =  null;

			// The stream is left open because an Image created by FromStream needs its stream for
			// the image's whole lifetime.
			if ( null != sr )
				img = System.Drawing.Image.FromStream( sr );

			return img;
		}

		/// <summary>
		/// Method to disable applying theme on UltraTab's, UltraGrid, UltraCalculator components drawn on UI Element Embedding property editors
		/// </summary>
		/// <param name="containerControl">The control which will have property editor's controls</param>
		internal static void DisableAllAppStyling(Control containerControl)
        {
			// ensure all controls will not use theme
			UltraControlBase control = containerControl as UltraControlBase;
			// Only Ultra controls and toolbar dock areas get the designer library. Other controls
			// are just walked for their children.
			if (control != null)
			{
				control.StyleLibraryName = "InfragisticsDesignerStyleLibrary";
			}

			// ensure all toolbars dock area will not use theme
			UltraToolbarsDockArea dockArea = containerControl as UltraToolbarsDockArea;
			if (dockArea != null)
			{
				UltraToolbarsManager toolbarsManager = dockArea.ToolbarsManager;
				toolbarsManager.StyleLibraryName = "InfragisticsDesignerStyleLibrary";
			}

			// Recursion reaches every descendant, so nested containers are covered too.
			foreach (Control ctrl in containerControl.Controls)
				DisableAllAppStyling(ctrl);
		}

        /// <summary>
        /// Returns a new bitmap of the same size that the caller owns. Every pixel takes the given
        /// RGB and keeps its source alpha, and the color's own alpha is ignored. For example, with
        /// color (255, 128, 0) the translation row is (1, 0.502, 0), so a half-transparent pixel
        /// comes out as (255, 128, 0) at the same half alpha.
        /// </summary>
        internal static Bitmap ColorizeBitmap(Bitmap srcBitmap, Color color)
        {
            Bitmap coloredBitmap = new Bitmap(srcBitmap.Width, srcBitmap.Height);
            using (Graphics g = Graphics.FromImage(coloredBitmap))
            {
                // Create a color matrix that paints every pixel in the given color, keeping its alpha
                float[][] ptsArray ={
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {color.R/255f, color.G/255f, color.B/255f, 0, 1}
                };

                System.Drawing.Imaging.ColorMatrix clrMatrix = new System.Drawing.Imaging.ColorMatrix(ptsArray);

                // Create ImageAttributes object and set its color matrix
                System.Drawing.Imaging.ImageAttributes imgAttributes = new System.Drawing.Imaging.ImageAttributes();
                imgAttributes.SetColorMatrix(clrMatrix);
                
                // Draw the the image
                g.DrawImage(srcBitmap, 
                    new Rectangle(0, 0, srcBitmap.Width, srcBitmap.Height),
                    0, 0, srcBitmap.Width, srcBitmap.Height,
                    GraphicsUnit.Pixel, imgAttributes);
            }

            return coloredBitmap;
        }
	}
}
