// Stand-in for a part of the suite's Infragistics.Win.UltraWinGrid namespace, which can't be had here; written only
// from how this project's code calls it. The grid shows its rows one below the other (child rows of expanded rows
// under their parent, indented by their band's Indentation): a row's first visible cell is shown by its column's
// ControlContainerEditor (the rendering control, given the cell's value, is painted there), else the row's visible
// cells are shown as text, a column each. The editing control of the row in edit mode is placed over that row; a click
// on a row edits its cell. With a filter row UI provider, a filter row above the rows has a cell per column with a
// drop-down button, whose click edits that filter cell with the provider's filter cell editor and drops it down.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public abstract partial class UltraGridBase
	{
		// The shown rows in display order, each with its bounds.
		internal List<KeyValuePair<UltraGridRow, Rectangle>> GetRowBounds()
		{
			List<KeyValuePair<UltraGridRow, Rectangle>> list = new List<KeyValuePair<UltraGridRow, Rectangle>>();
			int y = this.FilterRowHeight;
			this.AddRowBounds(this.rows, 0, ref y, list);
			return list;
		}

		private void AddRowBounds(RowsCollection rows, int indent, ref int y, List<KeyValuePair<UltraGridRow, Rectangle>> list)
		{
			foreach (UltraGridRow row in rows)
			{
				if (row.IsFilteredOut)
					continue;
				int x = indent + row.Band.Indentation;
				Control control = this.GetCellControl(row);
				int height = control != null ? control.GetPreferredSize(Size.Empty).Height : this.Font.Height + 6;
				height = System.Math.Max(height, this.layout.Override.MinRowHeight);
				list.Add(new KeyValuePair<UltraGridRow, Rectangle>(row, new Rectangle(x, y, System.Math.Max(0, this.ClientSize.Width - x), height)));
				y += height;
				if (row.Expanded && row.ChildBands != null)
					foreach (UltraGridChildBand childBand in row.ChildBands)
						this.AddRowBounds(childBand.Rows, x, ref y, list);
			}
		}

		// The row's first visible cell, or null.
		private static UltraGridCell GetDisplayCell(UltraGridRow row)
		{
			foreach (UltraGridColumn column in row.Band.Columns)
				if (!column.Hidden)
					return row.Cells.GetCell(column);
			return null;
		}

		// The control showing the row: the editing control while the row is edited, else the rendering control
		// holding the cell's value; null when the cell has no control-container editor.
		private Control GetCellControl(UltraGridRow row)
		{
			if (this.editCell != null && this.editCell.Row == row)
				return this.EditingControl;
			UltraGridCell cell = GetDisplayCell(row);
			ControlContainerEditor editor = cell != null ? cell.Column.Editor as ControlContainerEditor : null;
			return editor != null ? editor.PrepareRenderingControl(cell.Value) : null;
		}

		private int FilterRowHeight
		{
			get { return this.rows.FilterRow != null ? this.Font.Height + 8 : 0; }
		}

		// The visible columns of band, each with its part of bounds (equal widths).
		internal static List<KeyValuePair<UltraGridColumn, Rectangle>> GetColumnBounds(UltraGridBand band, Rectangle bounds)
		{
			List<UltraGridColumn> columns = new List<UltraGridColumn>(band.Columns).FindAll(c => !c.Hidden);
			List<KeyValuePair<UltraGridColumn, Rectangle>> list = new List<KeyValuePair<UltraGridColumn, Rectangle>>();
			for (int i = 0; i < columns.Count; i++)
			{
				int left = bounds.X + bounds.Width * i / columns.Count;
				list.Add(new KeyValuePair<UltraGridColumn, Rectangle>(columns[i],
					new Rectangle(left, bounds.Y, bounds.X + bounds.Width * (i + 1) / columns.Count - left, bounds.Height)));
			}
			return list;
		}

		// The filter row's cells, each with its bounds; empty without a filter row.
		private List<KeyValuePair<UltraGridColumn, Rectangle>> GetFilterCellBounds()
		{
			if (this.rows.FilterRow == null)
				return new List<KeyValuePair<UltraGridColumn, Rectangle>>();
			return GetColumnBounds(this.rows.Band, new Rectangle(0, 0, this.ClientSize.Width, this.FilterRowHeight));
		}

		private static Rectangle GetDropDownButtonBounds(Rectangle cell)
		{
			int width = System.Math.Min(SystemInformation.VerticalScrollBarWidth, cell.Width);
			return new Rectangle(cell.Right - width, cell.Y, width, cell.Height);
		}

		// The provider's filter cell editor edits the column's filter cell and drops down.
		private void DropDownFilterCell(UltraGridColumn column, Rectangle bounds)
		{
			EmbeddableEditorBase editor = this.FilterRowUIProvider.GetFilterCellEditor(column);
			if (editor.IsInEditMode)
				editor.ExitEditMode(true, false);
			CellUIElement element = new CellUIElement(this.layout.UIElement, editor, this.rows.FilterRow.Cells.GetCell(column));
			element.Rect = bounds;
			if (editor.EnterEditMode(element, null))
				editor.DropDown();
		}

		internal Rectangle GetRowBounds(UltraGridRow row)
		{
			foreach (KeyValuePair<UltraGridRow, Rectangle> pair in this.GetRowBounds())
				if (pair.Key == row)
					return pair.Value;
			return Rectangle.Empty;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			foreach (KeyValuePair<UltraGridColumn, Rectangle> cell in this.GetFilterCellBounds())
			{
				ControlPaint.DrawBorder3D(e.Graphics, cell.Value, Border3DStyle.SunkenOuter);
				TextRenderer.DrawText(e.Graphics, cell.Key.Header.Caption, this.Font, cell.Value, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
				ControlPaint.DrawComboButton(e.Graphics, GetDropDownButtonBounds(cell.Value), ButtonState.Normal);
			}
			foreach (KeyValuePair<UltraGridRow, Rectangle> pair in this.GetRowBounds())
			{
				UltraGridRow row = pair.Key;
				Rectangle bounds = pair.Value;
				Control control = this.GetCellControl(row);
				if (control != null && this.editCell != null && this.editCell.Row == row)
				{
					if (control.Bounds != bounds)
						control.Bounds = bounds;
				}
				else if (control != null)
				{
					control.Size = bounds.Size;
					DrawControl(control, e.Graphics, bounds.Location);
				}
				else
				{
					foreach (KeyValuePair<UltraGridColumn, Rectangle> cell in GetColumnBounds(row.Band, bounds))
						TextRenderer.DrawText(e.Graphics, string.Format("{0:d}", row.Cells.GetCell(cell.Key).Value), this.Font, cell.Value,
							this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
				}
				if (row == this.activeRow)
					ControlPaint.DrawFocusRectangle(e.Graphics, bounds);
			}
		}

		// Paints control and its visible children (each through DrawToBitmap) at location.
		private static void DrawControl(Control control, Graphics graphics, Point location)
		{
			if (control.Width <= 0 || control.Height <= 0)
				return;
			using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
			{
				control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
				graphics.DrawImage(bitmap, location);
			}
			for (int i = control.Controls.Count - 1; i >= 0; i--)
			{
				Control child = control.Controls[i];
				if (child.Visible)
					DrawControl(child, graphics, new Point(location.X + child.Left, location.Y + child.Top));
			}
		}

		// A click on a filter cell's drop-down button drops it down; a click on a row that isn't edited edits its first
		// visible cell.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			foreach (KeyValuePair<UltraGridColumn, Rectangle> cell in this.GetFilterCellBounds())
			{
				if (GetDropDownButtonBounds(cell.Value).Contains(e.Location))
				{
					this.DropDownFilterCell(cell.Key, cell.Value);
					return;
				}
			}
			foreach (KeyValuePair<UltraGridRow, Rectangle> pair in this.GetRowBounds())
			{
				if (!pair.Value.Contains(e.Location))
					continue;
				UltraGridCell cell = GetDisplayCell(pair.Key);
				if (cell == null)
					pair.Key.Activate();
				else if (this.editCell != cell)
				{
					cell.Activate();
					this.PerformAction(UltraGridAction.EnterEditMode);
				}
				this.Invalidate();
				return;
			}
		}
	}
}
