/*
 * Wraps one ribbon group as a customization tree node, decides which customer actions apply to it
 * and carries them out on the group. Permission runs through IsRibbonItemActionAllowed, which
 * defers to the base IsAllowed for stock groups. PerformAction checks that permission first, then
 * shows, hides or removes the group, or edits it through ModifyDialog.
 */
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// TreeNode to represent a RibbonGroup
	/// </summary>
	internal class RibbonGroupNode : RibbonItemTreeNodeBase
	{
		internal RibbonGroupNode( object context, CustomizationControlBase customizationControl, bool isOnLayoutView)
			: base( context, customizationControl, isOnLayoutView )
		{
			this.Nodes.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
			// The context must be a RibbonGroup. Group is an as-cast, so any other context makes
			// this key lookup throw.
			this.itemKey = this.Group.Key;
		}

		#region CanAddItem

		internal override bool CanAddItem( RibbonItemTreeNodeType itemType )
		{
			switch ( itemType )
			{
				case RibbonItemTreeNodeType.RibbonGroupNode:
				case RibbonItemTreeNodeType.ToolNode:
				case RibbonItemTreeNodeType.NewGroupNode:
					return true;
				default:
					return false;
			}
		}
		#endregion // CanAddItem

		#region IsHiddenDueToMerge

		internal override bool IsHiddenDueToMerge
		{
			get { return this.Group.IsHiddenByMdiMerge; }
		}
		#endregion //IsHiddenDueToMerge

		#region IsMdiMergeItem

		internal override bool IsMdiMergeItem
		{
			get
			{
				return this.Group.UnderlyingMdiGroup != null;
			}
		}
		#endregion // IsMdiMergeItem

		#region IsRibbonItemActionAllowed

		/// <summary>
		/// Groups not flagged as stock allow every action. Stock groups map each action to its
		/// modification option, and any action not listed, such as NewGroup, is refused.
		/// </summary>
		internal override bool IsRibbonItemActionAllowed( RibbonItemAction action )
		{
			if ( this.IsStockItem == false )
				return true;

			switch( action )
			{
				case RibbonItemAction.Remove:
					return this.IsAllowed(StockItemModificationOption.AllowGroupRemove);

				case RibbonItemAction.Modify:
					return this.IsAllowed(StockItemModificationOption.AllowGroupModify);

				case RibbonItemAction.Show:
				case RibbonItemAction.Hide:
					return this.IsAllowed(StockItemModificationOption.AllowGroupShowHide);
			}

			return false;
		}
		#endregion // IsRibbonItemActionAllowed

		#region IsRibbonItemVisible

		/// <summary>
		/// Outside the layout view a group always reads as visible. On it, the group's Visible flag
		/// decides, and that in turn picks the grayed text color in the base defaults.
		/// </summary>
		internal override bool IsRibbonItemVisible
		{
			get
			{
				if ( this.IsOnLayoutView == false )
					return true;

				return this.Group.Visible;
			}
		}
		#endregion // IsRibbonItemVisible

		#region IsStockItem

		internal override bool IsStockItem
		{
			get
			{
				return this.Group.IsStockItem;
			}
		}
		#endregion // IsStockItem

		#region PerformAction

		internal override void PerformAction( RibbonItemAction action )
		{
			// Disallowed actions are ignored without any report.
			if ( !this.IsRibbonItemActionAllowed( action ) )
				return;
			
			switch ( action )
			{
				case RibbonItemAction.Show:
					this.Group.Visible = true;
					// Dirtying the child elements makes the node repaint with its new visible
					// state and colors.
					if ( this.UIElement != null )
						this.UIElement.DirtyChildElements();
					break;
				case RibbonItemAction.Hide:
					this.Group.Visible = false;
					if ( this.UIElement != null )
						this.UIElement.DirtyChildElements();
					break;
				case RibbonItemAction.Remove:
					// The group leaves its owning collection, if it still has one, and the node
					// then leaves the tree, so the ribbon and the tree stay in step.
					RibbonGroupCollection groups = Group.ParentCollection;

					if ( groups != null )
						groups.Remove( Group );

					this.Remove();
					break;
				case RibbonItemAction.Modify:
			
					// The dialog is disposed on every path, and changes apply only when it closes
					// with OK.
					using ( var modifyDialog = new ModifyDialog(this) )
					{
						if ( modifyDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK )
						{
							RibbonGroup group = this.Group;

							// The node text and the group caption receive the same value.
							this.Text = group.Caption = modifyDialog.Caption;

							// if the key was not correctly set, use the image directly
							string selectedImageKey = modifyDialog.SelectedSmallImageKey;
							// An image key is preferred; a null or empty key falls back to the
							// image object the dialog holds.
							if ( !string.IsNullOrEmpty(selectedImageKey) )
								group.RibbonCustomizedCaptionImage = selectedImageKey;
							else
								group.RibbonCustomizedCaptionImage = modifyDialog.SelectedSmallImage;

							// if the key was not correctly set, use the image directly
							string selectedLargeImageKey = modifyDialog.SelectedLargeImageKey;
							if ( !string.IsNullOrEmpty(selectedLargeImageKey) )
								group.RibbonCustomizedCollapsedImage = selectedLargeImageKey;
							else
								group.RibbonCustomizedCollapsedImage = modifyDialog.SelectedLargeImage;

							group.Settings.CanCollapse = modifyDialog.CanCollapse;

							// Collapsing and preferred tool size are copied from the dialog along
							// with the caption and images.
							group.PreferredToolSize = modifyDialog.RibbonItemSize;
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
				return RibbonItemTreeNodeType.RibbonGroupNode;
			}
		}
		#endregion // RibbonItemNodeType

		#region Role
		internal override Infragistics.Win.SupportDialogs.StyleUtils.Role Role
		{
			get { return StyleUtils.Role.RibbonCustomizerGroupTreeNode; }
		}
		#endregion // Role

		#region Group

		internal RibbonGroup Group
		{
			get
			{
				return this.Context as RibbonGroup;
			}
		}
		#endregion // Group
	}
}
