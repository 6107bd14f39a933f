using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Infragistics.Win.SupportDialogs.Tests
{
	public class FilterTests : IDisposable
	{
		public class Item
		{
			public string Name { get; set; }
			public int Amount { get; set; }
			public DateTime Date { get; set; }
		}

		private readonly UltraGrid grid = new UltraGrid();
		private readonly UltraGridFilterUIProvider provider;

		public FilterTests()
		{
			Licensing.BeginBehindCheck();
			this.provider = new UltraGridFilterUIProvider();
			BindingList<Item> items = new BindingList<Item>
			{
				new Item { Name = "Apple", Amount = 3, Date = new DateTime(2023, 1, 5) },
				new Item { Name = "Pear", Amount = 7, Date = new DateTime(2023, 1, 20) },
				new Item { Name = "Plum", Amount = 3, Date = new DateTime(2024, 6, 1) },
				new Item { Name = "", Amount = 9, Date = DateTime.Today },
			};
			this.grid.SetDataBinding(new BindingSource(items, null), null);
		}

		public void Dispose()
		{
			this.provider.Close(false);
			this.provider.Dispose();
			this.grid.Dispose();
		}

		// The grid's part: the column's live filter and a value list of (All), (Blanks) and the distinct values.
		private ColumnFilter Show(string key)
		{
			UltraGridColumn column = this.grid.DisplayLayout.Bands[0].Columns[key];
			ColumnFilter filter = column.Band.ColumnFilters[column];
			ValueList values = new ValueList();
			values.ValueListItems.Add(new FilterValueListItem(null, UltraWinGrid.Resources.GetString("RowFilterDropDownAllItem")));
			values.ValueListItems.Add(new FilterValueListItem(null, UltraWinGrid.Resources.GetString("RowFilterDropDownBlanksItem")));
			foreach (object value in this.grid.Rows.Select(r => r.Cells[key].Value).Where(v => !"".Equals(v)).Distinct())
				values.ValueListItems.Add(value, Convert.ToString(value));
			this.provider.Show(filter, this.grid.Rows, new Rectangle(10, 10, 16, 16), values);
			return filter;
		}

		private UltraTree Tree
		{
			get { return Ui.Field<UltraTree>(this.provider, "tree"); }
		}

		private string[] VisibleNames
		{
			get { return this.grid.Rows.Where(r => !r.IsFilteredOut).Select(r => (string)r.Cells["Name"].Value).ToArray(); }
		}

		[Fact]
		public void TwoTickedValuesAndOkFilterTheGridToTheirRows()
		{
			ColumnFilter filter = this.Show("Name");
			Assert.True(this.provider.IsShown);
			UltraTree tree = this.Tree;
			Assert.Equal(new[] { "(All)", "(Blanks)", "Apple", "Pear", "Plum" }, tree.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
			tree.Nodes[0].CheckedState = CheckState.Unchecked;
			tree.Nodes[2].CheckedState = CheckState.Checked;
			tree.Nodes[4].CheckedState = CheckState.Checked;
			this.provider.Close(true);
			Assert.False(this.provider.IsShown);
			Assert.Equal(FilterLogicalOperator.Or, filter.LogicalOperator);
			Assert.Equal(new object[] { "Apple", "Plum" }, filter.FilterConditions.Select(c => c.CompareValue));
			Assert.All(filter.FilterConditions, c => Assert.Equal(FilterComparisionOperator.Equals, c.ComparisionOperator));
			Assert.Equal(new[] { "Apple", "Plum" }, this.VisibleNames);
		}
	}
}
