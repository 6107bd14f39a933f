// Stand-in for a part of the suite's Infragistics.Win.UltraWinEditors namespace, which can't be had here;
// written only from how this project's code calls it. The check editor is a check box that checks; the option set
// keeps a checked index over its items and raises ValueChanged when it changes; the picture box keeps its image.
// Appearances and filters are kept but not drawn (only an appearance image on a text-less check editor, and the
// picture box's Image). An ImageGlyphInfo's image for the state (check state, disabled) is drawn in place of the
// standard glyph; without one the standard look stays.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraCheckEditor : CheckBox, ISupportInitialize
	{
		private AppearanceBase appearance;
		private AppearanceBase hotTrackingAppearance;
		private AppearanceBase indeterminateAppearance;
		private GlyphInfoBase glyphInfo;
		private EditCheckStyle style;
		private Color backColorInternal = Color.Empty;
		private bool useAppStyling = true;
		private DefaultableBoolean useOsThemes;
		private IUIElementCreationFilter creationFilter;
		private IUIElementDrawFilter drawFilter;
		private IUIElementCursorFilter cursorFilter;

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public new AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		public AppearanceBase HotTrackingAppearance
		{
			get
			{
				if (this.hotTrackingAppearance == null)
					this.hotTrackingAppearance = new Infragistics.Win.Appearance();
				return this.hotTrackingAppearance;
			}
			set { this.hotTrackingAppearance = value; }
		}

		public AppearanceBase IndeterminateAppearance
		{
			get
			{
				if (this.indeterminateAppearance == null)
					this.indeterminateAppearance = new Infragistics.Win.Appearance();
				return this.indeterminateAppearance;
			}
			set { this.indeterminateAppearance = value; }
		}

		public GlyphInfoBase GlyphInfo
		{
			get { return this.glyphInfo; }
			set
			{
				this.glyphInfo = value;
				this.Invalidate();
			}
		}

		// Button shows the check box as a push button that stays down while checked.
		public EditCheckStyle Style
		{
			get { return this.style; }
			set
			{
				this.style = value;
				base.Appearance = value == EditCheckStyle.Button ? System.Windows.Forms.Appearance.Button : System.Windows.Forms.Appearance.Normal;
			}
		}

		public bool UseMnemonics
		{
			get { return this.UseMnemonic; }
			set { this.UseMnemonic = value; }
		}

		public Color BackColorInternal
		{
			get { return this.backColorInternal; }
			set { this.backColorInternal = value; }
		}

		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}

		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set { this.useOsThemes = value; }
		}

		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set { this.creationFilter = value; }
		}

		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set { this.drawFilter = value; }
		}

		public IUIElementCursorFilter CursorFilter
		{
			get { return this.cursorFilter; }
			set { this.cursorFilter = value; }
		}

		// An Image of the appearance is drawn over a text-less check editor's centre; the glyph's image for the
		// state over the standard glyph, at the left.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Image image = this.appearance != null ? this.appearance.Image as Image : null;
			if (image != null && string.IsNullOrEmpty(this.Text))
				e.Graphics.DrawImage(image, (this.Width - image.Width) / 2, (this.Height - image.Height) / 2, image.Width, image.Height);
			Image glyph = GlyphImages.Get(this.glyphInfo, this.Enabled, this.CheckState);
			if (glyph != null && this.Style == EditCheckStyle.Default)
			{
				Size size = this.glyphInfo.GlyphSize;
				Rectangle standard = new Rectangle(0, (this.Height - GlyphInfoBase.DefaultGlyphSize.Height) / 2, GlyphInfoBase.DefaultGlyphSize.Width + 1, GlyphInfoBase.DefaultGlyphSize.Height + 1);
				using (Brush back = new SolidBrush(this.BackColor))
					e.Graphics.FillRectangle(back, standard);
				e.Graphics.DrawImage(glyph, new Rectangle(0, (this.Height - size.Height) / 2, size.Width, size.Height));
			}
		}

		// Fills the requested properties from the Appearance, then the control's own colours.
		public void ResolveAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if (this.appearance != null)
				this.appearance.MergeData(ref appData, ref requestedProps);

			if ((requestedProps & AppearancePropFlags.ForeColor) != 0)
			{
				appData.ForeColor = this.ForeColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
			if ((requestedProps & AppearancePropFlags.BackColor) != 0)
			{
				appData.BackColor = this.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}
	}

	public enum EditCheckStyle
	{
		Default, Button
	}

	internal static class GlyphImages
	{
		// The image an ImageGlyphInfo gives for the state, or null.
		internal static Image Get(GlyphInfoBase glyphInfo, bool enabled, CheckState checkState)
		{
			ImageGlyphInfo images = glyphInfo as ImageGlyphInfo;
			if (images == null)
				return null;
			UIElementButtonState state = enabled ? 0 : UIElementButtonState.Disabled;
			if (checkState == CheckState.Checked)
				state |= UIElementButtonState.StateButtonDown;
			else if (checkState == CheckState.Indeterminate)
				state |= UIElementButtonState.Indeterminate;
			return images.GetGlyphImage(state);
		}
	}

	// A row of options, one per item, drawn as text; clicking one checks it.
	public class UltraOptionSet : Control, ISupportInitialize
	{
		private const string CheckedMark = "(\u2022) ";
		private const string UncheckedMark = "( ) ";
		private readonly ValueList valueList = new ValueList();
		private int checkedIndex = -1;
		private AppearanceBase appearance;
		private AppearanceBase itemAppearance;
		private GlyphInfoBase glyphInfo;
		private UIElementBorderStyle borderStyle;
		private Color backColorInternal = Color.Empty;
		private bool useAppStyling = true;
		private DefaultableBoolean useOsThemes;

		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			this.SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public ValueListItemsCollection Items
		{
			get { return this.valueList.ValueListItems; }
		}

		public ValueList ValueList
		{
			get { return this.valueList; }
		}

		// The index of the checked item, or -1; it may be set before the items are added.
		public int CheckedIndex
		{
			get { return this.checkedIndex; }
			set
			{
				if (this.checkedIndex == value)
					return;
				this.checkedIndex = value;
				this.Invalidate();
				if (this.ValueChanged != null)
					this.ValueChanged(this, EventArgs.Empty);
			}
		}

		// The checked item's data value, or null; setting it checks the item holding that value.
		public object Value
		{
			get { return this.checkedIndex >= 0 && this.checkedIndex < this.Items.Count ? this.Items[this.checkedIndex].DataValue : null; }
			set
			{
				int index = -1;
				for (int i = 0; i < this.Items.Count && index < 0; i++)
				{
					if (object.Equals(this.Items[i].DataValue, value))
						index = i;
				}
				this.CheckedIndex = index;
			}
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

		public AppearanceBase ItemAppearance
		{
			get
			{
				if (this.itemAppearance == null)
					this.itemAppearance = new Infragistics.Win.Appearance();
				return this.itemAppearance;
			}
			set { this.itemAppearance = value; }
		}

		public GlyphInfoBase GlyphInfo
		{
			get { return this.glyphInfo; }
			set
			{
				this.glyphInfo = value;
				this.Invalidate();
			}
		}

		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; }
		}

		public Color BackColorInternal
		{
			get { return this.backColorInternal; }
			set { this.backColorInternal = value; }
		}

		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}

		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set { this.useOsThemes = value; }
		}

		private Rectangle GetItemBounds(Graphics graphics, int index)
		{
			int x = 0;
			for (int i = 0; i <= index; i++)
			{
				int width = TextRenderer.MeasureText(graphics, CheckedMark + this.Items[i].DisplayText, this.Font).Width + 8;
				if (i == index)
					return new Rectangle(x, 0, width, this.ClientSize.Height);
				x += width;
			}
			return Rectangle.Empty;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || !this.Enabled)
				return;

			this.Focus();
			using (Graphics graphics = this.CreateGraphics())
			{
				for (int i = 0; i < this.Items.Count; i++)
				{
					if (this.GetItemBounds(graphics, i).Contains(e.Location))
					{
						this.CheckedIndex = i;
						return;
					}
				}
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Right && this.checkedIndex + 1 < this.Items.Count)
				this.CheckedIndex = this.checkedIndex + 1;
			else if (e.KeyCode == Keys.Left && this.checkedIndex > 0)
				this.CheckedIndex = this.checkedIndex - 1;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color foreColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
			for (int i = 0; i < this.Items.Count; i++)
			{
				Rectangle bounds = this.GetItemBounds(e.Graphics, i);
				string text = (i == this.checkedIndex ? CheckedMark : UncheckedMark) + this.Items[i].DisplayText;
				Image glyph = GlyphImages.Get(this.glyphInfo, this.Enabled, i == this.checkedIndex ? CheckState.Checked : CheckState.Unchecked);
				if (glyph != null)
				{
					Size size = this.glyphInfo.GlyphSize;
					e.Graphics.DrawImage(glyph, new Rectangle(bounds.X, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height));
					bounds = new Rectangle(bounds.X + size.Width + 3, bounds.Y, bounds.Width, bounds.Height);
					text = this.Items[i].DisplayText;
				}
				TextRenderer.DrawText(e.Graphics, text, this.Font, bounds, foreColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
			}
		}
	}

	// Keeps the image set (any object; drawn as nothing here).
	public class UltraPictureBox : Control, ISupportInitialize
	{
		private object image;
		private AppearanceBase appearance;
		private AlphaBlendMode alphaBlendMode;
		private Color borderShadowColor = Color.Empty;
		private UIElementBorderStyle borderStyle;
		private Color imageTransparentColor = Color.Empty;
		private bool maintainAspectRatio = true;
		private bool useAppStyling = true;

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public object Image
		{
			get { return this.image; }
			set
			{
				this.image = value;
				this.Invalidate();
			}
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

		public AlphaBlendMode AlphaBlendMode
		{
			get { return this.alphaBlendMode; }
			set { this.alphaBlendMode = value; }
		}

		public Color BorderShadowColor
		{
			get { return this.borderShadowColor; }
			set { this.borderShadowColor = value; }
		}

		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; }
		}

		public Color ImageTransparentColor
		{
			get { return this.imageTransparentColor; }
			set { this.imageTransparentColor = value; }
		}

		public bool MaintainAspectRatio
		{
			get { return this.maintainAspectRatio; }
			set { this.maintainAspectRatio = value; }
		}

		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set { this.useAppStyling = value; }
		}

		// An Image is drawn centred.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Image picture = this.image as Image;
			if (picture != null)
				e.Graphics.DrawImage(picture, (this.Width - picture.Width) / 2, (this.Height - picture.Height) / 2, picture.Width, picture.Height);
		}
	}

	public enum AlphaBlendMode
	{
		Default, Disabled
	}
}
