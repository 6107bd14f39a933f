/*
 * Defines the items of a column's filter menu. A common base holds the id, display text, enabled,
 * checked and grouping state and three appearances. Derived types cover plain buttons,
 * custom-filter buttons, operand buttons, submenus and date-tree entries. Each appearance holder
 * is created on first read or write of its appearance, checked by the matching Has property
 * without being created, and reset in Dispose. A submenu's checked state is computed from its
 * child tools instead of being stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.SupportDialogs.FilterUIProvider
{
    public abstract class FilterTool : SubObjectBase
    {
        private string id;
        private string displayText;
        private AppearanceHolder appearanceHolder;
        private AppearanceHolder checkedAppearanceHolder;
        private AppearanceHolder hotTrackAppearanceHolder;
        private bool isFirstInGroup;
        private bool isChecked;
        private bool enabled = true;

        protected FilterTool()
            : this(null)
        {
        }

        /// <summary>
        /// With only an id, the id doubles as the display text; the parameterless form passes null
        /// for both.
        /// </summary>
        protected FilterTool(string id)
            : this(id, id)
        {
        }

        protected FilterTool(string id, string displayText)
        {
            this.id = id;
            this.displayText = displayText;
        }

        /// <summary>
        /// Reading creates the holder on first use, so test HasAppearance first to avoid allocating
        /// one.
        /// </summary>
        public AppearanceBase Appearance
        {
            get
            {
                if (appearanceHolder == null)
                {
                    appearanceHolder = new AppearanceHolder();
                }

                return appearanceHolder.Appearance;
            }
            set
            {
                // Assigning the appearance already held does nothing; a new or empty holder always
                // takes the value.
                if (appearanceHolder == null || !appearanceHolder.HasAppearance || value != appearanceHolder.Appearance)
                {
                    if (appearanceHolder == null)
                    {
                        appearanceHolder = new AppearanceHolder();
                    }

                    appearanceHolder.Appearance = value;
                }
            }
        }

        public bool HasAppearance
        {
            get
            {
                return appearanceHolder != null && appearanceHolder.HasAppearance;
            }
        }

        /// <summary>
        /// Does nothing unless an appearance is held; the holder object itself is kept.
        /// </summary>
        public void ResetAppearance()
        {
            if (HasAppearance)
            {
                appearanceHolder.Reset();
            }
        }

        /// <summary>
        /// Stored flag; FilterMenuTool overrides the getter to derive it from its children.
        /// </summary>
        public virtual bool Checked
        {
            get
            {
                return isChecked;
            }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                }
            }
        }

        /// <summary>
        /// Follows the same lazy-creation and same-value rules as Appearance, with its own holder.
        /// </summary>
        public AppearanceBase CheckedAppearance
        {
            get
            {
                if (checkedAppearanceHolder == null)
                {
                    checkedAppearanceHolder = new AppearanceHolder();
                }

                return checkedAppearanceHolder.Appearance;
            }
            set
            {
                if (checkedAppearanceHolder == null || !checkedAppearanceHolder.HasAppearance || value != checkedAppearanceHolder.Appearance)
                {
                    if (checkedAppearanceHolder == null)
                    {
                        checkedAppearanceHolder = new AppearanceHolder();
                    }

                    checkedAppearanceHolder.Appearance = value;
                }
            }
        }

        public bool HasCheckedAppearance
        {
            get
            {
                return checkedAppearanceHolder != null && checkedAppearanceHolder.HasAppearance;
            }
        }

        public void ResetCheckedAppearance()
        {
            if (HasCheckedAppearance)
            {
                checkedAppearanceHolder.Reset();
            }
        }

        public string DisplayText
        {
            get
            {
                return displayText;
            }
            set
            {
                if (displayText != value)
                {
                    displayText = value;
                }
            }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                }
            }
        }

        /// <summary>
        /// Follows the same lazy-creation and same-value rules as Appearance, with its own holder.
        /// </summary>
        public AppearanceBase HotTrackAppearance
        {
            get
            {
                if (hotTrackAppearanceHolder == null)
                {
                    hotTrackAppearanceHolder = new AppearanceHolder();
                }

                return hotTrackAppearanceHolder.Appearance;
            }
            set
            {
                if (hotTrackAppearanceHolder == null || !hotTrackAppearanceHolder.HasAppearance || value != hotTrackAppearanceHolder.Appearance)
                {
                    if (hotTrackAppearanceHolder == null)
                    {
                        hotTrackAppearanceHolder = new AppearanceHolder();
                    }

                    hotTrackAppearanceHolder.Appearance = value;
                }
            }
        }

        public bool HasHotTrackAppearance
        {
            get
            {
                return hotTrackAppearanceHolder != null && hotTrackAppearanceHolder.HasAppearance;
            }
        }

        public void ResetHotTrackAppearance()
        {
            if (HasHotTrackAppearance)
            {
                hotTrackAppearanceHolder.Reset();
            }
        }

        /// <summary>
        /// Read-only; fixed by the constructor and may be null.
        /// </summary>
        public string Id
        {
            get
            {
                return id;
            }
        }

        public bool IsFirstInGroup
        {
            get
            {
                return isFirstInGroup;
            }
            set
            {
                if (isFirstInGroup != value)
                {
                    isFirstInGroup = value;
                }
            }
        }

        /// <summary>
        /// Cleanup runs only while not yet disposed, so a second call does not reset the holders
        /// again. Each holder is reset before its reference is dropped, and the base Dispose is
        /// called every time.
        /// </summary>
        public override void Dispose()
        {
            if (!base.Disposed)
            {
                if (appearanceHolder != null)
                {
                    appearanceHolder.Reset();
                    appearanceHolder = null;
                }

                if (checkedAppearanceHolder != null)
                {
                    checkedAppearanceHolder.Reset();
                    checkedAppearanceHolder = null;
                }

                if (hotTrackAppearanceHolder != null)
                {
                    hotTrackAppearanceHolder.Reset();
                    hotTrackAppearanceHolder = null;
                }
            }

            base.Dispose();
        }
    }

    public class FilterButtonTool : FilterTool
    {
        public FilterButtonTool()
            : this(null)
        {
        }

        public FilterButtonTool(string id)
            : this(id, id)
        {
        }

        public FilterButtonTool(string id,
            string displayText)
            : base(id, displayText)
        {
        }
    }

    /// <summary>
    /// Button tagged with a CustomFilterButtonType that is fixed at construction and exposed as
    /// ButtonType.
    /// </summary>
    internal class FilterCustomButtonTool : FilterButtonTool
    {
        private CustomFilterButtonType dialogType;

        public FilterCustomButtonTool(string id, string displayText, CustomFilterButtonType dialogType)
            : base(id, displayText)
        {
            this.dialogType = dialogType;
        }

        public CustomFilterButtonType ButtonType
        {
            get
            {
                return dialogType;
            }
        }
    }

    public class FilterOperandTool : FilterButtonTool
    {
        private SpecialFilterOperand specialOperand;

        /// <summary>
        /// The operand's Name becomes both id and display text, so the operand must not be null.
        /// </summary>
        public FilterOperandTool(SpecialFilterOperand specialOperand)
            : this(specialOperand.Name, specialOperand)
        {
        }

        public FilterOperandTool(string id, SpecialFilterOperand specialOperand)
            : this(id, id, specialOperand)
        {
        }

        public FilterOperandTool(string id, string displayText, SpecialFilterOperand specialOperand)
            : base(id, displayText)
        {
            this.specialOperand = specialOperand;
        }

        public SpecialFilterOperand Operand
        {
            get
            {
                return specialOperand;
            }
        }
    }

    public class FilterMenuTool : FilterTool
    {
        /// <summary>
        /// Child tools, created on first access through Tools.
        /// </summary>
        private List<FilterTool> tools;

        public FilterMenuTool()
            : this(null)
        {
        }

        public FilterMenuTool(string id)
            : this(id, id)
        {
        }

        public FilterMenuTool(string id, string displayText)
            : base(id, displayText)
        {
        }

        /// <summary>
        /// Returns the live list, so callers add and remove children directly.
        /// </summary>
        public IList<FilterTool> Tools
        {
            get
            {
                if (tools == null)
                {
                    tools = new List<FilterTool>();
                }

                return tools;
            }
        }

        /// <summary>
        /// True as soon as any child reports Checked. Nested submenus answer through this same
        /// override, so the check reaches every level. With no list or an empty one the result is
        /// false.
        /// </summary>
        public override bool Checked
        {
            get
            {
                if (tools != null)
                {
                    foreach (FilterTool tool in tools)
                    {
                        if (tool.Checked)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }
    }

    public class FilterTreeTool : FilterTool
    {
        private DateHierarchyLevel dateHierarchyLevel;

        /// <summary>
        /// The constructors are internal, so only this assembly can create tree tools.
        /// </summary>
        internal FilterTreeTool()
            : this(null)
        {
        }

        internal FilterTreeTool(string id)
            : this(id, id)
        {
        }

        internal FilterTreeTool(string id, string displayText)
            : base(id, displayText)
        {
        }

        public DateHierarchyLevel DateHierarchyLevel
        {
            get
            {
                return dateHierarchyLevel;
            }
            // An unchanged value returns before validation. A value not declared in
            // DateHierarchyLevel, such as an integer cast to the enum, throws
            // InvalidEnumArgumentException.
            set
            {
                if (dateHierarchyLevel == value)
                {
                    return;
                }

                if (!Enum.IsDefined(typeof(DateHierarchyLevel), value))
                {
                    throw new InvalidEnumArgumentException(Infragistics.Shared.SR.GetString("LE_V2_Exception_101"));
                }

                dateHierarchyLevel = value;
            }
        }

        /// <summary>
        /// Hides the base DisplayText from the editor and always returns an empty string. Code
        /// using a FilterTool reference still reaches the base property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new string DisplayText
        {
            get
            {
                return string.Empty;
            }
        }
    }
}
