/*
 * Supporting types for the grid filter menu. A popup menu element lays out OK and Cancel buttons.
 * A serializable special operand matches dates at a chosen level of a date hierarchy. Event
 * argument classes hand a column filter and the menu's tools to handlers before and after
 * population and on a button click. The populate arguments hold the caller's own list, so changes
 * made by handlers are visible to the code that raised the event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
    public class ActionButtonAreaUIElement : PopupMenuItemUIElement
    {
        /// <summary>
        /// Pixel sizes and gaps used by PositionTextAreaElements.
        /// </summary>
        private const int BUTTON_HEIGHT = 23;
        private const int BUTTON_WIDTH = 100;
        private const int CANCELBUTTON_PADDING_RIGHT = 7;
        private const int BUTTON_PADDING_BETWEEN = 9;
        private const int BUTTON_PADDING_TOP = 5;

        private UltraGridFilterUIProvider provider;

        /// <summary>
        /// A provider is required; it is passed to each button this element creates.
        /// </summary>
        public ActionButtonAreaUIElement(UltraGridFilterUIProvider provider, UIElement parent, object context)
            : base(parent, context)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
        }

        /// <summary>
        /// Returns false without calling the base mouse-up handling.
        /// </summary>
        protected override bool OnMouseUp(MouseEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Reuses buttons from the previous layout and creates any that are missing, then
        /// right-aligns both. Cancel sits 7 pixels from the right edge and OK 9 pixels to its left.
        /// For example, with rectText right at 300, top at 0 and height 33, Cancel lands at x 193
        /// and y 5 + (33 - 23 - 5) / 2 = 7. OK lands at x 193 - 100 - 9 = 84 with the same y.
        /// Integer division drops the half pixel.
        /// </summary>
        protected override void PositionTextAreaElements(Rectangle rectText, Rectangle rectFull, UIElementsCollection oldElements)
        {
            ActionButtonUIElement okButton = UIElement.ExtractExistingElement(oldElements, typeof(ActionButtonUIElement), true, true) as ActionButtonUIElement;
            if (okButton == null)
            {
                okButton = new ActionButtonUIElement(provider, this, ActionButtonType.Ok);
            }

            ActionButtonUIElement cancelButton = UIElement.ExtractExistingElement(oldElements, typeof(ActionButtonUIElement), true, false) as ActionButtonUIElement;
            if (cancelButton == null)
            {
                cancelButton = new ActionButtonUIElement(provider, this, ActionButtonType.Cancel);
            }

            cancelButton.Rect = new Rectangle(
                rectText.Right - CANCELBUTTON_PADDING_RIGHT - BUTTON_WIDTH,
                rectText.Top + BUTTON_PADDING_TOP + (rectText.Height - BUTTON_HEIGHT - BUTTON_PADDING_TOP) / 2,
                BUTTON_WIDTH,
                BUTTON_HEIGHT);
            // OK is placed from Cancel's rectangle, so Cancel must be positioned first.
            okButton.Rect = new Rectangle(
                cancelButton.Rect.Left - BUTTON_WIDTH - BUTTON_PADDING_BETWEEN,
                cancelButton.Rect.Top,
                BUTTON_WIDTH,
                BUTTON_HEIGHT);

            this.ChildElements.Add(cancelButton);
            this.ChildElements.Add(okButton);
        }
    }

    [Serializable]
    public class DateHierarchyFilterOperand : SpecialFilterOperand
    {
        private DateTime operandValue;
        private DateHierarchyLevel level;

        public DateHierarchyFilterOperand(DateTime operandValue, DateHierarchyLevel level)
            : base(string.Empty)
        {
            this.operandValue = operandValue;
            this.level = level;
        }

        /// <summary>
        /// Reads the "level" and "value" entries written by GetObjectData and ignores any other
        /// names. An absent entry leaves its field at the type's default.
        /// </summary>
        protected DateHierarchyFilterOperand(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            foreach (SerializationEntry entry in info)
            {
                switch (entry.Name)
                {
                    case "level":
                        level = (DateHierarchyLevel)Utils.DeserializeProperty(entry, typeof(DateHierarchyLevel), DateHierarchyLevel.Default);
                        break;
                    case "value":
                        operandValue = (DateTime)Utils.DeserializeProperty(entry, typeof(DateTime), DateTime.MinValue);
                        break;
                }
            }
        }

        public DateHierarchyLevel Level
        {
            get
            {
                return level;
            }
        }

        public DateTime Value
        {
            get
            {
                return operandValue;
            }
        }

        /// <summary>
        /// Entry names must match the ones the deserialization constructor switches on.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, SerializationFormatter = true)]
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utils.SerializeProperty(info, "level", Level);
            Utils.SerializeProperty(info, "value", Value);
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Requires the base match to succeed and rejects null and DBNull. It then handles Equals
        /// only, comparing date parts from the year down to the stored level. For example, at Month
        /// level a value matches when year and month agree, whatever its day or time. Flat compares
        /// whole values. Any other level or operator yields false. The value is cast to DateTime,
        /// so other types throw.
        /// </summary>
        public override bool Match(FilterComparisionOperator comparisonOperator, object value)
        {
            if (!base.Match(comparisonOperator, value))
            {
                return false;
            }

            if (value == null || value == DBNull.Value)
            {
                return false;
            }

            DateTime date = (DateTime)value;
            if (comparisonOperator == FilterComparisionOperator.Equals)
            {
                switch (level)
                {
                    case DateHierarchyLevel.Flat:
                        return date == operandValue;
                    case DateHierarchyLevel.Year:
                        return date.Year == operandValue.Year;
                    case DateHierarchyLevel.Month:
                        return date.Year == operandValue.Year && date.Month == operandValue.Month;
                    case DateHierarchyLevel.Day:
                        return date.Year == operandValue.Year && date.Month == operandValue.Month && date.Day == operandValue.Day;
                    case DateHierarchyLevel.Hour:
                        return date.Year == operandValue.Year && date.Month == operandValue.Month && date.Day == operandValue.Day
                            && date.Hour == operandValue.Hour;
                    case DateHierarchyLevel.Minute:
                        return date.Year == operandValue.Year && date.Month == operandValue.Month && date.Day == operandValue.Day
                            && date.Hour == operandValue.Hour && date.Minute == operandValue.Minute;
                    case DateHierarchyLevel.Second:
                        return date.Year == operandValue.Year && date.Month == operandValue.Month && date.Day == operandValue.Day
                            && date.Hour == operandValue.Hour && date.Minute == operandValue.Minute && date.Second == operandValue.Second;
                }
            }

            return false;
        }

        /// <summary>
        /// Accepts a type only when Utilities.GetUnderlyingType maps it to DateTime.
        /// </summary>
        public override bool SupportsDataType(Type dataType)
        {
            return Utilities.GetUnderlyingType(dataType) == typeof(DateTime);
        }

        public override bool SupportsOperator(FilterComparisionOperator comparisonOperator)
        {
            return comparisonOperator == FilterComparisionOperator.Equals;
        }

        /// <summary>
        /// Flat operands print the date with DateTime.ToString; other levels use the provider's
        /// tree key for that date and level.
        /// </summary>
        public override string ToString()
        {
            if (Level == DateHierarchyLevel.Flat)
            {
                return Value.ToString();
            }

            return UltraGridFilterUIProvider.GetTreeFilterKey(Value, Level);
        }
    }

    /// <summary>
    /// MenuItems is the list passed in, not a copy; Handled comes from HandledEventArgs.
    /// </summary>
    public class AfterMenuPopulateEventArgs : HandledEventArgs
    {
        private ColumnFilter columnFilter;
        private IList<FilterTool> menuItems;

        public AfterMenuPopulateEventArgs(ColumnFilter columnFilter, IList<FilterTool> menuItems)
        {
            this.columnFilter = columnFilter;
            this.menuItems = menuItems;
        }

        public ColumnFilter ColumnFilter
        {
            get
            {
                return columnFilter;
            }
        }

        public IList<FilterTool> MenuItems
        {
            get
            {
                return menuItems;
            }
        }
    }

    /// <summary>
    /// MenuItems is the list passed in, not a copy; Handled comes from HandledEventArgs.
    /// </summary>
    public class BeforeMenuPopulateEventArgs : HandledEventArgs
    {
        private ColumnFilter columnFilter;
        private IList<FilterTool> menuItems;

        public BeforeMenuPopulateEventArgs(ColumnFilter columnFilter, IList<FilterTool> menuItems)
        {
            this.columnFilter = columnFilter;
            this.menuItems = menuItems;
        }

        public ColumnFilter ColumnFilter
        {
            get
            {
                return columnFilter;
            }
        }

        public IList<FilterTool> MenuItems
        {
            get
            {
                return menuItems;
            }
        }
    }

    /// <summary>
    /// Pairs the column filter with the clicked button tool; Handled comes from HandledEventArgs.
    /// </summary>
    public class ButtonToolClickEventArgs : HandledEventArgs
    {
        private ColumnFilter columnFilter;
        private FilterButtonTool buttonTool;

        public ButtonToolClickEventArgs(ColumnFilter columnFilter, FilterButtonTool buttonTool)
        {
            this.columnFilter = columnFilter;
            this.buttonTool = buttonTool;
        }

        public ColumnFilter ColumnFilter
        {
            get
            {
                return columnFilter;
            }
        }

        public FilterButtonTool Tool
        {
            get
            {
                return buttonTool;
            }
        }
    }
}
