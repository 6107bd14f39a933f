/*
 * Tree node that wraps the ToolBase held in its context and decides what the customizer may do
 * with it. PerformAction first passes every request through IsRibbonItemActionAllowed. That check
 * refuses everything on a read-only node, limits non-stock tools only on Show and Hide, and maps
 * each stock action to a StockItemModificationOption checked by IsAllowed. IsReadOnly is worked
 * out once and cached. In layout view, visibility combines the tool's shared visibility, its
 * ribbon-customized visibility and its instance visibility. The ForceVisible flag overrides hiding
 * caused by MDI merge.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Represents a tool node in the item collection tree.
    /// </summary>
    internal class ToolNode : RibbonItemTreeNodeBase
    {
        #region Public Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        internal ToolNode(object context, CustomizationControlBase customizationControl, bool isOnLayoutView)
            : base(context, customizationControl, isOnLayoutView)
        {
            // CheckOnExpand shows an expansion indicator until the node is expanded and its
            // children are checked.
            this.Nodes.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;

            // The tool key is captured at construction. If the context is not a ToolBase, Tool is
            // null and this line throws a NullReferenceException.
            this.itemKey = this.Tool.Key;
        }
        #endregion // Public Methods

        #region Base Overrides


        #region CanAddItem
        internal override bool CanAddItem(RibbonItemTreeNodeType itemType)
        {
            switch (itemType)
            {
                // Walks up the ancestors and returns true at the first RibbonTabNode. For example,
                // a tool under a group under a tab gives true, while a tool with no tab ancestor
                // gives false.
                case RibbonItemTreeNodeType.RibbonTabNode:
                    // Find the nearest parent ribbon node.
                    for (UltraTreeNode node = this.Parent; null != node; node = node.Parent)
                    {
                        // If we find a ribbon node above us, return true.
                        if (node is RibbonTabNode)
                            return true;
                    }

                    // no ribbon node is above us, tabs cannot be added.
                    return false;

                // Groups and tools can always be added next to a tool.
                case RibbonItemTreeNodeType.RibbonGroupNode:
                case RibbonItemTreeNodeType.ToolNode:
                    return true;

                // Any other node type is refused.
                default:
                    return false;
            }
        }
        #endregion //CanAddItem

        #region IsAllowed
        /// <summary>
        /// Determine if a given option is allowed
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        internal override bool IsAllowed(StockItemModificationOption option)
        {
            switch (option)
            {
                // A tool whose shared Visible is false can never be shown or hidden. Every other
                // option, and a visible tool, falls through to the base check.
                case StockItemModificationOption.AllowToolShowHide:
                    if (this.Tool.SharedProps.Visible == false)
                        return false;
                    break;
            }

            return base.IsAllowed(option);
        }
        #endregion IsAllowed

        #region IsHiddenDueToMerge
        internal override bool IsHiddenDueToMerge
        {
            get
            {
                // Setting ForceVisible makes this false, whatever the tool's MDI-merge state.
                if (this.forceVisible == false)
                    return this.Tool.GetIsHiddenByMdiMerge();

                return false;
            }
        }
        #endregion IsHiddenDueToMerge

        #region IsMdiMergeItem
        internal override bool IsMdiMergeItem
        {
            // Only MDI merge placeholder tools count as merge items.
            get { return this.Tool is MdiMergePlaceholderTool; }
        }
        #endregion IsMdiMergeItem

        #region IsReadOnly
        internal override bool IsReadOnly
        {
            get
            {
                // Cache the read-only state of the tool.
                //
                if (this.isReadOnly == DefaultableBoolean.Default)
                {
                    // The value is computed only while the cache is Default. After it becomes True
                    // or False it is never recomputed, so later changes to the parent or to the
                    // tool's customizer visibility are not picked up.
                    if (this.Parent is ToolNode)
                    {
                        // Tools nested in popups are always read-only.
                        //
                        this.isReadOnly = DefaultableBoolean.True;
                    }
                    else
                    {
                        // A tool hidden from the customizer is read-only unless it is a
                        // PopupRibbonGroupTool. Such a popup group stays editable even when it is
                        // hidden.
                        if (!this.Tool.IsVisibleInCustomizer && !(this.Tool is PopupRibbonGroupTool))
                            this.isReadOnly = DefaultableBoolean.True;
                        else
                            this.isReadOnly = DefaultableBoolean.False;
                    }
                }

                return this.isReadOnly == DefaultableBoolean.True;
            }
        }
        #endregion IsReadOnly

        #region IsRibbonItemActionAllowed

        internal override bool IsRibbonItemActionAllowed(RibbonItemAction action)
        {
            // Read-only blocks every action, stock or not.
            if (this.IsReadOnly)
                return false;

            // If the tool isn't stock, then limit the actions to avoid accidentally
            // modifying settings on it.
            // 
            if ( false == this.IsStockItem )
            {
                // For a non-stock tool, only Show and Hide depend on AllowToolShowHide. Remove,
                // Modify and any other action are always allowed.
                switch (action)
                {
                    case RibbonItemAction.Show:
                    case RibbonItemAction.Hide:
                        return this.IsAllowed(StockItemModificationOption.AllowToolShowHide);
                    default:
                        return true;
                }
            }

            // For a stock tool, each action needs its own modification option. Any action not
            // listed here is refused.
            switch (action)
            {
                case RibbonItemAction.Remove:
                    return this.IsAllowed(StockItemModificationOption.AllowToolRemove);

                case RibbonItemAction.Modify:
                    return this.IsAllowed(StockItemModificationOption.AllowToolModify);

                case RibbonItemAction.Show:
                case RibbonItemAction.Hide:
                    return this.IsAllowed(StockItemModificationOption.AllowToolShowHide);

                default:
                    return false;
            }
        }
        #endregion // IsRibbonItemActionAllowed

        #region IsRibbonItemVisible
        internal override bool IsRibbonItemVisible
        {
            get
            {
                // Outside the layout view, and for root tools, the node always reports visible.
                if (this.IsOnLayoutView == false)
                    return true;

                if (this.Tool.IsRootTool)
                    return true;

                ToolBase t = this.Tool;
                if (t.SharedProps.Visible == false)
                    return false;

                // An explicit customized False hides the tool. For example, customized Default
                // with instance Visible False gives hidden, while customized True with shared
                // Visible true gives visible.
                if (t.RibbonCustomizedVisibility == DefaultableBoolean.False)
                    return false;

                if (t.RibbonCustomizedVisibility == DefaultableBoolean.Default && this.Tool.InstanceProps.Visible == DefaultableBoolean.False)
                    return false;

                return true;
            }
        }
        #endregion IsRibbonItemVisible

        #region IsStockItem
        internal override bool IsStockItem
        {
            get
            {
                // A root tool counts as stock even when the tool itself is not a stock item.
                return this.Tool.IsStockItem || this.Tool.IsRootTool;
            }
        }
        #endregion IsStockItem

        #region PerformAction

        /// <summary>
        /// Performs the action associated with the tool.
        /// </summary>
        /// <param name="action"></param>
        internal override void PerformAction(RibbonItemAction action)
        {
            // Disallowed actions are silently ignored, with no feedback to the caller.
            if (this.IsRibbonItemActionAllowed(action) == false)
                return;

            switch (action)
            {
                case RibbonItemAction.Show:
                    // The customized visibility is stored on the tool, then child elements are
                    // dirtied so the node redraws with the new state.
                    this.Tool.RibbonCustomizedVisibility = DefaultableBoolean.True;
                    if (this.UIElement != null)
                        this.UIElement.DirtyChildElements();
                    break;
                case RibbonItemAction.Hide:
                    this.Tool.RibbonCustomizedVisibility = DefaultableBoolean.False;
                    if (this.UIElement != null)
                        this.UIElement.DirtyChildElements();
                    break;
                case RibbonItemAction.Remove:
                    // The tool is taken out of its parent collection when it has one, then the
                    // node is removed from the tree.
                    ToolsCollectionBase defaultToolCollection = this.Tool.ParentCollection;

                    if (defaultToolCollection != null)
                        defaultToolCollection.Remove(this.Tool);

                    this.Remove();
                    break;
                case RibbonItemAction.Modify:
                    // The dialog is disposed on exit, and the tool is changed only when the dialog
                    // returns OK.
                    using (ModifyDialog md = new ModifyDialog(this))
                    {
                        if (DialogResult.OK == md.ShowDialog())
                        {
                            ToolBase t = this.Tool;
                            // A chained assignment gives the node text and the tool's customized
                            // caption the same new caption.
                            this.Text = t.CustomizedCaption = md.Caption;
                            string smallImageKey = md.SelectedSmallImageKey;

                            // set the new small image
                            if (!string.IsNullOrEmpty(smallImageKey))
                            {
                                t.RibbonCustomizedSmallImage = smallImageKey;
                             }
                            else
                            {
                                t.RibbonCustomizedSmallImage = md.SelectedSmallImage;
                            }

                            string largeImageKey = md.SelectedLargeImageKey;
                
                            // set the new large image
                            if (!string.IsNullOrEmpty(largeImageKey))
                            {
                                t.RibbonCustomizedLargeImage = largeImageKey;
                            }
                            else
                            {
                                t.RibbonCustomizedLargeImage = md.SelectedLargeImage;
                            }
            
                            // Preferred and minimum ribbon sizes are copied from the dialog as
                            // they are.
                            t.RibbonCustomizedPreferredSize = md.RibbonItemSize;
                            t.RibbonCustomizedMinimumSize = md.MinimumSizeOnRibbon;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion PerformAction

        #region RibbonItemNodeType
        internal override RibbonItemTreeNodeType RibbonItemNodeType
        {
            get
            {
                // The type tag checked by CanAddItem on other nodes.
                return RibbonItemTreeNodeType.ToolNode;
            }
        }
        #endregion // RibbonItemNodeType

        #region Role

        internal override StyleUtils.Role Role
        {
            get
            {
                return StyleUtils.Role.RibbonCustomizerToolTreeNode;
            }
        }

        #endregion // Role

        #endregion // Base Overrides

        #region Public Properties

        #region ForceVisible
        /// <summary>
        /// Gets/sets if to force set this tool to visible and ignore
        /// other considerations like being hidden due to MDI merge.
        /// </summary>
        internal bool ForceVisible
        {
            // Read by IsHiddenDueToMerge and not used anywhere else in this class.
            get { return this.forceVisible; }
            set { this.forceVisible = value; }
        }
        #endregion ForceVisible

        #region Tool
        /// <summary>
        /// Returns the associated Tool object.
        /// </summary>
        internal ToolBase Tool
        {
            // The as-cast yields null when the context is not a ToolBase.
            get { return this.Context as ToolBase; }
        }
        #endregion // Tool

        #endregion // Public Properties


        #region Private/Internal Variables

        private bool forceVisible;

        /// <summary>
        /// Cached tri-state result of IsReadOnly.
        /// </summary>
        private DefaultableBoolean isReadOnly;

        #endregion // Private/Internal Variables
    }
}
