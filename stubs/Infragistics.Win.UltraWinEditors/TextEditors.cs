// Stand-in for a part of the suite's Infragistics.Win.UltraWinEditors namespace, which can't be had here;
// written only from how this project's code calls it. The text editors are text boxes that edit; setting a value
// from code raises ValueChanged at once. Editor buttons are child buttons that raise the click events; the text
// starts after the left buttons and ends before the right ones.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		private readonly EditorButtonsCollection buttonsLeft;
		private readonly EditorButtonsCollection buttonsRight;
		private readonly Collection<Control> buttonControls = new Collection<Control>();
		private IUIElementDrawFilter drawFilter;

		public event EventHandler ValueChanged;
		public event EditorButtonEventHandler EditorButtonClick;
		public event SpinButtonClickEventHandler EditorSpinButtonClick;

		public UltraTextEditor()
		{
			this.buttonsLeft = new EditorButtonsCollection(this);
			this.buttonsRight = new EditorButtonsCollection(this);
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		// The text; a value set from code is shown as its text.
		public object Value
		{
			get { return this.Text; }
			set { this.Text = value == null ? string.Empty : value.ToString(); }
		}

		public EditorButtonsCollection ButtonsLeft
		{
			get { return this.buttonsLeft; }
		}

		public EditorButtonsCollection ButtonsRight
		{
			get { return this.buttonsRight; }
		}

		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set { this.drawFilter = value; }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		// Rebuilds the child buttons from the visible editor buttons.
		internal void UpdateButtons()
		{
			foreach (Control control in this.buttonControls)
			{
				this.Controls.Remove(control);
				control.Dispose();
			}
			this.buttonControls.Clear();

			this.SetTextMargins(this.AddButtonControls(this.buttonsLeft, DockStyle.Left), this.AddButtonControls(this.buttonsRight, DockStyle.Right));
		}

		// Adds the visible buttons; returns their width.
		private int AddButtonControls(EditorButtonsCollection buttons, DockStyle dock)
		{
			int width = 0;
			foreach (EditorButtonBase button in buttons)
			{
				if (!button.Visible)
					continue;

				Control control = button.CreateControl(this);
				control.Dock = dock;
				this.buttonControls.Add(control);
				this.Controls.Add(control);
				width += control.Width;
			}
			return width;
		}

		// Widens the text margins by the buttons' widths. Mono's text box keeps its margins in its document, which
		// UpdateMargins resets to those of the border style; without that document the text stays under the buttons.
		private void SetTextMargins(int left, int right)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			FieldInfo documentField = typeof(TextBoxBase).GetField("document", flags);
			object document = documentField != null ? documentField.GetValue(this) : null;
			MethodInfo updateMargins = document != null ? document.GetType().GetMethod("UpdateMargins", flags) : null;
			if (updateMargins == null)
				return;
			updateMargins.Invoke(document, null);
			FieldInfo leftMargin = document.GetType().GetField("left_margin", flags);
			FieldInfo rightMargin = document.GetType().GetField("right_margin", flags);
			leftMargin.SetValue(document, (int)leftMargin.GetValue(document) + left);
			rightMargin.SetValue(document, (int)rightMargin.GetValue(document) + right);
			if (this.IsHandleCreated)
				typeof(TextBoxBase).GetMethod("CalculateDocument", flags).Invoke(this, null);
			this.Invalidate();
		}

		internal void OnEditorButtonClick(EditorButton button)
		{
			if (this.EditorButtonClick != null)
				this.EditorButtonClick(this, new EditorButtonEventArgs(button));
		}

		internal void OnEditorSpinButtonClick(SpinEditorButton button, SpinButtonItem buttonType)
		{
			if (this.EditorSpinButtonClick != null)
				this.EditorSpinButtonClick(this, new SpinButtonClickEventArgs(button, buttonType));
		}
	}

	// The buttons on one side of a text editor.
	public class EditorButtonsCollection : Collection<EditorButtonBase>
	{
		private readonly UltraTextEditor owner;

		internal EditorButtonsCollection(UltraTextEditor owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, EditorButtonBase item)
		{
			base.InsertItem(index, item);
			item.Owner = this.owner;
			this.owner.UpdateButtons();
		}

		protected override void SetItem(int index, EditorButtonBase item)
		{
			base.SetItem(index, item);
			item.Owner = this.owner;
			this.owner.UpdateButtons();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			this.owner.UpdateButtons();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			this.owner.UpdateButtons();
		}
	}

	public abstract class EditorButtonBase
	{
		private bool visible = true;
		private UltraTextEditor owner;

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (this.visible == value)
					return;
				this.visible = value;
				this.Refresh();
			}
		}

		internal UltraTextEditor Owner
		{
			get { return this.owner; }
			set { this.owner = value; }
		}

		internal void Refresh()
		{
			if (this.owner != null)
				this.owner.UpdateButtons();
		}

		internal abstract Control CreateControl(UltraTextEditor editor);
	}

	public class EditorButton : EditorButtonBase
	{
		private string text;
		private AppearanceBase appearance;

		public string Text
		{
			get { return this.text; }
			set
			{
				this.text = value;
				this.Refresh();
			}
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		internal override Control CreateControl(UltraTextEditor editor)
		{
			Button button = new Button();
			button.Text = string.IsNullOrEmpty(this.text) ? "..." : this.text;
			button.Width = 22;
			button.TabStop = false;
			button.Click += delegate { editor.OnEditorButtonClick(this); };
			return button;
		}
	}

	// Two buttons: up gives SpinButtonItem.PreviousItem, down gives NextItem.
	public class SpinEditorButton : EditorButtonBase
	{
		internal override Control CreateControl(UltraTextEditor editor)
		{
			Panel panel = new Panel();
			panel.Width = 16;
			Button up = new Button();
			up.Text = "+";
			up.TabStop = false;
			up.Dock = DockStyle.Top;
			up.Click += delegate { editor.OnEditorSpinButtonClick(this, SpinButtonItem.PreviousItem); };
			Button down = new Button();
			down.Text = "-";
			down.TabStop = false;
			down.Dock = DockStyle.Fill;
			down.Click += delegate { editor.OnEditorSpinButtonClick(this, SpinButtonItem.NextItem); };
			panel.Controls.Add(down);
			panel.Controls.Add(up);
			panel.Layout += delegate { up.Height = panel.ClientSize.Height / 2; };
			return panel;
		}
	}

	public class EditorButtonUIElement : UIElement
	{
		public EditorButtonUIElement(UIElement parent) : base(parent)
		{
		}
	}

	public class EditorButtonEventArgs : EventArgs
	{
		private readonly EditorButton button;

		public EditorButtonEventArgs(EditorButton button)
		{
			this.button = button;
		}
	}

	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

	public class SpinButtonClickEventArgs : EventArgs
	{
		private readonly SpinEditorButton button;
		private readonly SpinButtonItem buttonType;

		public SpinButtonClickEventArgs(SpinEditorButton button, SpinButtonItem buttonType)
		{
			this.button = button;
			this.buttonType = buttonType;
		}

		public SpinButtonItem ButtonType
		{
			get { return this.buttonType; }
		}
	}

	public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);

	public enum SpinButtonItem
	{
		NextItem, PreviousItem
	}

	// A text box holding a number (or null); typed text that reads as a number becomes the value.
	public class UltraNumericEditor : TextBox, ISupportInitialize
	{
		private object value;
		private object minValue;
		private object maxValue;
		private bool nullable;
		private string maskInput;
		private bool settingText;

		public event EventHandler ValueChanged;

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public object Value
		{
			get { return this.value; }
			set
			{
				if (object.Equals(this.value, value))
					return;
				this.value = value;
				this.settingText = true;
				try
				{
					this.Text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
				}
				finally
				{
					this.settingText = false;
				}
				this.OnValueChanged(EventArgs.Empty);
			}
		}

		public object MinValue
		{
			get { return this.minValue; }
			set { this.minValue = value; }
		}

		public object MaxValue
		{
			get { return this.maxValue; }
			set { this.maxValue = value; }
		}

		public bool Nullable
		{
			get { return this.nullable; }
			set { this.nullable = value; }
		}

		public string MaskInput
		{
			get { return this.maskInput; }
			set { this.maskInput = value; }
		}

		private void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.settingText)
				return;

			string text = this.Text.Trim();
			int integer;
			double number;
			object typed;
			if (text.Length == 0)
				typed = null;
			else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.CurrentCulture, out integer))
				typed = integer;
			else if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
				typed = number;
			else
				return;

			if (object.Equals(this.value, typed))
				return;
			this.value = typed;
			this.OnValueChanged(EventArgs.Empty);
		}
	}

	// A text box holding a date (or null); typed text that reads as a date becomes the value, other text null.
	public class UltraDateTimeEditor : TextBox, ISupportInitialize
	{
		private object value;
		private string maskInput;
		private MaskMode maskDisplayMode;
		private MaskMode maskClipMode;
		private bool settingText;

		public event EventHandler ValueChanged;

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public object Value
		{
			get { return this.value; }
			set
			{
				if (value == DBNull.Value)
					value = null;
				if (object.Equals(this.value, value))
					return;
				this.value = value;
				this.settingText = true;
				try
				{
					this.Text = value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
				}
				finally
				{
					this.settingText = false;
				}
				this.OnValueChanged(EventArgs.Empty);
			}
		}

		public string MaskInput
		{
			get { return this.maskInput; }
			set { this.maskInput = value; }
		}

		public MaskMode MaskDisplayMode
		{
			get { return this.maskDisplayMode; }
			set { this.maskDisplayMode = value; }
		}

		public MaskMode MaskClipMode
		{
			get { return this.maskClipMode; }
			set { this.maskClipMode = value; }
		}

		private void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (this.settingText)
				return;

			DateTime date;
			object typed = null;
			if (DateTime.TryParse(this.Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
				typed = date;

			if (object.Equals(this.value, typed))
				return;
			this.value = typed;
			this.OnValueChanged(EventArgs.Empty);
		}
	}
}
