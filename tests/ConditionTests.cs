using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs.ConditionalFormatting;
using Infragistics.Win.UltraWinCalcManager.FormulaBuilder;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Xunit;

namespace Infragistics.Win.SupportDialogs.Tests
{
	public class ConditionTests
	{
		public ConditionTests()
		{
			// xUnit builds a new instance for every test, so this call runs before each one.
			Licensing.BeginBehindCheck();
		}

		// A grid column (int) of a small table whose ValueBasedAppearance holds the conditions given, each with a new appearance.
		private static UltraGridColumn Column(params ICondition[] conditions)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Quantity", typeof(int));
			table.Rows.Add(12);
			UltraGrid grid = new UltraGrid();
			grid.SetDataBinding(table, null);
			UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns["Quantity"];
			ConditionValueAppearance formats = new ConditionValueAppearance();
			foreach (ICondition condition in conditions)
			{
				Appearance appearance = new Appearance();
				appearance.ForeColor = Color.Red;
				formats.Add(condition, appearance);
			}
			column.ValueBasedAppearance = formats;
			return column;
		}

		// Opens the dialog on the column, runs act on it, presses OK; returns the dialog (disposed) and its result.
		private static List<KeyValuePair<ICondition, Appearance>> ShowAndOk(UltraGridColumn column, Action<ConditionValueAppearanceForm> act)
		{
			ConditionValueAppearanceForm dialog = new ConditionValueAppearanceForm(column);
			DialogResult result = Ui.WhenShown<ConditionValueAppearanceForm, DialogResult>(dialog.ShowDialog, form =>
			{
				act(form);
				// OK is pressed from inside the shown dialog, which ends ShowDialog and gives the
				// result checked below.
				Ui.Field<UltraButton>(form, "okButton").PerformClick();
			});
			Assert.Equal(DialogResult.OK, result);
			// The conditions are read only after Dispose, so ConditionValueAppearance has to stay
			// readable on a disposed dialog.
			dialog.Dispose();
			List<KeyValuePair<ICondition, Appearance>> list = new List<KeyValuePair<ICondition, Appearance>>();
			ConditionValueAppearance formats = dialog.ConditionValueAppearance;
			// The list keeps the enumeration order, which the tests rely on when they index result
			// by position.
			IEnumerator conditions = formats.Conditions;
			while (conditions.MoveNext())
				list.Add(new KeyValuePair<ICondition, Appearance>((ICondition)conditions.Current, formats[(ICondition)conditions.Current]));
			return list;
		}

		// Puts the row in edit mode, as a click on it does; returns the row control that edits it.
		private static Control Edit(ConditionValueAppearanceForm form, UltraGridRow row)
		{
			// EnterEditMode acts on the grid's active cell, so the row's cell is activated first.
			row.Cells["SuperCondition"].Activate();
			Ui.Field<UltraGrid>(form, "ultraGrid1").PerformAction(UltraGridAction.EnterEditMode);
			return Ui.Field<Control>(form, "editingConditionRowControl");
		}

		[Fact]
		public void OkReturnsTheConditionsWithTheAddedOperatorConditionAndItsStyle()
		{
			UltraGridColumn column = Column(new OperatorCondition(ConditionOperator.GreaterThan, 30));
			Appearance picked = null;
			List<KeyValuePair<ICondition, Appearance>> result = ShowAndOk(column, form =>
			{
				Ui.Field<UltraButton>(Ui.Field<Control>(form, "MainConditionGroupControl"), "addButton").PerformClick();
				UltraGrid grid = Ui.Field<UltraGrid>(form, "ultraGrid1");
				// The column's one condition gives row 0; the added condition is the second
				// top-level row.
				Assert.Equal(2, grid.Rows.Count);
				Control row = Edit(form, grid.Rows[1]);
				Ui.Field<UltraComboEditor>(row, "cmbConditionType").Text = "Operator";
				Ui.Field<UltraComboEditor>(row, "cmbConditionOperator").Value = ConditionOperator.LessThan;
				Ui.Field<Panel>(row, "conditionValuePanel").Controls[0].Text = "5";

				// the style selector drops down its palette; picking another default style closes it
				UltraDropDownButton styleButton = Ui.Field<UltraDropDownButton>(row, "ddbStyleSelector");
				styleButton.PerformClick();
				Assert.True(styleButton.IsDroppedDown);
				UltraListView palette = Ui.Field<UltraListView>(((UltraPopupControlContainer)styleButton.PopupItem).PopupControl, "lvDefaultPalette");
				// Item 7 is taken unless it is already selected, so the pick always changes the
				// selection and closes the palette.
				UltraListViewItem item = palette.Items[palette.Items[7].IsSelected ? 8 : 7];
				picked = (Appearance)item.Appearance;
				item.Activate();
				palette.SelectedItems.Add(item, true);
				Assert.False(styleButton.IsDroppedDown);
			});

			Assert.Equal(2, result.Count);
			OperatorCondition first = Assert.IsType<OperatorCondition>(result[0].Key);
			Assert.Equal(ConditionOperator.GreaterThan, first.ConditionOperator);
			Assert.Equal(30, first.CompareValue);
			// ARGB values are compared because Color equality also compares whether a color is
			// named.
			Assert.Equal(Color.Red.ToArgb(), result[0].Value.ForeColor.ToArgb());
			OperatorCondition added = Assert.IsType<OperatorCondition>(result[1].Key);
			Assert.Equal(ConditionOperator.LessThan, added.ConditionOperator);
			// The operand typed into the value control comes back as the string "5", while the
			// untouched first condition keeps its int 30.
			Assert.Equal("5", added.CompareValue);
			Assert.True(result[1].Value.HasPropertyBeenSet(AppearancePropFlags.BackColor));
			Assert.True(Appearance.Compare(picked, result[1].Value, null, null));
		}

