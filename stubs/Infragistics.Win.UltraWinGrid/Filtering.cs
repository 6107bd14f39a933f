// Stand-in for a part of the suite's Infragistics.Win.UltraWinGrid namespace, which can't be had here;
// written only from how this project's code calls it: column filters, their conditions and operands, and the
// texts and helpers the filter drop-down relies on.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public interface IFilterUIProvider
	{
		void Show(ColumnFilter columnFilter, RowsCollection rows, Rectangle exclusionRect, ValueList values);
		void Close(bool applyChanges);
	}

	// A filter UI provider that also edits the cells of the grid's filter row.
	public interface IFilterUIProviderEx
	{
		EmbeddableEditorBase GetFilterCellEditor(UltraGridColumn column);
	}

	// A column's filter: its conditions combined with LogicalOperator. A live filter (from Band.ColumnFilters or
	// Rows.ColumnFilters) re-filters its rows whenever it changes.
	public class ColumnFilter
	{
		private readonly UltraGridColumn column;
		private readonly FilterConditionsCollection filterConditions;
		private FilterLogicalOperator logicalOperator;
		private bool suspended;
		internal Action Changed;

		public ColumnFilter(UltraGridColumn column, FilterLogicalOperator logicalOperator)
		{
			this.column = column;
			this.logicalOperator = logicalOperator;
			this.filterConditions = new FilterConditionsCollection(this);
		}

		public UltraGridColumn Column { get { return this.column; } }
		public FilterConditionsCollection FilterConditions { get { return this.filterConditions; } }

		public FilterLogicalOperator LogicalOperator
		{
			get { return this.logicalOperator; }
			set
			{
				this.logicalOperator = value;
				this.OnChanged();
			}
		}

		public void ClearFilterConditions()
		{
			this.filterConditions.Clear();
		}

		// A filter of the same column, operator and conditions, not live.
		public ColumnFilter Clone()
		{
			ColumnFilter clone = new ColumnFilter(this.column, this.logicalOperator);
			foreach (FilterCondition condition in this.filterConditions)
				clone.filterConditions.Add(condition);
			return clone;
		}

		// Takes the given operator and conditions, then re-filters once.
		internal void Assign(FilterLogicalOperator logicalOperator, IEnumerable<FilterCondition> conditions)
		{
			List<FilterCondition> list = new List<FilterCondition>(conditions);
			this.suspended = true;
			try
			{
				this.logicalOperator = logicalOperator;
				this.filterConditions.Clear();
				foreach (FilterCondition condition in list)
					this.filterConditions.Add(condition);
			}
			finally
			{
				this.suspended = false;
			}
			this.OnChanged();
		}

		internal void OnChanged()
		{
			if (!this.suspended && this.Changed != null)
				this.Changed();
		}

		internal bool MeetsCriteria(UltraGridRow row)
		{
			if (this.filterConditions.Count == 0)
				return true;
			bool any = false;
			foreach (FilterCondition condition in this.filterConditions)
			{
				bool meets = condition.MeetsCriteria(row, this.column);
				if (meets && this.logicalOperator == FilterLogicalOperator.Or)
					return true;
				if (!meets && this.logicalOperator == FilterLogicalOperator.And)
					return false;
				any |= meets;
			}
			return any || this.logicalOperator == FilterLogicalOperator.And;
		}
	}

	public class FilterConditionsCollection : Collection<FilterCondition>
	{
		private readonly ColumnFilter filter;

		internal FilterConditionsCollection(ColumnFilter filter)
		{
			this.filter = filter;
		}

		public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
		{
			FilterCondition condition = new FilterCondition(comparisionOperator, compareValue);
			this.Add(condition);
			return condition;
		}

		protected override void InsertItem(int index, FilterCondition item)
		{
			base.InsertItem(index, item);
			this.filter.OnChanged();
		}

		protected override void SetItem(int index, FilterCondition item)
		{
			base.SetItem(index, item);
			this.filter.OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			this.filter.OnChanged();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			this.filter.OnChanged();
		}
	}

	// The live filters of a band or of sibling rows, one per column, created on first use.
	public class ColumnFiltersCollection
	{
		private readonly Dictionary<UltraGridColumn, ColumnFilter> filters = new Dictionary<UltraGridColumn, ColumnFilter>();
		private readonly Action changed;

		internal ColumnFiltersCollection(Action changed)
		{
			this.changed = changed;
		}

		public ColumnFilter this[UltraGridColumn column]
		{
			get
			{
				ColumnFilter filter;
				if (!this.filters.TryGetValue(column, out filter))
				{
					this.filters[column] = filter = new ColumnFilter(column, FilterLogicalOperator.And);
					filter.Changed = this.changed;
				}
				return filter;
			}
		}

		internal bool MeetsCriteria(UltraGridRow row)
		{
			foreach (ColumnFilter filter in this.filters.Values)
				if (!filter.MeetsCriteria(row))
					return false;
			return true;
		}
	}

	[Serializable]
	public class FilterCondition : ISerializable
	{
		private readonly FilterComparisionOperator comparisionOperator;
		private readonly object compareValue;

		public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
		{
			this.comparisionOperator = comparisionOperator;
			this.compareValue = compareValue;
		}

		protected FilterCondition(SerializationInfo info, StreamingContext context)
		{
			this.comparisionOperator = (FilterComparisionOperator)info.GetValue("ComparisionOperator", typeof(FilterComparisionOperator));
			this.compareValue = info.GetValue("CompareValue", typeof(object));
		}

		public FilterComparisionOperator ComparisionOperator { get { return this.comparisionOperator; } }
		public object CompareValue { get { return this.compareValue; } }

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("ComparisionOperator", this.comparisionOperator);
			info.AddValue("CompareValue", this.compareValue);
		}

		// Errors/NonErrors test the row's IDataErrorInfo, a SpecialFilterOperand matches itself, Blanks is an
		// empty value; anything else is compared with the cell value (text case-insensitively).
		internal bool MeetsCriteria(UltraGridRow row, UltraGridColumn column)
		{
			bool negate = this.comparisionOperator == FilterComparisionOperator.NotEquals;
			if (this.compareValue is ErrorsClass || this.compareValue is NonErrorsClass)
			{
				IDataErrorInfo errorInfo = row.ListObject as IDataErrorInfo;
				bool hasError = errorInfo != null && !string.IsNullOrEmpty(errorInfo[column.Key]);
				return negate != (hasError == this.compareValue is ErrorsClass);
			}
			object value = row.GetCellValue(column);
			SpecialFilterOperand operand = this.compareValue as SpecialFilterOperand;
			if (operand != null)
				return operand.Match(this.comparisionOperator, value);
			object compareValue = this.compareValue is BlanksClass ? null : this.compareValue;
			string text = Convert.ToString(value, CultureInfo.CurrentCulture);
			string compareText = Convert.ToString(compareValue, CultureInfo.CurrentCulture);
			switch (this.comparisionOperator)
			{
				case FilterComparisionOperator.StartsWith:
					return text.StartsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.EndsWith:
					return text.EndsWith(compareText, StringComparison.CurrentCultureIgnoreCase);
				case FilterComparisionOperator.Contains:
					return text.IndexOf(compareText, StringComparison.CurrentCultureIgnoreCase) >= 0;
				case FilterComparisionOperator.DoesNotContain:
					return text.IndexOf(compareText, StringComparison.CurrentCultureIgnoreCase) < 0;
			}
			int? comparison = Compare(value, compareValue);
			switch (this.comparisionOperator)
			{
				case FilterComparisionOperator.Equals:
					return comparison == 0;
				case FilterComparisionOperator.NotEquals:
					return comparison != 0;
				case FilterComparisionOperator.LessThan:
					return comparison < 0;
				case FilterComparisionOperator.LessThanOrEqualTo:
					return comparison <= 0;
				case FilterComparisionOperator.GreaterThan:
					return comparison > 0;
				case FilterComparisionOperator.GreaterThanOrEqualTo:
					return comparison >= 0;
			}
			return false;
		}

		// Blanks (null, DBNull, "") equal each other and compare with nothing else; otherwise the compare value is
		// converted to the value's type, or both are compared as text. Null when not comparable.
		private static int? Compare(object value, object compareValue)
		{
			bool blank = value == null || value is DBNull || value as string == string.Empty;
			bool compareBlank = compareValue == null || compareValue is DBNull || compareValue as string == string.Empty;
			if (blank || compareBlank)
				return blank == compareBlank ? 0 : (int?)null;
			if (value.GetType() != compareValue.GetType() && compareValue is IConvertible)
			{
				try
				{
					compareValue = Convert.ChangeType(compareValue, value.GetType(), CultureInfo.CurrentCulture);
				}
				catch (Exception)
				{
				}
			}
			IComparable comparable = value as IComparable;
			if (value is string || comparable == null || value.GetType() != compareValue.GetType())
				return string.Compare(value.ToString(), compareValue.ToString(), StringComparison.CurrentCultureIgnoreCase);
			return comparable.CompareTo(compareValue);
		}
	}

	[Serializable]
	public class DataErrorFilterCondition : FilterCondition
	{
		public DataErrorFilterCondition(bool shouldMatchError)
			: base(FilterComparisionOperator.Equals, shouldMatchError ? (object)ErrorsClass.Value : NonErrorsClass.Value)
		{
		}

		protected DataErrorFilterCondition(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	// The marker values of the Blanks, Errors and NonErrors items; compared by reference.
	public sealed class BlanksClass
	{
		public static readonly BlanksClass Value = new BlanksClass();
		private BlanksClass() { }
	}

	public sealed class ErrorsClass
	{
		public static readonly ErrorsClass Value = new ErrorsClass();
		private ErrorsClass() { }
	}

	public sealed class NonErrorsClass
	{
		public static readonly NonErrorsClass Value = new NonErrorsClass();
		private NonErrorsClass() { }
	}

	// An operand that decides itself whether a value matches; the base matches everything.
	[Serializable]
	public class SpecialFilterOperand : ISerializable
	{
		private readonly string name;
		private readonly string displayText;

		protected SpecialFilterOperand(string name) : this(name, name) { }

		internal SpecialFilterOperand(string name, string displayText)
		{
			this.name = name;
			this.displayText = displayText;
		}

		protected SpecialFilterOperand(SerializationInfo info, StreamingContext context)
		{
			this.name = this.displayText = info.GetString("Name");
		}

		public string Name { get { return this.name; } }
		public string DisplayText { get { return this.displayText; } }

		public virtual bool Match(FilterComparisionOperator comparisonOperator, object value) { return true; }
		public virtual bool SupportsDataType(Type dataType) { return true; }
		public virtual bool SupportsOperator(FilterComparisionOperator comparisonOperator) { return true; }

		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Name", this.name);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		public override string ToString() { return this.displayText; }
	}

	// The built-in date operands: a DateTime value matches when its date has the same index (day, week, month,
	// quarter, year…) as today's plus an offset.
	public static class SpecialFilterOperands
	{
		private static readonly List<SpecialFilterOperand> registered = new List<SpecialFilterOperand>();

		public static readonly SpecialFilterOperand Tomorrow = Relative("Tomorrow", Day, 1);
		public static readonly SpecialFilterOperand Today = Relative("Today", Day, 0);
		public static readonly SpecialFilterOperand Yesterday = Relative("Yesterday", Day, -1);
		public static readonly SpecialFilterOperand NextWeek = Relative("NextWeek", Week, 1);
		public static readonly SpecialFilterOperand ThisWeek = Relative("ThisWeek", Week, 0);
		public static readonly SpecialFilterOperand LastWeek = Relative("LastWeek", Week, -1);
		public static readonly SpecialFilterOperand NextMonth = Relative("NextMonth", Month, 1);
		public static readonly SpecialFilterOperand ThisMonth = Relative("ThisMonth", Month, 0);
		public static readonly SpecialFilterOperand LastMonth = Relative("LastMonth", Month, -1);
		public static readonly SpecialFilterOperand NextQuarter = Relative("NextQuarter", Quarter, 1);
		public static readonly SpecialFilterOperand ThisQuarter = Relative("ThisQuarter", Quarter, 0);
		public static readonly SpecialFilterOperand LastQuarter = Relative("LastQuarter", Quarter, -1);
		public static readonly SpecialFilterOperand NextYear = Relative("NextYear", d => d.Year, 1);
		public static readonly SpecialFilterOperand ThisYear = Relative("ThisYear", d => d.Year, 0);
		public static readonly SpecialFilterOperand LastYear = Relative("LastYear", d => d.Year, -1);
		public static readonly SpecialFilterOperand YearToDate = Register("YearToDate", (d, today) => d.Year == today.Year && d <= today);
		public static readonly SpecialFilterOperand Quarter1 = Register("Quarter1", (d, today) => (d.Month - 1) / 3 == 0);
		public static readonly SpecialFilterOperand Quarter2 = Register("Quarter2", (d, today) => (d.Month - 1) / 3 == 1);
		public static readonly SpecialFilterOperand Quarter3 = Register("Quarter3", (d, today) => (d.Month - 1) / 3 == 2);
		public static readonly SpecialFilterOperand Quarter4 = Register("Quarter4", (d, today) => (d.Month - 1) / 3 == 3);
		public static readonly SpecialFilterOperand January = OfMonth(1);
		public static readonly SpecialFilterOperand February = OfMonth(2);
		public static readonly SpecialFilterOperand March = OfMonth(3);
		public static readonly SpecialFilterOperand April = OfMonth(4);
		public static readonly SpecialFilterOperand May = OfMonth(5);
		public static readonly SpecialFilterOperand June = OfMonth(6);
		public static readonly SpecialFilterOperand July = OfMonth(7);
		public static readonly SpecialFilterOperand August = OfMonth(8);
		public static readonly SpecialFilterOperand September = OfMonth(9);
		public static readonly SpecialFilterOperand October = OfMonth(10);
		public static readonly SpecialFilterOperand November = OfMonth(11);
		public static readonly SpecialFilterOperand December = OfMonth(12);

		// The built-in operands that support the data type.
		public static SpecialFilterOperand[] GetRegisteredOperands(Type dataType)
		{
			return registered.FindAll(o => o.SupportsDataType(dataType)).ToArray();
		}

		private static int Day(DateTime date) { return (int)(date.Ticks / TimeSpan.TicksPerDay); }
		private static int Week(DateTime date) { return (Day(date) - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 1) / 7; }
		private static int Month(DateTime date) { return date.Year * 12 + date.Month - 1; }
		private static int Quarter(DateTime date) { return date.Year * 4 + (date.Month - 1) / 3; }

		private static SpecialFilterOperand Relative(string name, Func<DateTime, int> index, int offset)
		{
			return Register(name, (d, today) => index(d) == index(today) + offset);
		}

		private static SpecialFilterOperand OfMonth(int month)
		{
			return Register(CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month), (d, today) => d.Month == month);
		}

		private static SpecialFilterOperand Register(string name, Func<DateTime, DateTime, bool> match)
		{
			SpecialFilterOperand operand = new DateOperand(name, match);
			registered.Add(operand);
			return operand;
		}

		private sealed class DateOperand : SpecialFilterOperand
		{
			private readonly Func<DateTime, DateTime, bool> match;

			internal DateOperand(string name, Func<DateTime, DateTime, bool> match)
				: base(name, System.Text.RegularExpressions.Regex.Replace(name, "(?<=[a-z])(?=[A-Z0-9])", " "))
			{
				this.match = match;
			}

			public override bool Match(FilterComparisionOperator comparisonOperator, object value)
			{
				if (!(value is DateTime) || !this.SupportsOperator(comparisonOperator))
					return false;
				return (comparisonOperator == FilterComparisionOperator.Equals) == this.match(((DateTime)value).Date, DateTime.Today);
			}

			public override bool SupportsDataType(Type dataType)
			{
				return (Nullable.GetUnderlyingType(dataType) ?? dataType) == typeof(DateTime);
			}

			public override bool SupportsOperator(FilterComparisionOperator comparisonOperator)
			{
				return comparisonOperator == FilterComparisionOperator.Equals || comparisonOperator == FilterComparisionOperator.NotEquals;
			}
		}
	}

	// An item of the filter drop-down's value list that is not a cell value: (All), (Blanks), (Errors), (NonErrors).
	public class FilterValueListItem : ValueListItem
	{
		public FilterValueListItem(object dataValue, string displayText) : base(dataValue, displayText) { }
	}

	public class UltraGridFilterRow : UltraGridRow
	{
		internal UltraGridFilterRow(RowsCollection parentCollection) : base(parentCollection, null) { }

		// Writes the new filter's operator and conditions into the (live) columnFilter, which re-filters its rows.
		public static void ApplyNewFiltersHelper(ColumnFilter columnFilter, ColumnFilter newColumnFilter, UltraGridFilterRow filterRow)
		{
			columnFilter.Assign(newColumnFilter.LogicalOperator, newColumnFilter.FilterConditions);
		}

		public static void ApplyNewFiltersHelper(ColumnFilter columnFilter, ColumnFilter newColumnFilter, UltraGridFilterRow filterRow,
			bool restoreOldFilterRowIfFiltersAreTheSame, RowsCollection rows)
		{
			ApplyNewFiltersHelper(columnFilter, newColumnFilter, filterRow);
		}
	}

	public static class Resources
	{
		private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
		{
			{ "RowFilterDropDownAllItem", "(All)" },
			{ "RowFilterDropDownBlanksItem", "(Blanks)" },
			{ "RowFilterDropDownErrorsItem", "(Errors)" },
			{ "RowFilterDropDownNonErrorsItem", "(NonErrors)" },
		};

		// The text of a key; an unknown key gives the key itself.
		public static string GetString(string name)
		{
			string text;
			return texts.TryGetValue(name, out text) ? text : name;
		}
	}

	// The plain custom filter dialog: one operator and value per line (empty values are dropped) and And/Or.
	internal sealed class CustomFilterDialog : Form
	{
		private readonly ColumnFilter filter;
		private readonly List<ComboBox> operators = new List<ComboBox>();
		private readonly List<TextBox> values = new List<TextBox>();
		private readonly ComboBox logicalOperator;

		internal CustomFilterDialog(ColumnFilter filter)
		{
			this.filter = filter;
			this.Text = filter.Column.Header.Caption;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = this.MaximizeBox = this.ShowInTaskbar = false;
			int lines = Math.Max(2, filter.FilterConditions.Count);
			for (int i = 0; i < lines; i++)
			{
				FilterCondition condition = i < filter.FilterConditions.Count ? filter.FilterConditions[i] : null;
				ComboBox op = NewComboBox(12, 12 + i * 30, Enum.GetValues(typeof(FilterComparisionOperator)),
					condition != null ? condition.ComparisionOperator : FilterComparisionOperator.Equals);
				TextBox value = new TextBox();
				value.SetBounds(170, 12 + i * 30, 200, 21);
				value.Text = condition != null ? Convert.ToString(condition.CompareValue, CultureInfo.CurrentCulture) : string.Empty;
				this.operators.Add(op);
				this.values.Add(value);
				this.Controls.Add(op);
				this.Controls.Add(value);
			}
			int y = 12 + lines * 30;
			this.logicalOperator = NewComboBox(12, y, Enum.GetValues(typeof(FilterLogicalOperator)), filter.LogicalOperator);
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(214, y + 36, 75, 23);
			ok.Click += this.OnOkClick;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(295, y + 36, 75, 23);
			this.Controls.AddRange(new Control[] { this.logicalOperator, ok, cancel });
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.ClientSize = new Size(382, y + 71);
		}

		private static ComboBox NewComboBox(int x, int y, Array items, object selected)
		{
			ComboBox comboBox = new ComboBox();
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.SetBounds(x, y, 150, 21);
			foreach (object item in items)
				comboBox.Items.Add(item);
			comboBox.SelectedItem = selected;
			return comboBox;
		}

		// Unchanged texts keep their compare value; new texts are converted to the column's data type if they can be.
		private void OnOkClick(object sender, EventArgs e)
		{
			List<FilterCondition> conditions = new List<FilterCondition>();
			for (int i = 0; i < this.values.Count; i++)
			{
				string text = this.values[i].Text;
				if (text.Length == 0)
					continue;
				object compareValue = text;
				FilterCondition old = i < this.filter.FilterConditions.Count ? this.filter.FilterConditions[i] : null;
				Type type = this.filter.Column.DataType;
				if (old != null && text == Convert.ToString(old.CompareValue, CultureInfo.CurrentCulture))
					compareValue = old.CompareValue;
				else if (type != null)
				{
					try
					{
						compareValue = TypeDescriptor.GetConverter(Nullable.GetUnderlyingType(type) ?? type).ConvertFromString(text);
					}
					catch (Exception)
					{
					}
				}
				conditions.Add(new FilterCondition((FilterComparisionOperator)this.operators[i].SelectedItem, compareValue));
			}
			this.filter.Assign((FilterLogicalOperator)this.logicalOperator.SelectedItem, conditions);
		}
	}

	public enum FilterComparisionOperator
	{
		Equals = 0, NotEquals = 1, LessThan = 2, LessThanOrEqualTo = 3, GreaterThan = 4, GreaterThanOrEqualTo = 5, StartsWith = 10, EndsWith = 12, Contains = 14, DoesNotContain = 15
	}

	public enum FilterLogicalOperator
	{
		And, Or
	}

	public enum OperandListFilterBehavior
	{
		None = 0
	}

	public enum RowFilterMode
	{
		Default, AllRowsInBand, SiblingRowsOnly
	}
}
