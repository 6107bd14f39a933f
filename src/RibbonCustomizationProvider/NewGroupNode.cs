/*
 * Tab-level tree entry whose caption comes from a localized resource string and that is styled
 * with a rounded thick border and a non-bold font. It reports itself as a stock, non-selectable
 * NewGroupNode. It answers false to every action query, but PerformAction still handles NewGroup
 * by calling CreateNewGroup and hands any other action to RibbonTabNode.
 */
using System.Text;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Represents the 'New Group' node under each tab node, that is used for creating a new group.
    /// </summary>
    internal class NewGroupNode : RibbonTabNode
    {
        #region Public Methods
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="customizationControl"></param>
        internal NewGroupNode(object context, CustomizationControlBase customizationControl)
            : base(context, customizationControl, true)
        {
            this.Text = SR.GetString("RibbonCustomizer_TreeNode_CreateNewGroup");
            // Border and font are set on this node's own Override, so the styling applies only to
            // this entry.
            this.Override.BorderStyleNode = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
        }
        #endregion // Public Methods

        #region Properties

        #region ActiveRibbonActionButton

        internal override ActiveRibbonActionButton ActiveRibbonActionButton
        {
            get { return ActiveRibbonActionButton.NewGroup; }
        }

        #endregion // ActiveRibbonActionButton

        #region IsRibbonItemActionAllowed
        internal override bool IsRibbonItemActionAllowed(RibbonItemAction action)
        {
            // Every action is refused here. PerformAction below does not consult this check, so a
            // NewGroup request still reaches CreateNewGroup.
            return false;
        }
        #endregion IsRibbonItemActionAllowed

        #region IsSelectable

        public override bool IsSelectable
        {
            get
            {
                // This entry cannot be selected in the tree.
                return false;
            }
        }

        #endregion // IsSelectable

        #region IsStockItem
        internal override bool IsStockItem
        {
            get
            {
                return true;
            }
        }
        #endregion IsStockItem

        #region PerformAction

        /// <summary>
        /// Performs the action associated with the node.
        /// </summary>
        /// <param name="action"></param>
        internal override void PerformAction(RibbonItemAction action)
        {
            // Only NewGroup is handled locally. Every other action keeps the RibbonTabNode
            // behavior.
            switch (action)
            {
                case RibbonItemAction.NewGroup:
                    this.CreateNewGroup();
                    break;

                default:
                    base.PerformAction(action);
                    break;
            }

        }
        #endregion PerformAction

        #region RibbonItemNodeType

        internal override RibbonItemTreeNodeType RibbonItemNodeType
        {
            get
            {
                return RibbonItemTreeNodeType.NewGroupNode;
            }
        } 

        #endregion // RibbonItemNodeType

        #region Role

        internal override StyleUtils.Role Role
        {
            get
            {
                // Role used to style this entry, separate from the tool role used by ToolNode.
                return StyleUtils.Role.RibbonCustomizerNewGroupTreeNode;
            }
        }

        #endregion // Role

        #endregion // Properties
    }
}
