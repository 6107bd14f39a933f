// Stand-in for the value lists of the suite's Infragistics.Win namespace, which can't be had here;
// written only from how this project's code calls them. Items keep their DataValue, DisplayText, Tag and Appearance.
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum ValueListDisplayStyle
	{
		Default, DisplayText, DisplayTextAndPicture
	}

	public enum DropDownResizeHandleStyle
	{
		Default, None, OnBottom
	}

	public interface IValueList
	{
	}

	public class ValueListItem : KeyedSubObjectBase
	{
		private object dataValue;
		private string displayText;
		private AppearanceBase appearance;

		public ValueListItem() { }

		public ValueListItem(object dataValue) : this(dataValue, null) { }

		public ValueListItem(object dataValue, string displayText)
		{
			this.dataValue = dataValue;
			this.displayText = displayText;
		}

		public object DataValue
		{
			get { return this.dataValue; }
			set { this.dataValue = value; }
		}

		// The text shown for the item; the data value's text when none was given.
		public string DisplayText
		{
			get { return this.displayText ?? (this.dataValue == null ? string.Empty : this.dataValue.ToString()); }
			set { this.displayText = value; }
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.appearance = new Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}

		public override string ToString()
		{
			return this.DisplayText;
		}

		internal ValueListItem CloneItem()
		{
			// a memberwise copy keeps the item's own type (the grid derives from it)
			ValueListItem clone = (ValueListItem)this.MemberwiseClone();
			if (this.appearance != null)
				clone.appearance = (AppearanceBase)this.appearance.Clone();
			return clone;
		}
	}

	// The items of a value list, in order.
	public class ValueListItemsCollection : IEnumerable
	{
		private readonly List<ValueListItem> items = new List<ValueListItem>();

		public int Count
		{
			get { return this.items.Count; }
		}

		public ValueListItem this[int index]
		{
			get { return this.items[index]; }
		}

		public ValueListItem Add(ValueListItem item)
		{
			this.items.Add(item);
			return item;
		}

		public ValueListItem Add(object dataValue)
		{
			return this.Add(new ValueListItem(dataValue));
		}

		public ValueListItem Add(object dataValue, string displayText)
		{
			return this.Add(new ValueListItem(dataValue, displayText));
		}

		public void AddRange(ValueListItem[] items)
		{
			this.items.AddRange(items);
		}

		public void Insert(int index, ValueListItem item)
		{
			this.items.Insert(index, item);
		}

		public bool Remove(ValueListItem item)
		{
			return this.items.Remove(item);
		}

		public void RemoveAt(int index)
		{
			this.items.RemoveAt(index);
		}

		public int IndexOf(ValueListItem item)
		{
			return this.items.IndexOf(item);
		}

		public bool Contains(ValueListItem item)
		{
			return this.items.Contains(item);
		}

		public void Clear()
		{
			this.items.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return this.items.GetEnumerator();
		}
	}

	public class ValueList : KeyedSubObjectBase, IValueList
	{
		private readonly ValueListItemsCollection valueListItems = new ValueListItemsCollection();
		private ValueListDisplayStyle displayStyle;
		private DropDownResizeHandleStyle dropDownResizeHandleStyle;

		public ValueList() { }

		public ValueListItemsCollection ValueListItems
		{
			get { return this.valueListItems; }
		}

		public ValueListDisplayStyle DisplayStyle
		{
			get { return this.displayStyle; }
			set { this.displayStyle = value; }
		}

		public DropDownResizeHandleStyle DropDownResizeHandleStyle
		{
			get { return this.dropDownResizeHandleStyle; }
			set { this.dropDownResizeHandleStyle = value; }
		}

		// A copy with copies of the items.
		public ValueList Clone()
		{
			ValueList clone = new ValueList();
			clone.Key = this.Key;
			clone.Tag = this.Tag;
			clone.displayStyle = this.displayStyle;
			clone.dropDownResizeHandleStyle = this.dropDownResizeHandleStyle;
			foreach (ValueListItem item in this.valueListItems)
				clone.valueListItems.Add(item.CloneItem());
			return clone;
		}
	}
}
