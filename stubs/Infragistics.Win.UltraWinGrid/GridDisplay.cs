// Stand-in for a part of the suite's Infragistics.Win.UltraWinGrid namespace, which can't be had here; written only
// from how this project's code calls it. The grid shows its rows one below the other (child rows of expanded rows
// under their parent, indented by their band's Indentation): a row's first visible cell is shown by its column's
// ControlContainerEditor (the rendering control, given the cell's value, is painted there), else the row's visible
// cells are shown as text. The editing control of the row in edit mode is placed over that row; a click on a row
// edits its cell.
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
			int y = 0;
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
					string text = string.Empty;
					foreach (UltraGridColumn column in row.Band.Columns)
						if (!column.Hidden)
							text += row.Cells.GetCell(column).Value + "   ";
					TextRenderer.DrawText(e.Graphics, text, this.Font, bounds, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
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

		// A click on a row that isn't edited edits its first visible cell.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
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
