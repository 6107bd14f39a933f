// Stand-in for the buttons of the suite's Infragistics.Win.Misc namespace, which can't be had here;
// written only from how this project's code calls them. They act like buttons and draw a plain button face.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.Misc
{
	/// <summary>A button: clicking it (mouse, space, mnemonic, <see cref="PerformClick"/>, or the form's Enter/Escape
	/// as its AcceptButton/CancelButton) sets the form's DialogResult from its own, then raises Click.</summary>
	public class UltraButton : UltraControlBase, IButtonControl
	{
		private System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.None;
		private bool isDefault;
		private AppearancesCollection appearances;
		private AppearanceBase appearance;
		private AppearanceBase hotTrackAppearance;
		private AppearanceBase pressedAppearance;
		private UIElementButtonStyle buttonStyle;
		private DefaultableBoolean useFlatMode;
		private DefaultableBoolean useHotTracking;
		private bool showOutline = true;
		private bool wrapText = true;
		private ImageList imageList;
		private Size imageSize = Size.Empty;

		public UltraButton()
		{
			this.SetStyle(ControlStyles.StandardClick | ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
		}

		public System.Windows.Forms.DialogResult DialogResult
		{
			get { return this.dialogResult; }
			set { this.dialogResult = value; }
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

		[Browsable(false)]
		public AppearancesCollection Appearances
		{
			get
			{
				if (this.appearances == null)
					this.appearances = new AppearancesCollection();
				return this.appearances;
			}
		}

		/// <summary>Hooked to the sub-objects' change events: the button repaints.</summary>
		protected void SubObjectPropChangeHandler(PropChangeInfo propChange)
		{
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

		public AppearanceBase PressedAppearance
		{
			get
			{
				if (this.pressedAppearance == null)
					this.pressedAppearance = new Infragistics.Win.Appearance();
				return this.pressedAppearance;
			}
			set { this.pressedAppearance = value; }
		}

		public UIElementButtonStyle ButtonStyle
		{
			get { return this.buttonStyle; }
			set { this.buttonStyle = value; this.Invalidate(); }
		}

		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set { this.useFlatMode = value; }
		}

		public DefaultableBoolean UseHotTracking
		{
			get { return this.useHotTracking; }
			set { this.useHotTracking = value; }
		}

		public bool ShowOutline
		{
			get { return this.showOutline; }
			set { this.showOutline = value; }
		}

		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; this.Invalidate(); }
		}

		public ImageList ImageList
		{
			get { return this.imageList; }
			set { this.imageList = value; }
		}

		public Size ImageSize
		{
			get { return this.imageSize; }
			set { this.imageSize = value; }
		}

		/// <summary>Fills the requested values from the button's appearance, then from the control's colours.</summary>
		public void ResolveAppearance(ref AppearanceData appData, ref AppearancePropFlags flags)
		{
			if (this.appearance != null)
				this.appearance.MergeData(ref appData, ref flags);
			if ((flags & AppearancePropFlags.ForeColor) != 0)
			{
				appData.ForeColor = this.ForeColor;
				flags &= ~AppearancePropFlags.ForeColor;
			}
			if ((flags & AppearancePropFlags.BackColor) != 0)
			{
				appData.BackColor = this.BackColor;
				flags &= ~AppearancePropFlags.BackColor;
			}
		}

		public void NotifyDefault(bool value)
		{
			this.isDefault = value;
		}

		public void PerformClick()
		{
			if (this.Enabled)
				this.OnClick(EventArgs.Empty);
		}

		protected override void OnClick(EventArgs e)
		{
			Form form = this.FindForm();
			if (form != null && this.dialogResult != System.Windows.Forms.DialogResult.None)
				form.DialogResult = this.dialogResult;
			base.OnClick(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (e.KeyCode == Keys.Space && !e.Handled)
			{
				e.Handled = true;
				this.PerformClick();
			}
		}

		protected override bool ProcessMnemonic(char charCode)
		{
			if (this.Enabled && this.Visible && Control.IsMnemonic(charCode, this.Text))
			{
				this.PerformClick();
				return true;
			}
			return base.ProcessMnemonic(charCode);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.Invalidate();
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size text = TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font);
			return new Size(Math.Max(text.Width + 16, this.MinimumSize.Width), Math.Max(text.Height + 10, this.MinimumSize.Height));
		}

		// Draws a Windows Forms button's plain face and border (none for the borderless styles), then the text, with the
		// appearance's back colour, fore colour and image when they are set.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle bounds = this.ClientRectangle;
			if (this.buttonStyle != UIElementButtonStyle.Borderless && this.buttonStyle != UIElementButtonStyle.BorderlessCenter
				&& bounds.Width > 4 && bounds.Height > 4)
			{
				ControlPaint.DrawButton(e.Graphics, bounds, this.buttonStyle == UIElementButtonStyle.Flat ? ButtonState.Flat : ButtonState.Normal);
				bounds.Inflate(-2, -2);
			}
			AppearanceBase appearance = this.appearance;
			if (appearance != null && appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				using (SolidBrush brush = new SolidBrush(appearance.BackColor))
					e.Graphics.FillRectangle(brush, bounds);
			}
			Image image = appearance != null ? appearance.Image as Image : null;
			if (image != null)
			{
				int x = string.IsNullOrEmpty(this.Text) ? (bounds.Width - image.Width) / 2 : 4;
				Rectangle imageBounds = new Rectangle(x, (bounds.Height - image.Height) / 2, image.Width, image.Height);
				if (this.Enabled)
					e.Graphics.DrawImage(image, imageBounds);
				else
					ControlPaint.DrawImageDisabled(e.Graphics, image, imageBounds.X, imageBounds.Y, this.BackColor);
				bounds = Rectangle.FromLTRB(imageBounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
			}
			Color foreColor = appearance != null && appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor) ? appearance.ForeColor : this.ForeColor;
			TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
			if (this.wrapText)
				flags |= TextFormatFlags.WordBreak;
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, bounds, this.Enabled ? foreColor : SystemColors.GrayText, flags);
		}
	}

	/// <summary>A button that drops down its <see cref="PopupItem"/>: a <see cref="PopupMenuTool"/> or an
	/// <see cref="UltraPopupControlContainer"/>. Clicking it drops down (or closes up when dropped down).</summary>
	public class UltraDropDownButton : UltraButton
	{
		private object popupItem;
		private ControlUIElementBase controlElement;
		private SplitButtonDisplayStyle style;
		private bool isDroppedDown;

		public object PopupItem
		{
			get { return this.popupItem; }
			set { this.popupItem = value; }
		}

		public SplitButtonDisplayStyle Style
		{
			get { return this.style; }
			set { this.style = value; this.Invalidate(); }
		}

		[Browsable(false)]
		public bool IsDroppedDown
		{
			get { return this.isDroppedDown; }
		}

		/// <summary>Drops down: <see cref="OnDroppingDown"/> first; unless cancelled and if there is a
		/// <see cref="PopupItem"/>, shows it; only then is <see cref="IsDroppedDown"/> true.</summary>
		internal void DropDown()
		{
			if (this.isDroppedDown)
				return;
			CancelEventArgs e = new CancelEventArgs();
			this.OnDroppingDown(e);
			if (e.Cancel || this.popupItem == null)
				return;
			UltraPopupControlContainer container = this.popupItem as UltraPopupControlContainer;
			if (container != null)
				container.Show(this);
			PopupMenuTool menu = this.popupItem as PopupMenuTool;
			if (menu != null)
				menu.ShowPopup(this.PointToScreen(new Point(0, this.Height)), this);
			this.isDroppedDown = true;
		}

		/// <summary>Hides the drop-down, then calls <see cref="OnClosedUp"/>.</summary>
		public void CloseUp()
		{
			if (!this.isDroppedDown)
				return;
			UltraPopupControlContainer container = this.popupItem as UltraPopupControlContainer;
			if (container != null)
				container.Close();
			PopupMenuTool menu = this.popupItem as PopupMenuTool;
			if (menu != null && menu.IsOpen)
				menu.ClosePopup();
			this.isDroppedDown = false;
			this.OnClosedUp(EventArgs.Empty);
		}

		protected virtual void OnDroppingDown(CancelEventArgs e)
		{
		}

		protected virtual void OnClosedUp(EventArgs e)
		{
		}

		/// <summary>A click closes up a shown drop-down, otherwise drops down (a menu may have closed itself).</summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			bool wasShown = this.isDroppedDown && this.IsPopupShown();
			if (this.isDroppedDown)
				this.CloseUp();
			if (!wasShown)
				this.DropDown();
		}

		// The root element holds a SplitButtonUIElement showing the image and text, which the creation filter may rework.
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.controlElement == null)
					this.controlElement = new DropDownButtonUIElement(this);
				return this.controlElement;
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			if (this.controlElement != null)
			{
				this.controlElement.Rect = this.ClientRectangle;
				this.controlElement.DirtyChildElements(false);
			}
			base.OnSizeChanged(e);
		}

		private sealed class DropDownButtonUIElement : ControlUIElementBase
		{
			internal DropDownButtonUIElement(Control control) : base(control)
			{
			}

			protected override void PositionChildElements()
			{
				SplitButtonUIElement split = new SplitButtonUIElement(this);
				split.Rect = this.Rect;
				this.ChildElements.Clear();
				this.ChildElements.Add(split);
			}
		}

		private bool IsPopupShown()
		{
			UltraPopupControlContainer container = this.popupItem as UltraPopupControlContainer;
			if (container != null)
				return container.IsDisplayed;
			PopupMenuTool menu = this.popupItem as PopupMenuTool;
			return menu != null && menu.IsOpen;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.isDroppedDown)
			{
				UltraPopupControlContainer container = this.popupItem as UltraPopupControlContainer;
				if (container != null)
					container.Close();
				this.isDroppedDown = false;
			}
			base.Dispose(disposing);
		}
	}

	public enum SplitButtonDisplayStyle
	{
		DropDownOnly, DropDownButtonOnly
	}

	/// <summary>The element of a drop-down button.</summary>
	public class SplitButtonUIElement : UIElement
	{
		public SplitButtonUIElement(UIElement parent) : base(parent)
		{
		}

		protected override void PositionChildElements()
		{
			ImageAndTextUIElementEx content = new ImageAndTextUIElementEx(this);
			content.Rect = this.Rect;
			content.Text = this.Control != null ? this.Control.Text : null;
			this.ChildElements.Clear();
			this.ChildElements.Add(content);
		}
	}
}
