using System;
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
	/// The grid's part for the filter drop-down: a grid over a few rows with a filter row, and a filter icon (button)
	/// per column above it, as in the column headers. A click on an icon shows the provider for that column's filter;
	/// a click on a filter cell's drop-down button has the grid drop down the provider's filter cell editor. When the
	/// menu closes, the column's conditions and the rows left visible are printed.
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
				grid.Dock = DockStyle.Fill;
				grid.FilterRowUIProvider = provider;
				grid.SetDataBinding(new BindingSource(fruits, null), null);
				FlowLayoutPanel icons = new FlowLayoutPanel();
				icons.Dock = DockStyle.Top;
				icons.Height = 32;
				form.Text = "Grid (filter icons above, filter row and visible rows below)";
				form.Width = 480;
				form.Controls.AddRange(new Control[] { grid, icons });
				ShowRows(grid);

				foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
				{
					UltraGridColumn filterColumn = column;
					ColumnFilter filter = column.Band.ColumnFilters[column];
					Action printed = delegate
					{
						Console.WriteLine("Filter on " + filterColumn.Key + " (" + filter.LogicalOperator + "): " +
							string.Join(", ", filter.FilterConditions.Select(c => c.ComparisionOperator + " " + c.CompareValue)));
						ShowRows(grid);
					};
					Button icon = new Button();
					icon.Text = column.Key + " \u25BE";
					icon.AutoSize = true;
					icon.Click += delegate
					{
						WhenClosed(provider, printed);
						provider.Show(filter, grid.Rows, icon.RectangleToScreen(icon.ClientRectangle), grid.Rows.GetFilterValueList(filterColumn));
					};
					icons.Controls.Add(icon);

					// The filter cell editor closes up when the drop-down opened from the filter row closes.
					EmbeddableEditorBase cellEditor = provider.GetFilterCellEditor(column);
					cellEditor.AfterCloseUp += delegate
					{
						if (((UltraGridCell)cellEditor.ElementBeingEdited.OwnerContext).Column == filterColumn)
							WhenClosed(provider, printed);
					};
				}
				form.ShowDialog(owner);
			}
		}

		private static void ShowRows(UltraGrid grid)
		{
			string[] rows = grid.Rows.Where(r => !r.IsFilteredOut)
				.Select(r => string.Format("{0} | {1} | {2:d}", r.Cells["Name"].Value, r.Cells["Amount"].Value, r.Cells["Picked"].Value)).ToArray();
			grid.Invalidate();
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
