using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.SupportDialogs.FilterUIProvider;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Infragistics.Win.SupportDialogs.Tests
{
	/// <summary>The grid filter drop-down, behind the licence check: the test does the grid's part.</summary>
	public class FilterTests : IDisposable
	{
		public class Item
		{
			public string Name { get; set; }
			public int Amount { get; set; }
			public DateTime Date { get; set; }
		}

		/// <summary>
		/// The grid is disposed after the provider, in Dispose.
		/// </summary>
		private readonly UltraGrid grid = new UltraGrid();
		private readonly UltraGridFilterUIProvider provider;

		public FilterTests()
		{
			// The check begins before the provider is built, so the provider is constructed behind
			// it.
			Licensing.BeginBehindCheck();
			this.provider = new UltraGridFilterUIProvider();
			// Four rows. Apple and Plum share Amount 3. The empty Name is the row behind
			// "(Blanks)". Two dates fall in January 2023, one in 2024, and one on today, which
			// adds a node for the current year.
			this.grid.SetDataBinding(new BindingSource(new BindingList<Item>
			{
				new Item { Name = "Apple", Amount = 3, Date = new DateTime(2023, 1, 5) },
				new Item { Name = "Pear", Amount = 7, Date = new DateTime(2023, 1, 20) },
				new Item { Name = "Plum", Amount = 3, Date = new DateTime(2024, 6, 1) },
				new Item { Name = "", Amount = 9, Date = DateTime.Today },
			}, null), null);
		}

		public void Dispose()
		{
			this.provider.Dispose();
			this.grid.Dispose();
		}

		// The grid's part: the column's live filter, the grid's value list for the column, Show.
		private ColumnFilter Show(string key)
		{
			UltraGridColumn column = this.grid.DisplayLayout.Bands[0].Columns[key];
			// The provider gets the column's live filter, so OK writes straight into it. The value
			// list is the one the grid builds from its rows.
			this.provider.Show(column.Band.ColumnFilters[column], this.grid.Rows, new Rectangle(10, 10, 16, 16), this.grid.Rows.GetFilterValueList(column));
			Assert.True(this.provider.IsShown);
			// The same live filter is returned, so a test can check what the drop-down wrote into
			// it.
			return column.Band.ColumnFilters[column];
		}

		private PopupMenuTool Menu
		{
			get { return Ui.Field<PopupMenuTool>(this.provider, "mainPopupTool"); }
		}

		private TreeNodesCollection Nodes
		{
			get { return Ui.Field<UltraTree>(this.provider, "tree").Nodes; }
		}

		private string[] Visible
		{
			// These are the names of the rows the filter lets through, in row order.
			get { return this.grid.Rows.Where(r => !r.IsFilteredOut).Select(r => (string)r.Cells["Name"].Value).ToArray(); }
		}

		// A click on the OK or Cancel button of the menu's button area.
		private void Press(ActionButtonType type)
		{
			// The button is found by its type inside the OkCancel tool's element. The mouse point
			// is 2 pixels inside its rectangle so the hit lands on it.
			UIElement button = this.Menu.Tools["OkCancel"].UIElement.GetDescendant(typeof(ActionButtonUIElement), type);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, button.Rect.X + 2, button.Rect.Y + 2, 0);
			// A click needs both the down and the up, in that order.
			Ui.Call(button.Control, "OnMouseDown", e);
			Ui.Call(button.Control, "OnMouseUp", e);
		}

		[Fact]
		public void TwoTickedValuesAndOkGiveOredEqualsConditionsAndFilterTheRows()
		{
			ColumnFilter filter = this.Show("Name");
			// "(All)" and "(Blanks)" come before the values, and with no filter every node starts
			// ticked.
			Assert.Equal(new[] { "(All)", "(Blanks)", "Apple", "Pear", "Plum" }, this.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
			Assert.True(this.Nodes.Cast<UltraTreeNode>().All(n => n.CheckedState == CheckState.Checked));
			// Unticking (All) unticks every node. Ticking two values afterwards leaves (All)
			// partly ticked.
			this.Nodes[0].CheckedState = CheckState.Unchecked;
			this.Nodes[2].CheckedState = CheckState.Checked;
			this.Nodes[4].CheckedState = CheckState.Checked;
			Assert.Equal(CheckState.Indeterminate, this.Nodes[0].CheckedState);
			this.Press(ActionButtonType.Ok);

			Assert.False(this.provider.IsShown);
			Assert.Equal(FilterLogicalOperator.Or, filter.LogicalOperator);
			// Each ticked value becomes one Equals condition, and the conditions are joined with
			// Or.
			Assert.Equal(new object[] { "Apple", "Plum" }, filter.FilterConditions.Select(c => c.CompareValue));
			Assert.All(filter.FilterConditions, c => Assert.Equal(FilterComparisionOperator.Equals, c.ComparisionOperator));
			Assert.Equal(new[] { "Apple", "Plum" }, this.Visible);
		}

		[Fact]
		public void TheFilterRowsCellDropsDownTheColumnsValuesAndOkFilters()
		{
			this.grid.FilterRowUIProvider = this.provider;
			// The size fixes the layout that puts the Name cell's drop-down button at (97, 4).
			this.grid.Size = new Size(300, 100);
			// the drop-down button at the right of the Name cell, the first of three in the filter row
			Ui.Call(this.grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 97, 4, 0));
			Assert.True(this.provider.IsShown);
			Assert.Equal(new[] { "(All)", "(Blanks)", "Apple", "Pear", "Plum" }, this.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
			this.Nodes[0].CheckedState = CheckState.Unchecked;
			this.Nodes[3].CheckedState = CheckState.Checked;
			this.Press(ActionButtonType.Ok);

			Assert.Equal(new[] { "Pear" }, this.Visible);
			// After OK the filter cell is out of edit mode.
			Assert.False(this.provider.GetFilterCellEditor(this.grid.DisplayLayout.Bands[0].Columns["Name"]).IsInEditMode);
		}

		[Fact]
		public void TheTreeShowsTheFilterAndAllClearsItCancelKeepsIt()
		{
			ColumnFilter filter = this.Show("Name");
			// This condition is added to the filter directly while the drop-down is open. Cancel
			// does not take it back.
			filter.FilterConditions.Add(FilterComparisionOperator.Equals, "Pear");
			this.Press(ActionButtonType.Cancel);
			Assert.Equal(new[] { "Pear" }, this.Visible);

			this.Show("Name");
			// On reopening, the tree reflects the filter: only Pear is ticked, (Blanks) is not,
			// and (All) is partly ticked.
			Assert.Equal(new[] { CheckState.Indeterminate, CheckState.Unchecked, CheckState.Unchecked, CheckState.Checked, CheckState.Unchecked },
				this.Nodes.Cast<UltraTreeNode>().Select(n => n.CheckedState).ToArray());
			// With every node ticked, OK removes all conditions instead of listing every value.
			this.Nodes[0].CheckedState = CheckState.Checked;
			Assert.True(this.Nodes.Cast<UltraTreeNode>().All(n => n.CheckedState == CheckState.Checked));
			this.Press(ActionButtonType.Ok);
			Assert.Empty(filter.FilterConditions);
			Assert.Equal(4, this.Visible.Length);
		}

		[Fact]
		public void AnItemWithoutAValueIsListedBesideAnEqualsFilter()
		{
			ColumnFilter filter = this.grid.DisplayLayout.Bands[0].ColumnFilters[this.grid.DisplayLayout.Bands[0].Columns["Name"]];
			filter.FilterConditions.Add(FilterComparisionOperator.Equals, "Pear");
			// This value list is built by hand: (All), an item whose value is null, and Pear.
			ValueList values = new ValueList();
			values.ValueListItems.Add(new FilterValueListItem(null, UltraWinGrid.Resources.GetString("RowFilterDropDownAllItem")));
			values.ValueListItems.Add(null, "(none)");
			values.ValueListItems.Add("Pear", "Pear");
			this.provider.Show(filter, this.grid.Rows, new Rectangle(10, 10, 16, 16), values);
			// Under an Equals filter, the null-valued item is shown unticked.
			Assert.Equal(new[] { CheckState.Indeterminate, CheckState.Unchecked, CheckState.Checked },
				this.Nodes.Cast<UltraTreeNode>().Select(n => n.CheckedState).ToArray());
		}

		[Fact]
		public void OnARootNodeTabMovesToTheNextToolAndEnterDoesNot()
		{
			this.Show("Name");
			UltraTree tree = Ui.Field<UltraTree>(this.provider, "tree");
			UltraToolbarsManager manager = Ui.Field<UltraToolbarsManager>(this.provider, "toolbarsManager");
			tree.ActiveNode = this.Nodes[1];
			// Tools are made active by hand, without keyboard focus.
			this.Menu.Tools["Text Filters"].IsActiveTool = true;
			// Enter on a root node leaves the active tool where it is.
			Ui.Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Enter));
			Assert.Equal("Text Filters", manager.ActiveTool.Key);
			Ui.Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Tab));
			Assert.Equal("OkCancel", manager.ActiveTool.Key);
		}

		[Fact]
		public void UpFromTheButtonsPastOnlyDisabledToolsMovesNowhere()
		{
			// Every menu item is disabled, so Up from the buttons finds no tool to move to.
			this.provider.AfterMenuPopulate += (s, e) => { foreach (FilterTool tool in e.MenuItems) tool.Enabled = false; };
			this.Show("Name");
			ToolBase buttons = this.Menu.Tools["OkCancel"];
			buttons.IsActiveTool = true;
			// PreProcessNavigationKey returns false, and the buttons stay the active tool.
			Assert.False((bool)Ui.Call(buttons, "PreProcessNavigationKey", Keys.Up));
			Assert.Same(buttons, Ui.Field<UltraToolbarsManager>(this.provider, "toolbarsManager").ActiveTool);
		}

		[Fact]
		public void ClearFilterEmptiesTheFilterAndIsDisabledWithoutOne()
		{
			this.Show("Amount");
			// With no filter on Amount, Clear Filter is disabled.
			Assert.False(this.Menu.Tools["Clear Filter"].EnabledResolved);
			this.Press(ActionButtonType.Cancel);
			ColumnFilter filter = this.grid.DisplayLayout.Bands[0].ColumnFilters[this.grid.DisplayLayout.Bands[0].Columns["Amount"]];
			// GreaterThan 5 keeps Pear (7) and the blank row (9), which makes 2 rows.
			filter.FilterConditions.Add(FilterComparisionOperator.GreaterThan, 5);
			Assert.Equal(2, this.Visible.Length);

			this.Show("Amount");
			// Clear Filter closes the drop-down and empties the filter, so all 4 rows come back.
			this.Menu.Tools["Clear Filter"].PerformClick();
			Assert.False(this.provider.IsShown);
			Assert.Empty(filter.FilterConditions);
			Assert.Equal(4, this.Visible.Length);
		}

		[Fact]
		public void TheSubmenuFollowsTheDataTypeAndASpecialOperandAppliesOneCondition()
		{
			this.Show("Name");
			Assert.Contains("Begins With", ((PopupMenuTool)this.Menu.Tools["Text Filters"]).Tools.Cast<ToolBase>().Select(t => t.Key));
			// The drop-down is closed between shows. The submenu's key follows the column's data
			// type: Text, Number or Date.
			this.provider.Close(false);
			this.Show("Amount");
			Assert.Contains("Greater Than", ((PopupMenuTool)this.Menu.Tools["Number Filters"]).Tools.Cast<ToolBase>().Select(t => t.Key));
			this.provider.Close(false);

			ColumnFilter filter = this.Show("Date");
			PopupMenuTool dates = (PopupMenuTool)this.Menu.Tools["Date Filters"];
			Assert.Contains("January", ((PopupMenuTool)dates.Tools["All Dates in the Period"]).Tools.Cast<ToolBase>().Select(t => t.Key));
			dates.Tools["Today"].PerformClick();
			// The Today operand is compared by reference. Only the row dated today passes, and
			// that is the one with the empty Name.
			Assert.Same(SpecialFilterOperands.Today, filter.FilterConditions.Single().CompareValue);
			Assert.Equal(new[] { "" }, this.Visible);
		}

		[Fact]
		public void AComparisonItemOpensTheGridsCustomFilterDialog()
		{
			ColumnFilter filter = this.Show("Name");
			ToolBase beginsWith = ((PopupMenuTool)this.Menu.Tools["Text Filters"]).Tools["Begins With"];
			// The dialog opens modally inside PerformClick, so the click runs inside WhenShown and
			// the form is handled while it is shown.
			Ui.WhenShown<Form, bool>(() => { beginsWith.PerformClick(); return true; }, form =>
			{
				// The first text box takes the operand. "Begins With" "P" keeps Pear and Plum.
				form.Controls.OfType<TextBox>().First().Text = "P";
				((Button)form.AcceptButton).PerformClick();
			});
			Assert.Equal(FilterComparisionOperator.StartsWith, filter.FilterConditions.Single().ComparisionOperator);
			Assert.Equal(new[] { "Pear", "Plum" }, this.Visible);
		}

		[Fact]
		public void DatesFormAYearMonthDayTreeAndTickedDaysFilterByDay()
		{
			ColumnFilter filter = this.Show("Date");
			// Root nodes are keyed by the year's text, and day nodes show the day without padding.
			UltraTreeNode year = this.Nodes["2023"];
			Assert.Equal(new[] { "January" }, year.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
			Assert.Equal(new[] { "5", "20" }, year.Nodes[0].Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
			this.Nodes[0].CheckedState = CheckState.Unchecked;
			year.Nodes[0].Nodes[1].CheckedState = CheckState.Checked;
			// A whole year is ticked, while only one day of 2023 is.
			this.Nodes["2024"].CheckedState = CheckState.Checked;
			Assert.Equal(CheckState.Indeterminate, year.CheckedState);
			this.Press(ActionButtonType.Ok);

			// A fully ticked year gives one condition for the year. A partly ticked year gives one
			// condition per ticked day.
			Assert.Equal(new[] { "2023-1-20", "2024" }, filter.FilterConditions.Select(c => c.CompareValue.ToString()));
			Assert.Equal(new[] { "Pear", "Plum" }, this.Visible);

			// the first year partly ticked and every later one ticked: (All) stays partly ticked when the tree is filled
			this.Show("Date");
			this.Nodes[DateTime.Today.Year.ToString()].CheckedState = CheckState.Checked;
			this.Press(ActionButtonType.Ok);
			this.Show("Date");
			Assert.Equal(CheckState.Indeterminate, this.Nodes[0].CheckedState);
		}

		[Fact]
		public void BeforeMenuPopulateHandledReplacesTheMenuAndButtonToolClickTakesTheClick()
		{
			int afterPopulate = 0;
			this.provider.AfterMenuPopulate += (s, e) => afterPopulate++;
			// Without OK and Cancel, the menu has no OkCancel tool.
			this.provider.ButtonSettings.ShowOkCancel = false;
			ColumnFilter filter = this.Show("Name");
			// AfterMenuPopulate is raised once per show.
			Assert.Equal(1, afterPopulate);
			Assert.False(this.Menu.Tools.Exists("OkCancel"));
			this.Nodes[0].CheckedState = CheckState.Unchecked;
			this.Nodes[2].CheckedState = CheckState.Checked;
			// Escape closes the drop-down without applying the ticks, so the filter stays empty.
			Ui.Field<UltraToolbarsManager>(this.provider, "toolbarsManager").PerformEscapeKey();
			Assert.Empty(filter.FilterConditions);

			FilterButtonTool mine = new FilterButtonTool("Mine", "Mine");
			FilterButtonTool clicked = null;
			// When BeforeMenuPopulate is handled, the menu holds only the handler's items and
			// AfterMenuPopulate is not raised. The count stays at 1.
			this.provider.BeforeMenuPopulate += (s, e) => { e.MenuItems.Add(mine); e.Handled = true; };
			// When the click is handled, it reaches this handler and the filter is left unchanged.
			this.provider.ButtonToolClick += (s, e) => { clicked = e.Tool; e.Handled = true; };
			this.Show("Name");
			Assert.Equal(new[] { "Mine" }, this.Menu.Tools.Cast<ToolBase>().Select(t => t.CaptionResolved));
			this.Menu.Tools[0].PerformClick();
			Assert.Same(mine, clicked);
			Assert.Equal(1, afterPopulate);
			Assert.Empty(filter.FilterConditions);
		}

		[Fact]
		public void SettingsReachTheTreeAndUndefinedValuesThrow()
		{
			this.Show("Name");
			Appearance appearance = new Appearance();
			// A setting changed after Show still reaches the tree that is already showing.
			this.provider.TreeSettings.Appearance = appearance;
			Assert.Same(appearance, Ui.Field<UltraTree>(this.provider, "tree").Appearance);
			// Enum values outside the defined ones throw.
			Assert.Throws<InvalidEnumArgumentException>(() => this.provider.ViewStyle = (FilterUIProviderViewStyle)99);
			Assert.Throws<InvalidEnumArgumentException>(() => this.provider.TreeSettings.DateHierarchyLevel = (DateHierarchyLevel)99);
		}
	}
}
