#region Using directives

using EmbeddableEditorBase = Infragistics.Win.EmbeddableEditorBase;

using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.CalcEngine;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

#endregion // Using directives


namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
	/// <summary>
	/// UltraGridColumn.ValueBasedAppearance designer dialog.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The <b>ConditionValueAppearanceForm</b> is a Windows dialog class that can be used 
	/// to initialize and customize appearances for values in a grid column. This allows 
	/// the appearance of a cell to override codeless all aspects of the appearance of a 
	/// cell based on the data value stored in that cell.
	/// </para>
	/// <br />
	/// <para class="body">
	/// Please see the WinGrid section entitled 'Dynamic Cell Appearance Changes Value 
	/// Based on Appearance' and 'Dynamic Cell Appearance Changes Based on Value Using 
	/// the Condition Value Appearance Dialog' for more information.
	/// </para>
	/// </remarks>
	public class ConditionValueAppearanceForm : System.Windows.Forms.Form
    {
		#region Private Members

		private System.Type dataType = typeof( object );
		private Infragistics.Win.UltraWinGrid.UltraGridColumn associatedGridColumn = null;
		private ConditionValueAppearance conditionValueAppearance = null;
		private ConditionManager conditionManager = null;
		private System.Windows.Forms.BindingSource bindingSource = null;
		private ControlContainerEditor conditionControlContainerEditor = null;
		private ConditionRowControl editingConditionRowControl = null;
		private ConditionRowControl renderingConditionRowControl = null;
		private System.Windows.Forms.FormWindowState lastWindowState
			= System.Windows.Forms.FormWindowState.Normal;
		private bool isCalcManagerPresent = false;
		private bool displayWarningsWhenNoCalcManagerPresent = true;

		#endregion // Private Members

		#region Designer Members

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
		private Infragistics.Win.Misc.UltraLabel previewConditionLabel;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton okButton;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel conditionPreviewFormattedLinkLabel;
		private Infragistics.Win.Misc.UltraValidator ultraValidator1;
		private Infragistics.Win.AppStyling.Runtime.InboxControlStyler inboxControlStyler1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		internal ConditionGroupControl MainConditionGroupControl;

		#endregion // Designer Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the ConditionValueAppearanceForm class.
		/// </summary>
		public ConditionValueAppearanceForm() 
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the ConditionValueAppearanceForm class.
		/// </summary>
		/// <param name="column">
		/// The column whose ValueBasedAppearance is being edited
		/// </param>
		public ConditionValueAppearanceForm( UltraGridColumn column )
			: this( column, false )
		{
		}

		/// <summary>
		/// Initializes a new instance of the ConditionValueAppearanceForm class.
		/// </summary>
		/// <param name="column">
		/// The column whose ValueBasedAppearance is being edited
		/// </param>
		/// <param name="displayWarningsWhenNoCalcManagerPresent">
		/// If this property is set to true (default is false), a warning tooltip will be 
		/// displayed when a user selects a Formula as a condition, but no UltraCalcManager 
		/// is present.
		/// </param>
		public ConditionValueAppearanceForm( UltraGridColumn column,
			bool displayWarningsWhenNoCalcManagerPresent )
			: this()
		{
			// Save the associated column
			this.associatedGridColumn = column;

			// Save whether we should display warnings if no calc manager is present
			this.displayWarningsWhenNoCalcManagerPresent
				= displayWarningsWhenNoCalcManagerPresent;

			// Create a condition manager
			this.conditionManager = new ConditionManager( column, this,
				this.ultraValidator1, displayWarningsWhenNoCalcManagerPresent );

			// Clone the column's ValueBasedAppearance, if it has one.
			conditionValueAppearance =
				( column.ValueBasedAppearance == null ) ?
				null :
				( ConditionValueAppearance )column.ValueBasedAppearance.Clone( );

			// Initialize the conditions portion of the UI
			this.MainConditionGroupControl.Initialize( conditionManager, null );

			// The column is read through IFormulaProvider. A null column or a missing CalcManager
			// leaves isCalcManagerPresent false, which enables the formula warning.
			IFormulaProvider formulaProvider = this.associatedGridColumn;
			this.isCalcManagerPresent
				= ( formulaProvider != null && formulaProvider.CalcManager != null );

			// Initialize the rest of the UI
			this.InitializeUI( );
		}

		#endregion // Constructor

		#region Base Class Overrides

		#region Dispose

		/// <summary>
		/// Disposes of the resources used by this instance.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// The editing and rendering row controls, the container editor and the binding source
			// are created in code, not added to components, so they are disposed here one by one.
			if ( disposing && this.components != null )
			{
				if ( this.bindingSource != null )
				{
					// The data source is cleared before disposal so the binding source releases
					// the condition list first.
					this.bindingSource.DataSource = null;
					this.bindingSource.Dispose( );
					this.bindingSource = null;
				}

				if ( this.conditionManager != null )
				{
					this.conditionManager.Dispose( );
					this.conditionManager = null;
				}

				if ( this.editingConditionRowControl != null )
				{
					this.editingConditionRowControl.Dispose( );
					this.editingConditionRowControl = null;
				}

				if ( this.renderingConditionRowControl != null )
				{
					this.renderingConditionRowControl.Dispose( );
					this.renderingConditionRowControl = null;
				}

				if ( this.conditionControlContainerEditor != null )
				{
					this.conditionControlContainerEditor.Dispose( );
					this.conditionControlContainerEditor = null;
				}
				
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion // Dispose

		#region ProcessCmdKey

		/// <summary>
		/// Processes a command key.
		/// </summary>
		/// <param name="msg">A <see cref="Message"/>, passed by reference, that represents the window message to process</param>
		/// <param name="keyData">One of the <see cref="Keys"/> values that represents the key to process.</param>
		/// <returns>true if the character was processed by the control; otherwise, false. </returns>
		protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
		{
			if ( this.conditionManager != null &&
				keyData == Keys.Delete )
			{
				// Don't trigger delete of the current row if the
				// operator value editor is in edit mode
				Control childControl = this.ActiveControl;

				// Walks down nested container controls to the innermost focused control, because
				// the form's ActiveControl is only the outermost one.
				ContainerControl container = childControl as ContainerControl;
				while ( container != null )
				{
					childControl = container.ActiveControl;
					container = childControl as ContainerControl;
				}

				// Delete removes the active condition row unless focus is in the operator value
				// editor. Inside that editor the key is left alone so it can edit text.
				if ( childControl == null ||
					childControl.Name != "OperatorConditionValueEditor" &&
					childControl.Parent.Name != "OperatorConditionValueEditor" )
				{
					this.conditionRowControl_DeleteButtonClick( this, EventArgs.Empty );
					return true;
				}
			}

			return base.ProcessCmdKey( ref msg, keyData );
		}

		#endregion // ProcessCmdKey

		#region ProcessDialogKey

		/// <summary>
		/// Processes a dialog key.
		/// </summary>
		/// <param name="keyData"></param>
		protected override bool ProcessDialogKey( Keys keyData )
		{
			// Alt is tested as a flag first. The exact comparisons below then accept only Alt+Up
			// and Alt+Down with no other modifiers.
			if ( this.conditionManager != null &&
				( keyData & Keys.Alt ) == Keys.Alt )
			{
				if ( keyData == ( Keys.Up | Keys.Alt ) )
				{
					this.conditionManager.MoveActiveRowUp( );
					// Returning true consumes the key so the grid does not also move the active
					// row.
					return true;
				}
				else if ( keyData == ( Keys.Down | Keys.Alt ) )
				{
					this.conditionManager.MoveActiveRowDown( );
					return true;
				}
			}

			return base.ProcessDialogKey( keyData );
		}

		#endregion // ProcessDialogKey

		#endregion // Base Class Overrides

		#region Methods

		#region Internal Methods

		#region CreateConditionPreviewString

		/// <summary>
		/// Creates the preview string based on the defined conditions.
		/// </summary>
		/// <returns>the condition preview string based on the defined conditions.</returns>
		internal string CreateConditionPreviewString( )
		{
			// With no rows in the grid the preview is empty and the condition list is not read.
			if ( this.Grid.Rows.Count > 0 )
			{
				StringBuilder sb = new StringBuilder( );

				return this.CreateConditionPreviewString(
					this.MainConditionGroupControl.ApplyAllMatchingConditions,
					this.conditionManager.RootConditionList,
					sb, "" );
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Creates the preview string based on the defined conditions.
		/// </summary>
		/// <param name="applyAllMatchingConditions">True if AND, false if OR</param>
		/// <param name="superConditions">The list of conditions to delay upon</param>
		/// <param name="sb">Optional, will append to the StringBuilder.</param>
		/// <param name="parentString">Parent condition string, used when called recursively.</param>
		/// <returns>the condition preview string based on the defined conditions.</returns>
		internal string CreateConditionPreviewString(
			bool applyAllMatchingConditions,
			System.ComponentModel.BindingList<SuperCondition> superConditions,
			StringBuilder sb, string parentString )
		{
			if ( sb == null )
			{
				sb = new StringBuilder( );
			}

			string conditionJoinString = applyAllMatchingConditions ?
				SR.GetString( "ConditionalFormatting_LogicalOperator_And" ) :
				SR.GetString( "ConditionalFormatting_LogicalOperator_Or" );

			for ( int i = 0; i < superConditions.Count; i++ )
			{
				SuperCondition superCondition = superConditions[ i ];

				if ( i > 0 )
				{
					// The localized AND/OR text goes between siblings only, never before the first
					// one.
					sb.Append( string.Format( " {0}", conditionJoinString ) );
				}

				// Conditions in the list are always rendered in summary form (showConditionDetail
				// false), with the 1-based position as their number.
				this.CreateConditionPreviewString(
					superCondition,
					sb,
					i + 1,
					false,
					parentString );
			}
			return sb.ToString( );
		}

		/// <summary>
		/// Creates the preview string based on the defined conditions.
		/// </summary>
		/// <param name="superCondition">The condition we're adding to the string builder.</param>
		/// <param name="sb">Optional. A string builder that will be appended to.</param>
		/// <param name="conditionNumber">The condition index.</param>
		/// <param name="showConditionDetail"></param>
		/// <param name="parentString">The string that represents the parent condition (recursive calls.)</param>
		/// <returns></returns>
		internal string CreateConditionPreviewString( SuperCondition superCondition,
			StringBuilder sb, int conditionNumber, bool showConditionDetail,
			string parentString )
		{
			if ( sb == null )
			{
				sb = new StringBuilder( );
			}

			string startEmTag = string.Empty;
			string endEmTag = string.Empty;
			string previewConditionString = string.Empty;
			string complementString = string.Empty;

			// The index string is the parent's prefix plus this condition's 1-based number, giving
			// "2" at the root, then "2.1", then "2.1.3". The preview links and
			// FindRowAtIndexString both rely on this format.
			string conditionIndexString = string.Format( "{0}{1}",
				parentString, conditionNumber );

			// Only in summary mode is the condition bound to the active grid row shown in italics.
			if ( this.Grid.ActiveRow != null &&
				superCondition == this.Grid.ActiveRow.ListObject && !showConditionDetail )
			{
				startEmTag = "<i>";
				endEmTag = "</i>";
			}

			if ( showConditionDetail )
			{
				string operatorString;
				ConditionType conditionType = superCondition.ConditionType;

				switch ( conditionType )
				{
					default:
						break;

					// In detail mode a group yields an empty string and appends nothing to sb.
					case ConditionType.ConditionGroup:
						return string.Empty;

					case ConditionType.Operator:

						// The resource key is built from the enum member name, so each
						// ConditionOperator value needs a matching resource string.
						operatorString = "ConditionalFormatting_Operator_" +
							superCondition.ConditionOperator.ToString( );

						previewConditionString = string.Format( "{0} {1} {2}",
							this.associatedGridColumn.Header.Caption,
							SR.GetString( operatorString ),
							superCondition.CompareValue );

						break;

					case ConditionType.Formula:

						previewConditionString = superCondition.Formula;
						break;
				}
			}
			else
			{
				previewConditionString = SR.GetString(
					"ConditionalFormatting_ConditionPreview_AbbreviationText" );
			}

			if ( superCondition.IsComplement )
			{
				complementString = string.Format( " {0}", SR.GetString(
					"ConditionalFormatting_IsComplement_ConditionPreviewText" ) );
			}

			// If a SuperCondition is a group, it may have children conditions
			// order to put them out in the order the user conditionIndexString will expect
			// to see them.
			//
			if ( superCondition.ConditionType == ConditionType.ConditionGroup )
			{
				// The preview row group opening paren, with optional bolding.
				//
				sb.Append( string.Format( "{0}{1} (",
					startEmTag, complementString ) );

				// Get the child conditions.
				System.ComponentModel.BindingList<SuperCondition> childConditions =
					superCondition.ChildConditions;

				// Do nothing special if there are no child conditions.
				//
				if ( childConditions.Count > 0 )
				{
					// Recursively call ourselve to get the preview string of the children
					this.CreateConditionPreviewString(
						superCondition.ApplyAllMatchingConditions,
						childConditions, sb, conditionIndexString + "." );
				}
				else
				{
					sb.Append( SR.GetString( "ConditionalFormatting_ConditionPreview_EmptyConditionGroupText" ) );
				}

				// A group's children are wrapped in parentheses. The "." added to the index makes
				// the children number as "1.1", "1.2".
				sb.Append( string.Format( " ){0}", endEmTag ) );
			}
			else
			{
				conditionNumber++;

				if ( showConditionDetail )
				{
					// Trim drops the leading space left when there is no complement text.
					sb.Append( string.Format( "{0} {1}", complementString, previewConditionString ).Trim( ) );
				}
				else
				{
					// Surround the condition number with an "A" tag so we can activate
					// that row if the user clicks on it.
					string linkTag = string.Format( "<a href=\"{0}\">",
						conditionIndexString );

					string endLinkTag = "</a>";

					// In summary mode each leaf is written as an optional italic start, a link
					// whose href is the index string, the complement text, the abbreviation and
					// the index, then the closing tags. For parentString "1." and conditionNumber
					// 2 the link is <a href="1.2"> and the visible text ends with "1.2".
					sb.Append( string.Format( "{0}{1}{2} {3} {4}{5}{6}",
						startEmTag, linkTag, complementString, previewConditionString,
						conditionIndexString, endLinkTag, endEmTag ) );
				}
			}

			return sb.ToString( );
		}

		#endregion // CreateConditionPreviewString

		/// <summary>
		/// Refreshes the enabled states for the add and delete buttons.
		/// </summary>
		internal void RefreshButtonEnabledStates( )
		{
			this.MainConditionGroupControl.RefreshButtonEnabledStates( );
		}

		#region SetOKButtonStatus
		/// <summary>
		/// Called by the DataErrorInfoHandler to set the OK Button Status 
		/// </summary>
		/// <param name="status"> Sets the OK button enabled status</param>
		internal void SetOKButtonStatus(bool status )
		{
			this.okButton.Enabled = status;
		}
		#endregion // SetOKButtonStatus

		#endregion // Internal Methods

		#region Private Methods

		#region CreateConditionRowControl

		private ConditionRowControl CreateConditionRowControl( bool isEditingControl )
		{
			ConditionRowControl rowControl = new ConditionRowControl(
				this.conditionManager, isEditingControl );

			rowControl.Name = isEditingControl ?
				"editingConditionRowControl" : "renderingConditionRowControl";

			// Only the editing control gets the button events. The rendering control only paints
			// rows that are not in edit mode.
			if ( isEditingControl )
			{
				rowControl.DeleteButtonClick +=
					new EventHandler( this.conditionRowControl_DeleteButtonClick );

				rowControl.AddNewConditionButtonClick +=
					new EventHandler( this.conditionRowControl_AddNewConditionButtonClick );
			}

			return rowControl;
		}

		#endregion // CreateConditionRowControl

		#region FindRowAtIndexString

		private UltraGridRow FindRowAtIndexString( string conditionIndexString,
			RowsCollection rows )
		{
			// Only the first dotted segment is resolved at this level. The rest is passed on to
			// the first child band of the matched row, so "2.3" picks the second row and then the
			// third row under it.
			int parentIndex = conditionIndexString.IndexOf( '.' );
			string testString = ( parentIndex < 0 ) ?
				conditionIndexString :
				conditionIndexString.Substring( 0, parentIndex );

			int index = -1;
			bool success = int.TryParse( testString, out index );

			// The segments are 1-based, so the index is decremented before indexing the rows. An
			// unparsable segment returns null.
			if ( success && index <= rows.Count )  // 1-based
			{
				index--;
				UltraGridRow row = rows[ index ];

				if ( parentIndex < 0 )
				{
					return row;
				}
				else
				{
					// If a deeper segment remains but the row has no child band, the result is
					// null.
					if ( row.HasChild( ) )
					{
						return this.FindRowAtIndexString(
							conditionIndexString.Substring( parentIndex + 1 ),
							row.ChildBands[ 0 ].Rows );
					}
				}
			}

			return null;
		}

		#endregion // FindRowAtIndexString

		#region Initialization

		#region InitializeUI

		private void InitializeUI( )
		{
			this.cancelButton.Text = SR.GetString( "Button_Cancel" );
			this.okButton.Text = SR.GetString( "Button_OK" );
			
			this.Text = SR.GetString( "ConditionalFormatting_AddConditionAppearanceMappings" );

			this.previewConditionLabel.Text = SR.GetString(
				"ConditionalFormatting_ConditionValueAppearanceForm_PreviewConditionLabelText" );

			this.conditionPreviewFormattedLinkLabel.Text = string.Empty;

			this.ultraGrid1.UseAppStyling = false;

			// One filter object serves as both draw and creation filter, so both share the same
			// active row appearance.
			GridUIFilter uiFilter = new GridUIFilter( ConditionManager.ActiveRowAppearance );
			ultraGrid1.DrawFilter = uiFilter;
			ultraGrid1.CreationFilter = uiFilter;

			System.ComponentModel.BindingList<SuperCondition> superConditions =
				ConditionManager.CreateConditionWrapperList(
				this.ConditionValueAppearance );

			// An empty list gets one blank root condition, so the grid always has at least one row
			// to edit and activate.
			if ( superConditions.Count == 0 )
			{
				superConditions.Add( new SuperCondition( null, true ) );
			}

			// get the max band depth and set it on the grid
			int depth = 35;
			foreach ( SuperCondition wrapperCondition in superConditions )
			{
				depth = System.Math.Max(
					wrapperCondition.GetMaxDepth( ), depth );
			}
			this.ultraGrid1.DisplayLayout.MaxBandDepth = depth;

			this.ultraGrid1.SyncWithCurrencyManager = false;
			// The root list goes to both the binding source and the condition manager before the
			// grid is bound, so both refer to the same list.
			this.bindingSource = new BindingSource( superConditions, null );
			this.conditionManager.RootConditionList = superConditions;
			this.ultraGrid1.SetDataBinding( this.bindingSource, null );
			this.ultraGrid1.Rows.ExpandAll( true );

			if ( this.ultraGrid1.Rows.Count > 0 )
			{
				// Activating the first row raises AfterRowActivate, which fills the preview and
				// sets the button states.
				this.ultraGrid1.Rows[ 0 ].Activate( );
			}

			this.MainConditionGroupControl.AddNewConditionButtonClick +=
				new EventHandler( this.MainConditionGroupControl_AddNewConditionButtonClick );
		}

		#endregion // InitializeUI

		#endregion // Initialization

		#region ScrollActiveRowIntoView

		private void ScrollActiveRowIntoView( )
		{
			UltraGridRow activeRow = this.ultraGrid1.ActiveRow;
			RowScrollRegion rowScrollRegion = this.ultraGrid1.ActiveRowScrollRegion;

			if ( activeRow != null && rowScrollRegion != null )
			{
				// Ensure the grid is refreshed before trying to scroll the
				// row into view so partial rows aren't considered visible
				this.ultraGrid1.Refresh( );

				rowScrollRegion.ScrollRowIntoView( activeRow );
			}
		}

		#endregion // ScrollActiveRowIntoView

		#endregion // Private Methods

		#region Events

		#region conditionRowControl_DeleteButtonClick

		private void conditionRowControl_DeleteButtonClick( object sender, EventArgs e )
		{
			if ( this.bindingSource != null )
			{
				// Binding is suspended while the row is removed. The finally block resumes it on
				// every path, including the early return when there is no active row.
				this.bindingSource.SuspendBinding( );
			}

			try
			{
				if ( this.conditionManager != null )
				{
					UltraGridRow activeRow = this.ultraGrid1.ActiveRow;

					if ( activeRow == null )
						return;

					UltraGridRow rowToActivate = null;
					// The row to activate is chosen before the delete, while the siblings can
					// still be found: previous sibling first, then next sibling, then parent.
					if ( activeRow.HasPrevSibling( false, true ) )
						rowToActivate = activeRow.GetSibling( SiblingRow.Previous, false, false, false );
					else if ( activeRow.HasNextSibling( false, true ) )
						rowToActivate = activeRow.GetSibling( SiblingRow.Next, false, false, false );
					else
						rowToActivate = activeRow.ParentRow;

					// The false argument deletes without the grid's confirmation prompt.
					activeRow.Delete( false );

					if ( rowToActivate != null )
						rowToActivate.Activate( );
					else
						this.conditionManager.UpdateConditionPreview( );

					// Removing an invalid condition can make the remaining set valid, so the OK
					// button state is recomputed.
					this.SetOKButtonStatus(
						this.conditionManager.AreAllConditionsValid( ) );
				}
			}
			finally
			{
				if ( this.bindingSource != null &&
					this.bindingSource.IsBindingSuspended )
				{
					this.bindingSource.ResumeBinding( );
				}
			}
		}

		#endregion // conditionRowControl_DeleteButtonClick

		#region okButton_Click

		private void okButton_Click( object sender, EventArgs e )
		{
			// Save the condition value appearance.
			this.conditionManager.UpdateConditionValueAppearance( );

			// Pull our the condition value appearance.
			this.conditionValueAppearance = this.conditionManager.ConditionValueAppearance;

			// Close the form.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			
			// Dispose the condition manager.
			this.conditionManager.Dispose( );

			this.Close( );
		}

		#endregion // okButton_Click

		#region cancelButton_Click

		/// <summary>
		/// Cancel leaves the stored appearance untouched. The designer also sets
		/// DialogResult.Cancel on this button.
		/// </summary>
		private void cancelButton_Click( object sender, EventArgs e )
		{
			// Dispose the condition manager.
			this.conditionManager.Dispose( );

			// Close the form.
			this.Close( );
		}

		#endregion // cancelButton_Click

		#region ultraValidator1_Validating

		private void ultraValidator1_Validating( object sender, ValidatingEventArgs e )
		{
			// Get head conditionRowControl 
			ConditionRowControl conditionRowControl = null;

			for ( Control parent = e.Control.Parent; parent != null; parent = parent.Parent )
			{
				if ( parent is ConditionRowControl )
				{
					conditionRowControl = parent as ConditionRowControl;
					break;
				}
			}

			if ( conditionRowControl != null )
			{
				conditionRowControl.SetValidationStatus( e.IsValid );
			}

			// Set the Ok button enabled state
			if ( this.conditionManager != null )
			{
				this.SetOKButtonStatus( this.conditionManager.AreAllConditionsValid( ) );
			}
		}

		#endregion // ultraValidator1_Validating

		#region ultraGrid1_DragDrop

		private void ultraGrid1_DragDrop( object sender, System.Windows.Forms.DragEventArgs e )
		{
			this.conditionManager.DragEnd( false );
		}

		#endregion // ultraGrid1_DragDrop

		#region ultraGrid1_DragOver

		private void ultraGrid1_DragOver( object sender, System.Windows.Forms.DragEventArgs e )
		{
			e.Effect = this.conditionManager.DragMove( new Point( e.X, e.Y ) ) ?
				System.Windows.Forms.DragDropEffects.Move :
				System.Windows.Forms.DragDropEffects.None;
		}

		#endregion // ultraGrid1_DragOver

		#region ultraGrid1_InitializeLayout

		private void ultraGrid1_InitializeLayout( object sender, InitializeLayoutEventArgs e )
		{
			UltraGridLayout layout = e.Layout;
			UltraGridOverride overrides = layout.Override;

			// Set layout properties
			layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
			layout.InterBandSpacing = 0;
			layout.ScrollBounds = ScrollBounds.ScrollToLastItem;
			layout.RowConnectorStyle = RowConnectorStyle.None;
			layout.ScrollBounds = ScrollBounds.ScrollToLastItem;
			layout.ScrollStyle = ScrollStyle.Immediate;
			layout.MaxColScrollRegions = 1;
			layout.MaxRowScrollRegions = 1;

			// Set override properties
			overrides.RowSelectors = DefaultableBoolean.False;
			overrides.ExpansionIndicator = ShowExpansionIndicator.CheckOnExpand;
			overrides.RowSizing = RowSizing.AutoFree;

			overrides.AllowColSizing = AllowColSizing.None;
			overrides.AllowColMoving = AllowColMoving.NotAllowed;
			overrides.AllowRowSummaries = AllowRowSummaries.SingleSummary;
			overrides.SummaryDisplayArea = SummaryDisplayAreas.BottomFixed;
			overrides.SummaryFooterCaptionVisible = DefaultableBoolean.False;
			overrides.SummaryFooterSpacingAfter = 0;
			overrides.SummaryFooterSpacingBefore = 0;
			overrides.TipStyleScroll = TipStyle.Hide;
			
			overrides.ActiveRowAppearance
				= ConditionManager.ActiveRowAppearance;
			overrides.RowAppearance = ConditionManager.InActiveRowAppearance;
			// Reading this property creates the editing control if needed, and every row is at
			// least as tall as that control.
			overrides.MinRowHeight = this.EditingConditionRowControl.Height;

			foreach( UltraGridBand band in layout.Bands )
			{
				// Root rows are not indented. Every nested band is indented 18 pixels.
				if ( band.Index == 0 )
				{
					band.Indentation = 0;
				}
				else
				{
					band.Indentation = 18;
				}

				// All the columns are hidden except for the element
				// that holds the SuperCondition
				foreach ( UltraGridColumn column in band.Columns )
				{
					// All bound columns are hidden. Only the unbound "SuperCondition" column,
					// hosting the row control editor, is shown.
					column.Hidden = true;
				}

				// Create the column that stores the supercondition for this band
				if ( !band.Columns.Exists( "SuperCondition" ) )
				{
					UltraGridColumn ugc = band.Columns.Add( "SuperCondition" );
					ugc.DataType = typeof( SuperCondition );
					ugc.Hidden = false;
					band.Columns[ "SuperCondition" ].Editor = this.ConditionControlContainerEditor;
				}

				band.ColHeadersVisible = false;

				// Child bands get a custom summary footer. ultraGrid1_MouseDown treats a click on
				// that footer as a click on the parent group row.
				if ( band.Index != 0 )
				{
					band.Summaries.Add( SummaryType.Custom,
						band.Columns[ "SuperCondition" ] );
				}
			}
		}

		#endregion // ultraGrid1_InitializeLayout

		#region ultraGrid1_InitializeRow

		private void ultraGrid1_InitializeRow( object sender, InitializeRowEventArgs e )
		{
			// The unbound cell takes the row's list object on first initialization only, not on
			// reinitialization.
			if ( !e.ReInitialize &&
				e.Row.Cells.Exists( "SuperCondition" ) )
			{
				e.Row.Cells[ "SuperCondition" ].Value = (SuperCondition)e.Row.ListObject;
			}

			// Needs to be called to get the row to fit its summaries
			// properly when the grid is initially loaded.
			e.Row.PerformAutoSize( );

			// This needs a bound "Expanded" column holding a bool. AfterRowExpanded writes the
			// grid state back to the condition.
			e.Row.Expanded = ( bool )e.Row.Cells[ "Expanded" ].Value;

			( ( SuperCondition )e.Row.ListObject ).IsRoot = e.Row.ParentRow == null;
		}

		#endregion // ultraGrid1_InitializeRow

		#region ultraGrid1_QueryContinueDrag

		private void ultraGrid1_QueryContinueDrag( object sender, QueryContinueDragEventArgs e )
		{
			DragAction action = e.Action;
			// The mouse position is in screen coordinates, so the grid bounds are converted
			// through its parent before the test.
			bool contains = this.ultraGrid1.Parent.RectangleToScreen(
				this.ultraGrid1.Bounds ).Contains( Control.MousePosition );

			if ( this.conditionManager.IsDragging )
			{
				// Dropping outside the grid is handled the same way as cancelling the drag.
				if ( action == DragAction.Cancel ||
					( action == DragAction.Drop && !contains ) )
				{
					this.conditionManager.DragEnd( true );
				}
				else if ( action == DragAction.Drop )
				{
					this.conditionManager.DragEnd( false );

					// This is so that we don't leave dragmode because DragMove
					// returns a value based on wether or not a move is possible.
					// We always preview the move to change the icon via GiveFeedback,
					// but we commit it to memory when we dragend.
					e.Action = DragAction.Cancel;
				}
				else
				{
					// While the drag continues, the pending move is previewed at the current
					// screen mouse position.
					this.conditionManager.DragMove( Control.MousePosition );
				}
			}
		}

		#endregion // ultraGrid1_QueryContinueDrag

		#region ultraGrid1_AfterRowActivate

		private void ultraGrid1_AfterRowActivate( object sender, EventArgs e )
		{
			// Marks the grid elements dirty so rows repaint with their active or inactive
			// appearance.
			this.ultraGrid1.DisplayLayout.UIElement.DirtyChildElements( true );

			if ( this.conditionManager != null )
			{
				this.conditionManager.UpdateConditionPreview( );
			}

			this.RefreshButtonEnabledStates( );
		}

		#endregion // ultraGrid1_AfterRowActivate

		#region ultraGrid1_Enter

		private void ultraGrid1_Enter( object sender, EventArgs e )
		{
			// Holding Ctrl while tabbing passes through the grid without entering edit mode.
			bool ctlKeyDown = Keys.Control == ( Control.ModifierKeys & Keys.Control );

			if ( ctlKeyDown )
			{
				// If the user has pressed the ctl key button while tabbing through controls, we
				//want to continue to move forwards.  Thus return without doing anything
				return;
			}

			UltraGrid grid = ( UltraGrid )sender;

			if ( grid.Rows.Count == 0 )
				return;

			UltraGridRow row = grid.ActiveRow;

			if ( row == null )
				row = grid.Rows[ 0 ];

			UltraGridCell cell = grid.ActiveCell;
			if ( cell == null )
			{
				// Activating the SuperCondition cell lets EnterEditMode open the row control in
				// place of a hidden cell.
				row.Cells[ "SuperCondition" ].Activate( );
			}

			grid.PerformAction( UltraGridAction.EnterEditMode );
		}

		#endregion // ultraGrid1_Enter

		#region MainConditionGroupControl_AddNewConditionButtonClick

		private void MainConditionGroupControl_AddNewConditionButtonClick( object sender, EventArgs e )
		{
			if ( this.conditionManager != null )
			{
				SuperCondition childCondition = new SuperCondition( null, true );
				this.conditionManager.RootConditionList.Add( childCondition );

				// The new root condition is expected as the last row of the root band once it has
				// been added to the bound list.
				UltraGridRow childRow = this.ultraGrid1.Rows[ this.ultraGrid1.Rows.Count - 1 ];

				if ( !childRow.IsActiveRow )
					childRow.Activate( );
			}
		}
		#endregion // MainConditionGroupControl_AddNewConditionButtonClick

		#region MainConditionGroupControl_PropertyChanged

		private void MainConditionGroupControl_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
		{
			switch ( e.PropertyName )
			{
				case "ApplyAllMatchingConditions":

					if ( this.conditionManager != null )
					{
						this.conditionManager.UpdateConditionPreview( );
					}
					break;
			}
		}
		#endregion // MainConditionGroupControl_PropertyChanged

		#region conditionRowControl_AddNewConditionButtonClick

		private void conditionRowControl_AddNewConditionButtonClick( object sender, EventArgs e )
		{
			SuperCondition parentCondition = this.ultraGrid1.ActiveRow.ListObject as SuperCondition;
			// The new child is added to the condition of the active row, which is the row whose
			// add button was clicked.
			parentCondition.ChildConditions.Add( new SuperCondition( ) );

			if ( this.conditionManager != null )
			{
				this.conditionManager.UpdateConditionPreview( );
			}
		}
		#endregion // conditionRowControl_AddNewConditionButtonClick

		#region ultraGrid1_AfterEnterEditMode

		private void ultraGrid1_AfterEnterEditMode( object sender, System.EventArgs e )
		{
			SuperCondition superCondition =
				this.ultraGrid1.ActiveRow.ListObject as SuperCondition;

			// The CalcManager warning appears only for formula conditions, with no CalcManager
			// present and warnings enabled.
			if ( superCondition != null &&
				superCondition.ConditionType == ConditionType.Formula &&
				!this.isCalcManagerPresent &&
				this.displayWarningsWhenNoCalcManagerPresent )
			{
				// Display the CalcManager required ToolTip
				this.EditingConditionRowControl.ShowCalcManagerRequiredToolTip( );
			}
		}
		#endregion // ultraGrid1_AfterEnterEditMode

		#region ultraGrid1_MouseDown

		private void ultraGrid1_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
		{
			// "if Right Mouse drag was performed over the PreRowArea, 
			// it selects the cell and proceed dragging of the column."
			//
			// Check to see if the user "control+clicked" on the preRow area.
			//
			UIElement element = this.ultraGrid1.DisplayLayout.UIElement.ElementFromPoint(
				e.Location );

			if ( element != null )
			{
				PreRowAreaUIElement preRowElement =
					element.GetAncestor( typeof( PreRowAreaUIElement ) ) as PreRowAreaUIElement;

				if ( preRowElement != null )
				{
					// Move our active row up (if there is one) to be on the parent row.
					if ( preRowElement.Row.HasParent( ) )
					{
						preRowElement.Row.ParentRow.Activate( );
					}

					return;
				}

				SummaryFooterUIElement summaryElement =
					element.GetAncestor( typeof( SummaryFooterUIElement ) ) as SummaryFooterUIElement;

				if ( summaryElement != null )
				{
					// Move our active row up (if there is one) to be on the parent row.
					summaryElement.Rows.ParentRow.Activate( );
				}
			}
		}

		#endregion // ultraGrid1_MouseDown

		#region ultraGrid1_AfterRowExpanded

		private void ultraGrid1_AfterRowExpanded( object sender, RowEventArgs e )
		{
			SuperCondition superCondition = ( SuperCondition )e.Row.ListObject;
			superCondition.Expanded = e.Row.Expanded;
		}

		#endregion // ultraGrid1_AfterRowExpanded

		#region ultraGrid1_SizeChanged

		private void ultraGrid1_SizeChanged( object sender, EventArgs e )
		{
			// Only a change of window state, such as maximize or restore, triggers a scroll. Plain
			// resizes and minimizing do not.
			if ( this.WindowState != FormWindowState.Minimized &&
				this.WindowState != this.lastWindowState )
			{
				// The scroll is deferred by BeginInvoke so it runs after the grid has finished its
				// layout for the new size.
				this.ultraGrid1.BeginInvoke(
					new MethodInvoker( this.ScrollActiveRowIntoView ) );

				this.lastWindowState = this.WindowState;
			}
		}

		#endregion // ultraGrid1_SizeChanged

		#region conditionPreviewFormattedLinkLabel_LinkClicked

		private void conditionPreviewFormattedLinkLabel_LinkClicked( object sender,
			Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e )
		{
			// The href holds a condition index, not a URL, so the label must neither open it nor
			// mark it visited.
			e.AddToVisitedLinks = false;
			e.OpenLink = false;

			// The link reference is the dotted index string written into the href by
			// CreateConditionPreviewString.
			UltraGridRow row = this.FindRowAtIndexString( e.LinkRef, this.Grid.Rows );

			if ( row != null )
			{
				row.Activate( );
			}
		}

		#endregion // conditionPreviewFormattedLinkLabel_LinkClicked

		#region ultraGrid1_BeforePerformAction

		private void ultraGrid1_BeforePerformAction( object sender,
			BeforeUltraGridPerformActionEventArgs e )
		{
			switch ( e.UltraGridAction )
			{
				case UltraGridAction.ToggleCheck:
				case UltraGridAction.CommitAndToggleCheck:

					// CommitAndToggleCheck moves focus to the action image and ToggleCheck to the
					// operator editor. BeginInvoke lets the grid finish the action before focus
					// moves.
					ControlToFocus controlToFocus =
						e.UltraGridAction == UltraGridAction.CommitAndToggleCheck ?
						ControlToFocus.ActionImage : ControlToFocus.OperatorEditor;

					this.BeginInvoke( new MethodInvoker( delegate
					{
						this.EditingConditionRowControl.SetFocusToControl( controlToFocus );
					} ) );
					break;
			}
		}

		#endregion // ultraGrid1_BeforePerformAction

		#endregion // Events

		#region Properties

		#region ConditionValueAppearance

		/// <summary>
		/// Gets the condition value appearance being edited.
		/// </summary>
		public ConditionValueAppearance ConditionValueAppearance
		{
			// The field is returned only when no condition manager exists, as after the
			// parameterless constructor. Otherwise the manager's copy is the current value.
			get
			{
				if ( this.conditionManager == null )
					return this.conditionValueAppearance;

				return this.conditionManager.ConditionValueAppearance;
			}
		}
		#endregion // ConditionValueAppearance

		#region ActiveRow

		internal UltraGridRow ActiveRow
		{
			get { return this.ultraGrid1.ActiveRow; }
		}

		#endregion // ActiveRow

		#region ConditionControlContainerEditor

		private ControlContainerEditor ConditionControlContainerEditor
		{
			get
			{
				if ( this.conditionControlContainerEditor == null )
				{
					this.conditionControlContainerEditor = new ControlContainerEditor( );
					// Both the editing and rendering controls exchange the cell value through
					// their "SuperCondition" property.
					this.conditionControlContainerEditor.EditingControl =
						this.EditingConditionRowControl;

					this.conditionControlContainerEditor.EditingControlPropertyName =
						"SuperCondition";

					this.conditionControlContainerEditor.RenderingControl =
						this.RenderingConditionRowControl;

					this.conditionControlContainerEditor.RenderingControlPropertyName =
						"SuperCondition";

					// One click both enters edit mode and passes the click on to the hosted row
					// control.
					this.conditionControlContainerEditor.EnterEditModeMouseBehavior =
						EnterEditModeMouseBehavior.EnterEditModeAndClick;
				}

				return this.conditionControlContainerEditor;
			}
		}
		#endregion // ConditionControlContainerEditor

		#region ConditionPreviewFormattedLinkLabel

		internal Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ConditionPreviewFormattedLinkLabel
		{
			get
			{
				return this.conditionPreviewFormattedLinkLabel;
			}
			set
			{
				if ( this.conditionPreviewFormattedLinkLabel != value )
				{
					this.conditionPreviewFormattedLinkLabel = value;
				}
			}
		}

		#endregion // ConditionPreviewFormattedLinkLabel

		#region EditingConditionRowControl

		private ConditionRowControl EditingConditionRowControl
		{
			get
			{
				// Created on first use and owned by the form, which disposes it in Dispose.
				if ( this.editingConditionRowControl == null )
				{
					this.editingConditionRowControl = this.CreateConditionRowControl( true );
				}
				return this.editingConditionRowControl;
			}
		}

		#endregion // EditingConditionRowControl

		#region Grid

		internal UltraGrid Grid
		{
			get
			{
				return this.ultraGrid1;
			}
		}

		#endregion // Grid

		#region RenderingConditionRowControl

		private ConditionRowControl RenderingConditionRowControl
		{
			get
			{
				if ( this.renderingConditionRowControl == null )
				{
					this.renderingConditionRowControl = this.CreateConditionRowControl( false );
				}
				return this.renderingConditionRowControl;
			}
		}

		#endregion // RenderingConditionRowControl

		#endregion // Properties

		#endregion // Methods

		#region Windows Forms Component Generated Code

		#region InitializeComponent

		private void InitializeComponent( )
		{ 
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Infragistics.Win.SupportDialogs.ConditionalFormatting.ConditionValueAppearanceForm));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.previewConditionLabel = new Infragistics.Win.Misc.UltraLabel();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.okButton = new Infragistics.Win.Misc.UltraButton();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.MainConditionGroupControl = new Infragistics.Win.SupportDialogs.ConditionalFormatting.ConditionGroupControl();
			this.conditionPreviewFormattedLinkLabel = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraValidator1 = new Infragistics.Win.Misc.UltraValidator(this.components);
			this.inboxControlStyler1 = new Infragistics.Win.AppStyling.Runtime.InboxControlStyler(this.components);
			this.mainTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraValidator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
			this.SuspendLayout();
			// 
			// mainTableLayoutPanel
			// 
			resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
			this.mainTableLayoutPanel.Controls.Add(this.previewConditionLabel, 1, 3);
			this.mainTableLayoutPanel.Controls.Add(this.cancelButton, 3, 4);
			this.mainTableLayoutPanel.Controls.Add(this.okButton, 2, 4);
			this.mainTableLayoutPanel.Controls.Add(this.ultraGrid1, 1, 2);
			this.mainTableLayoutPanel.Controls.Add(this.MainConditionGroupControl, 1, 1);
			this.mainTableLayoutPanel.Controls.Add(this.conditionPreviewFormattedLinkLabel, 1, 4);
			this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
			this.inboxControlStyler1.SetStyleSettings(this.mainTableLayoutPanel, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
			// 
			// previewConditionLabel
			// 
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			resources.ApplyResources(appearance1, "appearance1");
			appearance1.ForceApplyResources = "FontData|";
			this.previewConditionLabel.Appearance = appearance1;
			resources.ApplyResources(this.previewConditionLabel, "previewConditionLabel");
			this.previewConditionLabel.MinimumSize = new System.Drawing.Size(140, 23);
			this.previewConditionLabel.Name = "previewConditionLabel";
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.MinimumSize = new System.Drawing.Size(75, 23);
			this.okButton.Name = "okButton";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.AllowDrop = true;
			this.mainTableLayoutPanel.SetColumnSpan(this.ultraGrid1, 3);
			appearance2.BackColor = System.Drawing.SystemColors.Window;
			appearance2.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			resources.ApplyResources(appearance2, "appearance2");
			appearance2.ForceApplyResources = "FontData|";
			this.ultraGrid1.DisplayLayout.Appearance = appearance2;
			this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGrid1.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
			resources.ApplyResources(this.ultraGrid1, "ultraGrid1");
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
			this.ultraGrid1.AfterEnterEditMode += new System.EventHandler(this.ultraGrid1_AfterEnterEditMode);
			this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
			this.ultraGrid1.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowExpanded);
			this.ultraGrid1.BeforePerformAction += new Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventHandler(this.ultraGrid1_BeforePerformAction);
			this.ultraGrid1.SizeChanged += new System.EventHandler(this.ultraGrid1_SizeChanged);
			this.ultraGrid1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ultraGrid1_DragDrop);
			this.ultraGrid1.DragOver += new System.Windows.Forms.DragEventHandler(this.ultraGrid1_DragOver);
			this.ultraGrid1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.ultraGrid1_QueryContinueDrag);
			this.ultraGrid1.Enter += new System.EventHandler(this.ultraGrid1_Enter);
			this.ultraGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseDown);
			// 
			// MainConditionGroupControl
			// 
			resources.ApplyResources(this.MainConditionGroupControl, "MainConditionGroupControl");
			this.MainConditionGroupControl.BackColor = System.Drawing.Color.Transparent;
			this.mainTableLayoutPanel.SetColumnSpan(this.MainConditionGroupControl, 3);
			this.MainConditionGroupControl.Name = "MainConditionGroupControl";
			this.MainConditionGroupControl.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.MainConditionGroupControl_PropertyChanged);
			// 
			// conditionPreviewFormattedLinkLabel
			// 
			resources.ApplyResources(this.conditionPreviewFormattedLinkLabel, "conditionPreviewFormattedLinkLabel");
			this.conditionPreviewFormattedLinkLabel.Name = "conditionPreviewFormattedLinkLabel";
			this.conditionPreviewFormattedLinkLabel.TabStop = true;
			this.conditionPreviewFormattedLinkLabel.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.Always;
			this.conditionPreviewFormattedLinkLabel.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.conditionPreviewFormattedLinkLabel_LinkClicked);
			// 
			// ultraValidator1
			// 
			this.ultraValidator1.Validating += new Infragistics.Win.Misc.ValidatingHandler(this.ultraValidator1_Validating);
			// 
			// ConditionValueAppearanceForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.mainTableLayoutPanel);
			this.Name = "ConditionValueAppearanceForm";
			this.inboxControlStyler1.SetStyleSettings(this, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
			this.mainTableLayoutPanel.ResumeLayout(false);
			this.mainTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraValidator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion // InitializeComponent

		#endregion // Windows Forms Component Generated Code
	}
}
