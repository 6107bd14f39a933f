/*
 * A WinForms control that edits one group of conditional-formatting conditions. Its combo chooses
 * whether all matching conditions apply. It also offers an add button, and up and down buttons
 * that reorder the active row. Initialize must run before any handler that touches the condition
 * manager. Combo changes are written either to the supplied super condition or to the manager's
 * ConditionValueAppearance, and then PropertyChanged is raised. The up and down handlers move the
 * active row, refresh the preview and recompute which buttons are enabled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ComponentModel = System.ComponentModel;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
    /// <summary>
    /// Summary description for ConditionGroupControl.
    /// </summary>
    internal class ConditionGroupControl : UserControl, ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Set by Initialize and used by the combo, up and down handlers and
        /// RefreshButtonEnabledStates, so none of those can run before Initialize.
        /// </summary>
        private ConditionManager conditionManager;
        /// <summary>
        /// Null means the control edits the manager's ConditionValueAppearance and shows the
        /// reorder buttons; non-null means it edits this super condition and hides them.
        /// </summary>
        private SuperCondition superCondition;
        /// <summary>
        /// Guards the one-time setup in Initialize, so later calls only rebind the sources and
        /// reload the combo value.
        /// </summary>
        private bool isInitialized;

        private ComponentModel.IContainer components;
        private TableLayoutPanel mainTableLayoutPanel;
        private UltraButton upButton;
        private UltraButton downButton;
        private FlowLayoutPanel topFlowLayoutPanel;
        private UltraLabel applyLabel1;
        private UltraComboEditor logicalOperatorCombo;
        private UltraLabel applyLabel2;
        private FlowLayoutPanel middleFlowLayoutPanel;
        private UltraButton addButton;

        /// <summary>
        /// Occurs when a new condition is added.
        /// </summary>
        public event EventHandler AddNewConditionButtonClick;

        /// <summary>
        /// Notifies Listeners that a property value has changed.
        /// </summary>
        public event ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ConditionGroupControl()
        {
            InitializeComponent();

            // Both start disabled until RefreshButtonEnabledStates asks the manager whether the
            // active row can move.
            this.upButton.Enabled = false;
            this.downButton.Enabled = false;

            // fixup the tablelayoutpanel rowstyle
            TableLayoutRowStyleCollection rowStyles = this.mainTableLayoutPanel.RowStyles;
            // Rows with a fixed designer height become AutoSize, so each row takes the height of
            // its content.
            foreach (RowStyle rowStyle in rowStyles)
                if (rowStyle.SizeType == SizeType.Absolute)
                    rowStyle.SizeType = SizeType.AutoSize;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Infragistics.Win.Misc.UltraLabel.set_Text(System.String)", Justification = "Okay to ignore the return value.")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Infragistics.Win.Misc.UltraButton.set_Text(System.String)", Justification = "Okay to ignore the return value.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Properties

        /// <summary>
        /// Indicates whether all matching conditions should be applied.
        /// </summary>
        internal bool ApplyAllMatchingConditions
        {
            // Unboxes the combo value as a bool, so a null or non-bool value throws here.
            get { return (bool)this.logicalOperatorCombo.Value; }
            set { this.logicalOperatorCombo.Value = value; }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Walks up the parent chain and returns the first ConditionRowControl, or null if the top
        /// is reached without one.
        /// </summary>
        private ConditionRowControl GetOwningConditionRowControl()
        {
            // Our original parent may not be our owning row control - the 
            // or/and section can be between as its parent. This can happen
            // when there is only one condition - we don't show another 
            // or/and section for it since there is no logical operator needed
            // for a single condition.
            Control p = this.Parent;

            while (p != null && !(p is ConditionRowControl))
                p = p.Parent;

            return p as ConditionRowControl;
        }

        /// <summary>
        /// Initializes the ConditionManager and sets the associated Criteria.
        /// </summary>
        /// <param name="conditionManager"></param>
        /// <param name="superCondition"></param>
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Infragistics.Win.Misc.UltraLabel.set_Text(System.String)", Justification = "Okay to ignore the return value.")]
        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "Infragistics.Win.Misc.UltraButton.set_Text(System.String)", Justification = "Okay to ignore the return value.")]
        internal void Initialize(ConditionManager conditionManager, SuperCondition superCondition)
        {
            this.superCondition = superCondition;
            this.conditionManager = conditionManager;

            if (!this.isInitialized)
            {
                // The value list is chosen only on the first call. Without a super condition the
                // combo gets a clone of the manager's list; with one, it shares the manager's
                // list.
                this.logicalOperatorCombo.ValueList = this.superCondition == null ? this.conditionManager.LogicalOperatorValueList.Clone() : this.conditionManager.LogicalOperatorValueList;
                this.addButton.Text = SR.GetString("ConditionalFormatting_ConditionGroupControl_AddButtonText");
                this.applyLabel1.Text = SR.GetString("ConditionalFormatting_ConditionGroupControl_ApplyLabel1Text");
                // The associated grid column's header caption is formatted into the second label's
                // text.
                this.applyLabel2.Text = SR.GetString("ConditionalFormatting_ConditionGroupControl_ApplyLabel2Text", this.conditionManager.AssociatedGridColumn.Header.Caption);
                // Images from the manager replace the ones loaded from resources in
                // InitializeComponent.
                this.downButton.Appearance.Image = this.conditionManager.GetImage(ColorizedImage.DownArrow, this.downButton);
                this.upButton.Appearance.Image = this.conditionManager.GetImage(ColorizedImage.UpArrow, this.upButton);

                this.isInitialized = true;
            }

            if (this.superCondition == null)
            {
                // The combo is loaded from the same source that logicalOperatorCombo_ValueChanged
                // writes back to when superCondition is null.
                this.ApplyAllMatchingConditions = this.conditionManager.ConditionValueAppearance.ApplyAllMatchingConditions;

                this.downButton.Visible = true;
                this.upButton.Visible = true;
            }
            else
            {
                this.ApplyAllMatchingConditions = this.superCondition.ApplyAllMatchingConditions;

                // Reordering is not offered when the group belongs to a super condition.
                this.downButton.Visible = false;
                this.upButton.Visible = false;
            }
        }

        internal void SetFocusToAddButton()
        {
            this.addButton.Focus();
        }

        internal void RefreshButtonEnabledStates()
        {
            bool bMoveUpEnabled = this.conditionManager.CanMoveActiveRowUp();
            bool bMoveDownEnabled = this.conditionManager.CanMoveActiveRowDown();

            // Focus is moved before the buttons are disabled. For example, if the active row
            // reaches the top after an up click, up becomes disabled and focus goes to down.
            if (!bMoveUpEnabled)
            {
                if (this.upButton.Focused)
                    this.downButton.Focus();
            }
            else if (!bMoveDownEnabled && this.downButton.Focused)
                this.upButton.Focus();

            // Enabled states are applied only after focus has been moved away from a button about
            // to be disabled.
            this.upButton.Enabled = bMoveUpEnabled;
            this.downButton.Enabled = bMoveDownEnabled;
        }
        #endregion //Methods

        #region Event Handlers

        private void addButton_Click(object sender, EventArgs e)
        {
            this.OnAddNewConditionButtonClick();
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            // The row moves first so the preview and the button states reflect its new position.
            this.conditionManager.MoveActiveRowDown();
            this.conditionManager.UpdateConditionPreview();
            this.RefreshButtonEnabledStates();
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            this.conditionManager.MoveActiveRowUp();
            this.conditionManager.UpdateConditionPreview();
            this.RefreshButtonEnabledStates();
        }

        private void contentTableLayoutPanel_Layout(object sender, LayoutEventArgs e)
        {
        }

        private void logicalOperatorCombo_ValueChanged(object sender, EventArgs e)
        {
            // Assumes the selected item's data value is a bool, as the ApplyAllMatchingConditions
            // getter does.
            bool allCriteria = (bool)this.logicalOperatorCombo.Value;

            // The write target follows the same rule as Initialize: the super condition when
            // present, otherwise the manager's appearance settings.
            if (this.superCondition != null)
                this.superCondition.ApplyAllMatchingConditions = allCriteria;
            else
                this.conditionManager.ConditionValueAppearance.ApplyAllMatchingConditions = allCriteria;

            // Raised after the new value is stored, so listeners reading
            // ApplyAllMatchingConditions see it.
            this.NotifyPropertyChanged("ApplyAllMatchingConditions");
        }

        #endregion Event Handlers

        #region ConditionGroupControlNotification
        /// <summary>
        /// Raised only when at least one handler is subscribed.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion ConditionGroupControlNotification

        #region AddNewConditionButtonClickNotification
        /// <summary>
        /// The add button only raises this event; subscribers decide how a new condition is
        /// created.
        /// </summary>
        private void OnAddNewConditionButtonClick()
        {
            if (this.AddNewConditionButtonClick != null)
                this.AddNewConditionButtonClick(this, System.EventArgs.Empty);
        }
        #endregion AddNewConditionButtonClickNotification

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: the top flow panel (label, combo, label) sits in column 1 of row 0,
        /// and the add button's flow panel sits in column 1 of row 1. The down button sits in
        /// column 2 and the up button in column 3, both on row 1. Most other properties come from
        /// the resource file, and layout stays suspended until every child is added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentModel.ComponentResourceManager resources = new ComponentModel.ComponentResourceManager(typeof(ConditionGroupControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.mainTableLayoutPanel = new TableLayoutPanel();
            this.upButton = new UltraButton();
            this.downButton = new UltraButton();
            this.topFlowLayoutPanel = new FlowLayoutPanel();
            this.applyLabel1 = new UltraLabel();
            this.logicalOperatorCombo = new UltraComboEditor();
            this.applyLabel2 = new UltraLabel();
            this.middleFlowLayoutPanel = new FlowLayoutPanel();
            this.addButton = new UltraButton();
            this.mainTableLayoutPanel.SuspendLayout();
            this.topFlowLayoutPanel.SuspendLayout();
            ((ComponentModel.ISupportInitialize)(this.logicalOperatorCombo)).BeginInit();
            this.middleFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.upButton, 3, 1);
            this.mainTableLayoutPanel.Controls.Add(this.downButton, 2, 1);
            this.mainTableLayoutPanel.Controls.Add(this.topFlowLayoutPanel, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.middleFlowLayoutPanel, 1, 1);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // upButton
            // 
            appearance3.Image = resources.GetObject("appearance3.Image");
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.upButton.Appearance = appearance3;
            resources.ApplyResources(this.upButton, "upButton");
            this.upButton.Name = "upButton";
            this.upButton.Click += new System.EventHandler(this.upButton_Click);
            // 
            // downButton
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.downButton.Appearance = appearance2;
            resources.ApplyResources(this.downButton, "downButton");
            this.downButton.Name = "downButton";
            this.downButton.WrapText = false;
            this.downButton.Click += new System.EventHandler(this.downButton_Click);
            // 
            // topFlowLayoutPanel
            // 
            resources.ApplyResources(this.topFlowLayoutPanel, "topFlowLayoutPanel");
            this.topFlowLayoutPanel.Controls.Add(this.applyLabel1);
            this.topFlowLayoutPanel.Controls.Add(this.logicalOperatorCombo);
            this.topFlowLayoutPanel.Controls.Add(this.applyLabel2);
            this.topFlowLayoutPanel.Name = "topFlowLayoutPanel";
            // 
            // applyLabel1
            // 
            resources.ApplyResources(this.applyLabel1, "applyLabel1");
            this.applyLabel1.Name = "applyLabel1";
            // 
            // logicalOperatorCombo
            // 
            this.logicalOperatorCombo.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.logicalOperatorCombo.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.logicalOperatorCombo, "logicalOperatorCombo");
            this.logicalOperatorCombo.MinimumSize = new System.Drawing.Size(70, 21);
            this.logicalOperatorCombo.Name = "logicalOperatorCombo";
            this.logicalOperatorCombo.ValueChanged += new System.EventHandler(this.logicalOperatorCombo_ValueChanged);
            // 
            // applyLabel2
            // 
            resources.ApplyResources(this.applyLabel2, "applyLabel2");
            this.applyLabel2.Name = "applyLabel2";
            // 
            // middleFlowLayoutPanel
            // 
            resources.ApplyResources(this.middleFlowLayoutPanel, "middleFlowLayoutPanel");
            this.middleFlowLayoutPanel.Controls.Add(this.addButton);
            this.middleFlowLayoutPanel.Name = "middleFlowLayoutPanel";
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.MinimumSize = new System.Drawing.Size(75, 23);
            this.addButton.Name = "addButton";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // ConditionGroupControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Name = "ConditionGroupControl";
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.topFlowLayoutPanel.ResumeLayout(false);
            this.topFlowLayoutPanel.PerformLayout();
            ((ComponentModel.ISupportInitialize)(this.logicalOperatorCombo)).EndInit();
            this.middleFlowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