		[Fact]
		public void OkRebuildsGroupsComplementsTrueConditionsAndDropsEmptyFormulas()
		{
			ConditionGroup any = new ConditionGroup();
			any.CombineOperator = LogicalOperator.Or;
			any.Add(new OperatorCondition(ConditionOperator.Equals, 1));
			any.Add(new ComplementCondition(new OperatorCondition(ConditionOperator.GreaterThan, 30)));
			// Five conditions go in; the formula with empty text is dropped on OK, leaving four.
			UltraGridColumn column = Column(
				new OperatorCondition(ConditionOperator.IsNullOrEmpty, null),
				new ComplementCondition(any),
				new FormulaCondition(null, ""),
				new FormulaCondition(null, "[Quantity] > 1"),
				new TrueCondition());
			string preview = null;
			List<KeyValuePair<ICondition, Appearance>> result = ShowAndOk(column, form =>
			{
				// the row editor, shared by the rows, keeps each row's own value
				RowsCollection rows = Ui.Field<UltraGrid>(form, "ultraGrid1").Rows;
				Edit(form, rows[0]);
				Edit(form, rows[1].ChildBands[0].Rows[0]);
				// the NOT shows in a condition's detailed preview too
				preview = (string)Ui.Call(form, "CreateConditionPreviewString", rows[1].ChildBands[0].Rows[1].ListObject, null, 1, true, "");
			});

			Assert.Equal("NOT Quantity Greater than 30", preview);
			Assert.Equal(4, result.Count);
			Assert.Equal(ConditionOperator.IsNullOrEmpty, Assert.IsType<OperatorCondition>(result[0].Key).ConditionOperator);
			ConditionGroup group = Assert.IsType<ConditionGroup>(Assert.IsType<ComplementCondition>(result[1].Key).Condition);
			Assert.Equal(LogicalOperator.Or, group.CombineOperator);
			List<object> children = group.Cast<object>().ToList();
			Assert.Equal(2, children.Count);
			// The int 1 given to the nested condition comes back as the string "1" after the
			// dialog has rebuilt it.
			Assert.Equal("1", Assert.IsType<OperatorCondition>(children[0]).CompareValue);
			Assert.Equal(ConditionOperator.GreaterThan, Assert.IsType<OperatorCondition>(Assert.IsType<ComplementCondition>(children[1]).Condition).ConditionOperator);
			Assert.Equal("[Quantity] > 1", Assert.IsType<FormulaCondition>(result[2].Key).Formula);
			Assert.IsType<TrueCondition>(result[3].Key);
			Assert.Equal(Color.Red.ToArgb(), result[3].Value.ForeColor.ToArgb());
		}

