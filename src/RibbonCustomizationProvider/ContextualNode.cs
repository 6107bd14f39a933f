/*
 * Represents either one contextual tab group of the ribbon or, when its context is null, the main
 * tabs, and creates new ribbon tabs under it. CreateNewTab adds the tab to the ribbon, and also to
 * the contextual group when there is one. It then places a matching tree node after the tab that
 * holds the current selection.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// TreeNode to represent a ContextualTabGroup.  If no ContextualTabGroup is provided, this is the
	/// main node to manipulate MainTabs of the Ribbon.
	/// </summary>
	internal class ContextualNode : RibbonItemTreeNodeBase
	{
		#region Constructors

		internal ContextualNode( object context, CustomizationControlBase customizationControl, bool isOnLayoutView ) : base( context, customizationControl, isOnLayoutView )
		{
		}
		#endregion // Constructors

		#region Properties

		#region ContextualTabGroup
		
		internal ContextualTabGroup ContextualTabGroup
		{
			get
			{
				return this.Context as ContextualTabGroup;
			}
		}
		#endregion // ContextualTabGroup

		#region IsMainTabs

		/// <summary>
		/// True only when no context was given; ContextualTabGroup is then null as well.
		/// </summary>
		internal bool IsMainTabs
		{
			get
			{
				return this.Context == null;
			}
		}
		#endregion // IsMainTabs
		#endregion // Properties

		#region Methods

		#region Internal

		#region CanAddItem

		/// <summary>
		/// Only tab nodes may be added here; every other node type is refused.
		/// </summary>
		internal override bool CanAddItem( RibbonItemTreeNodeType itemType )
		{
			switch ( itemType )
			{
				case RibbonItemTreeNodeType.RibbonTabNode:
					return true;
				default:
					return false;
			}
		}
		#endregion // CanAddItem

		#region CreateNewTab
		/// <summary>
		/// Uses the localized new-tab caption and a fresh GUID string as the key.
		/// </summary>
		internal RibbonTab CreateNewTab( RibbonItemTreeNodeBase selectedNode )
		{
			string tabCaption	= Shared.SR.GetString( "RibbonCustomizer_TreeNode_NewTab" );
			string tabKey		= System.Guid.NewGuid().ToString();

			return this.CreateNewTab( selectedNode, tabCaption, tabKey );
		}

		internal RibbonTab CreateNewTab( RibbonItemTreeNodeBase selectedNode, string caption, string key )
		{
			// Returns null without creating anything when selectedNode is neither this node nor
			// one of its descendants.
			if ( selectedNode == null )
				throw new ArgumentNullException( "selectedNode" );

			// Find the first parent tab of the selected node
			//
			UltraWinTree.UltraTreeNode	node	= selectedNode;
			RibbonTabNode				tabNode	= null;

			// Walks up from the selection until it meets this node. tabNode keeps the last tab
			// node seen, which is the one nearest this node, so a selected group or tool under a
			// tab resolves to that tab. If the selection is this node itself, the loop never runs
			// and the new tab is appended.
			while ( node != this )
			{
				if ( node is RibbonTabNode )
				{
					tabNode = (RibbonTabNode)node;
				}

				node = node.Parent;

				if ( node == null )
					break;
			}

			if ( node == null )
				return null;


			// Insert the new tab
			//
			ContextualTabGroup			contextualTabGroup	= this.ContextualTabGroup;
			RibbonTabCollection			tabs				= this.CustomizationControl.ToolbarsManager.Ribbon.Tabs;

			// A clashing key is swapped once for another GUID.
			if ( tabs.Exists( key ) )
				key = System.Guid.NewGuid().ToString();

			RibbonTab	tab	= new RibbonTab( key, caption );

			tabs.Add( tab );

			if ( contextualTabGroup != null )
			{
				contextualTabGroup.Tabs.Add( tab );
			}


			// Add the node to the tree control
			RibbonTabNode newNode = this.CustomizationControl.CreateTabNode( tab, true, true );

			// Ribbon order and tree order are both set so the new tab follows the tab that holds
			// the selection. When no such tab exists, the node goes to the end of this node's
			// children.
			if ( tabNode != null )
			{
				tab.Reposition( tabNode.Tab, RelativePosition.AfterItem );
				this.Nodes.Insert( tabNode.Index + 1, newNode );
			}
			else
			{
				this.Nodes.Add( newNode );
			}


			// Select the first group of the new node
			//
			newNode.Expanded = true;
			// The first child is selected only when it is a group node.
			if ( newNode.Nodes.Count > 0 && newNode.Nodes[0] is RibbonGroupNode )
			{
				newNode.Nodes[0].Selected = true;
			}

			return tab;
		}

		#endregion // CreateNewTab

		#endregion // Internal

		#endregion // Methods

		#region RibbonItemNodeType

		internal override RibbonItemTreeNodeType RibbonItemNodeType
		{
			get
			{
				return RibbonItemTreeNodeType.ContextualNode;
			}
		}
		#endregion // RibbonItemNodeType

		#region Role

		internal override Infragistics.Win.SupportDialogs.StyleUtils.Role Role
		{
			get { return StyleUtils.Role.RibbonCustomizerContextTreeNode; }
		}
		#endregion // Role
	}
}
