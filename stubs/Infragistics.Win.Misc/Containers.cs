// Stand-in for the label, group box and panel of the suite's Infragistics.Win.Misc namespace, which can't be had
// here; written only from how this project's code calls them. They keep their settings and draw their text only
// (a label on its appearance's back colour).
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

	/// <summary>A group box: a container that shows its caption.</summary>
	public class UltraGroupBox : UltraControlBase, ISupportInitialize
	{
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

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, new Point(2, 1), this.Enabled ? this.ForeColor : SystemColors.GrayText);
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
