using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.SupportDialogs.ConditionalFormatting;
using Infragistics.Win.UltraWinGrid;

namespace Example
{
	/// <summary>The grid's part: it opens the conditional-formatting dialog on a column and keeps the result.</summary>
	internal static class Condition
	{
		internal static void Run(IWin32Window owner)
		{
			DataTable table = new DataTable("Orders");
			table.Columns.Add("Product", typeof(string));
			table.Columns.Add("Quantity", typeof(int));
			table.Rows.Add("Apples", 12);
			table.Rows.Add("Pears", 3);
			table.Rows.Add("Plums", 40);

			using (UltraGrid grid = new UltraGrid())
			{
				grid.CalcManager = new CalcManager();
				grid.SetDataBinding(table, null);
				UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns["Quantity"];

				ConditionValueAppearance existing = new ConditionValueAppearance();
				Infragistics.Win.Appearance red = new Infragistics.Win.Appearance();
				red.ForeColor = Color.Red;
				existing.Add(new OperatorCondition(ConditionOperator.GreaterThan, 30), red);
				column.ValueBasedAppearance = existing;

				using (ConditionValueAppearanceForm form = new ConditionValueAppearanceForm(column))
				{
					DialogResult result = form.ShowDialog(owner);
					Console.WriteLine("DialogResult: " + result);
					if (result != DialogResult.OK)
						return;
					column.ValueBasedAppearance = form.ConditionValueAppearance;
				}

				ConditionValueAppearance formats = (ConditionValueAppearance)column.ValueBasedAppearance;
				Console.WriteLine("Apply all matching conditions: " + formats.ApplyAllMatchingConditions);
				IEnumerator conditions = formats.Conditions;
				while (conditions.MoveNext())
				{
					ICondition condition = (ICondition)conditions.Current;
					Console.WriteLine(Describe(condition, column.Key) + " => " + Describe(formats[condition]));
				}
			}
		}

		/// <summary>The application's calc manager, which lets formula conditions be built.</summary>
		private sealed class CalcManager : Infragistics.Win.CalcEngine.IUltraCalcManager
		{
		}

		private static string Describe(ICondition condition, string column)
		{
			OperatorCondition op = condition as OperatorCondition;
			if (op != null)
				return column + " " + op.ConditionOperator + " " + (op.CompareValue ?? "(null)") + (op.IsCaseSensitive ? "" : " (ignoring case)");
			ComplementCondition not = condition as ComplementCondition;
			if (not != null)
				return "NOT (" + Describe(not.Condition, column) + ")";
			ConditionGroup group = condition as ConditionGroup;
			if (group != null)
			{
				ArrayList parts = new ArrayList();
				foreach (ICondition child in group)
					parts.Add(Describe(child, column));
				return (group.CombineOperator == LogicalOperator.And ? "ALL OF (" : "ANY OF (") + string.Join("; ", (string[])parts.ToArray(typeof(string))) + ")";
			}
			FormulaCondition formula = condition as FormulaCondition;
			if (formula != null)
				return "formula " + formula.Formula;
			return condition is TrueCondition ? "always" : condition.ToString();
		}

		private static string Describe(AppearanceBase appearance)
		{
			if (appearance == null)
				return "no appearance";
			string text = "";
			if (appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
				text += " ForeColor=" + ColorTranslator.ToHtml(appearance.ForeColor);
			if (appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
				text += " BackColor=" + ColorTranslator.ToHtml(appearance.BackColor);
			if (appearance.FontData.Bold == DefaultableBoolean.True)
				text += " Bold";
			if (appearance.FontData.Italic == DefaultableBoolean.True)
				text += " Italic";
			if (appearance.FontData.Strikeout == DefaultableBoolean.True)
				text += " Strikeout";
			if (appearance.FontData.Name != null)
				text += " Font=" + appearance.FontData.Name;
			if (appearance.FontData.SizeInPoints > 0f)
				text += " Size=" + appearance.FontData.SizeInPoints;
			return text.Length == 0 ? "empty appearance" : text.Trim();
		}
	}
}
