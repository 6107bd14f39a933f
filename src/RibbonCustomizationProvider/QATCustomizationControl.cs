#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinCalcManager.FormulaBuilder;
using Infragistics.Win.UltraWinTree;

using Infragistics.Win.UltraWinToolbars;
using System.IO;
#endregion //Using directives

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// Control for customizing the Quick Access Toolbar of a ribbon.
	/// </summary>
	[ ToolboxBitmap( typeof( SupportDialogsAssemblyStyleInfo ), "ToolboxBitmaps.CLR2.CustomizationControlBase.png" ),
	  UltraLicense( "QATCustomizationControl" ),
	  ToolboxItem(true),
      LocalizedDescription("LD_QATCustomizationControl")]
	[System.ComponentModel.LicenseProviderAttribute(typeof(Infragistics.Shared.UltraLicenseProvider))]
	public class QATCustomizationControl : CustomizationControlBase, IUltraLicensedComponent
	{
		#region Constants

		private UltraLicense license = null;
		#endregion Constants

		#region Members
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel lblShowQAT;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowBelow;

		#endregion Members

		#region Constructor

		/// <summary>
		/// Creates an instance of the Quick Access Toolbar customization control.
		/// </summary>
		public QATCustomizationControl()
		{
			// If license validation throws FileNotFoundException, the error is swallowed and
			// construction goes on. The license then stays null, and the
			// IUltraLicensedComponent.License property returns null.
			try { this.license = System.ComponentModel.LicenseManager.Validate(typeof(QATCustomizationControl), this) as Infragistics.Shared.UltraLicense; }
			catch (System.IO.FileNotFoundException) { }
			// InitializeComponent must run before InitializeStrings, because InitializeStrings
			// writes text into labels and group boxes that exist only once the designer code has
			// created them.
			InitializeComponent();
			this.InitializeStrings();
		}

		/// <summary>
		/// Creates an instance of the Quick Access Toolbar customization control.
		/// </summary>
		/// <param name="manager">Toolbars manager.</param>
		public QATCustomizationControl( UltraToolbarsManager manager )
			: base()
		{
			try { this.license = System.ComponentModel.LicenseManager.Validate(typeof(QATCustomizationControl), this) as Infragistics.Shared.UltraLicense; }
			catch (System.IO.FileNotFoundException) { }
			this.InitializeComponent();
			this.InitializeStrings();
			// Only this constructor assigns the manager. With the parameterless constructor,
			// ToolbarsManager has to be set before any method below runs, since they all read
			// ToolbarsManager.Ribbon.QuickAccessToolbar.
			this.ToolbarsManager = manager;
		}
		#endregion // Constructor

		#region Private/Internal Methods

		/// <summary>
		/// Adds the dragged item onto the Quick Access Toolbar at the drop position.
		/// </summary>
		/// <param name="dragNode">The node which is being dragged.</param>
		/// <param name="dropNode">Node on which being dragged node has been dropped.</param>
		/// <param name="isCopy">Indicates if dragged items have to be copied to the drop position or moved.</param>
		/// <param name="topHalfOfNode">Indicates whether the dragged node is positioned in the top half of the dropnode or in the bottom half.</param>
		/// <param name="excludedToolKeys">Keys of the tools which are excluded.</param>
		internal override void AddItem( RibbonItemTreeNodeBase dragNode, RibbonItemTreeNodeBase dropNode, bool isCopy, bool topHalfOfNode, List<string> excludedToolKeys )
		{
			// This is the common method which the drag and drop and the add button click event invoke to 
			// add tools to the UltraToolbarsManager.Ribbon's QAT (QuickAccessToolbar)

			RibbonItemNodePositionInfo newPositionInfo = this.FindPositionInfo( dragNode, dropNode, true, topHalfOfNode );

			// FindPositionInfo is called with allowDuplicates true, so a tool already on the QAT
			// still gets a position. A null result means the tool cannot go on the QAT, and
			// nothing changes.
			if ( null != newPositionInfo )
			{
				QuickAccessToolbar qat = this.ToolbarsManager.Ribbon.QuickAccessToolbar;
				// This index is used for both qat.Tools and the tree nodes at the end, so tree
				// order has to stay the same as the QAT tool order.
				int insertIndex = newPositionInfo.NewPositionIndex;

				// Only tool nodes are handled. Any other node type returns before a tree node is
				// created.
				switch ( dragNode.RibbonItemNodeType )
				{
					case RibbonItemTreeNodeType.ToolNode:
						ToolNode toolNode = (ToolNode)dragNode;

						bool stockItem = false;

						// A popup ribbon group is not inserted as a plain tool. Its underlying
						// RibbonGroup puts itself back through InsertIntoQuickAccessToolbar, and
						// this branch removes the existing entry whether or not isCopy is set.
						if ( toolNode.Tool is PopupRibbonGroupTool )
						{
							PopupRibbonGroupTool toolGroup = (PopupRibbonGroupTool)toolNode.Tool;

							RibbonGroup underlyingGroup = toolGroup.Group.UnderlyingGroup;

							stockItem = toolNode.IsStockItem;

							// The old value is saved and restored rather than reset to false, so a
							// caller that had already suppressed notifications keeps them
							// suppressed. While the flag is set, ToolbarsManager_PropertyChanged
							// does not rebuild the tree during the edits below.
							bool oldIgnorePropChange = this.ignorePropChangeNotification;
							try
							{
								this.ignorePropChangeNotification = true;

								// remove the original from its spot in the list
								int index = qat.Tools.IndexOf( toolGroup );

								// The index is -1 when the group is not on the QAT yet, for
								// example when it comes from the available list. In that case
								// nothing is removed and insertIndex stays as it is.
								if ( index >= 0 )
								{
									// The old entry is removed before reinserting, so a target
									// past its old slot moves down by one. With A,B,C, dropping A
									// on the bottom half of B gives 2, then 1 after the removal,
									// which yields B,A,C.
									qat.Tools.Remove( toolGroup );

									// remove from the tree too
									dragNode.Remove();
								

									// adjust the index if the tool came before the index
									if ( index < insertIndex )
										insertIndex--;
								}

								// This runs with notifications still suppressed, so the new QAT
								// entry does not trigger a tree rebuild before the node is added
								// below.
								underlyingGroup.InsertIntoQuickAccessToolbar( insertIndex );
							}
							finally
							{
								this.ignorePropChangeNotification = oldIgnorePropChange;
							}
						}
						else
						{
							// On copy, the existing QAT entry stays and
							// InsertToolForRibbonCustomization receives isCopy to add another
							// instance. stockItem stays false, so copies are never marked as stock
							// items.
							if ( !isCopy )
							{
								stockItem = toolNode.IsStockItem;

								// remove the original from its spot in the list
								int index = qat.Tools.IndexOf( toolNode.Tool );

								if ( index >= 0 )
								{
									// This follows the same shift rule as the group branch. Moving
									// the tool at index 0 to drop index 3 inserts it at 2.
									qat.Tools.RemoveAt( index );

									// remove from the tree too
									dragNode.Remove();

									// adjust the index if the tool came before the index
									if ( index < insertIndex )
										insertIndex--;
								}
							}

							// The insert must land exactly at insertIndex, because the stock flag
							// and the new tree node below are both read back from
							// qat.Tools[insertIndex].
							qat.Tools.InsertToolForRibbonCustomization( insertIndex,
								toolNode.Tool, isCopy, excludedToolKeys );
						}

						// A moved item keeps the stock flag of the node it came from. A copy gets
						// false.
						qat.Tools[insertIndex].IsStockItem = stockItem;

						break;

					default:
						return;
				}

				// add a node for the new tool
				ToolNode newToolNode = new ToolNode( qat.Tools[insertIndex], this, true );
				// The caption comes from the tool now in the QAT, which can be a new instance
				// rather than the dragged tool.
				newToolNode.Text = newToolNode.Tool.CustomizerCaptionResolved;
				// The node is inserted at the same index as the tool, so tree position i always
				// shows qat.Tools[i].
				this.treeRibbonLayoutView.Nodes.Insert( insertIndex, newToolNode );
				newToolNode.Selected = true;
			}
		}

		/// <summary>
		/// Returns a flag if the given item can be added onto the given position.
		/// </summary>
		/// <param name="dragNode">The node which is being dragged.</param>
		/// <param name="dropNode">Node on which being dragged node has to be dropped.</param>
		/// <returns>A flag which indicates if the given item can be added onto the given position.</returns>
		internal override bool CanItemBeAdded( RibbonItemTreeNodeBase dragNode, RibbonItemTreeNodeBase dropNode )
		{
			// allowDuplicates is false here, so drag feedback refuses a tool whose key is already
			// on the QAT, even though AddItem itself would accept it. topHalfOfNode is irrelevant
			// because only null is tested.
			RibbonItemNodePositionInfo newPositionInfo = this.FindPositionInfo( dragNode, dropNode, false, false );
			return ( null != newPositionInfo );
		}

		/// <summary>
		/// Clean any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( null != components )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Finds if the given node can be positioned under the drop node.
		/// </summary>
		/// <param name="nodeBeingPositioned">Node which has to be positioned on the drop node.</param>
		/// <param name="dropNode">Node on which the node is being positioned.</param>
		/// <param name="allowDuplicates">A flag which indicates whether to allow adding of duplicate item onto the QAT.</param>
		/// <param name="topHalfOfNode">Flag which tells whether the node being dragged is positioned above or below the drop node.</param>
		/// <returns>Returns the new position index if the node can be positioned onto the drop node otherwise this method returns null.</returns>
		internal override RibbonItemNodePositionInfo FindPositionInfo( RibbonItemTreeNodeBase nodeBeingPositioned, RibbonItemTreeNodeBase dropNode,
			bool allowDuplicates, bool topHalfOfNode )
		{
			if ( null == nodeBeingPositioned )
				return null;

			QuickAccessToolbar qat = this.ToolbarsManager.Ribbon.QuickAccessToolbar;
			RibbonItemNodePositionInfo retVal = null;

			switch ( nodeBeingPositioned.RibbonItemNodeType )
			{
				case RibbonItemTreeNodeType.ToolNode:
					ToolNode toolNode = (ToolNode)nodeBeingPositioned;
					ToolBase tool = toolNode.Tool;

					// CanAddTool rejects tools that cannot sit on the QAT at all. The key check
					// applies only when duplicates are refused, which lets AddItem reposition a
					// tool that is already present.
					if ( ! qat.CanAddTool( tool, qat.Tools )
						|| !allowDuplicates && qat.Tools.Exists( tool.Key ) )
					{
						break;
					}

					// The default position is the end of the list (Count). It is used when there
					// is no drop node, for example a drop onto empty space.
					retVal = new RibbonItemNodePositionInfo( this.treeRibbonLayoutView.Nodes, qat.Tools.Count );

					// This relies on the drop node being a ToolNode. The top half inserts before
					// it and the bottom half after it: the bottom half of the tool at index 2
					// gives 3.
					if ( null != dropNode )
						retVal.NewPositionIndex = ( (ToolNode)dropNode ).Tool.Index + ( topHalfOfNode ? 0 : 1 );
					break;
			}

			// Node types other than tool nodes leave retVal null, so they can never be placed on
			// the QAT.
			return retVal;
		}

		/// <summary>
		/// Finds the position for the given node in the given direction.
		/// </summary>
		/// <param name="nodeToBeMoved">Node which has to be moved.</param>
		/// <param name="direction">Direction in which the given node has to be moved.</param>
		/// <returns>Returns PositionInfo object if the given node can be moved else returns null.</returns>
		internal override RibbonItemNodePositionInfo GetNextPosition( RibbonItemTreeNodeBase nodeToBeMoved, Direction direction )
		{
			int newIndex = -1;

			// Only tool nodes whose stock settings allow repositioning can move. The QAT is a flat
			// list, so a move can only happen inside the same collection.
			if ( null == nodeToBeMoved || nodeToBeMoved.RibbonItemNodeType != RibbonItemTreeNodeType.ToolNode || 
				!nodeToBeMoved.IsAllowed( StockItemModificationOption.AllowToolReposition ) )
				return null;

			if ( this.CanNodeBeMovedWithinCollection( nodeToBeMoved, direction, out newIndex ) )
				return new RibbonItemNodePositionInfo( nodeToBeMoved.ParentNodesCollection, newIndex );

			return null;
		}

		/// <summary>
		/// Initializes the control.
		/// </summary>
		/// <param name="manager">The UltraToolbarManager instance.</param>
		protected override void Initialize( UltraToolbarsManager manager )
		{
			// The tree is filled from the QAT before base.Initialize runs.
			this.PopulateRibbonLayoutView( manager, AvailableItemsType.QAT, false );

			this.cbShowBelow.DrawFilter = this.InternalUIFilter;


			// The checkbox mirrors the current QAT location. Its CheckedChanged handler writes any
			// change straight back to the QAT, with no separate apply step.
			this.cbShowBelow.Checked = manager.Ribbon.QuickAccessToolbar.Location == QuickAccessToolbarLocation.BelowRibbon;
			// ResetQAT is made visible here, and OnContextMenuManagerToolClick handles its click.
			this.ContextMenuManager.Tools[ "ResetQAT" ].SharedProps.Visible = true;
			base.Initialize( manager );
		}

		/// <summary>
		/// Returns if the specified tool type can be added onto the QAT.
		/// </summary>
		/// <param name="tool">The tool to check.</param>
		/// <returns>True if the tool can be added onto the QAT.</returns>
		protected override bool IsToolTypeValid( ToolBase tool )
		{
            // The QAT accepts only tools flagged by CanAddToQuickAccessToolbarsInternal. The
            // ribbon control filters with a different flag.
            return tool.CanAddToQuickAccessToolbarsInternal;
		}

		/// <summary>
		/// The QAT has a single layout, so the selection is fixed.
		/// </summary>
		protected override AvailableItemsType LayoutStyleSelection
		{
			get { return AvailableItemsType.QAT; }
		}

		/// <summary>
		/// Invoked when the context menu tool's BeforeToolDropdown event is raised.
		/// </summary>
		/// <param name="e">Event args.</param>
		protected override void OnContextMenuManagerBeforeToolDropdown( BeforeToolDropdownEventArgs e )
		{
			// invoke the base impl
			base.OnContextMenuManagerBeforeToolDropdown( e );

			// don't allow if the base class implementation canceled the action
			if ( e.Cancel )
				return;

			string key = e.Tool.Key;

            RibbonItemTreeNodeBase node;
            ToolsCollection tools;
            PopupMenuTool moveToTool;
			
            switch ( key )
			{
				case "RibbonLayoutContext":
					node = this.beforeDropDownNode as RibbonItemTreeNodeBase;
					tools = ( (PopupMenuTool)e.Tool ).Tools;
    				moveToTool = tools["MoveTo"] as PopupMenuTool;

					// The list is cleared on every opening so entries from an earlier dropdown do
					// not stay. Nothing in this control adds entries back, so Count stays 0 and
					// the submenu below is hidden.
					moveToTool.Tools.Clear();
					switch ( node.RibbonItemNodeType )
					{
						case RibbonItemTreeNodeType.ToolNode:
							node.IsAllowed( StockItemModificationOption.AllowToolReposition );
							break;

						case RibbonItemTreeNodeType.RibbonTabNode:
							// then we're moving a tab
							break;

						case RibbonItemTreeNodeType.RibbonGroupNode:
							// then we're moving a group
							break;
					}
					
					// hide the 'move to' menu if there's nothing in it
					moveToTool.InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean( moveToTool.Tools.Count > 0 );

					// show the 'reset' menu
					tools["ResetQAT"].InstanceProps.Visible = DefaultableBoolean.True;
					
					break;
				
				case "MoveTo":
				case "ResetDropDown":
					break;

				default:
					break;
			}
		}

		/// <summary>
		/// Invoked when the context menu tool's Tool event is raised.
		/// </summary>
		/// <param name="e">Event args.</param>
		protected override void OnContextMenuManagerToolClick( ToolClickEventArgs e )
		{
			// ResetQAT runs before the base handler sees the same click.
			string key = e.Tool.Key;

			switch ( key )
			{
				case "ResetQAT":
					this.ResetQAT();
					break;
			}

			base.OnContextMenuManagerToolClick( e );
		}
		
		/// <summary>
		/// Invoked after the toolbars manager has been hooked up in Init / Initialize.
		/// </summary>
		protected override void PostToolbarsManagerHookup()
		{
			// The base hookup runs first. The subscription made here is removed in
			// UnHookToolbarsManager, where a new delegate for the same method and target compares
			// equal and unsubscribes it.
			base.PostToolbarsManagerHookup();

            // When the tools change in another instance, this customization
            // control should listen and update as well. 
            this.ToolbarsManager.PropertyChanged += new PropertyChangedEventHandler(ToolbarsManager_PropertyChanged);
		}

		/// <summary>
		/// Specifies the filter to be used at control and element level to restrict create of the control.
		/// </summary>
		/// <param name="creationFilter">The UI Element creation filter.</param>
		internal override void SpecifyCreationFilter( IUIElementCreationFilter creationFilter )
		{
			base.SpecifyCreationFilter( creationFilter );
			// The label and checkbox owned by this control get the same filter as the controls the
			// base class sets up.
			this.lblShowQAT.CreationFilter = this.cbShowBelow.CreationFilter = creationFilter;
		}

		/// <summary>
		/// Specifies the filter to be used at control and element level for cursor management.
		/// </summary>
		/// <param name="cursorFilter">The cursor filter.</param>
		internal override void SpecifyCursorFilter( IUIElementCursorFilter cursorFilter )
		{
			base.SpecifyCursorFilter( cursorFilter );
			this.lblShowQAT.CursorFilter = this.cbShowBelow.CursorFilter = cursorFilter;
		}

		/// <summary>
		/// Specifies the filter to be used at control and element level for drawing.
		/// </summary>
		/// <param name="drawFilter">The UI Element draw filter.</param>
		internal override void SpecifyDrawFilter( IUIElementDrawFilter drawFilter )
		{
			base.SpecifyDrawFilter( drawFilter );
			this.lblShowQAT.DrawFilter = this.cbShowBelow.DrawFilter = drawFilter;
		}

		/// <summary>
		/// Invoked before unhooking the toolbars manager.
		/// </summary>
		protected override void UnHookToolbarsManager()
		{
			// The handler is removed before the base unhook, while ToolbarsManager still refers to
			// the manager it was attached to.
			this.ToolbarsManager.PropertyChanged -= new PropertyChangedEventHandler(ToolbarsManager_PropertyChanged);
			base.UnHookToolbarsManager();
		}
		#endregion Private/Internal Methods

		#region Private Methods

		#region InitializeStrings
		private void InitializeStrings()
		{
			//Headers
			this.gbRight.Text = SR.GetString("QATCustomizer_Header_CustomizeQuickAccessToolbar"); 
			this.gbBottom.Text = SR.GetString("QATCustomizer_Header_QuickAccessToolbarSettings"); 
			
			//Header Labels
			this.lblHeader.Text = SR.GetString("QATCustomizer_Header_CustomizeTheQuickAccessToolbar"); 

			//Show the QAT below the ribbon
			this.lblShowQAT.Text = SR.GetString("QATCustomizer_Label_ShowBelowRibbon");
		}
		#endregion InitializeStrings
        
        #region ResetQAT

		/// <summary>
		/// The temporary manager from CreateRestoredToolbarsManager exists only to supply default
		/// values. The using block disposes it after its QAT has been copied.
		/// </summary>
		private void ResetQAT()
		{
			// create a temporary ultratoolbarsmanager so we can use the values out of it to restore the ribbon QAT
			using ( UltraToolbarsManager tempManager = this.CreateRestoredToolbarsManager(this.ToolbarsManager) )
			{
                QuickAccessToolbar qat = this.ToolbarsManager.Ribbon.QuickAccessToolbar;                          
                        
                // The defaults are copied into the live QAT while the temporary manager is still
                // alive.
                qat.InitializeFromQAT( tempManager.Ribbon.QuickAccessToolbar );
                // The tree is rebuilt after the reset because its nodes still refer to the tools
                // that were on the QAT before.
                this.PopulateRibbonLayoutView(this.ToolbarsManager, AvailableItemsType.QAT, true);                        
              
                // A reset can also change the QAT location, so the checkbox is synced again.
                this.cbShowBelow.Checked = qat.Location == QuickAccessToolbarLocation.BelowRibbon;                        
			}
		}
        #endregion ResetQAT
        
		#region cbShowBelow_CheckedChanged

		
		private void cbShowBelow_CheckedChanged(object sender, System.EventArgs e)
		{
			UltraCheckEditor cb = (UltraCheckEditor)sender ;
			// The location changes immediately. Clearing the checkbox always means AboveRibbon.
			this.ToolbarsManager.Ribbon.QuickAccessToolbar.Location = cb.Checked ? QuickAccessToolbarLocation.BelowRibbon : QuickAccessToolbarLocation.AboveRibbon;
		}   
     
		#endregion cbShowBelow_CheckedChanged

		#region ToolbarsManager_PropertyChanged

		private void ToolbarsManager_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
            // AddItem sets this flag while it edits the QAT and adds the matching tree node
            // itself, so a rebuild here would be redundant.
            if (this.ignorePropChangeNotification)
                return;

            // Only changes that trace back to the manager's Tools collection cause a rebuild. All
            // other property changes are ignored.
            PropChangeInfo trigger = e.ChangeInfo.FindTrigger(this.ToolbarsManager.Tools);

            if (null != trigger)
			{
				// refill the view in the case an item was added or removed from Tools
                this.PopulateRibbonLayoutView(this.ToolbarsManager, AvailableItemsType.QAT, false);
			}
		}
        #endregion ToolbarsManager_PropertyChanged

        #endregion // Private Methods		

		#region Properties

        #region About
		[ Browsable(false),
		  EditorBrowsable( EditorBrowsableState.Never ),
		  DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		  Editor( typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor) ),
		  DesignOnly(true),
          LocalizedDescription("LD_QATCustomizationControl_P_About"),
          LocalizedCategory("LC_Design"),
          ParenthesizePropertyName( true )
        ]
		public object About
		{
			get { return null; }
		}
        #endregion //About

		#region license

		/// <summary>
		/// This returns null when license validation in the constructor threw
		/// FileNotFoundException.
		/// </summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion license

		#endregion // Properties

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbShowBelow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblShowQAT = new Infragistics.Win.Misc.UltraLabel();
			this.tableLayoutPanel1.SuspendLayout();
			this.pnlCenterRight.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			this.pnlCenterLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeRibbonLayoutView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeAvailableItemView)).BeginInit();
			this.panelRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gbBottom)).BeginInit();
			this.pnlBottomLeft.SuspendLayout();
			this.pnlBottomRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Controls.Add(this.pnlBottomRight, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.pnlBottomLeft, 1, 4);
			this.tableLayoutPanel1.Controls.SetChildIndex(this.gbBottom, 0);
			this.tableLayoutPanel1.Controls.SetChildIndex(this.panelRight, 0);
			this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlCenterLeft, 0);
			this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlLeft, 0);
			this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlCenterRight, 0);
			this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlBottomLeft, 0);
			this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlBottomRight, 0);
			// 
			// pnlCenterRight
			// 
			this.pnlCenterRight.Controls.SetChildIndex(this.treeRibbonLayoutView, 0);
			this.pnlCenterRight.Controls.SetChildIndex(this.gbRight, 0);
			// 
			// gbLeft
			// 
            this.gbLeft.Size = new System.Drawing.Size(308, 0);
			// 
			// gbRight
			// 
            this.gbRight.Size = new System.Drawing.Size(308, 0);
			// 
			// pnlBottomLeft
			// 
			this.pnlBottomLeft.Controls.Add(this.lblShowQAT);
			// 
			// lblShowQAT
			// 
			this.lblShowQAT.AutoSize = true;
			this.lblShowQAT.Location = new System.Drawing.Point(3, 70);
			this.lblShowQAT.Name = "lblShowQAT";
			this.lblShowQAT.Size = new System.Drawing.Size(132, 14);
			this.lblShowQAT.TabIndex = 22;
			this.lblShowQAT.Text = "Show the Quick Access Toolbar below the Ribbon";
			// 
			// tlpBottomRight
			// 
			this.tlpBottomRight.Controls.Add(this.cbShowBelow, 0, 2);
			// 
			// cbShowBelow
			// 
			this.cbShowBelow.AutoSize = true;
			this.cbShowBelow.Location = new System.Drawing.Point(3, 70);
			this.cbShowBelow.Name = "cbShowBelow";
			this.cbShowBelow.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.cbShowBelow.Size = new System.Drawing.Size(199, 14);
			this.cbShowBelow.TabIndex = 26;
			this.cbShowBelow.Text = "";
			this.cbShowBelow.CheckedChanged += new System.EventHandler(this.cbShowBelow_CheckedChanged);
			// 
			// QATCustomizationControl
			// 
			this.Name = "QATCustomizationControl";
			this.Size = new System.Drawing.Size(750, 630);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.pnlCenterRight.ResumeLayout(false);
			this.pnlCenterRight.PerformLayout();
			this.pnlLeft.ResumeLayout(false);
			this.pnlLeft.PerformLayout();
			this.pnlCenterLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeRibbonLayoutView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeAvailableItemView)).EndInit();
			this.panelRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gbBottom)).EndInit();
			this.pnlBottomLeft.ResumeLayout(false);
			this.pnlBottomLeft.PerformLayout();
			this.pnlBottomRight.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code
	
	}
}
