/*
 * Edits one conditional-formatting condition as a single row. A type combo selects one of five
 * keyed tabs (Default, Operator, ConditionGroup, Formula, True), and each tab shows the editors
 * for that kind of condition. Binding a SuperCondition through the SuperCondition property moves
 * the change subscription, rebuilds the type list and fills the editors with preview updates
 * suspended. From then on, editor events write values back into the condition, but only on rows
 * built as editing controls. The ConditionManager supplies value lists, styles, validation,
 * tooltips and preview refreshes, and starts a drag once the grab handle is pulled past the system
 * drag size. Group conditions host a nested ConditionGroupControl, whose height sets the row's
 * preferred height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinCalcManager.FormulaBuilderDialog;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	#region ConditionRowControl Class

	/// <summary>
	/// Acts as a draw filter (DrawElement and GetPhasesToFilter) that outlines its tab control. It
	/// also re-raises every change of the bound condition through PropertyChanged with the name
	/// "SuperCondition".
	/// </summary>
	internal class ConditionRowControl : System.Windows.Forms.UserControl, IStyleSelectorOwner, IUIElementDrawFilter, System.ComponentModel.INotifyPropertyChanged
	{
		#region Member Variables

        /// <summary>
        /// Height of every row except an expanded condition group; it is also the minimum height
        /// set in the constructor.
        /// </summary>
        private const int ORIGINAL_ROW_CONTROL_HEIGHT = 46;
        /// <summary>
        /// Width returned by GetPreferredSize for every row, and the minimum width.
        /// </summary>
        private const int MINIMUM_ROW_CONTROL_WIDTH = 730;
        /// <summary>
        /// Name given to the date and text value editors created in conditionValuePanel.
        /// </summary>
        internal const string DEFAULT_OPERATOR_EDITORNAME = "OperatorConditionValueEditor";
        /// <summary>
        /// Text form of the comparison value, saved when IsNullOrEmpty is chosen so it can be put
        /// back when another operator is picked.
        /// </summary>
        private string lastComparisonValue = string.Empty;

        private ConditionManager conditionManager;
        /// <summary>
        /// Settings the manager's validator holds for the current value editor; InitializeValidator
        /// resets and configures them.
        /// </summary>
        private Misc.ValidationSettings validationSettings;

        /// <summary>
        /// True while the IsNullOrEmpty operator is selected; during that time the value editor is
        /// disabled and the case-sensitive box is hidden.
        /// </summary>
        private bool isNullOrEmptySelected = false;
        /// <summary>
        /// The one editor currently hosted in conditionValuePanel; read it through
        /// ConditionValueEditor so its type is first matched to the column's data type.
        /// </summary>
        private Control conditionValueEditor;

        /// <summary>
        /// Condition shown by this row; it may be null, in which case the editors show defaults.
        /// </summary>
        private SuperCondition superCondition;
        /// <summary>
        /// Copied from the manager in the constructor; together with the warning flag below, it
        /// decides whether Formula is offered and whether the calc-manager tooltip appears.
        /// </summary>
        private bool isCalcManagerPresent;
        private bool displayWarningsWhenNoCalcManagerPresent;
        /// <summary>
        /// When false, editor changes are not written to superCondition, no child conditions are
        /// generated and focus requests are ignored.
        /// </summary>
        private bool isEditingControl;
        /// <summary>
        /// Raised while the UI is filled from code, so tab switches caused by setting the type
        /// combo neither seed child conditions nor show the formula tooltip.
        /// </summary>
        private bool skipAutoGenerationOfChildRows;

        private System.ComponentModel.IContainer components;

        #region UI Elements

        private UltraComboEditor cmbConditionType;
        private UltraComboEditor cmbConditionOperator;

        private UltraTabControl conditionsTabControl;
        private UltraTabSharedControlsPage conditionsTabSharedControlsPage;

        private UltraTabPageControl operatorConditionTabPageControl;
        private UltraTabPageControl formulaConditionTabPageControl;
        private Misc.UltraButton deleteButton;
        private UltraTextEditor formulaTextEditor;
        private UltraTabPageControl conditionGroupTabPageControl;
        private UltraPictureBox pbGrabHandle;
        private UltraTabPageControl defaultConditionTabPageControl;
        private UltraCheckEditor hideShowCheckEditor;
        private StyleSelectorDropDownButton ddbStyleSelector;
        private UltraCheckEditor isCaseSensitiveCheckEditor;
        private UltraCheckEditor isComplementCheckEditor;
        private UltraTabPageControl trueConditionTabPageControl;
        private Misc.UltraLabel trueConditionLabel;
        private System.Windows.Forms.Panel conditionValuePanel;
        /// <summary>
        /// Nested group editor on the ConditionGroup tab; its height and position feed
        /// GetPreferredSize.
        /// </summary>
        private ConditionGroupControl childConditionGroupControl;
        private System.Windows.Forms.Panel pnlStyleSelector;

        #endregion // UI Elements

		#endregion // MemberVariables

		#region Events
        
        public event EventHandler Activated;
        private void OnActivated()
        {
            if (this.Activated != null)
                this.Activated(this, EventArgs.Empty);
        }
        /// <summary>
        /// Event fired when the Add+ button is clicked
        /// </summary>
        public event EventHandler AddNewConditionButtonClick;
        private void OnAddNewConditionButtonClick()
        {
            if (this.AddNewConditionButtonClick != null)
                this.AddNewConditionButtonClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Event fired when the X button is clicked
        /// </summary>
        public event EventHandler DeleteButtonClick;
        private void OnDeleteButtonClick()
        {
            if (this.DeleteButtonClick != null)
                this.DeleteButtonClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// The event that is fired when a changed is made to the SuperCondition object.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        } 
        #endregion // Events

		#region Constructors

        /// <summary>
        /// Builds the designer controls and fixes the minimum size. It also listens to the child
        /// group so its changes refresh the preview, and installs the formula draw filter and the
        /// Enter handler that clears the selection.
        /// </summary>
        public ConditionRowControl()
        {
            InitializeComponent();

            this.MinimumSize = new Size( MINIMUM_ROW_CONTROL_WIDTH, ORIGINAL_ROW_CONTROL_HEIGHT );

            childConditionGroupControl.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler( childConditionGroupControl_PropertyChanged );

            // Keeps the tab control out of the tab order, so keyboard focus moves straight to the
            // editors inside it.
            this.conditionsTabControl.TabStop = false;

            this.formulaTextEditor.DrawFilter = new FormulaTextEditorUIFilter();

            this.formulaTextEditor.Enter += formulaTextEditor_Enter;
        }

        /// <summary>
        /// Caches the manager and its calc-manager flags before InitializeFromSuperCondition(null)
        /// runs, because that call reads them to build the type list and the editors.
        /// </summary>
        public ConditionRowControl(ConditionManager conditionManager, bool isEditingControl)
            : this()
        {
            this.conditionManager = conditionManager;
            this.isEditingControl = isEditingControl;

            isCalcManagerPresent = this.conditionManager.IsCalcManagerPresent;
            // The formula editor's first left button opens the formula builder, so it is visible
            // only when a calc manager is present.
            formulaTextEditor.ButtonsLeft[0].Visible = isCalcManagerPresent;
            displayWarningsWhenNoCalcManagerPresent = this.conditionManager.DisplayWarningsWhenNoCalcManagerPresent;

            if (this.conditionManager != null)
            {
                cmbConditionOperator.ValueList = this.conditionManager.ConditionOperatorsValueList;

                ddbStyleSelector.StyleAppearancesManager = this.conditionManager.StyleAppearancesManager;
            }

            isCaseSensitiveCheckEditor.Text = SR.GetString("ConditionalFormatting_ConditionRowControl_IsCaseSensitiveText");
            isComplementCheckEditor.Text = SR.GetString("ConditionalFormatting_ConditionRowControl_NotText");

            trueConditionLabel.Text = SR.GetString("ConditionalFormatting_ConditionRowControl_TrueConditionLabelText");

            // Turning the mouse wheel over the type combo opens its drop-down.
            this.cmbConditionType.MouseWheel += new System.Windows.Forms.MouseEventHandler( this.cmbConditionType_MouseWheel );

            this.childConditionGroupControl.AddNewConditionButtonClick += new EventHandler(childConditionGroupControl_AddNewConditionButtonClick);

            // Fills the row with no condition: Operator type, Equals, case-sensitive, empty value,
            // collapsed group and hidden style selector.
            this.InitializeFromSuperCondition(null);
            this.conditionsTabControl.UseAppStyling = false;
            this.hideShowCheckEditor.UseAppStyling = false;
        }

		#endregion // Constructors

		#region Base Class Overrides

        /// <summary>
        /// Ignores proposedSize. The width is always MINIMUM_ROW_CONTROL_WIDTH; the height is 46
        /// unless the row is an expanded group, when it reaches the child group's bottom plus 6.
        /// Example: child at Y=40 with height 200 gives 246.
        /// </summary>
        public override Size GetPreferredSize( Size proposedSize )
        {
            // Takes the expanded state from the bound condition when there is one, otherwise from
            // the hide/show check box.
            bool hideShowChecked = ( ( this.superCondition != null ) ? this.superCondition.Expanded : this.hideShowCheckEditor.Checked );

            bool isConditionGroup = ( hideShowChecked && ( this.CurrentConditionType == ConditionType.ConditionGroup ) );

            Size size = isConditionGroup ? 
                new Size( MINIMUM_ROW_CONTROL_WIDTH, this.childConditionGroupControl.Height + this.childConditionGroupControl.Location.Y + 6 ) :
                new Size( MINIMUM_ROW_CONTROL_WIDTH, ORIGINAL_ROW_CONTROL_HEIGHT );

            return size;
        }
     
		/// <summary>
		/// Releases the resources used by this <see cref="ConditionRowControl"/>.
		/// </summary>
		/// <param name="disposing">If true, releases all owned resources.</param>
		protected override void Dispose( bool disposing )
		{
			// Event handlers are removed only when the designer container exists, just before it
			// is disposed.
			if( disposing )
			{
				if ( this.components != null )
                {
                    this.cmbConditionType.MouseWheel -= new System.Windows.Forms.MouseEventHandler( this.cmbConditionType_MouseWheel );
                    this.childConditionGroupControl.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler( childConditionGroupControl_PropertyChanged );

                    this.components.Dispose();
                }
			}

			base.Dispose( disposing );
		}

		#endregion // Base Class Overrides

		#region Methods

		#region Public

        /// <summary>
        /// Returns the manager's preview text for the bound condition, or null when the row has no
        /// manager.
        /// </summary>
        public string GetStringRepresentation()
        {
            return ConditionStringRepresentation;
        }

        /// <summary>
        /// Maps the combo's type to a resource key and returns its localized text; Default and any
        /// other value give an empty string. The cast assumes the combo holds a ConditionType
        /// value.
        /// </summary>
        public string GetConditionType()
        {
            string returnValue = string.Empty;

            switch ((ConditionType)cmbConditionType.Value)
            {
                case ConditionType.Operator:
                    returnValue = "ConditionalFormatting_CustomStyleDialog_LabelConditionOperatorText";
                    break;
                case ConditionType.ConditionGroup:
                    returnValue = "ConditionalFormatting_CustomStyleDialog_LabelConditionGroupText";
                    break;
                case ConditionType.Formula:
                    returnValue = "ConditionalFormatting_CustomStyleDialog_LabelConditionFormulaText";
                    break;
                case ConditionType.True:
                    returnValue = "ConditionalFormatting_CustomStyleDialog_LabelConditionTrueText";
                    break; 
                default:
                    return string.Empty;
            }

            return SR.GetString(returnValue);
        }

        #endregion // Public

        #region Private

        /// <summary>
        /// Called only for the AfterDrawBorders phase of the tab control element, as
        /// GetPhasesToFilter requests. It draws a solid border on all four sides of the element's
        /// rect and returns true so the phase counts as handled.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            if (drawPhase == DrawPhase.AfterDrawBorders && drawParams.Element is UltraTabControlUIElement)
            {
                drawParams.DrawBorders(UIElementBorderStyle.Solid, Border3DSide.All, drawParams.Element.Rect);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Requests filtering only for the tab control's element, and only its after-borders phase;
        /// every other element is left alone.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if ( drawParams.Element is UltraTabControlUIElement )
                return DrawPhase.AfterDrawBorders;

            return DrawPhase.None;
        }

        #endregion // Private

        #region Internal

        /// <summary>
        /// Unchecking the visible hide/show box goes through hideShowCheckEditor_CheckedChanged,
        /// which clears Expanded and refreshes the preview.
        /// </summary>
        internal void Collapse()
        {
            if( this.hideShowCheckEditor.Visible )
                this.hideShowCheckEditor.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Reads the value in the shape the editor holds: a bool for the check box, the date
        /// editor's Value (possibly null), or the raw text. Text is not parsed, so "5" returns the
        /// string "5", and empty text returns null.
        /// </summary>
        internal object GetOperatorConditionValue()
        {
            Control editor = this.ConditionValueEditor;

            if ( editor is UltraCheckEditor )
                return ((UltraCheckEditor)editor).Checked;

            if ( editor is UltraDateTimeEditor )
                return ((UltraDateTimeEditor)editor).Value;

            if ( !string.IsNullOrEmpty( editor.Text ) )
                return editor.Text;

            //Otherwise
            return null;
        }

        /// <summary>
        /// Configures validation only on editing rows whose column type is neither DateTime nor
        /// Boolean, since those types get a date or check editor instead of free text.
        /// </summary>
        internal void InitializeValidator( bool showMessageInUI )
        {
			System.Type dataType = this.conditionManager.AssociatedGridColumn.DataType;

            if ( dataType != typeof( System.DateTime ) &&  
                 dataType != typeof( System.Boolean ) &&
                 this.isEditingControl )
            {
                this.validationSettings = this.conditionManager.Validator.GetValidationSettings( this.ConditionValueEditor );
                // Reset clears settings left from an earlier call before this row's data type is
                // applied.
                this.validationSettings.Reset();

                this.validationSettings.DataType = this.conditionManager.AssociatedGridColumn.DataType;

                this.validationSettings.ValidationPropertyName = this.validationSettings.DataType == typeof( bool ) ? "Checked" : "Text";

                    
                // With messages on, each value change is validated and an invalid entry is
                // reverted; with messages off, no notification action is taken.
                // InitializeFromSuperCondition always passes true.
                if ( showMessageInUI )
                {
                    this.validationSettings.ValidationTrigger = Misc.ValidationTrigger.OnValueChanged;

                    this.validationSettings.NotificationSettings.Action = Misc.NotificationAction.ValueReverting;

                    this.validationSettings.NotificationSettings.Caption = 
                        string.Format( "The value is not a valid {0}.", this.conditionManager.AssociatedGridColumn.DataType.FullName );
                }
                else
                    this.validationSettings.NotificationSettings.Action = Misc.NotificationAction.None;
            }
        }        

        /// <summary>
        /// Hides the tabs while the row is dragged and flags the condition, so a bound condition is
        /// required.
        /// </summary>
        internal void SetDrag( bool isDrag )
        {
            this.conditionsTabControl.Visible = !isDrag;
            this.superCondition.IsDragging = isDrag;
        }

        /// <summary>
        /// Non-editing rows ignore focus requests. For Last, a group row sends focus to its child's
        /// add button; any other row focuses the delete button.
        /// </summary>
        internal void SetFocusToControl( ControlToFocus controlToFocus )
        {
            if ( !this.isEditingControl )
                return;

            switch ( controlToFocus )
            {
				case ControlToFocus.First:
                    this.cmbConditionType.Focus();
                    break;
                case ControlToFocus.Last:
                    if ( ( this.superCondition != null ) && ( this.superCondition.ConditionType == ConditionType.ConditionGroup ) )
                    {
                        this.childConditionGroupControl.SetFocusToAddButton();
                        break;
                    }
                    this.deleteButton.Focus();
                    break;
                case ControlToFocus.ActionImage:
                    this.ddbStyleSelector.Focus();
                    break;
                case ControlToFocus.OperatorEditor:
                    this.cmbConditionOperator.Focus();
                    break;
            }
        }

        internal void SetHoverAppearance( bool isHovering )
        {
        }

        internal void SetTabAnchoring()
        {
            this.conditionsTabControl.Anchor = AnchorStyles.Top |
                                               AnchorStyles.Left |
                                               AnchorStyles.Right;
        }

        /// <summary>
        /// Stores the validation result on the bound condition, so a bound condition is required.
        /// </summary>
        internal void SetValidationStatus( bool isValid )
        {
            this.superCondition.IsValid = isValid;
        }

        /// <summary>
        /// Shows the tooltip only when the selected type is Formula and the manager has no calc
        /// manager. It is placed 5 pixels right and down from the formula editor's location,
        /// converted to screen coordinates.
        /// </summary>
        internal void ShowCalcManagerRequiredToolTip()
        {
			if ( ((ConditionType)cmbConditionType.SelectedItem.DataValue) == ConditionType.Formula && this.conditionManager.IsCalcManagerPresent == false )
            {
                Point location = this.formulaTextEditor.Location;
                location.Offset( 5, 5 );
                this.conditionManager.ShowToolTip(PointToScreen(location));
            }
        }

        /// <summary>
        /// An unbound row counts as collapsed with zero children. The manager builds the label text
        /// from the expanded flag and the child count. Setting Checked can raise
        /// hideShowCheckEditor_CheckedChanged, which writes Expanded back and calls this method
        /// again.
        /// </summary>
        internal void SynchronizeHideConditionsCheckEditorString()
        {
            bool isExpanded;
            int conditionCount;

            if (this.superCondition != null)
            {
                isExpanded = this.superCondition.Expanded;
                conditionCount = this.superCondition.ChildConditions.Count;
            }
            else
            {
                isExpanded = false;
                conditionCount = 0;
            }
            this.hideShowCheckEditor.Checked = isExpanded;
            this.hideShowCheckEditor.Text = this.conditionManager.SetHideShowCheckEditorText(isExpanded, conditionCount);
        }
        #endregion // Internal
        #endregion //Methods

		#region Properties

		#region Public Properties

        /// <summary>
        /// Gets or sets the superCondition bound to a particular row.
        /// </summary>
        public SuperCondition SuperCondition
        {
            get
            {
                return this.superCondition;
            }
            set
            {
                // Must run before the field is assigned, because InitializeFromSuperCondition
                // unsubscribes from the condition still held in the field and then stores and
                // subscribes to the new one.
                this.InitializeFromSuperCondition( value );

                this.superCondition = value;
            }
        }

        #endregion // Public Properties

        #region Non-Designer

        #region Private

        /// <summary>
        /// The getter returns the selected style only when it changes at least one setting,
        /// otherwise null. The setter returns early when neither the selection nor the value
        /// changes, and on editing rows it copies the new selection to the condition.
        /// </summary>
        private Appearance Appearance
        {
            get
            {
                if (this.ddbStyleSelector != null)
                {
                    if (this.ddbStyleSelector.HasSelectedStyle &&
                        this.ddbStyleSelector.SelectedStyle.NonDefaultSettings != AppearancePropFlags.None)
                    {
                        return this.ddbStyleSelector.SelectedStyle as Appearance;
                    }
                    else
                    {
                        return null;
                    }
                }

                return null;
            }
            set
            {
                if (!this.ddbStyleSelector.HasSelectedStyle && value == null)
                    return;
                if (this.ddbStyleSelector.HasSelectedStyle && this.ddbStyleSelector.SelectedStyle == value)
                    return;
                
                    this.ddbStyleSelector.SelectedStyle = value;

                    if (this.isEditingControl && this.superCondition != null)
                        this.superCondition.Appearance = this.ddbStyleSelector.HasSelectedStyle ? this.ddbStyleSelector.SelectedStyle as Appearance : null;
            }
        }

        /// <summary>
        /// Each read first makes the hosted editor match the column type, so the first read creates
        /// the editor.
        /// </summary>
        private Control ConditionValueEditor
        {
            get
            {
                this.EnsureOperationConditionValueEditorCreated();

                return this.conditionValueEditor;
            }
        }

        /// <summary>
        /// Gets the preview of the condition as it will be evaluated when applied to an UltraGrid.
        /// </summary>
        private string ConditionStringRepresentation
        {
            get
            {
                if ( this.conditionManager != null )
                    return conditionManager.CreateConditionPreviewString( this.superCondition, null, true );

                return null;
            }
        }

        /// <summary>
        /// Falls back to Default whenever the combo value is not a ConditionType, for example null.
        /// </summary>
        private ConditionType CurrentConditionType
        {
            get
            {
                if (this.cmbConditionType.Value is ConditionType)
                return (ConditionType)this.cmbConditionType.Value;

                //Otherwise
                return ConditionType.Default;
            }
        }

		/// <summary>
		/// The setter assigns only when the text differs, so setting the same formula leaves the
		/// editor untouched.
		/// </summary>
		internal string Formula
		{
			get { return this.formulaTextEditor.Text; }
			set
			{
				if ( this.formulaTextEditor.Text != value )
					this.formulaTextEditor.Text = value;
			}
		}

        /// <summary>
        /// Exposes the tab control's UI element, not this control's own element.
        /// </summary>
        internal Infragistics.Win.UIElement UIElement
        {
            get
            {
                return this.conditionsTabControl.UIElement;
            }
        }
        #endregion // Private

        #region Internal

        #endregion // Internal

        #endregion // Non-Designer

        #endregion // Properties

		#region Methods

		#region Private

        /// <summary>
        /// Chooses the editor from the column type: a check box for Boolean, a date editor for
        /// DateTime, and a text editor for anything else, including rows with no manager. If the
        /// panel's first control already has the right type it returns at once. Otherwise every
        /// control in the panel is removed and disposed, and a new editor is created, hooked to
        /// ConditionValueEditor_ValueChanged, docked to fill and added.
        /// </summary>
        private void EnsureOperationConditionValueEditorCreated() 
        {
            try
            {
                // Layout is resumed in the finally block, so the early returns still resume it.
                this.conditionValuePanel.SuspendLayout();

                System.Type columnType = (this.conditionManager != null) ? this.conditionManager.AssociatedGridColumn.DataType : typeof(string);

                if ( columnType == typeof( System.Boolean ) )
                {
                    if ( conditionValuePanel.Controls.Count > 0 && conditionValuePanel.Controls[0].GetType() == typeof( UltraCheckEditor ) )
                        return;

                    while ( conditionValuePanel.Controls.Count > 0 )
                    {
                        Control control = conditionValuePanel.Controls[ 0 ];
                        conditionValuePanel.Controls.Remove( control );
                        control.Dispose();
                    }

                    UltraCheckEditor checkEditor = new UltraCheckEditor();
                    checkEditor.CheckedChanged += ConditionValueEditor_ValueChanged;

                    this.conditionValueEditor = checkEditor;
                    this.conditionValueEditor.Text = SR.GetString("ConditionalFormatting_Grid_Value");
                }
                else if ( columnType == typeof( System.DateTime ) )
                {
                    if ( conditionValuePanel.Controls.Count > 0 && conditionValuePanel.Controls[0].GetType() == typeof( UltraDateTimeEditor ) )
                        return;

                    while ( conditionValuePanel.Controls.Count > 0 )
                    {
                        Control control = conditionValuePanel.Controls[ 0 ];
                        conditionValuePanel.Controls.Remove( control );
                        control.Dispose();
                    }
		
                    UltraDateTimeEditor dateEditor = new UltraDateTimeEditor();
                    dateEditor.ValueChanged += ConditionValueEditor_ValueChanged;

                    dateEditor.Name = DEFAULT_OPERATOR_EDITORNAME;

                    if ( this.conditionManager != null)
                    {
                        // The date editor uses the column's input mask and clip mode, and always
                        // shows the mask literals.
                        dateEditor.MaskInput = this.conditionManager.AssociatedGridColumn.MaskInput;
                        dateEditor.MaskDisplayMode = MaskMode.IncludeLiterals;
                        dateEditor.MaskClipMode = this.conditionManager.AssociatedGridColumn.MaskClipMode;
                    }

                    this.conditionValueEditor = dateEditor;
                }
                else
                {                
                    if ( conditionValuePanel.Controls.Count > 0 && conditionValuePanel.Controls[0].GetType() == typeof( UltraTextEditor ) )
                        return;

                    while ( conditionValuePanel.Controls.Count > 0 )
                    {
                        Control control = conditionValuePanel.Controls[ 0 ];
                        conditionValuePanel.Controls.Remove( control );
                        control.Dispose();
                    }

                    UltraTextEditor textEditor = new UltraTextEditor();
                    textEditor.TextChanged += ConditionValueEditor_ValueChanged;

                    textEditor.Name = DEFAULT_OPERATOR_EDITORNAME;

                    this.conditionValueEditor = textEditor;
                }

                this.conditionValueEditor.Dock = DockStyle.Fill;

                this.conditionValuePanel.Controls.Add( this.conditionValueEditor );
            }
            finally
            {
                this.conditionValuePanel.ResumeLayout();
            }
        }

        private void Initialize()
        {
            this.InitializeFromSuperCondition(null);
        }

        /// <summary>
        /// Rebinds and refills the row with preview updates suspended; the finally block resumes
        /// them with false, even when a step throws.
        /// </summary>
        private void InitializeFromSuperCondition(SuperCondition superCondition)
        {
            if (this.conditionManager != null)
                this.conditionManager.SuspendUpdateConditionPreview();

            try
            {
                if (this.superCondition != null)
                    this.superCondition.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(superCondition_PropertyChanged);

                this.superCondition = superCondition;

                if (this.superCondition != null)
                    this.superCondition.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(superCondition_PropertyChanged);

                // For a root condition, the style selector's handler is detached while the
                // appearance is assigned, so that assignment is not written back through
                // ddbStyleSelector_PropertyChanged. A root with no appearance first receives the
                // manager's next default style.
                if (superCondition != null && ( superCondition.IsRoot ) )
                {
                    this.ddbStyleSelector.PropertyChanged -= ddbStyleSelector_PropertyChanged;

                    if (superCondition.Appearance == null)
                        superCondition.Appearance = this.conditionManager.StyleAppearancesManager.GetNextDefaultStyle() as Appearance;

                    this.Appearance = superCondition.Appearance;

                    this.ddbStyleSelector.PropertyChanged += ddbStyleSelector_PropertyChanged;
                }

                // Formula is dropped from the type list only when there is no calc manager,
                // warnings are off and the condition is not already a formula by type or text. An
                // existing formula therefore stays selectable.
                ConditionType conditionTypeMask = ConditionType.All;

                ConditionType conditionType = ( this.superCondition == null ) ? ConditionType.Default : this.superCondition.ConditionType;

                bool isSuperConditionFormula = ( superCondition != null ) && 
                                               ( !string.IsNullOrEmpty( superCondition.Formula ) );

                if ( !isCalcManagerPresent && !displayWarningsWhenNoCalcManagerPresent && conditionType != ConditionType.Formula && !isSuperConditionFormula )
                    conditionTypeMask &= ~ConditionType.Formula;

                // The value-changed handler is detached while the list is replaced, so rebuilding
                // the list does not write a type into the condition.
                this.cmbConditionType.ValueChanged -= cmbConditionType_ValueChanged;

                if (conditionManager != null)
                    this.cmbConditionType.ValueList = this.conditionManager.GetConditonTypesValueList(conditionTypeMask);

                this.cmbConditionType.ValueChanged += cmbConditionType_ValueChanged;

                if (conditionManager != null)
                    this.deleteButton.Appearance.Image = this.conditionManager.GetImage(ColorizedImage.Delete, this.deleteButton);

                // A condition that is being dragged keeps its tabs hidden.
                this.conditionsTabControl.Visible = (this.superCondition == null || !this.superCondition.IsDragging) ? true : false;

                this.PopulateUIFromSuperCondition();

                // Validation is set up after the editors are filled, with messages shown in the
                // UI.
                this.InitializeValidator( true );
            }
            finally
            {
                if (this.conditionManager != null)
                    this.conditionManager.ResumeUpdateConditionPreview(false);
            }
        }

        /// <summary>
        /// The type is set while skipAutoGenerationOfChildRows is raised, so the resulting tab
        /// switch does not seed child conditions. The previous flag value is restored afterwards,
        /// which keeps nested calls correct.
        /// </summary>
        private void PopulateUIFromSuperCondition()
        {
            bool valueWasSkipAutoGenerationOfChildRows = this.skipAutoGenerationOfChildRows;
            this.skipAutoGenerationOfChildRows = true;
            try
            {
                this.cmbConditionType.Value = this.superCondition != null ? //Then
                                              this.superCondition.ConditionType : //Else
                                              ConditionType.Operator;
            }
            finally
            {
                this.skipAutoGenerationOfChildRows = valueWasSkipAutoGenerationOfChildRows;
            }

            if (this.superCondition == null)
            {
                this.PopulateOperatorConditionValueEditor(string.Empty);

                this.cmbConditionOperator.Value = ConditionOperator.Equals;

                this.isCaseSensitiveCheckEditor.Checked = true;

                this.formulaTextEditor.Text = null;

                this.isComplementCheckEditor.Checked = false;

                this.hideShowCheckEditor.Checked = false;

                this.ddbStyleSelector.Visible = false;
            }
            else
            {
                // The editor is shared by the rows: start from this row's value, not the previous row's
                this.isNullOrEmptySelected = false;
                // Concatenating with an empty string turns a null CompareValue into "" and a
                // number such as 5 into "5".
                this.lastComparisonValue = superCondition.CompareValue + string.Empty;

                this.PopulateOperatorConditionValueEditor(this.lastComparisonValue);

                this.cmbConditionOperator.Value = superCondition.ConditionOperator;

                this.isCaseSensitiveCheckEditor.Checked = superCondition.IsCaseSensitive;

                // IsNullOrEmpty needs no comparison value or case rule, so the value editor is
                // disabled and the case box is hidden.
                this.isNullOrEmptySelected = this.superCondition.ConditionOperator == ConditionOperator.IsNullOrEmpty;
                this.isCaseSensitiveCheckEditor.Visible = !this.isNullOrEmptySelected;
                this.ConditionValueEditor.Enabled = !this.isNullOrEmptySelected;

                this.formulaTextEditor.Text = superCondition.Formula;

                this.isComplementCheckEditor.Checked = superCondition.IsComplement;

                this.hideShowCheckEditor.Checked = superCondition.Expanded;

                this.Appearance = superCondition.Appearance;
                // VerifyStyleSelectorVisibility below may still hide the selector when the Default
                // tab is selected.
                this.ddbStyleSelector.Visible = superCondition.IsRoot;
            }

            this.VerifyStyleSelectorVisibility();

            this.SynchronizeHideConditionsCheckEditorString();

            // The child group is refreshed with the same manager and condition, including when the
            // condition is null.
            this.childConditionGroupControl.Initialize(this.conditionManager, this.superCondition);
        }

        /// <summary>
        /// Parses the text into the editor's own type. The check box accepts true or false in any
        /// letter case, and anything else leaves it unchecked. The date editor gets null for empty
        /// or unparseable text. The text editor receives the string unchanged.
        /// </summary>
        private void PopulateOperatorConditionValueEditor(string editorValue)
        {
            Control editor = this.ConditionValueEditor;

            if (editor is UltraCheckEditor)
            {
                bool value;
				bool isSuccessful = Boolean.TryParse( editorValue, out value );

                UltraCheckEditor checkEditor = (UltraCheckEditor)editor;
                checkEditor.Checked = !isSuccessful ? false : value;

                // An Operator condition with a null CompareValue receives the check box's bool, so
                // a Boolean column always has a concrete value to compare.
                if (this.superCondition != null &&
                    this.superCondition.ConditionType == ConditionType.Operator &&
                    this.superCondition.CompareValue == null)
                {
                    this.superCondition.CompareValue = checkEditor.Checked;
                }
            }
            else
            {
                if (editor is UltraDateTimeEditor)
                {
                    DateTime value = DateTime.MinValue;
					bool isSuccessful = DateTime.TryParse( editorValue, out value );

                    if ( isSuccessful )
                        ((UltraDateTimeEditor)editor).Value = value;
                    else
                        ((UltraDateTimeEditor)editor).Value = null;
                }
                else if ( editor is UltraTextEditor )
                {
                    ( (UltraTextEditor)editor ).Value = editorValue;
                }
                else
                {
                    editor.Text = editorValue;
                }
            }
        }

        /// <summary>
        /// Relies on each ConditionType name matching a tab key: Default, Operator, ConditionGroup,
        /// Formula or True.
        /// </summary>
        private void SetSelectedTab(ConditionType conditionType)
        {
			this.conditionsTabControl.Tabs[conditionType.ToString()].Selected = true;
        }

        /// <summary>
        /// The selector is shown only for a root condition on any tab but Default. Example: a root
        /// condition on the Operator tab shows it; a child condition never does.
        /// </summary>
        private void VerifyStyleSelectorVisibility()
        {
            string tabKey = this.conditionsTabControl.SelectedTab.Key;
            bool isSuperConditionRoot = ( this.superCondition != null) && ( this.superCondition.IsRoot );
			this.ddbStyleSelector.Visible = (tabKey != "Default") && isSuperConditionRoot;
        }

		#endregion // Private

		#region Event Handlers

        private void cmbConditionType_MouseWheel(object sender , System.Windows.Forms.MouseEventArgs e)
        {
            // Opens the list rather than scrolling through the values.
            this.cmbConditionType.DropDown();
        }

        /// <summary>
        /// Moving the combo's selection switches the tab, which raises SelectedTabChanging and
        /// SelectedTabChanged.
        /// </summary>
        private void cmbConditionType_SelectionChanged(object sender, EventArgs e)
        {
            UltraComboEditor combo = sender as UltraComboEditor;
            if (combo != null && combo.SelectedItem != null)
            {
                this.SetSelectedTab((ConditionType)combo.SelectedItem.DataValue);
            }
        }

        /// <summary>
        /// Matches the localized display text of the IsNullOrEmpty operator. Example: the value
        /// "abc" with IsNullOrEmpty chosen is saved and cleared; choosing Equals afterwards puts
        /// "abc" back. On editing rows, the cleared and restored values can also reach CompareValue
        /// through ConditionValueEditor_ValueChanged.
        /// </summary>
        private void cmbConditionOperator_SelectionChanged( object sender, System.EventArgs e )
        {
            if ( this.cmbConditionOperator.SelectedItem.DisplayText == SR.GetString( "ConditionalFormatting_Operator_IsNullOrEmpty" ) )
            {
                this.isCaseSensitiveCheckEditor.Visible = false;
                this.lastComparisonValue = this.GetOperatorConditionValue() + string.Empty;
                this.isNullOrEmptySelected = true;
                
                this.PopulateOperatorConditionValueEditor( string.Empty );
                this.ConditionValueEditor.Enabled = false;
            }
            else if ( this.isNullOrEmptySelected )
            {
                this.isCaseSensitiveCheckEditor.Visible = true;
                this.ConditionValueEditor.Enabled = true;
                this.PopulateOperatorConditionValueEditor( this.lastComparisonValue );
                this.isNullOrEmptySelected = false;
            } 
        }

        private void conditionsTabControl_MouseEnterElement( object sender, UIElementEventArgs e )
        {
            UltraTabControlUIElement ctrlElement = e.Element as UltraTabControlUIElement;
        }

        private void conditionsTabControl_MouseLeaveElement( object sender, UIElementEventArgs e )
        {
            UltraTabControlUIElement ctrlElement = e.Element as UltraTabControlUIElement;
        }

        private void ConditionRowControl_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// After every switch the selector's visibility is rechecked. The calc-manager tooltip
        /// appears only when the user moves an editing row to Formula, no calc manager is present
        /// and warnings are enabled.
        /// </summary>
        private void conditionsTabControl_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            this.VerifyStyleSelectorVisibility();

            if ( !this.skipAutoGenerationOfChildRows && 
                 this.cmbConditionType.Value is ConditionType && 
                (ConditionType)this.cmbConditionType.Value == ConditionType.Formula && 
                this.isEditingControl )
            {
                if (!isCalcManagerPresent && displayWarningsWhenNoCalcManagerPresent)
                    ShowCalcManagerRequiredToolTip();
            }
        }

        /// <summary>
        /// Sets the complement box per tab: shown for Operator, Formula and ConditionGroup, and
        /// hidden for True and Default. Preview updates are suspended during the switch and resumed
        /// with isEditingControl.
        /// </summary>
        private void conditionsTabControl_SelectedTabChanging(object sender, SelectedTabChangingEventArgs e)
        {
            if (this.conditionManager != null)
                this.conditionManager.SuspendUpdateConditionPreview();

            try
            {
                string tabKey = e.Tab.Key;

                switch ( tabKey )
                {
                    case "Operator":
                    case "Formula":
                        this.isComplementCheckEditor.Visible = true;
                        break;
                    case "ConditionGroup":
                        // Children are seeded only when a user switches a bound, childless editing
                        // row to ConditionGroup.
                        if ( !this.skipAutoGenerationOfChildRows &&
                             this.isEditingControl &&
                             this.superCondition != null &&
                             this.superCondition.ChildConditions.Count == 0 )
                        {
                            // During the Changing event SelectedTab still holds the old tab, so
                            // its key tells what the row was before the switch.
                            string previousTabKey = this.conditionsTabControl.SelectedTab == null ? string.Empty : this.conditionsTabControl.SelectedTab.Key;
                            switch (previousTabKey)
                            {
                                case "ConditionGroup":
                                    // There are no children of the ConditionGroup we're transitioning from.  So, we don't need to copy anything.
                                    break;
                                case "Operator":
                                case "Formula":
                                case "True":
                                    // The SuperCondition we're transitioning from has a ConditionType of Operator, Formula or True.
                                    // These types of conditions need to be children of a ConditionGroup so let's add a copy of the
                                    // one we're transitioning from as a child of the ConditionGroup we're transitioning to.
                                    SuperCondition superCondition = this.superCondition.Clone(false);
                                    // The copy takes the old tab's type, so it keeps the type the
                                    // row had before the switch whatever the parent's type is by
                                    // then. An empty sibling is added after it, and the group is
                                    // expanded. Example: an Operator row gives one Operator child
                                    // plus one default child.
                                    superCondition.ConditionType = Utilities.GetConditionTypeFromTabKey(previousTabKey);
                                    this.superCondition.ChildConditions.Add(superCondition);
                                    this.superCondition.ChildConditions.Add(new SuperCondition());
                                    this.superCondition.Expanded = true;
                                    this.SynchronizeHideConditionsCheckEditorString();
                                    break;
                                default:
                                    // This would occur if the user selected the Default tab for the SuperCondition we're transitioning from.
                                    // Since the Default SuperCondition would never point to a condition that could then be uses as the child
                                    // of a ConditionGroup, we just add two new, default child conditions for the ConditionGroup.
                                    this.superCondition.ChildConditions.Add(new SuperCondition());
                                    this.superCondition.ChildConditions.Add(new SuperCondition());
                                    this.superCondition.Expanded = true;
                                    this.SynchronizeHideConditionsCheckEditorString();
                                    break;
                            }
                        }

                        this.isComplementCheckEditor.Visible = true;
                        break;
                    case "True":
                    case "Default":
                        this.isComplementCheckEditor.Visible = false;
                        break;
                }                
            }
            finally
            {
                if (this.conditionManager != null)
                    this.conditionManager.ResumeUpdateConditionPreview(this.isEditingControl);
            }
        }

        /// <summary>
        /// Only a change to SelectedStyle on a bound editing row is copied; a selector with no
        /// selected style writes null.
        /// </summary>
        private void ddbStyleSelector_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
            if (this.isEditingControl && e.ChangeInfo.PropId is StyleSelectorPropIds && (StyleSelectorPropIds)e.ChangeInfo.PropId == StyleSelectorPropIds.SelectedStyle && this.superCondition != null)
            {
                StyleSelectorDropDownButton styleSelector = (StyleSelectorDropDownButton)sender;
                this.superCondition.Appearance = styleSelector.HasSelectedStyle ? styleSelector.SelectedStyle as Appearance : null;
            }
        }

        private void deleteButton_Click(object sender, System.EventArgs e)
        {
            this.OnDeleteButtonClick();
        }

        private void FormulaTextEditor_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // The formula builder receives this row.
            this.conditionManager.ShowFormulaBuilderDialog(this);
        }

        /// <summary>
        /// BeginInvoke defers the change until the Enter handling has finished; it then sets the
        /// selection length to zero.
        /// </summary>
        private void formulaTextEditor_Enter(object sender, EventArgs e)
        {            
            UltraTextEditor textEditor = (sender as UltraTextEditor);
            textEditor.BeginInvoke(new MethodInvoker(() =>
            {              
                textEditor.SelectionLength = 0;
            }
            ));
        }

        /// <summary>
        /// Runs on every row, editing or not: it stores Expanded, refreshes the label and count,
        /// and asks the manager to update the preview.
        /// </summary>
        private void hideShowCheckEditor_CheckedChanged(object sender, System.EventArgs e)
        {
            UltraCheckEditor checkEditor = (UltraCheckEditor)sender;

            if (this.superCondition != null)
                this.superCondition.Expanded = checkEditor.Checked;

            this.SynchronizeHideConditionsCheckEditorString();

            this.conditionManager.UpdateConditionPreview();
        }

        /// <summary>
        /// Copies the case-sensitivity flag to the condition on editing rows.
        /// </summary>
        private void isCaseSensitiveCheckEditor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.isEditingControl && this.superCondition != null)
                this.superCondition.IsCaseSensitive = this.isCaseSensitiveCheckEditor.Checked;
        }

        /// <summary>
        /// Stores the complement flag on editing rows, then refreshes the preview for any row.
        /// </summary>
        private void isComplementCheckEditor_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.isEditingControl && this.superCondition != null)
                this.superCondition.IsComplement = this.isComplementCheckEditor.Checked;

            this.conditionManager.UpdateConditionPreview();
        }

        /// <summary>
        /// Double-clicking the grab handle toggles the hide/show box when it is visible.
        /// </summary>
        private void pbGrabHandle_DoubleClick(object sender, EventArgs e)
        {           
            if ( this.hideShowCheckEditor.Visible )
                this.hideShowCheckEditor.Checked = !this.hideShowCheckEditor.Checked;
        }

        /// <summary>
        /// Screen position of the last press on the grab handle; Point.Empty means no drag is
        /// pending.
        /// </summary>
        private Point mouseDownPoint = Point.Empty;        

        private void pbGrabHandle_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDownPoint = this.pbGrabHandle.PointToScreen(e.Location);            
        }

        private void pbGrabHandle_MouseUp(object sender, MouseEventArgs e)
        {        
            this.mouseDownPoint = Point.Empty;
        }

        /// <summary>
        /// Builds a DragSize rectangle centred on the press point; a move outside it starts a drag.
        /// Example: a 4×4 size and a press at (100,100) give x from 98 to 101, so (103,100) starts
        /// a drag. The point is cleared first so the drag starts once, the row collapses, and
        /// DragStart is deferred until this handler returns.
        /// </summary>
        private void pbGrabHandle_MouseMove(object sender, MouseEventArgs e)
        {
            // No new drag starts while the manager is already dragging.
            if ( this.conditionManager.IsDragging )
                return;

            if ( !this.mouseDownPoint.IsEmpty )
            {
                Point mousePoint = this.pbGrabHandle.PointToScreen(e.Location);
                Rectangle hitTest = new Rectangle( mouseDownPoint, SystemInformation.DragSize );
                hitTest.X = hitTest.X - SystemInformation.DragSize.Width/2;
                hitTest.Y = hitTest.Y - SystemInformation.DragSize.Height/2;

                if ( !hitTest.Contains( mousePoint ) )
                {
                    this.mouseDownPoint = Point.Empty;                                       
                    this.Collapse();
                    this.BeginInvoke( new MethodInvoker(() => this.conditionManager.DragStart( this )));
                }
            }
        }

        /// <summary>
        /// Every change of the bound condition is re-raised under the single name "SuperCondition".
        /// </summary>
        private void superCondition_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("SuperCondition");
        }

        /// <summary>
        /// On editing rows, stores CurrentConditionType, which falls back to Default when the combo
        /// value is not a ConditionType.
        /// </summary>
        void cmbConditionType_ValueChanged(object sender, EventArgs e)
        {
            if ( this.isEditingControl && this.superCondition != null )
            {
                ConditionType conditionType = (ConditionType)this.cmbConditionType.Value;
                this.superCondition.ConditionType = this.CurrentConditionType;
            }
        }

        /// <summary>
        /// On editing rows, copies the chosen operator to the condition.
        /// </summary>
        void cmbConditionOperator_ValueChanged(object sender, EventArgs e)
        {
            if ( this.isEditingControl && this.superCondition != null )
                this.superCondition.ConditionOperator = (ConditionOperator)this.cmbConditionOperator.Value;
        }

        /// <summary>
        /// The formula editor is read-only, so on rows with a calc manager the Space key opens the
        /// formula builder instead of editing text.
        /// </summary>
        private void formulaTextEditor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && this.isCalcManagerPresent)
                this.conditionManager.ShowFormulaBuilderDialog(this);
        }

        /// <summary>
        /// On editing rows, copies the formula text to the condition.
        /// </summary>
        private void formulaTextEditor_ValueChanged(object sender, EventArgs e)
        {
            if ( this.isEditingControl && this.superCondition != null )
                this.superCondition.Formula = this.formulaTextEditor.Text;
        }

        /// <summary>
        /// Shared by all three editor types. On editing rows, the value from
        /// GetOperatorConditionValue becomes CompareValue, so empty text is stored as null.
        /// </summary>
        private void ConditionValueEditor_ValueChanged(object sender, EventArgs e)
        {
            if ( this.isEditingControl && this.superCondition != null )
                this.superCondition.CompareValue = this.GetOperatorConditionValue();
        }    

        /// <summary>
        /// On editing rows, any change inside the nested group refreshes the manager's preview.
        /// </summary>
        private void childConditionGroupControl_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            if ( this.isEditingControl && 
                 this.conditionManager != null )
                this.conditionManager.UpdateConditionPreview();
        }

        /// <summary>
        /// Passes the child's add request on to this row's listeners, then refreshes the label,
        /// because the child count may have changed.
        /// </summary>
        private void childConditionGroupControl_AddNewConditionButtonClick(object sender, EventArgs e)
        {
            this.OnAddNewConditionButtonClick();
            this.SynchronizeHideConditionsCheckEditorString();
        }                
		#endregion // Event Handlers

		#endregion // Methods

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionRowControl));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.defaultConditionTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.operatorConditionTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.conditionValuePanel = new System.Windows.Forms.Panel();
            this.isCaseSensitiveCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cmbConditionOperator = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.conditionGroupTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.childConditionGroupControl = new Infragistics.Win.SupportDialogs.ConditionalFormatting.ConditionGroupControl();
            this.hideShowCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.formulaConditionTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.formulaTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlStyleSelector = new System.Windows.Forms.Panel();
            this.ddbStyleSelector = new Infragistics.Win.SupportDialogs.ConditionalFormatting.StyleSelectorDropDownButton();
            this.isComplementCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pbGrabHandle = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.deleteButton = new Infragistics.Win.Misc.UltraButton();
            this.cmbConditionType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.trueConditionTabPageControl = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.trueConditionLabel = new Infragistics.Win.Misc.UltraLabel();
            this.conditionsTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.conditionsTabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.operatorConditionTabPageControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.isCaseSensitiveCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConditionOperator)).BeginInit();
            this.conditionGroupTabPageControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hideShowCheckEditor)).BeginInit();
            this.formulaConditionTabPageControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formulaTextEditor)).BeginInit();
            this.pnlStyleSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.isComplementCheckEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConditionType)).BeginInit();
            this.trueConditionTabPageControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.conditionsTabControl)).BeginInit();
            this.conditionsTabControl.SuspendLayout();
            this.conditionsTabSharedControlsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // defaultConditionTabPageControl
            // 
            resources.ApplyResources(this.defaultConditionTabPageControl, "defaultConditionTabPageControl");
            this.defaultConditionTabPageControl.Name = "defaultConditionTabPageControl";
            // 
            // operatorConditionTabPageControl
            // 
            this.operatorConditionTabPageControl.Controls.Add(this.conditionValuePanel);
            this.operatorConditionTabPageControl.Controls.Add(this.isCaseSensitiveCheckEditor);
            this.operatorConditionTabPageControl.Controls.Add(this.cmbConditionOperator);
            resources.ApplyResources(this.operatorConditionTabPageControl, "operatorConditionTabPageControl");
            this.operatorConditionTabPageControl.Name = "operatorConditionTabPageControl";
            // 
            // conditionValuePanel
            // 
            resources.ApplyResources(this.conditionValuePanel, "conditionValuePanel");
            this.conditionValuePanel.BackColor = System.Drawing.Color.Transparent;
            this.conditionValuePanel.Name = "conditionValuePanel";
            // 
            // isCaseSensitiveCheckEditor
            // 
            resources.ApplyResources(this.isCaseSensitiveCheckEditor, "isCaseSensitiveCheckEditor");
            this.isCaseSensitiveCheckEditor.BackColor = System.Drawing.Color.Transparent;
            this.isCaseSensitiveCheckEditor.BackColorInternal = System.Drawing.Color.Transparent;
            this.isCaseSensitiveCheckEditor.Name = "isCaseSensitiveCheckEditor";
            this.isCaseSensitiveCheckEditor.CheckedChanged += new System.EventHandler(this.isCaseSensitiveCheckEditor_CheckedChanged);
            // 
            // cmbConditionOperator
            // 
            this.cmbConditionOperator.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cmbConditionOperator.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbConditionOperator.LimitToList = true;
            resources.ApplyResources(this.cmbConditionOperator, "cmbConditionOperator");
            this.cmbConditionOperator.Name = "cmbConditionOperator";
            this.cmbConditionOperator.SelectionChanged += new System.EventHandler(this.cmbConditionOperator_SelectionChanged);
            this.cmbConditionOperator.ValueChanged += new System.EventHandler(this.cmbConditionOperator_ValueChanged);
            // 
            // conditionGroupTabPageControl
            // 
            this.conditionGroupTabPageControl.Controls.Add(this.childConditionGroupControl);
            this.conditionGroupTabPageControl.Controls.Add(this.hideShowCheckEditor);
            resources.ApplyResources(this.conditionGroupTabPageControl, "conditionGroupTabPageControl");
            this.conditionGroupTabPageControl.Name = "conditionGroupTabPageControl";
            // 
            // childConditionGroupControl
            // 
            resources.ApplyResources(this.childConditionGroupControl, "childConditionGroupControl");
            this.childConditionGroupControl.BackColor = System.Drawing.Color.Transparent;
            this.childConditionGroupControl.Name = "childConditionGroupControl";
            // 
            // hideShowCheckEditor
            // 
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.hideShowCheckEditor.Appearance = appearance2;
            resources.ApplyResources(this.hideShowCheckEditor, "hideShowCheckEditor");
            this.hideShowCheckEditor.BackColor = System.Drawing.Color.Transparent;
            this.hideShowCheckEditor.BackColorInternal = System.Drawing.Color.Transparent;
            this.hideShowCheckEditor.Checked = true;
            this.hideShowCheckEditor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.hideShowCheckEditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hideShowCheckEditor.GlyphInfo = new Infragistics.Win.UltraWinEditors.CheckBoxImageGlyphInfo(((System.Drawing.Bitmap)(resources.GetObject("hideShowCheckEditor.GlyphInfo"))), "Custom checkbox glyphs");
            this.hideShowCheckEditor.Name = "hideShowCheckEditor";
            this.hideShowCheckEditor.CheckedChanged += new System.EventHandler(this.hideShowCheckEditor_CheckedChanged);
            // 
            // formulaConditionTabPageControl
            // 
            this.formulaConditionTabPageControl.Controls.Add(this.formulaTextEditor);
            this.formulaConditionTabPageControl.Controls.Add(this.pnlStyleSelector);
            this.formulaConditionTabPageControl.Controls.Add(this.isComplementCheckEditor);
            this.formulaConditionTabPageControl.Controls.Add(this.pbGrabHandle);
            this.formulaConditionTabPageControl.Controls.Add(this.deleteButton);
            this.formulaConditionTabPageControl.Controls.Add(this.cmbConditionType);
            resources.ApplyResources(this.formulaConditionTabPageControl, "formulaConditionTabPageControl");
            this.formulaConditionTabPageControl.Name = "formulaConditionTabPageControl";
            // 
            // formulaTextEditor
            // 
            resources.ApplyResources(this.formulaTextEditor, "formulaTextEditor");
            appearance5.Image = resources.GetObject("appearance5.Image");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            editorButton1.Appearance = appearance5;
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton1.Visible = false;
            this.formulaTextEditor.ButtonsLeft.Add(editorButton1);
            this.formulaTextEditor.Name = "formulaTextEditor";
            this.formulaTextEditor.ReadOnly = true;
            this.formulaTextEditor.ValueChanged += new System.EventHandler(this.formulaTextEditor_ValueChanged);
            this.formulaTextEditor.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.FormulaTextEditor_EditorButtonClick);
            this.formulaTextEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.formulaTextEditor_KeyUp);
            // 
            // pnlStyleSelector
            // 
            resources.ApplyResources(this.pnlStyleSelector, "pnlStyleSelector");
            this.pnlStyleSelector.BackColor = System.Drawing.Color.Transparent;
            this.pnlStyleSelector.Controls.Add(this.ddbStyleSelector);
            this.pnlStyleSelector.Name = "pnlStyleSelector";
            // 
            // ddbStyleSelector
            // 
            resources.ApplyResources(this.ddbStyleSelector, "ddbStyleSelector");
            this.ddbStyleSelector.Name = "ddbStyleSelector";
            this.ddbStyleSelector.ShowOutline = false;
            this.ddbStyleSelector.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
            // 
            // isComplementCheckEditor
            // 
            resources.ApplyResources(this.isComplementCheckEditor, "isComplementCheckEditor");
            this.isComplementCheckEditor.BackColor = System.Drawing.Color.Transparent;
            this.isComplementCheckEditor.BackColorInternal = System.Drawing.Color.Transparent;
            this.isComplementCheckEditor.MaximumSize = new System.Drawing.Size(100, 20);
            this.isComplementCheckEditor.Name = "isComplementCheckEditor";
            this.isComplementCheckEditor.CheckedChanged += new System.EventHandler(this.isComplementCheckEditor_CheckedChanged);
            // 
            // pbGrabHandle
            // 
            this.pbGrabHandle.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbGrabHandle.Image = resources.GetObject("pbGrabHandle.Image");
            resources.ApplyResources(this.pbGrabHandle, "pbGrabHandle");
            this.pbGrabHandle.MaintainAspectRatio = false;
            this.pbGrabHandle.Name = "pbGrabHandle";
            this.pbGrabHandle.UseAppStyling = false;
            this.pbGrabHandle.DoubleClick += new System.EventHandler(this.pbGrabHandle_DoubleClick);
            this.pbGrabHandle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbGrabHandle_MouseDown);
            this.pbGrabHandle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbGrabHandle_MouseMove);
            this.pbGrabHandle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbGrabHandle_MouseUp);
            // 
            // deleteButton
            // 
            resources.ApplyResources(this.deleteButton, "deleteButton");
            appearance4.Image = resources.GetObject("appearance4.Image");
            appearance4.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance4.ImageVAlign = Infragistics.Win.VAlign.Middle;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.deleteButton.Appearance = appearance4;
            this.deleteButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.BorderlessCenter;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // cmbConditionType
            // 
            this.cmbConditionType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cmbConditionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbConditionType, "cmbConditionType");
            this.cmbConditionType.Name = "cmbConditionType";
            this.cmbConditionType.SelectionChanged += new System.EventHandler(this.cmbConditionType_SelectionChanged);
            this.cmbConditionType.ValueChanged += new System.EventHandler(this.cmbConditionType_ValueChanged);
            // 
            // trueConditionTabPageControl
            // 
            this.trueConditionTabPageControl.Controls.Add(this.trueConditionLabel);
            resources.ApplyResources(this.trueConditionTabPageControl, "trueConditionTabPageControl");
            this.trueConditionTabPageControl.Name = "trueConditionTabPageControl";
            // 
            // trueConditionLabel
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            this.trueConditionLabel.Appearance = appearance3;
            resources.ApplyResources(this.trueConditionLabel, "trueConditionLabel");
            this.trueConditionLabel.Name = "trueConditionLabel";
            // 
            // conditionsTabControl
            // 
            appearance6.BorderColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            resources.ApplyResources(appearance6, "appearance6");
            appearance6.ForceApplyResources = "FontData|";
            this.conditionsTabControl.ClientAreaAppearance = appearance6;
            this.conditionsTabControl.Controls.Add(this.conditionsTabSharedControlsPage);
            this.conditionsTabControl.Controls.Add(this.operatorConditionTabPageControl);
            this.conditionsTabControl.Controls.Add(this.formulaConditionTabPageControl);
            this.conditionsTabControl.Controls.Add(this.conditionGroupTabPageControl);
            this.conditionsTabControl.Controls.Add(this.defaultConditionTabPageControl);
            this.conditionsTabControl.Controls.Add(this.trueConditionTabPageControl);
            resources.ApplyResources(this.conditionsTabControl, "conditionsTabControl");
            this.conditionsTabControl.Name = "conditionsTabControl";
            this.conditionsTabControl.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.pnlStyleSelector,
            this.isComplementCheckEditor,
            this.pbGrabHandle,
            this.deleteButton,
            this.cmbConditionType});
            this.conditionsTabControl.SharedControlsPage = this.conditionsTabSharedControlsPage;
            this.conditionsTabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExplorerBarBackgroundGroupBox;
            this.conditionsTabControl.TabPageMargins.Bottom = 1;
            this.conditionsTabControl.TabPageMargins.Left = 1;
            this.conditionsTabControl.TabPageMargins.Right = 1;
            this.conditionsTabControl.TabPageMargins.Top = 1;
            ultraTab1.Key = "Default";
            ultraTab1.TabPage = this.defaultConditionTabPageControl;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            ultraTab2.Key = "Operator";
            ultraTab2.TabPage = this.operatorConditionTabPageControl;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            ultraTab3.Key = "ConditionGroup";
            ultraTab3.TabPage = this.conditionGroupTabPageControl;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "Formula";
            ultraTab4.TabPage = this.formulaConditionTabPageControl;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            ultraTab5.Key = "True";
            ultraTab5.TabPage = this.trueConditionTabPageControl;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            this.conditionsTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.conditionsTabControl.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.conditionsTabControl_SelectedTabChanging);
            this.conditionsTabControl.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.conditionsTabControl_SelectedTabChanged);
            this.conditionsTabControl.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.conditionsTabControl_MouseEnterElement);
            this.conditionsTabControl.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.conditionsTabControl_MouseLeaveElement);
            // 
            // conditionsTabSharedControlsPage
            // 
            this.conditionsTabSharedControlsPage.Controls.Add(this.pnlStyleSelector);
            this.conditionsTabSharedControlsPage.Controls.Add(this.isComplementCheckEditor);
            this.conditionsTabSharedControlsPage.Controls.Add(this.pbGrabHandle);
            this.conditionsTabSharedControlsPage.Controls.Add(this.deleteButton);
            this.conditionsTabSharedControlsPage.Controls.Add(this.cmbConditionType);
            resources.ApplyResources(this.conditionsTabSharedControlsPage, "conditionsTabSharedControlsPage");
            this.conditionsTabSharedControlsPage.Name = "conditionsTabSharedControlsPage";
            // 
            // ConditionRowControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.conditionsTabControl);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Name = "ConditionRowControl";
            this.Load += new System.EventHandler(this.ConditionRowControl_Load);
            this.operatorConditionTabPageControl.ResumeLayout(false);
            this.operatorConditionTabPageControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.isCaseSensitiveCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConditionOperator)).EndInit();
            this.conditionGroupTabPageControl.ResumeLayout(false);
            this.conditionGroupTabPageControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hideShowCheckEditor)).EndInit();
            this.formulaConditionTabPageControl.ResumeLayout(false);
            this.formulaConditionTabPageControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formulaTextEditor)).EndInit();
            this.pnlStyleSelector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.isComplementCheckEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConditionType)).EndInit();
            this.trueConditionTabPageControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.conditionsTabControl)).EndInit();
            this.conditionsTabControl.ResumeLayout(false);
            this.conditionsTabSharedControlsPage.ResumeLayout(false);
            this.conditionsTabSharedControlsPage.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

	#endregion // ConditionRowControl Class


}