		[Fact]
		public void AFormulaBuiltInTheFormulaBuilderBecomesTheFormulaCondition()
		{
			// With no conditions the grid starts empty, so the added row is Rows[0].
			UltraGridColumn column = Column();
			column.Layout.Grid.CalcManager = new CalcManager();
			List<KeyValuePair<ICondition, Appearance>> result = ShowAndOk(column, form =>
			{
				Ui.Field<UltraButton>(Ui.Field<Control>(form, "MainConditionGroupControl"), "addButton").PerformClick();
				Control row = Edit(form, Ui.Field<UltraGrid>(form, "ultraGrid1").Rows[0]);
				Ui.Field<UltraComboEditor>(row, "cmbConditionType").Text = "Formula";
				// Single throws unless the formula editor holds exactly one Button, which is the
				// builder's button.
				Button builderButton = Ui.Field<UltraTextEditor>(row, "formulaTextEditor").Controls.OfType<Button>().Single();
				// The click opens the builder; the callback fills in the formula and accepts it,
				// and only then does the click return.
				Ui.WhenShown<FormulaBuilderDialog, object>(() =>
				{
					builderButton.PerformClick();
					return null;
				}, builder =>
				{
					Ui.Field<TextBox>(builder, "formulaTextBox").Text = "[Quantity] > 10";
					((Button)builder.AcceptButton).PerformClick();
				});
			});

			Assert.Equal("[Quantity] > 10", Assert.IsType<FormulaCondition>(Assert.Single(result).Key).Formula);
		}

		/// <summary>
		/// The interface needs no members here; the test only needs the grid to have a calc manager
		/// set.
		/// </summary>
		private sealed class CalcManager : Infragistics.Win.CalcEngine.IUltraCalcManager
		{
		}

		[Fact]
		public void OkIsDisabledWhileANestedConditionIsInvalid()
		{
			ConditionGroup inner = new ConditionGroup();
			inner.Add(new OperatorCondition(ConditionOperator.Equals, 1));
			ConditionGroup outer = new ConditionGroup();
			outer.Add(inner);
			ShowAndOk(Column(outer), form =>
			{
				// Outer group row, its child band, inner group row, its child band, then the
				// Equals condition row.
				UltraGridRow row = Ui.Field<UltraGrid>(form, "ultraGrid1").Rows[0].ChildBands[0].Rows[0].ChildBands[0].Rows[0];
				Control value = Ui.Field<Panel>(Edit(form, row), "conditionValuePanel").Controls[0];
				UltraButton ok = Ui.Field<UltraButton>(form, "okButton");
				// Text that is not a number for the nested condition disables OK; a number turns
				// it back on.
				value.Text = "many";
				Assert.False(ok.Enabled);
				value.Text = "7";
				Assert.True(ok.Enabled);
			});
		}

		[Fact]
		public void ConditionRowsGiveTheirConditions()
		{
			// True as the third argument wraps the operator condition in a ComplementCondition.
			ConditionAppearanceRow operatorRow = new ConditionAppearanceRow(new OperatorCondition(ConditionOperator.GreaterThan, 5), null, true);
			OperatorCondition inner = Assert.IsType<OperatorCondition>(Assert.IsType<ComplementCondition>(operatorRow.Condition).Condition);
			operatorRow.Operator = ConditionOperator.LessThan;
			operatorRow.DataValue = 7;
			operatorRow.IsComplement = false;
			// Clearing IsComplement still gives the same inner condition object, edited in place.
			Assert.Same(inner, operatorRow.Condition);
			Assert.Equal(ConditionOperator.LessThan, inner.ConditionOperator);
			Assert.Equal(7, inner.CompareValue);
			Assert.IsType<OperatorCondition>(new ConditionAppearanceRow().Condition);

			FormulaAppearanceRow formulaRow = new FormulaAppearanceRow(new FormulaCondition(null, "1"), null, true);
			formulaRow.Formula = "[Quantity] > 2";
			Assert.Equal("[Quantity] > 2", Assert.IsType<FormulaCondition>(Assert.IsType<ComplementCondition>(formulaRow.Condition).Condition).Formula);

			ConditionGroup group = new ConditionGroup();
			Assert.Same(group, new ConditionGroupAppearanceRow(group, null, false).Condition);
			Assert.Same(group, Assert.IsType<ComplementCondition>(new ConditionGroupAppearanceRow(group, null, true).Condition).Condition);
			TrueConditionAppearanceRow trueRow = new TrueConditionAppearanceRow();
			trueRow.Operator = ConditionOperator.LessThan;
			// The true row takes operator and case settings without complaint, and its condition
			// stays a TrueCondition.
			trueRow.IsCaseSensitive = trueRow.IsCaseSensitive;
			Assert.IsType<TrueCondition>(trueRow.Condition);
		}
	}
}
