// Stand-in for the conditions and value-based appearances of the suite's Infragistics.Win namespace, which can't be had
// here; written only from how this project's code calls them. The conditions hold what was put in; ConditionValueAppearance
// keeps its conditions in order with their appearances and clones deeply.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
	public enum ConditionOperator
	{
		Equals, NotEquals, LessThan, LessThanOrEqualTo, GreaterThan, GreaterThanOrEqualTo, Like, NotLike, Match, DoesNotMatch, StartsWith, DoesNotStartWith, EndsWith, DoesNotEndWith, Contains, DoesNotContain, IsNullOrEmpty
	}

	public enum LogicalOperator
	{
		And, Or
	}

	public interface ICondition
	{
	}

	public interface IValueAppearance : ICloneable
	{
	}

	internal static class ConditionCloner
	{
		// A copy of condition when it can be cloned, else the condition itself.
		internal static ICondition Clone(ICondition condition)
		{
			ICloneable cloneable = condition as ICloneable;
			return cloneable != null ? (ICondition)cloneable.Clone() : condition;
		}
	}

	public class OperatorCondition : ICondition, ICloneable
	{
		private ConditionOperator conditionOperator;
		private object compareValue;
		private bool isCaseSensitive;

		public OperatorCondition(ConditionOperator conditionOperator, object compareValue)
			: this(conditionOperator, compareValue, true)
		{
		}

		public OperatorCondition(ConditionOperator conditionOperator, object compareValue, bool isCaseSensitive)
		{
			this.conditionOperator = conditionOperator;
			this.compareValue = compareValue;
			this.isCaseSensitive = isCaseSensitive;
		}

		public ConditionOperator ConditionOperator
		{
			get { return this.conditionOperator; }
			set { this.conditionOperator = value; }
		}

		public object CompareValue
		{
			get { return this.compareValue; }
			set { this.compareValue = value; }
		}

		public bool IsCaseSensitive
		{
			get { return this.isCaseSensitive; }
			set { this.isCaseSensitive = value; }
		}

		public object Clone()
		{
			return new OperatorCondition(this.conditionOperator, this.compareValue, this.isCaseSensitive);
		}
	}

	public class ComplementCondition : ICondition, ICloneable
	{
		private ICondition condition;

		public ComplementCondition(ICondition condition)
		{
			this.condition = condition;
		}

		public ICondition Condition
		{
			get { return this.condition; }
			set { this.condition = value; }
		}

		public object Clone()
		{
			return new ComplementCondition(ConditionCloner.Clone(this.condition));
		}
	}

	public class ConditionGroup : ICondition, ICloneable, IEnumerable
	{
		private readonly List<ICondition> conditions = new List<ICondition>();
		private LogicalOperator combineOperator = LogicalOperator.And;

		public LogicalOperator CombineOperator
		{
			get { return this.combineOperator; }
			set { this.combineOperator = value; }
		}

		public int Count
		{
			get { return this.conditions.Count; }
		}

		public void Add(ICondition condition)
		{
			this.conditions.Add(condition);
		}

		public IEnumerator GetEnumerator()
		{
			return this.conditions.GetEnumerator();
		}

		public object Clone()
		{
			ConditionGroup clone = new ConditionGroup();
			clone.combineOperator = this.combineOperator;
			foreach (ICondition condition in this.conditions)
				clone.conditions.Add(ConditionCloner.Clone(condition));
			return clone;
		}
	}

	public class TrueCondition : ICondition, ICloneable
	{
		public object Clone()
		{
			return new TrueCondition();
		}
	}

	// Conditions, in the order added, each with its appearance.
	public class ConditionValueAppearance : IValueAppearance
	{
		private readonly List<ICondition> conditions = new List<ICondition>();
		private readonly List<Appearance> appearances = new List<Appearance>();
		private bool applyAllMatchingConditions;

		public bool ApplyAllMatchingConditions
		{
			get { return this.applyAllMatchingConditions; }
			set { this.applyAllMatchingConditions = value; }
		}

		// The appearance added with condition (the same instance), or null.
		public Appearance this[ICondition condition]
		{
			get
			{
				int index = this.conditions.IndexOf(condition);
				return index < 0 ? null : this.appearances[index];
			}
		}

		public IEnumerator Conditions
		{
			get { return this.conditions.GetEnumerator(); }
		}

		public void Add(ICondition condition, Appearance appearance)
		{
			this.conditions.Add(condition);
			this.appearances.Add(appearance);
		}

		public void Clear()
		{
			this.conditions.Clear();
			this.appearances.Clear();
		}

		// A deep copy: cloneable conditions and the appearances are copied.
		public object Clone()
		{
			ConditionValueAppearance clone = new ConditionValueAppearance();
			clone.applyAllMatchingConditions = this.applyAllMatchingConditions;
			for (int i = 0; i < this.conditions.Count; i++)
				clone.Add(ConditionCloner.Clone(this.conditions[i]), this.appearances[i] == null ? null : (Appearance)this.appearances[i].Clone());
			return clone;
		}
	}
}
