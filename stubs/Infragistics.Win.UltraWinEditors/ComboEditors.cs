// Stand-in for a part of the suite's Infragistics.Win.UltraWinEditors namespace, which can't be had here;
// written only from how this project's code calls it. The combo holds a value list and a selection; setting the
// selection, value or text from code raises ValueChanged and SelectionChanged at once. It draws its text only and
// drops down a menu of its items (with their images).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraComboEditor : Control, ISupportInitialize
	{
		private ValueList valueList = new ValueList();
		private ValueListItem selectedItem;
		private DropDownStyle dropDownStyle;
		private EmbeddableElementDisplayStyle displayStyle;
		private DropDownResizeHandleStyle dropDownResizeHandleStyle;
		private bool limitToList;
		private IUIElementCreationFilter creationFilter;
		private IUIElementDrawFilter drawFilter;
		private IUIElementCursorFilter cursorFilter;

		public event EventHandler ValueChanged;
		public event EventHandler SelectionChanged;

		public UltraComboEditor()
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
			set { this.valueList = value ?? new ValueList(); }
		}

		// The selected item while it is still among the items.
		public ValueListItem SelectedItem
		{
			get { return this.selectedItem != null && this.Items.Contains(this.selectedItem) ? this.selectedItem : null; }
		}

		public int SelectedIndex
		{
			get { return this.SelectedItem == null ? -1 : this.Items.IndexOf(this.selectedItem); }
			set
			{
				ValueListItem item = value >= 0 && value < this.Items.Count ? this.Items[value] : null;
				this.Change(item, string.Empty);
			}
		}

		// The selected item's data value; without a selection, the typed text (null when empty or with a list-only style).
		public object Value
		{
			get
			{
				ValueListItem item = this.SelectedItem;
				if (item != null)
					return item.DataValue;
				if (this.dropDownStyle == DropDownStyle.DropDownList || base.Text.Length == 0)
					return null;
				return base.Text;
			}
			set
			{
				foreach (ValueListItem item in this.Items)
				{
					if (object.Equals(item.DataValue, value))
					{
						this.Change(item, null);
						return;
					}
				}
				this.Change(null, value == null || value == DBNull.Value ? string.Empty : value.ToString());
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				string text = value ?? string.Empty;
				foreach (ValueListItem item in this.Items)
				{
					if (item.DisplayText == text)
					{
						this.Change(item, null);
						return;
					}
				}
				this.Change(null, text);
			}
		}

		public DropDownStyle DropDownStyle
		{
			get { return this.dropDownStyle; }
			set { this.dropDownStyle = value; }
		}

		public EmbeddableElementDisplayStyle DisplayStyle
		{
			get { return this.displayStyle; }
			set { this.displayStyle = value; }
		}

		public DropDownResizeHandleStyle DropDownResizeHandleStyle
		{
			get { return this.dropDownResizeHandleStyle; }
			set { this.dropDownResizeHandleStyle = value; }
		}

		public bool LimitToList
		{
			get { return this.limitToList; }
			set { this.limitToList = value; }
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

		// Shows the items in a menu below the control; choosing one selects it.
		public void DropDown()
		{
			if (!this.IsHandleCreated || !this.Visible)
				return;

			this.BeforeDropDown();
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (ValueListItem item in this.Items)
			{
				ValueListItem chosen = item;
				ToolStripMenuItem menuItem = new ToolStripMenuItem(item.DisplayText, item.Appearance.Image as Image);
				menuItem.Checked = item == this.SelectedItem;
				menuItem.Click += delegate { this.Change(chosen, null); };
				menu.Items.Add(menuItem);
			}
			menu.Closed += delegate { menu.BeginInvoke(new MethodInvoker(menu.Dispose)); };
			menu.Show(this, new Point(0, this.Height));
		}

		internal virtual void BeforeDropDown()
		{
		}

		// Selects the item (or none, keeping the text), then raises ValueChanged and SelectionChanged for what changed.
		private void Change(ValueListItem item, string text)
		{
			object oldValue = this.Value;
			ValueListItem oldItem = this.SelectedItem;

			this.selectedItem = item;
			base.Text = item != null ? item.DisplayText : (this.dropDownStyle == DropDownStyle.DropDownList ? string.Empty : text ?? string.Empty);
			this.Invalidate();

			if (!object.Equals(oldValue, this.Value) && this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
			if (oldItem != item && this.SelectionChanged != null)
				this.SelectionChanged(this, EventArgs.Empty);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				this.Focus();
				this.DropDown();
			}
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled)
				return;

			int index = this.SelectedIndex;
			if (e.KeyCode == Keys.Down && index + 1 < this.Items.Count)
				this.SelectedIndex = index + 1;
			else if (e.KeyCode == Keys.Up && index > 0)
				this.SelectedIndex = index - 1;
			else if (e.KeyCode == Keys.F4)
				this.DropDown();
		}

		// With an editable style, typed characters edit the text.
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || this.dropDownStyle == DropDownStyle.DropDownList)
				return;

			string text = base.Text;
			if (e.KeyChar == '\b')
				text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
			else if (!char.IsControl(e.KeyChar))
				text += e.KeyChar;
			else
				return;

			this.Text = text;
			e.Handled = true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle bounds = this.ClientRectangle;
			TextRenderer.DrawText(e.Graphics, "\u25BE", this.Font, bounds, this.ForeColor,
				TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
			bounds.Width -= 16;
			TextRenderer.DrawText(e.Graphics, base.Text, this.Font, bounds, this.ForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}
	}

	// A combo of the installed font names; its value is the chosen or typed name (null when empty).
	public class UltraFontNameEditor : UltraComboEditor
	{
		internal override void BeforeDropDown()
		{
			if (this.Items.Count > 0)
				return;

			foreach (FontFamily family in FontFamily.Families)
				this.Items.Add(family.Name);
		}
	}

	// Holds a colour; Color and Value (null for none) are the same setting, and setting either raises
	// ColorChanged and ValueChanged at once. Clicking opens a colour dialog.
	public class UltraColorPicker : Control, ISupportInitialize
	{
		private Color color = Color.Empty;

		public event EventHandler ColorChanged;
		public event EventHandler ValueChanged;

		public UltraColorPicker()
		{
			this.SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
		}

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

		public Color Color
		{
			get { return this.color; }
			set
			{
				if (this.color == value)
					return;
				this.color = value;
				base.Text = value.IsEmpty ? string.Empty : new ColorConverter().ConvertToString(null, CultureInfo.InvariantCulture, value);
				this.Invalidate();
				if (this.ColorChanged != null)
					this.ColorChanged(this, EventArgs.Empty);
				if (this.ValueChanged != null)
					this.ValueChanged(this, EventArgs.Empty);
			}
		}

		public object Value
		{
			get { return this.color.IsEmpty ? null : (object)this.color; }
			set { this.Color = value is Color ? (Color)value : Color.Empty; }
		}

		// The colour's invariant text; text that names a colour sets it.
		public override string Text
		{
			get { return base.Text; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					this.Color = Color.Empty;
					return;
				}
				try
				{
					this.Color = (Color)new ColorConverter().ConvertFromString(null, CultureInfo.InvariantCulture, value);
				}
				catch (Exception)
				{
				}
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = this.color;
				if (dialog.ShowDialog(this) == DialogResult.OK)
					this.Color = dialog.Color;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, base.Text, this.Font, this.ClientRectangle, this.ForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
		}
	}
}
