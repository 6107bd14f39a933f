// Stand-in for the label, group box and panel of the suite's Infragistics.Win.Misc namespace, which can't be had
// here; written only from how this project's code calls them. They keep their settings and draw their text only
// (a label on its appearance's back colour, a group box's caption in a header above its children).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>A label. <see cref="Appearance"/> keeps the instance assigned to it.</summary>
	public class UltraLabel : UltraControlBase
	{
		private AppearanceBase appearance;
		private AppearanceBase hotTrackAppearance;
		private UIElementBorderStyle borderStyleOuter;
		private bool wrapText = true;
		private Size imageSize = Size.Empty;

		public UltraLabel()
		{
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set
			{
				this.appearance = value;
				this.Invalidate();
			}
		}

		/// <summary>Drops the appearance; the next read of <see cref="Appearance"/> makes a fresh one.</summary>
		public void ResetAppearance()
		{
			this.appearance = null;
			this.Invalidate();
		}

		public AppearanceBase HotTrackAppearance
		{
			get
			{
				if (this.hotTrackAppearance == null)
					this.hotTrackAppearance = new Infragistics.Win.Appearance();
				return this.hotTrackAppearance;
			}
			set { this.hotTrackAppearance = value; }
		}

		public UIElementBorderStyle BorderStyleOuter
		{
			get { return this.borderStyleOuter; }
			set { this.borderStyleOuter = value; }
		}

		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; this.Invalidate(); }
		}

		public Size ImageSize
		{
			get { return this.imageSize; }
			set { this.imageSize = value; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.Invalidate();
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size text = TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font);
			return new Size(text.Width + this.Padding.Horizontal + 2, text.Height + this.Padding.Vertical + 2);
		}

		// Draws the text, on the appearance's back colour and in its fore colour when they are set.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			AppearanceBase appearance = this.appearance;
			if (appearance != null && appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				using (SolidBrush brush = new SolidBrush(appearance.BackColor))
					e.Graphics.FillRectangle(brush, this.ClientRectangle);
			}
			Color foreColor = appearance != null && appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor) ? appearance.ForeColor : this.ForeColor;
			TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter;
			if (this.wrapText)
				flags |= TextFormatFlags.WordBreak;
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.Enabled ? foreColor : SystemColors.GrayText, flags);
		}
	}

	/// <summary>A group box: a header of its caption's height (a <see cref="GroupBoxHeaderUIElement"/>, none without a
	/// caption), its children laid out below it. It paints the header's and the content area's back colours and the
	/// caption in the header's fore colour; an opaque content back colour is its children's too.</summary>
	public class UltraGroupBox : UltraControlBase, ISupportInitialize
	{
		private GroupBoxUIElement controlElement;
		private AppearanceBase appearance;
		private AppearanceBase headerAppearance;
		private AppearanceBase contentAreaAppearance;
		private GroupBoxBorderStyle borderStyle;
		private GroupBoxCaptionAlignment captionAlignment;
		private GroupBoxViewStyle viewStyle;
		private readonly LayoutMargins contentPadding = new LayoutMargins();
		private bool wrapText = true;

		public UltraGroupBox()
		{
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.ContainerControl, true);
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		public AppearanceBase HeaderAppearance
		{
			get
			{
				if (this.headerAppearance == null)
					this.headerAppearance = new Infragistics.Win.Appearance();
				return this.headerAppearance;
			}
			set { this.headerAppearance = value; }
		}

		public AppearanceBase ContentAreaAppearance
		{
			get
			{
				if (this.contentAreaAppearance == null)
					this.contentAreaAppearance = new Infragistics.Win.Appearance();
				return this.contentAreaAppearance;
			}
			set { this.contentAreaAppearance = value; }
		}

		public GroupBoxBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; }
		}

		public GroupBoxCaptionAlignment CaptionAlignment
		{
			get { return this.captionAlignment; }
			set { this.captionAlignment = value; }
		}

		public GroupBoxViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set { this.viewStyle = value; }
		}

		public LayoutMargins ContentPadding
		{
			get { return this.contentPadding; }
		}

		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; }
		}

		private int HeaderHeight
		{
			get { return string.IsNullOrEmpty(this.Text) ? 0 : this.Font.Height + 2; }
		}

		/// <summary>The area below the header, where docked children go.</summary>
		public override Rectangle DisplayRectangle
		{
			get
			{
				Rectangle client = this.ClientRectangle;
				int header = Math.Min(this.HeaderHeight, client.Height);
				return new Rectangle(client.Left, client.Top + header, client.Width, client.Height - header);
			}
		}

		/// <summary>A client size set is the content's: the header is added above it.</summary>
		protected override void SetClientSizeCore(int x, int y)
		{
			base.SetClientSizeCore(x, y + this.HeaderHeight);
		}

		public override Color BackColor
		{
			get
			{
				Color color = OpaqueBackColor(this.contentAreaAppearance, OpaqueBackColor(this.appearance, Color.Empty));
				return color.IsEmpty ? base.BackColor : color;
			}
			set { base.BackColor = value; }
		}

		private static Color OpaqueBackColor(AppearanceBase appearance, Color otherwise)
		{
			return appearance != null && appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor) && appearance.BackColor.A == 255
				? appearance.BackColor : otherwise;
		}

		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.controlElement == null)
					this.controlElement = new GroupBoxUIElement(this);
				return this.controlElement;
			}
		}

		// The header follows the size, the caption and the font.
		private void UpdateControlElement()
		{
			if (this.controlElement == null)
				return;
			this.controlElement.Rect = this.ClientRectangle;
			this.controlElement.DirtyChildElements(false);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			this.UpdateControlElement();
			base.OnSizeChanged(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			this.UpdateControlElement();
			base.OnFontChanged(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			this.UpdateControlElement();
			base.OnTextChanged(e);
			this.PerformLayout();
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int header = this.HeaderHeight;
			if (header == 0)
				return;
			Rectangle headerBounds = new Rectangle(0, 0, this.ClientSize.Width, header);
			Color headerBack = OpaqueBackColor(this.headerAppearance, Color.Empty);
			if (!headerBack.IsEmpty)
			{
				using (SolidBrush brush = new SolidBrush(headerBack))
					e.Graphics.FillRectangle(brush, headerBounds);
			}
			Color foreColor = this.ForeColor;
			if (this.appearance != null && this.appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
				foreColor = this.appearance.ForeColor;
			if (this.headerAppearance != null && this.headerAppearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
				foreColor = this.headerAppearance.ForeColor;
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, headerBounds, this.Enabled ? foreColor : SystemColors.GrayText,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}

		private sealed class GroupBoxUIElement : ControlUIElementBase
		{
			internal GroupBoxUIElement(UltraGroupBox groupBox) : base(groupBox)
			{
			}

			protected override void PositionChildElements()
			{
				this.ChildElements.Clear();
				int header = ((UltraGroupBox)this.Control).HeaderHeight;
				if (header == 0)
					return;
				GroupBoxHeaderUIElement headerElement = new GroupBoxHeaderUIElement(this);
				headerElement.Rect = new Rectangle(this.Rect.Left, this.Rect.Top, this.Rect.Width, header);
				this.ChildElements.Add(headerElement);
			}
		}
	}

	/// <summary>A panel whose children go into its <see cref="ClientArea"/>, which scrolls.</summary>
	public class UltraPanel : UltraControlBase
	{
		private readonly Panel clientArea;

		public UltraPanel()
		{
			this.SetStyle(ControlStyles.Selectable, false);
			this.SetStyle(ControlStyles.ContainerControl, true);
			this.clientArea = new Panel();
			this.clientArea.Dock = DockStyle.Fill;
			this.Controls.Add(this.clientArea);
		}

		public Panel ClientArea
		{
			get { return this.clientArea; }
		}

		public bool AutoScroll
		{
			get { return this.clientArea.AutoScroll; }
			set { this.clientArea.AutoScroll = value; }
		}

		public Size AutoScrollMinSize
		{
			get { return this.clientArea.AutoScrollMinSize; }
			set { this.clientArea.AutoScrollMinSize = value; }
		}
	}

	/// <summary>Four margins, each settable on its own.</summary>
	public class LayoutMargins
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	public enum GroupBoxBorderStyle
	{
		None, Rounded4, RectangularSolid, RoundedSolidBorder, IBar, HeaderSolid
	}

	public enum GroupBoxCaptionAlignment
	{
		Near
	}

	public enum GroupBoxViewStyle
	{
		Office2007
	}

	/// <summary>The header element of a group box.</summary>
	public class GroupBoxHeaderUIElement : UIElement
	{
		public GroupBoxHeaderUIElement(UIElement parent) : base(parent)
		{
		}
	}
}
