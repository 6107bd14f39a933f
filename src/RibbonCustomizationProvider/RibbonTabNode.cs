/*
 * Wraps one ribbon tab as a customization tree node. It answers which customer actions the tab
 * permits, carries them out on the tab and creates new groups on it. CreateNewGroup inserts the
 * group into the tab's group collection. It then puts a matching RibbonGroupNode at the same index
 * in the tree and selects it.
 */
using System;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// TreeNode to represent a RibbonTab
	/// </summary>
	internal class RibbonTabNode : RibbonItemTreeNodeBase
	{
		/// <summary>
		/// Initializes a new <see cref="RibbonTabNode"/>
		/// </summary>
		/// <param name="context"></param>
		/// <param name="customizationControl"></param>
		/// <param name="isOnLayoutView"></param>
		internal RibbonTabNode( object context, CustomizationControlBase customizationControl, bool isOnLayoutView)
			: base( context, customizationControl, isOnLayoutView )
		{
			this.Nodes.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
			// The context must be a RibbonTab. Tab is an as-cast, so any other context makes this
			// key lookup throw.
			this.itemKey = this.Tab.Key;
		}

		#region CanAddItem

		/// <summary>
		/// Tabs and groups may always be added, but tools only once the tab holds at least one
		/// group.
		/// </summary>
		internal override bool CanAddItem( RibbonItemTreeNodeType itemType )
		{
			switch ( itemType )
			{
				case RibbonItemTreeNodeType.RibbonTabNode:
				case RibbonItemTreeNodeType.RibbonGroupNode:
					return true;
				case RibbonItemTreeNodeType.ToolNode:
					return this.HasGroup;
				default:
					return false;
			}
		}
		#endregion // CanAddItem

		#region IsHiddenDueToMerge

		internal override bool IsHiddenDueToMerge
		{
			get { return this.Tab.IsHiddenByMdiMerge; }
		}
		#endregion //IsHiddenDueToMerge

		#region IsMdiMergeItem

		internal override bool IsMdiMergeItem
		{
			get
			{
				return this.Tab.UnderlyingTab != null;
			}
		}
		#endregion // IsMdiMergeItem

		#region IsRibbonItemActionAllowed

		/// <summary>
		/// Custom tabs allow every action. Stock tabs map Remove, Modify and Show/Hide to their tab
		/// options and refuse any other action.
		/// </summary>
		internal override bool IsRibbonItemActionAllowed( RibbonItemAction action )
		{
			if ( this.IsStockItem == false )
				return true;

			switch( action )
			{
				case RibbonItemAction.Remove:
					return this.IsAllowed(StockItemModificationOption.AllowTabRemove);
				case RibbonItemAction.Modify:
					return this.IsAllowed(StockItemModificationOption.AllowTabModify);
				case RibbonItemAction.Show:
				case RibbonItemAction.Hide:
					return this.IsAllowed(StockItemModificationOption.AllowTabShowHide);

			}

			return false;
		}
		#endregion // IsRibbonItemActionAllowed

		#region IsRibbonItemVisible

		/// <summary>
		/// Outside the layout view a tab always reads as visible; on it, the tab's Visible flag
		/// decides.
		/// </summary>
		internal override bool IsRibbonItemVisible
		{
			get
			{
				if ( this.IsOnLayoutView == false )
					return true;

				return this.Tab.Visible;
			}
		}
		#endregion // IsRibbonItemVisible

		#region IsStockItem

		internal override bool IsStockItem
		{
			get
			{
				return this.Tab.IsStockItem;
			}
		}
		#endregion // IsStockItem

		#region PerformAction

		internal override void PerformAction( RibbonItemAction action )
		{
			// Disallowed actions return without doing anything.
			if ( !this.IsRibbonItemActionAllowed( action ) )
				return;

			switch ( action )
			{
				case RibbonItemAction.Show:
					this.Tab.Visible = true;
					// Dirtying the child elements repaints the node with its new visibility
					// colors.
					if ( this.UIElement != null )
						this.UIElement.DirtyChildElements();
					break;
				case RibbonItemAction.Hide:
					this.Tab.Visible = false;
					if ( this.UIElement != null )
						this.UIElement.DirtyChildElements();
					break;
				case RibbonItemAction.Remove:
					// The tab leaves its owning collection when it has one, and the node then
					// leaves the tree.
					RibbonTabCollection tabs = this.Tab.ParentCollection;

					if ( tabs != null )
						tabs.Remove( this.Tab );

					this.Remove();
					break;

				case RibbonItemAction.Modify:

					// For tabs the dialog edits only the caption and the small image, and nothing
					// changes unless it returns OK.
					using ( var modifyDialog = new ModifyDialog(this) )
					{
						if ( modifyDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK )
						{
							RibbonTab tab = this.Tab;

							this.Text = tab.Caption = modifyDialog.Caption;

							// if the key was not correctly set, use the image directly
							string selectedImageKey = modifyDialog.SelectedSmallImageKey;
							// A non-empty image key wins; otherwise the dialog's image object is
							// stored.
							if ( !string.IsNullOrEmpty(selectedImageKey) )
								tab.RibbonCustomizedImage = selectedImageKey;
							else
								tab.RibbonCustomizedImage = modifyDialog.SelectedSmallImage;
						}
					}
					break;
			}
		}
		#endregion // PerformAction

		#region RibbonItemNodeType

		internal override RibbonItemTreeNodeType RibbonItemNodeType
		{
			get
			{
				return RibbonItemTreeNodeType.RibbonTabNode;
			}
		}
		#endregion // RibbonItemNodeType

		#region Role
		internal override Infragistics.Win.SupportDialogs.StyleUtils.Role Role
		{
			get { return StyleUtils.Role.RibbonCustomizerTabTreeNode; }
		}
		#endregion // Role

		#region HasGroup

		internal bool HasGroup
		{
			get
			{
				return this.Tab.Groups.Count > 0;
			}
		}
		#endregion // HasGroup

		#region Tab

		internal RibbonTab Tab
		{
			get
			{
				return this.Context as RibbonTab;
			}
		}
		#endregion // Tab

		#region CreateNewGroup

		internal RibbonGroup CreateNewGroup()
		{
			string groupCaption = Shared.SR.GetString( "RibbonCustomizer_TreeNode_NewGroup" );
			string	groupKey	= System.Guid.NewGuid().ToString();
			// Position -1 makes the overload append the group at the end.
			return this.CreateNewGroup( this.Tab, groupCaption, groupKey, -1 );
		}

		internal RibbonGroup CreateNewGroup( RibbonTab tab, string caption, string key, int position )
		{
			if ( tab == null )
				throw new ArgumentNullException( "tab" );

			int groupCount = tab.Groups.Count;
			// Out-of-range positions append: with 3 groups, a position of 7 or -1 becomes 3.
			if ( position < 0 || position > groupCount )
				position = groupCount;

			// A clashing key is swapped once for a new GUID.
			if ( tab.Groups.Exists( key ) )
				key = System.Guid.NewGuid().ToString();

			RibbonGroup group = new RibbonGroup( key, caption );
			tab.Groups.Insert(position, group);

			// The new node is always marked as being on the layout view.
			RibbonGroupNode newNode = new RibbonGroupNode(group, this.CustomizationControl, true);
			newNode.Text = group.Caption;

			// A NewGroupNode puts the group node among its own siblings, while any other tab node
			// puts it among its children.
			UltraWinTree.TreeNodesCollection nodes = this is NewGroupNode ?
				this.ParentNodesCollection :
				this.Nodes;

			// Using the group's index in the collection keeps the order of tree nodes the same as
			// the order of groups.
			nodes.Insert( this.Tab.Groups.IndexOf( group ), newNode );
			newNode.Selected = true;

			return group;
		}

		#endregion // CreateNewGroup

	}
}
