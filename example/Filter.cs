using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinGrid;

namespace Example
{
	/// <summary>
	/// The grid's part for the filter drop-down: a grid over a few rows, a filter icon (button) per column. A click
	/// shows the provider for that column's filter; when the menu closes, the column's conditions and the rows left
	/// visible are printed. The grid stand-in draws nothing, so a list shows its visible rows.
	/// </summary>
	internal static class Filter
	{
		public class Fruit
		{
			public string Name { get; set; }
			public int Amount { get; set; }
			public DateTime Picked { get; set; }
		}

		internal static void Run(IWin32Window owner)
		{
			using (UltraGridFilterUIProvider provider = new UltraGridFilterUIProvider())
			using (Form form = new Form())
			{
				BindingList<Fruit> fruits = new BindingList<Fruit>
				{
					new Fruit { Name = "Apple", Amount = 3, Picked = new DateTime(2024, 9, 2) },
					new Fruit { Name = "Pear", Amount = 7, Picked = new DateTime(2024, 9, 20) },
					new Fruit { Name = "Plum", Amount = 3, Picked = new DateTime(2025, 7, 14) },
					new Fruit { Name = "", Amount = 12, Picked = DateTime.Today },
				};
				UltraGrid grid = new UltraGrid();
				grid.Visible = false;
				grid.SetDataBinding(new BindingSource(fruits, null), null);
				ListBox visibleRows = new ListBox();
				visibleRows.Dock = DockStyle.Fill;
				FlowLayoutPanel icons = new FlowLayoutPanel();
				icons.Dock = DockStyle.Top;
				icons.Height = 32;
				form.Text = "Grid (filter icons above, visible rows below)";
				form.Controls.AddRange(new Control[] { visibleRows, icons, grid });
				ShowRows(grid, visibleRows);

				foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
				{
					Button icon = new Button();
					icon.Text = column.Key + " \u25BE";
					icon.AutoSize = true;
					UltraGridColumn iconColumn = column;
					icon.Click += delegate
					{
						ColumnFilter filter = iconColumn.Band.ColumnFilters[iconColumn];
						WhenClosed(provider, delegate
						{
							Console.WriteLine("Filter on " + iconColumn.Key + " (" + filter.LogicalOperator + "): " +
								string.Join(", ", filter.FilterConditions.Select(c => c.ComparisionOperator + " " + c.CompareValue)));
							ShowRows(grid, visibleRows);
						});
						provider.Show(filter, grid.Rows, icon.RectangleToScreen(icon.ClientRectangle), Values(grid.Rows, iconColumn));
					};
					icons.Controls.Add(icon);
				}
				form.ShowDialog(owner);
			}
		}

		// The grid's value list: (All), (Blanks) when a cell is blank, then the distinct values in order.
		private static ValueList Values(RowsCollection rows, UltraGridColumn column)
		{
			ValueList values = new ValueList();
			List<object> cells = rows.Select(r => r.Cells[column.Key].Value).ToList();
			values.ValueListItems.Add(new FilterValueListItem(null, Resources.GetString("RowFilterDropDownAllItem")));
			if (cells.Any(v => v == null || "".Equals(v)))
				values.ValueListItems.Add(new FilterValueListItem(null, Resources.GetString("RowFilterDropDownBlanksItem")));
			foreach (object value in cells.Where(v => v != null && !"".Equals(v)).Distinct().OrderBy(v => v))
				values.ValueListItems.Add(value, value is DateTime ? ((DateTime)value).ToShortDateString() : value.ToString());
			return values;
		}

		private static void ShowRows(UltraGrid grid, ListBox list)
		{
			string[] rows = grid.Rows.Where(r => !r.IsFilteredOut)
				.Select(r => string.Format("{0} | {1} | {2:d}", r.Cells["Name"].Value, r.Cells["Amount"].Value, r.Cells["Picked"].Value)).ToArray();
			list.Items.Clear();
			list.Items.AddRange(rows);
			Console.WriteLine("Visible rows: " + string.Join("; ", rows));
		}

		// The provider raises nothing when its menu closes: the grid looks a moment later, when the menu and any dialog
		// opened from it (the custom filter dialog) have closed.
		private static void WhenClosed(UltraGridFilterUIProvider provider, Action closed)
		{
			int forms = Application.OpenForms.Count;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				if (provider.IsShown || Application.OpenForms.Count > forms)
					return;
				timer.Dispose();
				closed();
			};
			timer.Start();
		}
	}
}
