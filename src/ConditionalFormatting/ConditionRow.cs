using System;
using System.Text;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	/// <summary>
	/// Represents a condition row on the Conditional Formatting dialog.
	/// </summary>
    public class ConditionRow
    {
        #region private vars

        /// <summary>
        /// Starts true so the first Condition read wraps or unwraps the stored condition according
        /// to isComplement.
        /// </summary>
        private bool needRecreateCondition = true;
        private ICondition condition;
        private bool isComplement;

        #endregion private vars

        #region private props

        /// <summary>
        /// The OperatorCondition wrapped by this row, if any.
        /// </summary>
        private OperatorCondition OperatorCondition
        {
            get
            {
                // Reads the field first and falls back to Condition only when nothing is stored
                // yet. The Condition getter calls back into this property whenever the field is
                // set, so reading Condition unconditionally here would recurse. On a new row this
                // creates a default Equals condition.
                ICondition current = null != condition ? condition : Condition;

                // Unwraps one ComplementCondition level, so edits reach the inner operator whether
                // or not the row is complemented. Any condition that is not an OperatorCondition
                // yields null, and the public properties then return defaults and ignore writes.
                ComplementCondition complement = current as ComplementCondition;
                if ( null != complement )
                    return complement.Condition as OperatorCondition;

                return current as OperatorCondition;
            }
        }

        #endregion private props

        #region public props

        /// <summary>
        /// The underlying Condition that this ConditionRow wraps.
        /// </summary>
        public virtual ICondition Condition
        {
            get
            {
                // needRecreateCondition starts out true, so the first read always rebuilds, even
                // for a condition passed to the constructor. A later read rebuilds only after
                // IsComplement changes.
                if ( null == condition || needRecreateCondition )
                {
                    OperatorCondition op;

                    // Reuses the existing inner operator, so CompareValue, ConditionOperator and
                    // IsCaseSensitive survive toggling IsComplement. Only the ComplementCondition
                    // wrapper is replaced or removed.
                    if ( null != condition )
                        op = OperatorCondition;
                    else
                        op = new OperatorCondition( ConditionOperator.Equals, null );

                    if ( isComplement )
                        condition = new ComplementCondition( op );
                    else
                        condition = op;

                    // Cleared so later reads return the same instance until IsComplement changes.
                    needRecreateCondition = false;
                }

                return condition;
            }
        }

        /// <summary>
        /// The value against which the operator is applied (not relevant to TrueCondition and FormulaCondition).
        /// </summary>
        public object DataValue
        {
            get
            {
                OperatorCondition op = OperatorCondition;
                if ( null == op )
                    return null;

                return op.CompareValue;
            }
            set
            {
                OperatorCondition op = OperatorCondition;
                // For an object-typed value, != compares references, so a separately boxed equal
                // value is still assigned.
                if ( null != op && op.CompareValue != value )
                    op.CompareValue = value;
            }
        }

        /// <summary>
        /// Whether the DataValue should be compared in a case sensitive manner. 
        /// This also is applicable only when the underlying data value is a string.
        /// </summary>
        public bool IsCaseSensitive
        {
            get
            {
                OperatorCondition op = OperatorCondition;
                // Defaults to true when there is no operator condition, matching the
                // SuperCondition default.
                if ( null == op )
                    return true;

                return op.IsCaseSensitive;
            }
            set
            {
                OperatorCondition op = OperatorCondition;
                if ( null != op && op.IsCaseSensitive != value )
                    op.IsCaseSensitive = value;
            }
        }

        /// <summary>
        /// Whether the condition's result should be reversed. If true then a child row
        /// will only apply when its condition returns false.
        /// </summary>		
        public bool IsComplement
        {
            get
            {
                return isComplement;
            }
            set
            {
                if ( isComplement != value )
                {
                    isComplement = value;
                    // The wrapper is rebuilt lazily on the next Condition read, not here.
                    needRecreateCondition = true;
                }
            }
        }

        /// <summary>
        /// The operator against which the DataValue is applied.
        /// </summary>
        public ConditionOperator Operator 
        {
            get 
            {
                OperatorCondition op = OperatorCondition;
                // Equals matches the operator of the default condition built by Condition.
                if ( null == op )
                    return ConditionOperator.Equals;

				return op.ConditionOperator;
            }
            set 
            {
                OperatorCondition op = OperatorCondition;
                if ( null != op && op.ConditionOperator != value )
                    op.ConditionOperator = value;
            }
        }

        #endregion public props

        #region public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ConditionRow()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="condition">The condition this Row will represent.</param>
        /// <param name="isComplement">Whether the condition's result should be reversed.</param>
        public ConditionRow(ICondition condition, bool isComplement)
            : this()
        {
            this.condition = condition;
            this.isComplement = isComplement;
        }

        /// <summary>
        /// Checks if this row is valid or not.
        /// </summary>
		public virtual bool IsValid()
        {
			// The base row always reports invalid; subclasses that represent a complete row
			// override this to return true.
			return false;
        }
        #endregion public methods
    }

	/// <summary>
	/// Represents a condition row for the DefaultAppearance row. 
	/// </summary>
	public class DefaultConditionAppearanceRow : ConditionRow
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public DefaultConditionAppearanceRow()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="condition">The condition this Row will represent.</param>
		/// <param name="isComplement">Whether the condition's result should be reversed.</param>
		public DefaultConditionAppearanceRow(ICondition condition, bool isComplement)
			: base(condition, isComplement)
		{
		}

		/// <summary>
		/// Checks if this row is valid or not. 
		/// </summary>
		public override bool IsValid()
		{
			// Keeps the base result, so a default appearance row always reports invalid.
			return base.IsValid();
		}
	}

	/// <summary>
	/// Represents a condition with appearance associated with it.
	/// </summary>
	public class ConditionAppearanceRow : ConditionRow
	{
		#region Private Vars

		private Appearance appearance;

		#endregion

		#region Public Props

		/// <summary>
		/// An appearance instance for the row.
		/// </summary>
		public Appearance Appearance
		{
			get
			{
				// Never returns null; a null appearance passed to the constructor is replaced with
				// a new one on first read.
				if ( null == appearance )
					appearance = new Appearance();

				return appearance;
			}
		}

		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		public ConditionAppearanceRow()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="condition">The condition this Row will represent.</param>
		/// <param name="appearance">Initial appearance for this row.</param>
		/// <param name="isComplement">Whether the condition's result should be reversed.</param>
		public ConditionAppearanceRow(ICondition condition, Appearance appearance, bool isComplement)
			: base(condition, isComplement)
		{
			this.appearance = appearance;
		}

		/// <summary>
		/// Checks if this row is valid or not. 
		/// </summary>
		public override bool IsValid()
		{
			return true;
		}
	}

	/// <summary>
	/// Represents a formula row in the format editor dialog. 
	/// </summary>
	public class FormulaRow : ConditionRow
	{
		#region Private Vars

		private FormulaCondition formulaCondition;

		#endregion
		#region public props

		/// <summary>
		/// The underlying Condition that this ConditionRow wraps.
		/// </summary>
		public override ICondition Condition
		{
			get
			{
				// A new ComplementCondition is built on every read, so callers get a different
				// instance each time, unlike the cached base wrapper. Null is returned when no
				// formula condition exists.
				if (formulaCondition != null && IsComplement)
					return new ComplementCondition(formulaCondition);
				else
					return formulaCondition;
			}
		}

		/// <summary>
		/// Underlying formula.
		/// </summary>
		public string Formula
		{
			get
			{
				if (formulaCondition == null)
					return null;

				return formulaCondition.Formula;
			}
			set
			{
				// Writes are ignored when the row has no formula condition.
				if (formulaCondition != null && formulaCondition.Formula != value)
					formulaCondition.Formula = value;
			}
		}

		/// <summary>
		/// Underlying FormulaCondition.
		/// </summary>
		public FormulaCondition FormulaCondition
		{
			get
			{
				return formulaCondition;
			}
		}

		#endregion public props

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public FormulaRow(FormulaCondition condition, bool isComplement)
		{			
			this.formulaCondition = condition;
			// The base constructor used here stores no condition, so the base field stays null;
			// Condition is overridden and reads only formulaCondition.
			this.IsComplement = isComplement;
		}

		#endregion Constructor
	}

	/// <summary>
	/// Represenets a formula row on the ConditionalFormatting dialog.
	/// </summary>
	public class FormulaAppearanceRow : FormulaRow
	{
		#region Private Vars

		private Appearance appearance;

		#endregion

		#region Public Props

		/// <summary>
		///  An appearance instance for the row.
		/// </summary>
		public Appearance Appearance
		{
			get
			{
				if (appearance == null)
					appearance = new Appearance();

				return appearance;
			}
		}

		#endregion

		#region Constructor.

		/// <summary>
		/// Constructor
		/// </summary>
		public FormulaAppearanceRow(FormulaCondition condition, Appearance appearance, bool isComplement)
			: this(condition, isComplement)
		{			
			// Chained through the other constructor, so the formula condition and complement flag
			// are set before the appearance.
			this.appearance = appearance;
		}

		#endregion Constructor.

		/// <summary>
		/// ctor.
		/// </summary>
		public FormulaAppearanceRow(FormulaCondition condition, bool isComplement)
			: base(condition, isComplement)
		{
		}


		/// <summary>
		/// Checks if this row is valid or not. 
		/// </summary>
		public override bool IsValid()
		{
			return true;
		}
	}

    /// <summary>
    /// Represents a ConditionGroup row in the ConditionalFormatting dialog. 
    /// </summary>
    public class ConditionGroupRow : ConditionRow
    {
        #region Private Vars

        private ConditionGroup conditionGroup;

        #endregion  

        #region public props

        /// <summary>
        /// The underlying Condition that this instance wraps.
        /// </summary>
        public override ICondition Condition
        {
            get
            {
                if (conditionGroup == null)                    
                    conditionGroup = new ConditionGroup();

                // The group is created on first read and then kept, but the complement wrapper is
                // new on every read.
                if (IsComplement)
                    return new ComplementCondition(conditionGroup);
                else
                    return conditionGroup;
            }
        }

        /// <summary>
        /// Underlying ConditionGroup.
        /// </summary>
        internal ConditionGroup ConditionGroup
        {
            get
            {
                return conditionGroup;
            }
            set
            {
                this.conditionGroup = value;
            }
        }

        #endregion public props

        #region constructor.

        /// <summary>
        /// Constructor. 
        /// </summary>
        public ConditionGroupRow(ConditionGroup group, bool isComplement)
            : base(group, isComplement)
        {
            // The group is stored both in the base field and here. The override reads only this
            // field, so setting ConditionGroup changes what Condition returns.
            this.conditionGroup = group;
        }

        #endregion Constructor.
    }

	/// <summary>
	/// Represents a ConditionGroup row in the new ConditionalFormatting dialog. 
	/// </summary>
	public class ConditionGroupAppearanceRow : ConditionGroupRow
	{
		#region Private Vars

		private Appearance appearance;
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="group">ConditionGroup underlying this row. </param>
		/// <param name="appearance">Appearance for this group.</param>
		/// <param name="isComplement">Whether the condition's result should be reversed.</param>
		public ConditionGroupAppearanceRow(ConditionGroup group, Appearance appearance, bool isComplement)
			: base(group, isComplement)
		{
			this.appearance = appearance;
		}

		#endregion Constructor

		#region Public Props
		/// <summary>
		/// An appearance instance for the row.
		/// </summary>
		public Appearance Appearance
		{
			get
			{
				if (appearance == null)
					appearance = new Appearance();

				return appearance;
			}
		}
		#endregion

		/// <summary>
		/// Checks if this row is valid or not. 
		/// </summary>
		public override bool IsValid()
		{
			return true;
		}        
	}

    /// <summary>
    /// Represents a special condition named true.
    /// </summary>
    public class TrueConditionRow : ConditionRow
    {
        #region Private Vars

        private TrueCondition condition;

        #endregion  

        #region public props

        /// <summary>
        /// The underlying Condition that this instance wraps.
        /// </summary>
        public override ICondition Condition
        {
            get
            {
                // IsComplement is never consulted here, so a TrueConditionRow always yields the
                // bare TrueCondition.
                if (condition == null)
                    this.condition = new TrueCondition();                

                return condition;
            }
        }
        #endregion public props

        #region constructor.
        /// <summary>
        /// Constructor.
        /// </summary>
        public TrueConditionRow()
        {
        }
        #endregion Constructor.
    }

	/// <summary>
	/// Represents a truecondition row on the new ConditionalFormatting Dialog.
	/// </summary>
	public class TrueConditionAppearanceRow : TrueConditionRow
	{
		#region Private Vars

		private Appearance appearance;
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public TrueConditionAppearanceRow()
		{
			
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="appearance">An appearance for the condition.</param>
		public TrueConditionAppearanceRow(Appearance appearance)
		{
			this.appearance = appearance;
		}

		#endregion Constructor

		#region Public Props
		/// <summary>
		/// An appearance instance for the row.
		/// </summary>
		public Appearance Appearance
		{
			get
			{
				if (appearance == null)
					appearance = new Appearance();

				return appearance;
			}
		}
		#endregion

		/// <summary>
		/// Checks if this row is valid or not. 
		/// </summary>
		public override bool IsValid()
		{
			return true;
		}
	}

	#region Private Classes
	internal class EditButtonDrawFilter : IUIElementDrawFilter
	{
		/// <summary>
		/// Both captions are looked up once per filter instance, not on every paint.
		/// </summary>
		private readonly string EditConditionGroupText = Infragistics.Shared.SR.GetString( "ConditionalFormatting_Edit_ConditionGroup" );
		private readonly string EditFormulaConditionText = Infragistics.Shared.SR.GetString( "ConditionalFormatting_Edit_FormulaCondition" );

        #region IUIElementDrawFilter Implementation

		/// <summary>
		/// Called only for the phase returned by GetPhasesToFilter, which is BeforeDrawImageAndText
		/// on cell buttons.
		/// </summary>
		bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			#region Build Hash

			if ( drawPhase == DrawPhase.BeforeDrawImageAndText )
			{
				string editButtonString = string.Empty;

				RowUIElement rowElem = drawParams.Element.GetAncestor( typeof( RowUIElement ) ) as RowUIElement;

				#region If RowUIElement
				if ( null != rowElem )
				{
					UltraGridRow row = rowElem.Row;

					if ( row.ListObject is ConditionGroupAppearanceRow ||
						 row.ListObject is ConditionGroupRow )
					{
						editButtonString = EditConditionGroupText;
					}
					else if ( row.ListObject is FormulaAppearanceRow ||
					          row.ListObject is FormulaRow )
					{
						editButtonString = EditFormulaConditionText;
					}

					if ( editButtonString != string.Empty )
					{
						// Now draw the text in the place the button is going to be drawn.
						//
						DependentTextUIElement dependentTextElem = drawParams.Element.GetDescendant( typeof( DependentTextUIElement ) ) as DependentTextUIElement;
						// Falls back to the whole button rectangle when the button has no text
						// child.
						if ( null != dependentTextElem )
						{
							drawParams.DrawString( dependentTextElem.Rect, editButtonString, false, false );
						}
						else
						{
							drawParams.DrawString( drawParams.Element.Rect, editButtonString, false, false );
						}
						// Returning true suppresses the default image and text for this button, so
						// only the edit caption appears. Rows of other types return false and draw
						// normally.
						return true;
					}
				}
				#endregion // Not If RowUIElement
			}
			#endregion // Not Build Hash

			return false;
		}

		DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			// Only cell buttons are filtered; every other element draws without this filter.
			if ( drawParams.Element is CellButtonUIElement )
				return DrawPhase.BeforeDrawImageAndText;

			return DrawPhase.None;
		}
		#endregion // IUIElementDrawFilter Implementetion
	}

	

	internal class FormulaConditionProxy : Infragistics.Win.CalcEngine.IFormulaProviderEx
	{
		#region Memebers

		FormulaCondition condition;

		#endregion Members

		#region Constructor
		internal FormulaConditionProxy(FormulaCondition condition)
		{
			// Rejecting null here lets every member below dereference the condition without
			// checking.
			if (condition == null)
				throw new ArgumentNullException("condition");

			this.condition = condition;
		}
		#endregion Constructor		

		#region IFormulaProviderEx Members

		public Infragistics.Win.CalcEngine.IUltraCalcManager CalcManager
		{
			get 
			{
				return this.condition.FormulaProvider.CalcManager;
			}
		}

		public string Formula
		{
			get
			{
				return this.condition.Formula;
			}
			set
			{
				this.condition.Formula = value;
			}
		}

		public Infragistics.Win.CalcEngine.IUltraCalcParticipant Participant
		{
			get 
			{
				return this.condition.FormulaProvider.Participant;
			}
		}

		public Infragistics.Win.CalcEngine.IUltraCalcReference Reference
		{
			get 
			{
				return this.condition.FormulaProvider.Reference;
			}
		}

		public Infragistics.Win.CalcEngine.ReferenceNode FormulaDialogReferenceNode
		{
			get 
			{
				// A new ReferenceNode is built on every read.
				return new Infragistics.Win.CalcEngine.ReferenceNode(this.condition.ReferenceProvider, null, true);
			}
		} 

		public Infragistics.Win.CalcEngine.IUltraCalcReference GetReferenceFromContext(object context)
		{
			// Always null because we will not allow variables & other contexts. 
			return null;
		}

		#endregion
	}

	
    internal class ConditionHelperMethods
    {
        #region Private Consts

        internal static System.Drawing.Color BlueSquare = System.Drawing.Color.FromArgb(0, 0x80, 0xff);
        internal static System.Drawing.Color GreenSquare = System.Drawing.Color.FromArgb(0, 0xff, 0x80);
        
        private const string LocalizedPrefix = "ConditionalFormatting_Operator_";
        private const string ImageFormatString = "Infragistics.Win.SupportDialogs.ConditionalFormatting11._2.Images.FilterOp_{0}.png";

        #endregion Private Consts

        #region Public Methods

        public static ValueList GetOperatorsValueList()
        {
            Type assemblyType = typeof(ConditionHelperMethods);

            ValueList list = new ValueList();
            list.DisplayStyle = ValueListDisplayStyle.DisplayTextAndPicture;
            list.DropDownResizeHandleStyle = DropDownResizeHandleStyle.None;

            ConditionOperator[] operators = (ConditionOperator[])Enum.GetValues( typeof( ConditionOperator ) );
            for (int i = 0; i < operators.Length; i++)
            {
                string enumString = operators[i].ToString();
                // Each enum value gets an item whose text comes from prefix plus name. For
                // example, Equals uses "ConditionalFormatting_Operator_Equals" and the image
                // "...FilterOp_Equals.png".
                string localizedOperator = Infragistics.Shared.SR.GetString(LocalizedPrefix + enumString);
                ValueListItem item = list.ValueListItems.Add(operators[i], localizedOperator);
                string resourceLookup = string.Format(ImageFormatString, enumString);
                // Returns null when no image resource exists for the operator; the item is then
                // kept with text only.
                System.IO.Stream stream = assemblyType.Module.Assembly.GetManifestResourceStream(resourceLookup);
                if (stream != null)
                {
                    // Setting the appearance to match the filter drop down.
                    item.Appearance.Image = System.Drawing.Image.FromStream(stream);
                }
            }        

            return list;
        }

		public static Infragistics.Win.ValueList CreateConditionTypesValueList(ConditionType conditionTypes)
		{
			Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();

			// Each flag is tested on its own, and items are always added in the order Default,
			// Operator, ConditionGroup, Formula, True, whatever order the flags were combined in.
			// For example, Formula | Operator gives two items, Operator then Formula. A zero value
			// gives an empty list.
			if (ConditionType.Default == (ConditionType.Default & conditionTypes))
			{
				Infragistics.Win.ValueListItem item;
				item = new Infragistics.Win.ValueListItem(ConditionType.Default, Infragistics.Shared.SR.GetString("ConditionalFormatting_ComboConditionOperator_DefaultText"));
				list.ValueListItems.Add(item);
			}

			if (ConditionType.Operator == (ConditionType.Operator & conditionTypes))
			{
				Infragistics.Win.ValueListItem item;
				item = new Infragistics.Win.ValueListItem(ConditionType.Operator, Infragistics.Shared.SR.GetString("ConditionalFormatting_ComboConditionOperator_OperatorConditionText"));
				list.ValueListItems.Add(item);
			}

			if (ConditionType.ConditionGroup == (ConditionType.ConditionGroup & conditionTypes))
			{
				Infragistics.Win.ValueListItem item;
				item = new Infragistics.Win.ValueListItem(ConditionType.ConditionGroup, Infragistics.Shared.SR.GetString("ConditionalFormatting_ComboConditionOperator_ConditionGroupText"));
				list.ValueListItems.Add(item);
			}

			if (ConditionType.Formula == (ConditionType.Formula & conditionTypes))
			{
				Infragistics.Win.ValueListItem item;
				item = new Infragistics.Win.ValueListItem(ConditionType.Formula, Infragistics.Shared.SR.GetString("ConditionalFormatting_ComboConditionOperator_FormulaConditionText"));
				list.ValueListItems.Add(item);
			}

			if (ConditionType.True == (ConditionType.True & conditionTypes))
			{
				Infragistics.Win.ValueListItem item;
				item = new Infragistics.Win.ValueListItem(ConditionType.True, Infragistics.Shared.SR.GetString("ConditionalFormatting_ComboConditionOperator_TrueConditionText"));
				list.ValueListItems.Add(item);
			}

			return list;
		}

		/// <summary>
		/// Creates and returns a valuelist for values corresponding to the LogicalOperator enumeration
		/// </summary>
		public static Infragistics.Win.ValueList CreateLogicalOperatorValueList()
		{
			Infragistics.Win.ValueList list = new Infragistics.Win.ValueList();

			Infragistics.Win.ValueListItem item;

			// The item data is a bool, false for Any and true for All. This matches
			// ApplyAllMatchingConditions, where true means And.
			item = new Infragistics.Win.ValueListItem(false, Infragistics.Shared.SR.GetString("ConditionalFormatting_LogicalOperator_AnyText"));
			list.ValueListItems.Add(item);

			item = new Infragistics.Win.ValueListItem(true, Infragistics.Shared.SR.GetString("ConditionalFormatting_LogicalOperator_AllText"));
			list.ValueListItems.Add(item);

			// Return the valuelist
			return list;
		}
	
        #endregion Public Methods
    }


    internal class SuperCondition : System.ComponentModel.INotifyPropertyChanged
    {
        #region Private Consts

        private const object DEFAULT_CompareValue = null;
        private const ConditionOperator DEFAULT_ConditionOperator = ConditionOperator.Equals;
        private const bool DEFAULT_IsCaseSensitive = true;
        private const string DEFAULT_Formula = null;
        private const ConditionType DEFAULT_ConditionType = ConditionType.Default;
		private const bool DEFAULT_IsComplement = false;
		private const bool DEFAULT_Expanded = true;
        private const LogicalOperator DEFAULT_CombineOperator = LogicalOperator.And;
		private const bool DEFAULT_IsValid = true;

        #endregion Private Consts

        #region Private Vars
		
		private object compareValue;
		private ConditionOperator conditionOperator;
		private bool isCaseSensitive = DEFAULT_IsCaseSensitive;
		private string formula;
		private System.ComponentModel.BindingList<SuperCondition> childConditions;
		private bool isComplement;
		private bool isRoot;
		private LogicalOperator combineOperator = LogicalOperator.And;
		private Appearance appearance;
		private ConditionType conditionType = ConditionType.Default;
		private bool expanded = true;
		private bool isValid = DEFAULT_IsValid;
		private bool isDragging;

        #endregion Private Vars

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public SuperCondition() : this(null, false, null)
        {
        }

        internal SuperCondition(ICondition condition, bool isRoot)
            : this(condition, isRoot, null)
        {
        }

        /// <summary>
        /// isRoot and appearance are written to fields, so no change events are raised during
        /// construction.
        /// </summary>
        internal SuperCondition(ICondition condition, bool isRoot, Appearance appearance)
        {
			this.isRoot = isRoot;
            this.appearance = appearance;
            // clear is false because the fields still hold their declared initial values, so Reset
            // is not needed.
            InitializeFromCondition(condition, false);
        }

        #endregion Constructor

        #region Object Overrides

        public override string ToString()
        {
            string complementString = this.IsComplement ? "NOT " : string.Empty;

            switch (this.ConditionType)
            {
                case ConditionType.Operator:
                    {
                        // For example, a complemented Equals with value 5 gives
                        // "OperatorCondition: 'NOT VALUE Equals 5'".
                        return string.Format("OperatorCondition: '{0}VALUE {1} {2}'", 
                            complementString,
                            this.ConditionOperator.ToString(),
                            this.CompareValue);
                    }
                case ConditionType.Formula:
                    {
                        return string.Format("FormulaCondition: Formula = {0}'{1}'", 
                            complementString,
                            this.Formula);
                    }
                case ConditionType.ConditionGroup:
                    {
                        // A group whose list was never created reports 0 conditions.
                        int count = this.childConditions != null ? this.childConditions.Count : 0;
                        return string.Format("ConditionGroup: {0} conditions, {1}", count.ToString(), this.CombineOperator.ToString());
                    }
                case ConditionType.True:
                    {
                        return "TrueCondition";
                    }
                case ConditionType.Default:
                    {
                        return "Default Condition";
                    }
                default:
                    {
                        return this.ConditionType.ToString();
                    }
            }
        }

        #endregion Object Overrides

        #region Process Default Props
        internal Appearance Appearance
        {
            get { return this.appearance; }
            set
            {
                // The early return keeps the same appearance from being subscribed twice.
                if (this.appearance == value)
                    return;

                // Unsubscribes from the old appearance before switching, so its later edits no
                // longer raise Appearance changes here.
                if (this.appearance != null)
                    this.appearance.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(appearance_SubObjectPropChanged);
                
                this.appearance = value;

                // Edits to the appearance's own properties are reported as an Appearance change
                // through appearance_SubObjectPropChanged.
                if (this.appearance != null)
                    this.appearance.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler(appearance_SubObjectPropChanged);                

                this.NotifyPropertyChanged("Appearance");
            }
        }
		#endregion Process Default Props
		
		#region ApplyAllMatchingConditions
		/// <summary>
		/// Gets/sets a flag indicating whether all matching conditions
		/// are applied, or whether just the first should be applied.
		/// </summary>
		internal bool ApplyAllMatchingConditions
		{
			get
			{
				// And reads as true; any other operator reads as false.
				return this.combineOperator == LogicalOperator.And;
			}
            set
            {
                // Goes through CombineOperator so the change event is raised.
                this.CombineOperator = value ? LogicalOperator.And : LogicalOperator.Or;
            }
		}
		#endregion ApplyAllMatchingConditions
		
		#region ChildConditions
		/// <summary>
		/// The children which will be evaluated if IsActive is true.
		/// </summary>
		public System.ComponentModel.BindingList<SuperCondition> ChildConditions
		{
			get 
			{
				// The list is created on first access, so reading ChildConditions on a leaf
				// allocates an empty list.
				if ( this.childConditions == null)
                    this.childConditions = new System.ComponentModel.BindingList<SuperCondition>();

                return this.childConditions;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void ResetChildConditions()
        {
            // Clears only an existing list and never creates one.
            if (this.childConditions != null)
                this.childConditions.Clear();
        }
		#endregion Children
		
		#region CombineOperator
		/// <summary>
		/// Gets or sets the operator used when combining the Result of the 
		/// Conditions within the Children collection.
		/// </summary>
		/// <seealso cref="ApplyAllMatchingConditions"/>
		public LogicalOperator CombineOperator
		{
			get { return this.combineOperator; }
			set
			{
				if ( this.combineOperator == value )
					return;

				this.combineOperator = value;
				this.NotifyPropertyChanged("CombineOperator");
			}
		}
		
		#endregion CombineOperator
		
		#region CompareValue
		/// <summary>
		/// Gets or set the value which will be compared with other values according to the 
		/// configuration of this condition.
      /// </summary>
      internal object CompareValue
      { 
         get { return this.compareValue; }
         set
         {
            if ( this.compareValue == value )
               return;

            // The first check covers the same reference and both values being null. This one uses
            // Equals, so a separately boxed equal value, for example a new boxed 5 against a
            // stored boxed 5, raises no change. A null current value skips this test and always
            // assigns.
            if ( this.compareValue != null && this.compareValue.Equals( value ) )
               return;

            this.compareValue = value;
            this.NotifyPropertyChanged("CompareValue");
         }
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void ResetCompareValue()
        {
            this.CompareValue = DEFAULT_CompareValue;
        }

        #endregion CompareValue
		
		#region ConditionOperator
		/// <summary>
		/// Gets or sets an enumerator which controls the comparison between a data value, and the
		/// <see cref="CompareValue"/>. 
		/// </summary>
		/// <remarks>
		/// <para class="note">This property is used internally.</para>
		/// </remarks>
      internal ConditionOperator ConditionOperator
      {
         get { return this.conditionOperator; }
         set
         {
            if ( this.conditionOperator == value )
               return;

            this.conditionOperator = value;
            this.NotifyPropertyChanged("ConditionOperator");
         }
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void ResetConditionOperator()
		{
			this.ConditionOperator = DEFAULT_ConditionOperator;
		}
		#endregion ConditionOperator

		#region ConditionType
		/// <summary>
		/// Gets/sets the type of condition represented by this condition.
		/// </summary>
		public ConditionType ConditionType
		{
			get 
			{
				return this.conditionType;
			}
			set
			{
				if ( this.conditionType == value )
					return;

				this.conditionType = value;
				this.NotifyPropertyChanged("ConditionType");
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void ResetConditionType()
		{
			this.ConditionType = DEFAULT_ConditionType;
		}
		#endregion ConditionType
				
		#region Expanded
		/// <summary>
		/// Indicates whether this condition is currently expanded to provide additional detail.
		/// </summary>
		/// <remarks>
		/// <para class="body">This is only valid for condition which are expandable; specifically the <see cref="ConditionType.ConditionGroup"/>.</para>
		/// <para class="note">This property is used internally.</para>
		/// </remarks>
		public bool Expanded
		{
			get 
            {
                // Only groups can expand; every other type reads as collapsed.
                if (this.conditionType != ConditionType.ConditionGroup)
                    return false;
				
				return this.expanded;
			}
			set
            {
                // Ignored for non-group types, so ResetExpanded has no effect on them and the
                // stored value is kept for a later switch to ConditionGroup.
                if( this.conditionType != ConditionType.ConditionGroup ||
					this.expanded == value )
					return;

				this.expanded = value;
				this.NotifyPropertyChanged("Expanded");
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void ResetExpanded()
		{
			this.Expanded = DEFAULT_Expanded;
		}
		#endregion Expanded

		#region Formula
		/// <summary>
		/// Gets or sets a string containing a formula which will be evaluated to control the configuration of this condition.
		/// </summary>        
		internal string Formula
		{
			get { return this.formula; }
			set
			{
				if ( this.formula == value )
					return;
				this.formula = value;
				this.NotifyPropertyChanged("Formula");
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void ResetFormula()
		{
			this.Formula = DEFAULT_Formula;
		}
		#endregion Formula

		#region IsCaseSensitive
		/// <summary>
		/// Gets or sets a value indicating whether string comparisons should be case sensitive.
		/// </summary>
		/// <remarks>
		/// <para class="body">By default this will be <b>true</b>.</para>
		/// <para class="note">This property is used internally.</para>
		/// </remarks>
		internal bool IsCaseSensitive
		{
			get
			{
				return this.isCaseSensitive;
			}
			set
			{
				if ( this.isCaseSensitive == value )
					return;

				this.isCaseSensitive = value;
				this.NotifyPropertyChanged("IsCaseSensitive");
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void ResetIsCaseSensitive()
		{
			this.IsCaseSensitive = DEFAULT_IsCaseSensitive;
		}
		#endregion IsCaseSensitive

		#region IsComplement
		/// <summary>
		/// Gets or sets a flag which indicates whether the result of this condition should be reversed.
		/// </summary>
		/// <remarks>
		/// <para class="note">This property is used internally.</para>
		/// </remarks>
		internal bool IsComplement
		{
			get
			{
				return this.isComplement;
			}
			set
			{
				if ( this.isComplement == value )
					return;

				this.isComplement = value;
				this.NotifyPropertyChanged("IsComplement");
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void ResetIsComplement()
		{
			// Writes the field directly, so, unlike the other Reset methods, no PropertyChanged is
			// raised.
			this.isComplement = DEFAULT_IsComplement;
		}
		#endregion IsComplement
		
		#region IsDragging
		/// <summary>
		/// Returns true if the SuperCondition is being dragged.
		/// </summary>
		internal bool IsDragging
		{
			get { return this.isDragging; }
			set
			{
				this.isDragging = value;
			}
		}
		#endregion IsDragging
		
		#region IsRoot
		/// <summary>
		/// Returns indicating whether this Condition represents the root of a condition hierarchy.
		/// </summary>
		internal bool IsRoot
		{
			get
			{
				return this.isRoot;
			}
			set
			{
				this.isRoot = value;
			}
		}
		#endregion IsRoot

		#region IsValid
		/// <summary>
		/// Returns a flag indicating whether this condition is valid.
		/// </summary>
        internal bool IsValid
        {
            get
            {
                // Only the Operator type uses the stored flag. A group is valid when every child
                // is valid, checked recursively, and a group with no children is valid. All other
                // types are always valid, whatever the setter stored.
                switch (this.ConditionType)
                {
                    case ConditionType.Operator:
                        {
                            return this.isValid;
                        }
                    case ConditionType.ConditionGroup:
                        {
                            if (this.childConditions != null)
                            {
                                foreach (SuperCondition condition in this.childConditions)
                                {
                                    if (!condition.IsValid)
                                        return false;
                                }
                            }

                            return true;
                        }
                    case ConditionType.Default:
                    case ConditionType.Formula:
                    case ConditionType.True:
                        {
                            return true;
                        }
                    default:
                        {
                            return true;
                        }
                }
            }
            // The stored value is used only while ConditionType is Operator, but a change event is
            // raised for any type.
            set
            {
                if (this.isValid == value)
                    return;

                this.isValid = value;
                this.NotifyPropertyChanged("IsValid");
            }
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void ResetIsValid()
		{
			// Writes the field directly, so no PropertyChanged is raised.
			this.isValid = DEFAULT_IsValid;
		}
		#endregion IsValid
		
		#region Clone
		/// <summary>
		/// Clones this condition.
		/// </summary>
		public SuperCondition Clone(bool isRoot)
		{
			// MemberwiseClone copies every field. The child list and appearance are cleared next,
			// so the clone starts with its own empty list and no appearance, while compareValue
			// still refers to the same object.
			SuperCondition clone = (SuperCondition)this.MemberwiseClone();
			clone.childConditions = null;
			clone.appearance = null;

			if ( this.childConditions != null)
			{
				// Children are cloned recursively with isRoot false, so only the top clone can be
				// a root.
				foreach ( SuperCondition child in this.childConditions )
					clone.ChildConditions.Add(child.Clone(false));
			}

			clone.isRoot = isRoot;
			return clone;
		}
		#endregion Clone
		
		#region GetMaxDepth
		/// <summary>
		/// Returns the depth of the deepest child
		/// </summary>
		/// <returns>An integer which represents the maximum depth</returns>
		internal int GetMaxDepth()
		{
			// A condition with no children has depth 1, and each level of nesting adds one. For
			// example, a root with one child that itself has one child gives 3.
			int maximumDepth = 1;

			if ( this.childConditions == null || this.childConditions.Count == 0)
				return 1;
			
			int maximumChildDepth = 0;

			// Only the deepest branch counts, so siblings do not add to the depth.
			foreach ( SuperCondition child in this.childConditions )
				maximumChildDepth = Math.Max(child.GetMaxDepth(), maximumChildDepth);
			
			maximumDepth += maximumChildDepth;
			
			return maximumDepth;
		}
		#endregion GetMaxDepth
		
		#region InitializeFromCondition
		/// <summary>
		/// Initialize the properties of this instance based 
		/// on a particular <paramref name="condition"/>.
		/// </summary>        
		private void InitializeFromCondition(ICondition condition, bool clear)
        {   
            if ( clear )
				this.Reset();			

            // Only one complement level is unwrapped. A complement nested inside a complement
            // matches none of the tests below and ends up as the Default type.
            ComplementCondition complementCondition = condition as ComplementCondition;
            if ( null != complementCondition)
            {
                this.IsComplement = true;
                condition = complementCondition.Condition;
            }

            OperatorCondition operatorCondition = condition as OperatorCondition;
            if ( null != operatorCondition )
            {
                this.ConditionType = ConditionType.Operator;
                this.CompareValue = operatorCondition.CompareValue;
                this.ConditionOperator = operatorCondition.ConditionOperator;
                // Writes the field directly, so no IsCaseSensitive change is raised, unlike the
                // neighbouring assignments.
                this.isCaseSensitive = operatorCondition.IsCaseSensitive;
                return;
            }            

            FormulaCondition formulaCondition = condition as FormulaCondition;
            if ( null != formulaCondition )
            {
                this.ConditionType = ConditionType.Formula;
                this.Formula = formulaCondition.Formula;
                return;
            }

            ConditionGroup conditionGroup = condition as ConditionGroup;
            if ( null != conditionGroup )
            {
                this.ConditionType = ConditionType.ConditionGroup;
                this.CombineOperator = conditionGroup.CombineOperator;
                // Replaces any existing child list rather than appending to it.
                this.childConditions = ConditionManager.CreateConditionWrapperList(conditionGroup);

                return;
            }

            TrueCondition trueCondition = condition as TrueCondition;
            if ( null != trueCondition )
            {
                this.ConditionType = ConditionType.True;
                return;
            }



            // If we got to this point then the condition is either null or cannot be converted successfully in to a SuperCondition
            this.ConditionType = ConditionType.Default;
        }
		#endregion InitializeFromCondition
		
		#region Reset
		/// <summary>
		/// Resets all values to their default state.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public void Reset()
		{
			// Clears the children, operator, value, type, formula, case sensitivity and complement
			// flag. CombineOperator, Expanded, IsValid, Appearance and IsRoot keep their values.
			this.ResetChildConditions();
            this.ResetCompareValue();
            this.ResetConditionOperator();
			this.ResetConditionType();
            this.ResetFormula();
            this.ResetIsCaseSensitive();
            this.ResetIsComplement();			
		}

		#endregion Reset
		
		#region INotifyPropertyChanged Members

		private void appearance_SubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropertyChanged("Appearance");
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		private void NotifyPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion		
    }

    #endregion


	#region UI Filters 
	internal class FormulaTextEditorUIFilter : IUIElementDrawFilter
	{
		#region IUIElementDrawFilter Implementation

		bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
		{
			// The focus rectangle is drawn only while the owning control has focus.
			if ( drawParams.Element is Infragistics.Win.UltraWinEditors.EditorButtonUIElement )
			{
				Infragistics.Win.UltraWinEditors.EditorButtonUIElement element = drawParams.Element as Infragistics.Win.UltraWinEditors.EditorButtonUIElement;
				if ( element.Control != null && element.Control.Focused )
					drawParams.DrawFocusRectangle( element.Rect );				
				
			}

			// Returns false so the button's own image and text are still drawn after the focus
			// rectangle.
			return false;
		}

		DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
		{
			if ( drawParams.Element is Infragistics.Win.UltraWinEditors.EditorButtonUIElement )
				return DrawPhase.BeforeDrawImageAndText;

			return DrawPhase.None;
		}
		#endregion IUIElementDrawFilter Implementation
	}


	#endregion UI Filters
}
