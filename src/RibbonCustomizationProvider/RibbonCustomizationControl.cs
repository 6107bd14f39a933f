/*
 * Lets an end user rearrange a ribbon's tabs, groups and tools in a layout tree, by drag and drop,
 * by up/down moves, or through a "Move To" context menu. Each change is applied to both the
 * toolbars manager's ribbon and the tree nodes. FindPositionInfo turns a dragged node and a drop
 * target into a parent collection plus an index, or null when the drop is not allowed.
 * CanItemBeAdded uses it to validate drops, and AddItem uses it to remove or clone the ribbon item
 * and insert it there. GetNextPosition walks sibling groups, tabs and contextual nodes to find the
 * next allowed spot. The layout-style combo filters which contextual groups are shown, and
 * changing it repopulates the tree.
 */
namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinEditors;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Reflection;
    using Win;
    using Infragistics.Win.AppStyling;
    using System.ComponentModel;

    /// <summary>
    /// <see cref="RibbonCustomizationControl"/> provides a user interface for the end user to drag and drop tabs, groups, and tools
    /// onto the ribbon.
    /// </summary>
    [ToolboxBitmap(typeof(SupportDialogsAssemblyStyleInfo), "ToolboxBitmaps.CLR2.CustomizationControlBase.png")]
    [LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
    [Infragistics.Shared.LocalizedDescription("LD_RibbonCustomizationControl")]
	[Infragistics.Shared.UltraLicense("RibbonCustomizationControl")]
    [ToolboxItem(true)]
    public class RibbonCustomizationControl : CustomizationControlBase, Infragistics.Shared.IUltraLicensedComponent
    {
        #region Member Variables

        /// <summary>
        /// Set to true around every reset and fill of a list tool in PopulateMoveToTool, and
        /// cleared again in a finally block. While it is true, OnContextMenuManagerToolClick
        /// ignores the ToolClick events that the list setup raises, so building the menu never
        /// triggers a move.
        /// </summary>
        private bool isPopulatingListTools;

        /// <summary>
        /// Set by AddItem when a dropped tool is hidden by MDI merge.
        /// cboLayoutStyle_SelectionChanged passes it to PopulateRibbonLayoutView on the next
        /// layout-style change and then clears it, so the merge refresh is requested once per such
        /// drop.
        /// </summary>
        private bool refreshMerge;

        /// <summary>
        /// License returned by LicenseManager.Validate in the constructors and exposed through
        /// IUltraLicensedComponent.License. It stays null when validation throws
        /// FileNotFoundException, or when the result is not an UltraLicense.
        /// </summary>
        private Infragistics.Shared.UltraLicense license;

        /// <summary>
        /// Component container released in Dispose, but only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drop-down of AvailableItemsType values built in Initialize. Its selected item's
        /// DataValue is what LayoutStyleSelection returns, and a selection change repopulates the
        /// layout tree.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cboLayoutStyle;
        /// <summary>
        /// Button that adds a tab next to the selected node. Its image comes from
        /// RefreshControlImages, and SynchronizeControlsEnabledState controls whether it is
        /// enabled.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton btnAddTab;
        /// <summary>
        /// "Collapse all" link for the layout tree. SynchronizeControlsEnabledState enables it only
        /// when some expanded child of a contextual node has visible children.
        /// </summary>
        private System.Windows.Forms.LinkLabel llCollapseAllRight;
        /// <summary>
        /// Right-to-left, auto-sizing flow panel anchored top-right that hosts the collapse link,
        /// so the link stays right-aligned as its localized text changes length.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpCollapseRight;

        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Constructs a new <see cref="RibbonCustomizationControl"/> instance.
        /// </summary>
        public RibbonCustomizationControl()
        {
            // Only a missing-file exception is caught here, leaving license null; any other
            // exception thrown by validation escapes the constructor.
            try	{this.license = System.ComponentModel.LicenseManager.Validate(typeof(RibbonCustomizationControl), this) as Infragistics.Shared.UltraLicense;} catch (System.IO.FileNotFoundException) {}
            // Must run before InitializeStrings, because that method writes text into
            // llCollapseAllRight and btnAddTab, which are created here.
            this.InitializeComponent();

            this.InitializeStrings();
        }

        /// <summary>
        /// Constructs a new <see cref="RibbonCustomizationControl"/> instance.
        /// </summary>
        /// <param name="manager"></param>
        public RibbonCustomizationControl(UltraToolbarsManager manager)
            : base()
        {
            // Same licensing step as the parameterless constructor: a FileNotFoundException leaves
            // license null, and anything else propagates.
            try { this.license = System.ComponentModel.LicenseManager.Validate(typeof(RibbonCustomizationControl), this) as Infragistics.Shared.UltraLicense; }
            catch (System.IO.FileNotFoundException) { }
            this.InitializeComponent();

            this.InitializeStrings();
            // The manager is assigned only after the controls and strings exist, so any work
            // triggered by the assignment finds them in place.
            this.ToolbarsManager = manager;
        }
        #endregion //Constructor

        #region Methods

        #region Public

        #region UltraLicense

        /// <summary>
        /// Design-time-only property that always returns null. Its attributes hide it from the
        /// editor and from serialization, and attach the about-dialog editor so the designer can
        /// open that dialog from the property grid.
        /// </summary>
        [Shared.LocalizedDescription("UltraComponent_P_About")]
		[Shared.LocalizedCategory("LC_Design")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ParenthesizePropertyName(true)]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignOnly(true)]
		public object About { get { return null; } }

        /// <summary>
        /// Explicit interface implementation returning the license captured at construction, which
        /// may be null.
        /// </summary>
        Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
        {
            get { return this.license; }
        }

		#endregion UltraLicense

        #endregion Public

        #region Internal

        /// <summary>
        /// Performs a drop. It asks FindPositionInfo for the target collection and index with
        /// duplicates allowed, then handles tabs, groups and tools separately. A move removes the
        /// ribbon item first and reinserts it; a copy clones it with CloneForRibbonCustomization,
        /// passing excludedToolKeys. The change is then mirrored in the tree. Finally the parent
        /// node is expanded and the resulting node is selected with the drag node's earlier
        /// expansion state. Node types other than those three leave both the ribbon and the tree
        /// unchanged.
        /// </summary>
        internal override void AddItem(RibbonItemTreeNodeBase dragNode, RibbonItemTreeNodeBase dropNode, bool isCopy, bool topHalfOfNode, List<string> excludedToolKeys)
        {
            // Duplicates are allowed here because AddItem is also used for copies, and the tab and
            // group branches give a clashing copy a fresh GUID key instead of rejecting it.
            RibbonItemNodePositionInfo positionInfo = this.FindPositionInfo(dragNode, dropNode, true, topHalfOfNode);

            // Null means the drop is not allowed. The second test catches a move that would land
            // where the node already is. Example: a node at index 2, dropped on the lower half of
            // its sibling at index 1, gets index 1 + 1 = 2 in the same collection and returns
            // here.
            if (positionInfo == null || (positionInfo.NewParentNodesCollection == dragNode.ParentNodesCollection && positionInfo.NewPositionIndex == dragNode.Index))
            {
                return;
            }

            // Stays null when the drag node's type is none of the three handled cases, which skips
            // the selection step at the end.
            UltraTreeNode newNode = null;

            // Note previous expansion state
            bool dragNodeIsExpanded = dragNode.Expanded;

            // Only tab, group and tool nodes are handled; other node types fall through to the
            // parent-expansion step.
            switch (dragNode.RibbonItemNodeType)
            {
                #region RibbonTab
                // A tab can only land directly under a contextual node. The ribbon tab is re-added
                // at the end of the ribbon's tab collection and then repositioned before the tab
                // that sits at the drop index in the tree.
                case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        // The new parent must be a contextual node. Any other node kind ends the
                        // drop without changing the ribbon.
                        ContextualNode parentNode = positionInfo.NewParentNode as ContextualNode;

                        // If the parent node represents something other than a ContextualNode, exit.
                        if (parentNode == null)
                        {
                            return;
                        }

                        #region Tab Moving/Copying Code

                        #region Convert the tab being dragged into a RibbonTab

                        // Holds the tab that will be inserted: the original tab for a move, or a
                        // customization clone for a copy.
                        RibbonTab oldTab = null;

                        // Remove the tab before we try to insert it into the ribbon.
                        if (isCopy == false)
                        {
                            // A move takes the tab out of the ribbon before the Add below, so the
                            // ribbon's tab collection never holds the same tab twice.
                            oldTab = ((RibbonTabNode)dragNode).Tab;

                            // Remove any tab from the UltraToolbarsManager
                            this.ToolbarsManager.Ribbon.Tabs.Remove(oldTab);
                        }
                        else
                        {
                            // A copy never removes the original; the clone is built with
                            // excludedToolKeys passed through.
                            oldTab = ((RibbonTabNode)dragNode).Tab.CloneForRibbonCustomization(excludedToolKeys);

                            // The tab may not always have a unique key if it was cloned from a full ribbon
                            if (this.ToolbarsManager.Ribbon.Tabs.Exists(oldTab.Key) == true)
                            {
                                // A clashing key is replaced by a new GUID string. The merged-tab
                                // key is then resynchronized so it follows the new key.
                                oldTab.Key = Guid.NewGuid().ToString();

                                // Resynchronize with merged tab.
                                oldTab.SynchronizeRibbonCustomizationMergedTabKey();
                            }
                        }

                        #endregion // Convert the tab being dragged into a RibbonTab

                        #region Add the tab to the ribbon

                        // Add the tab to the UltraToolbarsManager.Ribbon
                        this.ToolbarsManager.Ribbon.Tabs.Add(oldTab);

                        #endregion // Add the tab to the ribbon

                        // The contextual group is first cleared and then set to the destination's
                        // group, which is null when the destination is the main-tabs node. Add
                        // appended the tab at the end of the ribbon. When the drop index is inside
                        // the tree collection, the tab is moved before the tab whose node occupies
                        // that index; an index equal to the count leaves it last.
                        oldTab.ContextualTabGroup = null;

                        // Set the contextualGroup to the tabs parent tab.
                        oldTab.ContextualTabGroup = parentNode.ContextualTabGroup;

                        // Reposition the tab if it is not added to the end of the node.
                        if (positionInfo.NewPositionIndex < parentNode.Nodes.Count)
                        {
                            // Get the tab that we are going to drop on to.
                            RibbonTab refTab = ((RibbonTabNode)parentNode.Nodes[positionInfo.NewPositionIndex]).Tab;

                            // Reposition the newly added tab relative to the tab at the drop position.
                            oldTab.Reposition(refTab, RelativePosition.BeforeItem);
                        }

                        #region Add the node to the tree

                        // For a move, the existing node object is reused so its children come
                        // along. For a copy, a new node is built for the clone.
                        if (isCopy == false)
                        {
                            // If the drag node was above the position index (before it was removed), decrement the 
                            // position index by one to account for its movement
                            int dragNodeIndex = parentNode.Nodes.IndexOf(dragNode);
                            // The tree node has not been removed yet, so its old index is still
                            // valid. Example: a tab node at index 1, dropped at index 4 of the
                            // same contextual node, must end up at index 3 after its own removal.
                            // IndexOf returns -1 when the tab comes from another contextual node,
                            // and then no adjustment is made.
                            if (0 <= dragNodeIndex && dragNodeIndex < positionInfo.NewPositionIndex)
                            {
                                positionInfo.NewPositionIndex--;
                            }

                            // Remove and re-add the tab node being dragged
                            dragNode.Reposition(parentNode.Nodes, positionInfo.NewPositionIndex);
                            // The same node object is moved, so its child group and tool nodes are
                            // kept.
                            newNode = dragNode;
                        }
                        else
                        {
                            // Create the node if we are copying
                            newNode = this.CreateTabNode(oldTab, true);
                            // The copy node goes in at the computed index, matching the cloned
                            // tab's position.
                            parentNode.Nodes.Insert(positionInfo.NewPositionIndex, newNode);
                        }

                        #endregion // Add the node to the tree

                        #endregion // Tab Moving/Copying Code

                        // Finished
                        break;
                    }
                #endregion
                #region RibbonGroup
                // A group can only land under a tab node. The group is removed or cloned, given a
                // key that is unique within the destination tab, inserted into the ribbon tab at
                // the drop index, and then given a fresh tree node at the same index.
                case RibbonItemTreeNodeType.RibbonGroupNode:
                    {
                        // Disallow the drop if the destination is not a RibbonTabNode
                        RibbonTabNode destinationTab = positionInfo.NewParentNode as RibbonTabNode;
                        if (destinationTab == null)
                            return;

                        // Index of the dragged group inside the destination tab's groups. It is -1
                        // when the group comes from another tab.
                        int origPosIndex;
                        RibbonGroup dropGroup = null;

                        #region Prepare RibbonGroup for Add/Copy
                        if (isCopy == false)
                        {
                            // For a move, the original group object itself is reinserted.
                            dropGroup = ((RibbonGroupNode)dragNode).Group;

                            // This is read before the removal. Example: a group at index 0 dropped
                            // at index 3 of its own tab must be inserted at index 2 once it is
                            // gone.
                            origPosIndex = destinationTab.Tab.Groups.IndexOf(dropGroup);

                            // We need to remove group so events will fire before we try to insert source group
                            // again. This is because the event handers may try to clean up the UI and the extra
                            // group is undesired.
                            dropGroup.Tab.Groups.Remove(dropGroup);

                            // If the dragged item was above the target then we have to decrement the 
                            // position index to account for its removal.
                            // 
                            dragNode.Remove();
                            // The adjustment applies only when the group was already in the
                            // destination tab and sat before the target slot.
                            if (origPosIndex >= 0 && origPosIndex < positionInfo.NewPositionIndex)
                                positionInfo.NewPositionIndex--;
                        }
                        else
                        {
                            // If we are copying, to make things simple, we will clone the group for customization which
                            // will clone all it's tool's as well.
                            dropGroup = ((RibbonGroupNode)dragNode).Group.CloneForRibbonCustomization(excludedToolKeys);
                        }

                        // Make sure the key is unique in the destination tab.
                        if (destinationTab.Tab.Groups.Exists(dropGroup.Key) == true)
                            dropGroup.Key = Guid.NewGuid().ToString();
                        #endregion //Prepare RibbonGroup for Add/Copy

                        #region Add Group

                        // Inserted at the same index that the new tree node uses below, so the
                        // ribbon order and the tree order match.
                        destinationTab.Tab.Groups.InsertGroupInternal(positionInfo.NewPositionIndex, dropGroup, false, excludedToolKeys);

                        #endregion // Add Group

                        // We always add a new group node in case it was copied.
                        // Adding a new one also preserves the behavior of being dropped
                        // on the top and bottom half of the node.
                        newNode = CreateGroupNode(dropGroup, true);
                        // The old node was removed in the move branch, so the tab node never holds
                        // two nodes for the same group.
                        destinationTab.Nodes.Insert(positionInfo.NewPositionIndex, newNode);

                        // Finished
                        break;
                    }
                #endregion
                #region ToolNode
                // A tool can only land in a group node. A move removes the tool from its owning
                // group and drops its node. The insert call receives isCopy and returns the tool
                // instance that was actually placed, and that instance gets the new node.
                case RibbonItemTreeNodeType.ToolNode:
                    {
                        // Despite its name, this is the dragged node viewed as a tool node, not
                        // the drop target.
                        ToolNode dropToolNode = dragNode as ToolNode;
                        RibbonGroupNode dropGroupNode = positionInfo.NewParentNode as RibbonGroupNode;

                        // Drops whose resolved parent is not a group node are ignored.
                        if (dropGroupNode == null)
                            return;

                        #region Prepare RibbonGroup for Add/Copy
                        int origPosIndex;

                        if (!isCopy)
                        {
                            // Position of the tool in the destination group before removal, or -1
                            // when it comes from another group. In that case the drop index needs
                            // no correction.
                            origPosIndex = dropGroupNode.Group.Tools.IndexOf(dropToolNode.Tool);

                            // Use OwningRibbonGroup of tool instead of OwningRibbonGroup of RibbonGroupNode 
                            // since tools may be placed on a tab
                            dropToolNode.Tool.OwningRibbonGroup.Tools.Remove(dropToolNode.Tool);

                            // Remove the original node.
                            // 
                            dragNode.Remove();

                            // If the dragged item was above the target then we have to decrement the 
                            // position index to account for its removal.
                            // 
                            if (origPosIndex >= 0 && origPosIndex < positionInfo.NewPositionIndex)
                                positionInfo.NewPositionIndex--;
                        }
                        #endregion //Prepare RibbonGroup for Add/Copy

                        #region Insert Tool

                        // The returned tool is used from here on, because for a copy it can be a
                        // different instance from the dragged node's tool.
                        ToolBase newTool = dropGroupNode.Group.Tools.InsertToolForRibbonCustomization(positionInfo.NewPositionIndex, ((ToolNode)dragNode).Tool, isCopy, excludedToolKeys);

                        #endregion // Insert Tool

                        #region Add the New Node

                        // The node is built for the returned tool, not reused from the drag node.
                        newNode = this.CreateNodeForTool(newTool, true, null, true);

                        // Force mdi merge tool nodes to be visible
                        if (newTool.GetIsHiddenByMdiMerge())
                        {
							((ToolNode)newNode).ForceVisible = isCopy;
							// A tool hidden by MDI merge is made visible in the tree anyway, and
							// ForceVisible is set only for copies. refreshMerge asks the next
							// layout-style change to refresh the merge.
							newNode.Visible = true;
							this.refreshMerge = true;
                        }

                        // Uses the same index as the ribbon insert above, keeping the tree aligned
                        // with the group's tool order.
                        dropGroupNode.Nodes.Insert(positionInfo.NewPositionIndex, newNode);

                        #endregion //Add the New Node

                        // Leaves the switch so the common step can expand the parent and select
                        // the new node.
                        break;
                    }
                #endregion
            }

            // Expanding the destination parent makes the inserted node visible.
            if (positionInfo.NewParentNode != null)
            {
                positionInfo.NewParentNode.Expanded = true;
            }

            if (newNode != null)
            {
                // The new node is selected and takes the drag node's earlier expansion state, so a
                // copied node looks like its source.
                newNode.Selected = true;

                // Reset the expansion state
                newNode.Expanded = dragNodeIsExpanded;
            }
        }

        /// <summary>
        /// Drop validation. Duplicate keys are allowed for tabs and groups but not for tools. The
        /// top-half flag is passed as false, so validation always uses the lower-half position. A
        /// null drag node makes FindPositionInfo return null, which yields false.
        /// </summary>
        internal override bool CanItemBeAdded(RibbonItemTreeNodeBase dragNode, RibbonItemTreeNodeBase dropNode)
        {
            // AddItem later performs the drop with duplicates allowed, so this is the check that
            // stops a tool from landing where its key already exists.
            bool allowDuplicates = dragNode != null && dragNode.RibbonItemNodeType != RibbonItemTreeNodeType.ToolNode;

            return this.FindPositionInfo(dragNode, dropNode, allowDuplicates, false) != null;
        }

        /// <summary>
        /// Computes the landing spot (target collection and index) for a node dropped on another
        /// node, or null when the move is not allowed. Ancestors of the drop node are found with
        /// Utilities.FindNodeOfType, and permission checks use IsAllowed. The index is the drop
        /// target's index, plus one unless the drop was on the top half of a node of the same type.
        /// Duplicate keys are rejected at the end unless allowDuplicates is set.
        /// </summary>
        internal override RibbonItemNodePositionInfo FindPositionInfo(RibbonItemTreeNodeBase nodeBeingPositioned, RibbonItemTreeNodeBase dropNode, bool allowDuplicates, bool topHalfOfNode)
        {
            // If either item is not specified, return null
            if (nodeBeingPositioned == null || dropNode == null)
                return null;

            // If the nodeBeingPositioned is being dragged onto the top half of a node of the same type, we need to position it
            // before that node.
            bool topHalfOfNodeWithSameRibbonItemType =
                topHalfOfNode == true &&
                nodeBeingPositioned.RibbonItemNodeType == dropNode.RibbonItemNodeType;

            // Filled in by the switch below. The tool branch can return it early.
            RibbonItemNodePositionInfo info = new RibbonItemNodePositionInfo();

            // Any node type without a case here reaches the final duplicate check with info left
            // unfilled.
            switch (nodeBeingPositioned.RibbonItemNodeType)
            {
                #region ContextualNode

                // We never actually want to position a ContextualNode since it always remains the first node.
                case RibbonItemTreeNodeType.ContextualNode:

                // We never want to position a node to add a new tab/group.
                case RibbonItemTreeNodeType.NewGroupNode:
                    // Contextual nodes and the new-group placeholder can never be moved, so
                    // dropping them always fails.
                    return null;

                #endregion // ContextualNode

                #region RibbonTabNode

                case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        #region Move tab position

                        // A tab without reposition permission cannot be dropped anywhere.
                        if (!nodeBeingPositioned.IsAllowed(StockItemModificationOption.AllowTabReposition))
                            return null;

                        // tab is null when the drop target is the contextual node itself, which
                        // sends the tab to index 0 below.
                        RibbonTabNode tab = Utilities.FindNodeOfType(dropNode, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;
                        ContextualNode parentContextual = Utilities.FindNodeOfType(dropNode, RibbonItemTreeNodeType.ContextualNode) as ContextualNode;

                        // If the target is already in its current position, return null.
                        if (parentContextual == null || tab == nodeBeingPositioned)
                            return null;

                        // If the destination node already exists and we don't allow duplicates, return null.
                        TreeNodesCollection targetCollection = parentContextual.Nodes;
                        // Rejects the drop when another tab with the same item key is already
                        // under the destination contextual node.
                        if (allowDuplicates == false && Utilities.ItemKeyExists(targetCollection, nodeBeingPositioned.ItemKey))
                            return null;

                        // If the node can be position, but the contextual node parent changes...
                        if (nodeBeingPositioned.Parent != parentContextual)
                        {
                            // Moving into a different contextual node also needs the
                            // contextual-group-change permission.
                            if (nodeBeingPositioned.IsAllowed(StockItemModificationOption.AllowTabChangeContextualGroup) == false)
                                return null;
                        }

                        info.NewParentNodesCollection = targetCollection;
                        // Example: a drop on the tab at index 2 gives 2 on the top half and 3 on
                        // the lower half. A drop on the contextual node itself gives 0.
                        info.NewPositionIndex = tab != null ?
                            tab.Index + (topHalfOfNodeWithSameRibbonItemType ? 0 : 1) :
                            0;

                        // Falls through to the final duplicate check, which repeats the key test
                        // made above.
                        break;

                        #endregion // Move tab position
                    }

                #endregion // RibbonTabNode

                #region RibbonGroupNode

                case RibbonItemTreeNodeType.RibbonGroupNode:
                    {
                        #region Moving Group Position

                        // Null when the drop target is a tab node, a contextual node, or the
                        // new-group placeholder rather than a group or one of its descendants.
                        RibbonGroupNode dropGroupNode = Utilities.FindNodeOfType(dropNode, RibbonItemTreeNodeType.RibbonGroupNode) as RibbonGroupNode;

                        // If they are moving the drop over the same node.
                        if (dropGroupNode == nodeBeingPositioned)
                            return null;

                        // Test whether the group destination is valid
                        RibbonTabNode oldTab = Utilities.FindNodeOfType(nodeBeingPositioned, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;
                        // The tab that would receive the group. Dropping outside any tab fails.
                        RibbonTabNode newTab = Utilities.FindNodeOfType(dropNode, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;

                        // A move inside the same tab skips the add-groups check. Moving into
                        // another tab needs that tab to allow new groups.
                        if (newTab == null || (oldTab != newTab && newTab.IsAllowed(StockItemModificationOption.AllowTabAddGroups) == false))
                            return null;

                        if (dropGroupNode != null)
                        {
                            // The group goes beside the group that was dropped on.
                            info.NewParentNodesCollection = dropGroupNode.ParentNodesCollection;
                            // Example: a drop on the group at index 1 gives 1 on the top half and
                            // 2 on the lower half.
                            info.NewPositionIndex = dropGroupNode.Index + (topHalfOfNodeWithSameRibbonItemType ? 0 : 1);
                        }
                        else
                        {
                            // Cannot drag/move a node on top of the NewGroupNode. It should be skipped.
                            //
                            if (dropNode.RibbonItemNodeType == RibbonItemTreeNodeType.NewGroupNode)
                            {
                                // The group lands in the placeholder's collection.
                                info.NewParentNodesCollection = dropNode.ParentNodesCollection;
                                // The drop node here is the placeholder, whose type differs from
                                // the group's, so the offset is 0. The group takes the
                                // placeholder's index and ends up just before it.
                                info.NewPositionIndex = dropNode.Index + (topHalfOfNodeWithSameRibbonItemType ? -1 : 0);
                            }
                            else
                            {
                                // Dropping on the tab itself puts the group first.
                                info.NewParentNodesCollection = newTab.Nodes;
                                info.NewPositionIndex = 0;
                            }
                        }

                        break;

                        #endregion // Moving Group Position
                    }

                #endregion // RibbonGroupNode

                #region ToolNode

                case RibbonItemTreeNodeType.ToolNode:
                    {
                        // Null when the drop target is a group or a tab rather than a tool or one
                        // of its children.
                        ToolNode dropToolNode = Utilities.FindNodeOfType(dropNode, RibbonItemTreeNodeType.ToolNode) as ToolNode;

                        // If they are moving the drop over the same node...
                        if (dropToolNode == nodeBeingPositioned)
                            return null;

                        // Test if destination is valid.
                        RibbonGroupNode oldGroupNode = Utilities.FindNodeOfType(nodeBeingPositioned, RibbonItemTreeNodeType.RibbonGroupNode) as RibbonGroupNode;
                        RibbonGroupNode newGroupNode = Utilities.FindNodeOfType(dropNode, RibbonItemTreeNodeType.RibbonGroupNode) as RibbonGroupNode;

                        // The drop target must be inside a group. Moving into another group needs
                        // that group to allow added tools.
                        if (newGroupNode == null || (oldGroupNode != newGroupNode && newGroupNode.IsAllowed(StockItemModificationOption.AllowGroupAddTools) == false))
                            return null;

                        if (dropToolNode != null)
                        {
                            // Make sure that the target is the top level node (i.e. not
                            // a child of a tool).
                            //
                            RibbonItemTreeNodeBase potentialGroupNode = dropToolNode.Parent as RibbonItemTreeNodeBase;
                            int positionIndex = dropToolNode.Index;
                            // Walks up until the parent is no longer a tool node. Example: a drop
                            // on a child of the tool at index 3 gives positionIndex 3, or 4 on the
                            // lower half, in the group's nodes.
                            while (potentialGroupNode.RibbonItemNodeType == RibbonItemTreeNodeType.ToolNode)
                            {
                                positionIndex = potentialGroupNode.Index;
                                potentialGroupNode = potentialGroupNode.Parent as RibbonItemTreeNodeBase;
                            }

                            info.NewParentNodesCollection = potentialGroupNode.Nodes;
                            info.NewPositionIndex = positionIndex + (topHalfOfNodeWithSameRibbonItemType ? 0 : 1);
                        }
                        else
                        {
                            // Dropping on the group node itself puts the tool first.
                            info.NewParentNodesCollection = newGroupNode.Nodes;
                            info.NewPositionIndex = 0;
                        }

                        // Without duplicates, a key match is still accepted when exactly one of
                        // the two nodes is an MDI-merge item. Returning early skips the final key
                        // check, which would otherwise reject it.
                        if (allowDuplicates == false)
                        {
                            RibbonItemTreeNodeBase existing = Utilities.FindNodeWithItemKey(info.NewParentNodesCollection, nodeBeingPositioned.ItemKey);

                           	if (existing != null &&
                                (nodeBeingPositioned.IsMdiMergeItem && !existing.IsMdiMergeItem ||
                                 !nodeBeingPositioned.IsMdiMergeItem && existing.IsMdiMergeItem))
                                return info;
                        }

                        break;
                    }

                #endregion // ToolNode
            }

            // Shared final rule: with duplicates disallowed, any existing node with the same item
            // key in the target collection makes the drop fail.
            if (allowDuplicates == false)
            {
                if (Utilities.ItemKeyExists(info.NewParentNodesCollection, nodeBeingPositioned.ItemKey))
                    return null;
            }

            // The caller uses both the collection and the index. AddItem may still decrement the
            // index to account for the removal of the moved node.
            return info;
        }

        /// <summary>
        /// Finds where an up or down move should put a node. It first tries the node's own
        /// collection through CanNodeBeMovedWithinCollection. Failing that, it searches
        /// neighbouring containers in the direction of travel, skipping any that forbid the move.
        /// Returns null when the node is null or read-only, lacks permission, or no destination
        /// exists.
        /// </summary>
        internal override RibbonItemNodePositionInfo GetNextPosition(RibbonItemTreeNodeBase nodeToBeMoved, Direction direction)
        {
            // Filled either by CanNodeBeMovedWithinCollection or by the cross-container searches
            // below.
            int newIndex = -1;

            if (nodeToBeMoved == null || nodeToBeMoved.IsReadOnly)
            {
                return null;
            }

            // Down searches following siblings and Up searches preceding ones, for every level of
            // the walk below.
            NodePosition sibling = direction == Direction.Down ? NodePosition.Next : NodePosition.Previous;

            switch (nodeToBeMoved.RibbonItemNodeType)
            {
                #region ContextualNode

                // This code can never be hit from the UI since we never want to position a ContextualNode since it always remains the first node.
                case RibbonItemTreeNodeType.ContextualNode:
                    
                    // We never want to position a node to add a new tab/group.
                case RibbonItemTreeNodeType.NewGroupNode:
                    // Contextual nodes and the new-group placeholder are never moved.
                    return null;

                #endregion // ContextualNode

                #region RibbonTab

                case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        // Tabs need reposition permission before any move.
                        if (!nodeToBeMoved.IsAllowed(StockItemModificationOption.AllowTabReposition))
                            return null;

                        // If we are moving withing the same node, then we can simply move it within the allowable range.
                        if (CanNodeBeMovedWithinCollection(nodeToBeMoved, direction, out newIndex))
                        {
                            // The move stays inside the current contextual node, at the index
                            // supplied by CanNodeBeMovedWithinCollection.
                            return new RibbonItemNodePositionInfo(nodeToBeMoved.ParentNodesCollection, newIndex);
                        }
                        else if (nodeToBeMoved.IsAllowed(StockItemModificationOption.AllowTabChangeContextualGroup))
                        {
                            // At the edge of its contextual node, a tab that may change contextual
                            // group moves into the adjacent contextual node. The index is taken
                            // from an end of that node's tabs, chosen by direction.
                            ContextualNode parent = nodeToBeMoved.Parent as ContextualNode;
                            parent = parent.GetSibling(sibling) as ContextualNode;

                            if (parent != null)
                            {
                                newIndex = (direction == Direction.Down ? parent.Nodes.Count : 0);
                                return new RibbonItemNodePositionInfo(parent.Nodes, newIndex);
                            }
                        }

                        // No adjacent contextual node exists, so the method returns null.
                        break;
                    }

                #endregion // RibbonTab

                #region RibbonGroup

                case RibbonItemTreeNodeType.RibbonGroupNode:
                    {
                        // Groups need reposition permission before any move.
                        if (!nodeToBeMoved.IsAllowed(StockItemModificationOption.AllowGroupReposition))
                        {
                            return null;
                        }

                        // If we are moving withing the same node, then we can simply move it within the allowable range.
                        if (CanNodeBeMovedWithinCollection(nodeToBeMoved, direction, out newIndex) &&
                            (direction == Direction.Down || !(nodeToBeMoved.GetSibling(NodePosition.Previous) is NewGroupNode)))
                        {
                            // Reached when an in-tab move is possible and, when moving up, the
                            // preceding sibling is not the new-group placeholder.
                            return new RibbonItemNodePositionInfo(nodeToBeMoved.ParentNodesCollection, newIndex);
                        }
                        else
                        {
                            // The search moves to neighbouring tabs in the same contextual node
                            // and skips any tab that forbids adding groups. grandParent is
                            // captured first so the search can later continue into other
                            // contextual nodes.
                            RibbonTabNode parent = nodeToBeMoved.Parent as RibbonTabNode;
                            ContextualNode grandParent = parent.Parent as ContextualNode;
                            parent = parent.GetSibling(sibling) as RibbonTabNode;

                            // We should make sure that we test all sibling tabs
                            while (parent != null && parent.IsAllowed(StockItemModificationOption.AllowTabAddGroups) == false)
                                parent = parent.GetSibling(sibling) as RibbonTabNode;

                            if (parent != null)
                            {
                                // The index comes from the tab's node count when moving down and
                                // is 0 when moving up. Example: a tab with three child nodes gives
                                // index 2 going down.
                                newIndex = (direction == Direction.Down ? parent.Nodes.Count - 1 : 0);

                                return new RibbonItemNodePositionInfo(parent.Nodes, newIndex);
                            }
                            else
                            {
                                // Handle position changes affected by the change in contextual tab node/parent.
                                if (grandParent == null)
                                    return null;

                                // No tab in this contextual node accepts the group, so the search
                                // moves on to adjacent contextual nodes in the direction of
                                // travel.
                                grandParent = grandParent.GetSibling(sibling) as ContextualNode;

                                while (grandParent != null)
                                {
                                    // Contextual nodes without tabs are skipped.
                                    if (grandParent.Nodes.Count == 0)
                                    {
                                        grandParent = grandParent.GetSibling(sibling) as ContextualNode;
                                        continue;
                                    }

                                    // The tab search starts from the end tab of this contextual
                                    // node chosen by direction and continues through its siblings.
                                    parent = direction == Direction.Down ?
                                        grandParent.Nodes[grandParent.Nodes.Count - 1] as RibbonTabNode :
                                        grandParent.Nodes[0] as RibbonTabNode;

                                    // Iterate through all tabs until we find one that is valid
                                    while (parent != null && parent.IsAllowed(StockItemModificationOption.AllowTabAddGroups) == false)
                                        parent = parent.GetSibling(sibling) as RibbonTabNode;

                                    if (parent != null)
                                    {
                                        newIndex = (direction == Direction.Down ? parent.Nodes.Count - 1 : 0);

                                        return new RibbonItemNodePositionInfo(parent.Nodes, newIndex);
                                    }
                                    else
                                    {
                                        // No tab here allows new groups, so the next contextual
                                        // node in the direction of travel is tried.
                                        grandParent = grandParent.GetSibling(sibling) as ContextualNode;
                                    }
                                }
                            }
                        }

                        // Every contextual node was checked without finding a tab, so the result
                        // is null.
                        break;
                    }

                #endregion // RibbonGroup

                #region Tool

                case RibbonItemTreeNodeType.ToolNode:
                    {
                        // Tools need reposition permission before any move.
                        if (!nodeToBeMoved.IsAllowed(StockItemModificationOption.AllowToolReposition))
                            return null;

                        // If we don't have visible UI for the RibbonGroup, we do not want to check if we can move the
                        // tool within its group since the DFN can reference items in other groups that are not visible in the UI.
                        if (((ToolNode)nodeToBeMoved).Tool.IsVisibleInCustomizer == false)
                            return null;

                        // If we are moving within the same collection, simply move it within the allowable bounds.
                        if (CanNodeBeMovedWithinCollection(nodeToBeMoved, direction, out newIndex))
                        {
                            // The tool stays in its current group at the index supplied by
                            // CanNodeBeMovedWithinCollection.
                            return new RibbonItemNodePositionInfo(nodeToBeMoved.ParentNodesCollection, newIndex);
                        }
                        else
                        {
                            // Cross-group moves are supported only for tools placed directly in a
                            // group node.
                            RibbonGroupNode parent = nodeToBeMoved.Parent as RibbonGroupNode;

                            if (parent == null)
                            {
                                // If the node to be moved has a parent of anything but a RibbonGroup
                                // its parent relationship has been defined in a way we do not support.
                                // Return null.
                                return null;
                            }

                            // The tab and contextual node are captured before parent is
                            // reassigned, so the outer search can resume from them.
                            RibbonTabNode parentTab = Utilities.FindNodeOfType(parent, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;
                            ContextualNode parentContext = Utilities.FindNodeOfType(parent, RibbonItemTreeNodeType.ContextualNode) as ContextualNode;

                            // Neighbouring groups in the same tab are searched first.
                            parent = parent.GetSibling(sibling) as RibbonGroupNode;

                            // We are testing if a tool is actually on our parent group, as well as
                            // if another tool with the same key already exists
                            // if we are a merged tool (we can't have the same key twice on the same tab)
                            while (parent != null)
                            {
                                // A group is accepted when it allows added tools, and either has
                                // no node with this item key or has one whose MDI-merge flag
                                // differs from the moving tool's. Any other group is skipped.
                                if (!parent.IsAllowed(StockItemModificationOption.AllowGroupAddTools))
                                    parent = parent.GetSibling(sibling) as RibbonGroupNode;
													
                                else if (Utilities.FindNodeWithItemKey(parent.Nodes, nodeToBeMoved.ItemKey) == null ||											
                                    (!nodeToBeMoved.IsMdiMergeItem && Utilities.FindNodeWithItemKey(parent.Nodes, nodeToBeMoved.ItemKey).IsMdiMergeItem) ||
                                    (nodeToBeMoved.IsMdiMergeItem && !Utilities.FindNodeWithItemKey(parent.Nodes, nodeToBeMoved.ItemKey).IsMdiMergeItem))
                                    break;
                                else
                                    parent = parent.GetSibling(sibling) as RibbonGroupNode;
                            }

                            if (parent != null)
                            {
                                // The index is taken from an end of the accepted group, chosen by
                                // direction.
                                newIndex = (direction == Direction.Down ? parent.Nodes.Count : 0);

                                return new RibbonItemNodePositionInfo(parent.Nodes, newIndex);
                            }
                            else
                            {
                                // Without an enclosing tab and contextual node, the search cannot
                                // continue past this tab.
                                if (parentTab == null || parentContext == null)
                                    return null;
                                else
                                    parentTab = parentTab.GetSibling(sibling) as RibbonTabNode;

                                // The outer loop walks contextual nodes and the inner loop walks
                                // their tabs. Each tab is searched group by group with the same
                                // acceptance test as above.
                                while (parentContext != null)
                                {
                                    while (parentTab != null)
                                    {
                                        // A tab is skipped when it has no groups, meaning no
                                        // children at all or only the new-group placeholder.
                                        int index = parentTab.Nodes.Count;

                                        if (index == 0 || (index == 1 && parentTab.Nodes[0] is NewGroupNode))
                                        {
                                            parentTab = parentTab.GetSibling(sibling) as RibbonTabNode;
                                            continue;
                                        }

                                        if (direction == Direction.Down)
                                        {
										    // we may have a newgroup node here.
										    UltraTreeNode newNode = parentTab.Nodes[index - 1];

										    // When moving down, the search starts at the last
										    // group and steps over a trailing placeholder.
										    // Example: children [G1, G2, New] give index 1, which
										    // is G2.
										    if (newNode is NewGroupNode)
											    newNode = parentTab.Nodes[index - 2];

										    parent = newNode as RibbonGroupNode;
                                        }
                                        else
                                        {
                                            parent = parentTab.Nodes[0] as RibbonGroupNode;
                                        }

                                        // Same acceptance rule as the same-tab search: the group
                                        // must allow tools and must not hold a same-key node with
                                        // the same MDI-merge flag.
                                        while (parent != null)
                                        {
                                            if (!parent.IsAllowed(StockItemModificationOption.AllowGroupAddTools))
                                                parent = parent.GetSibling(sibling) as RibbonGroupNode;
                                            else if (Utilities.FindNodeWithItemKey(parent.Nodes, nodeToBeMoved.ItemKey) == null ||
                                                (!nodeToBeMoved.IsMdiMergeItem && Utilities.FindNodeWithItemKey(parent.Nodes, nodeToBeMoved.ItemKey).IsMdiMergeItem) ||
                                                (nodeToBeMoved.IsMdiMergeItem && !Utilities.FindNodeWithItemKey(parent.Nodes, nodeToBeMoved.ItemKey).IsMdiMergeItem))
                                                break;
                                            else
                                                parent = parent.GetSibling(sibling) as RibbonGroupNode;
                                        }

                                        if (parent == null)
                                        {
                                            // No group in this tab fits, so the next tab in the
                                            // direction of travel is tried.
                                            parentTab = parentTab.GetSibling(sibling) as RibbonTabNode;
                                        }
                                        else
                                        {
                                            // Inside the found group, moving down enters at index
                                            // 0 and moving up enters at the end.
                                            return new RibbonItemNodePositionInfo(parent.Nodes, direction == Direction.Down ? 0 : parent.Nodes.Count);
                                        }
                                    }

                                    // If we got here then we didn't find a valid option in the current tab
                                    // so try going to an adjacent contextual node and find a valid one in its tabs
                                    parentContext = parentContext.GetSibling(sibling) as ContextualNode;

                                    // parentTab is null when the inner loop ends, so an empty
                                    // adjacent contextual node leaves it null and the outer loop
                                    // moves on to the next contextual node.
                                    if (parentContext != null && parentContext.Nodes.Count > 0)
                                        parentTab = sibling == NodePosition.Previous ? parentContext.Nodes[0] as RibbonTabNode : parentContext.Nodes[parentContext.Nodes.Count - 1] as RibbonTabNode;
                                }
                            }
                        }

                        break;
                    }

                #endregion // Tool
            }
            // Reached when every search came up empty, or after a tab search that found no
            // adjacent contextual node.
            return null;
        }

        /// <summary>
        /// Besides the base images, resolves the new-tab button image. The style cache is tried
        /// first. On a miss, the value comes from the component role's NewTabButtonImage property,
        /// and CachePropertyValue stores it with the image list's ButtonAddTab.png as the default.
        /// </summary>
        internal override void RefreshControlImages()
        {
            base.RefreshControlImages();

            object image = null;
            if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CustomProperty.NewTabButtonImage, out image))
            {
                image = base.ComponentRole.GetProperty("NewTabButtonImage");
                image = StyleUtils.CachePropertyValue(this, StyleUtils.CustomProperty.NewTabButtonImage, image, null, null, this.imageList1.Images["ButtonAddTab.png"]);
            }

            // A cached value that is not an Image becomes null here, which clears the button
            // image.
            this.btnAddTab.Appearance.Image = image as System.Drawing.Image;
        }

        /// <summary>
        /// The base applies the filter to its own controls; this override also gives it to the
        /// combo and the button, which this class adds.
        /// </summary>
        internal override void SpecifyCreationFilter(IUIElementCreationFilter creationFilter)
        {
            base.SpecifyCreationFilter(creationFilter);
            this.cboLayoutStyle.CreationFilter = this.btnAddTab.CreationFilter = creationFilter;
        }

        /// <summary>
        /// Forwards the cursor filter to the base controls and to the combo and button added here.
        /// </summary>
        internal override void SpecifyCursorFilter(IUIElementCursorFilter cursorFilter)
        {
            base.SpecifyCursorFilter(cursorFilter);
            this.cboLayoutStyle.CursorFilter = this.btnAddTab.CursorFilter = cursorFilter;
        }

        /// <summary>
        /// Forwards the draw filter to the base controls and to the combo and button added here.
        /// </summary>
        internal override void SpecifyDrawFilter(IUIElementDrawFilter drawFilter)
        {
            base.SpecifyDrawFilter(drawFilter);
            this.cboLayoutStyle.DrawFilter = this.btnAddTab.DrawFilter = drawFilter;
        }

        #endregion Internal

        #region Protected

        /// <summary>
        /// Initializes the RibbonCustomization control with an available ribbon.
        /// </summary>
        /// <param name="manager"></param>
        protected override void Initialize(UltraToolbarsManager manager)
        {
            // The current selection is kept across re-initialization, for example when the manager
            // changes. Index 1 is used when the combo has never been filled.
            int index = this.cboLayoutStyle.Items.Count > 0 ?
                this.cboLayoutStyle.SelectedIndex :
                1;

            // The items are rebuilt because the tool-tabs entry depends on the current ribbon.
            this.cboLayoutStyle.Items.Clear();

            string text;
            // Entries follow the enum's order. ToolTabs is added only when the ribbon has
            // contextual tab groups to serialize, and values without a case are skipped.
            foreach (AvailableItemsType val in Enum.GetValues(typeof(AvailableItemsType)))
            {
                text = String.Empty;

                switch (val)
                {
                    case AvailableItemsType.AllTabs:
                        text = Shared.SR.GetString("CustomizationControlBase_DropDown_AllTabs");
                        break;
                    case AvailableItemsType.MainTabs:
                        text = Shared.SR.GetString("CustomizationControlBase_DropDown_MainTabs");
                        break;
                    case AvailableItemsType.ToolTabs:
                        // See if we have any contextual tabs.
                        if (!manager.Ribbon.ShouldSerializeContextualTabGroups())
                        {
                            continue;
                        }

                        text = Shared.SR.GetString("CustomizationControlBase_DropDown_ToolTabs");
                        break;
                    default:
                        continue;
                }

                // The enum value is stored as DataValue, which is what LayoutStyleSelection reads
                // back.
                this.cboLayoutStyle.Items.Add(new ValueListItem(val, text));
            }

			// The restored index refers to the rebuilt item list.
			this.cboLayoutStyle.SelectedIndex = index;

            // Shows the reset-selected-tab command for the ribbon customizer.
            this.ContextMenuManager.Tools["ResetSelectedTab"].SharedProps.Visible = true;

            // We must read the old one in case we switch managers.
            base.Initialize(manager);
        }

        /// <summary>
        /// Only tools that can appear on a ribbon group are offered to the user.
        /// </summary>
        protected override bool IsToolTypeValid(ToolBase tool)
        {
            return tool.IsVisibleOnRibbonGroupInternal;
        }

        /// <summary>
        /// Before the ribbon layout context menu opens, the Move To submenu is rebuilt for the node
        /// it was opened on. Each command's visibility is then set from that node's tab and its
        /// permissions.
        /// </summary>
        protected override void OnContextMenuManagerBeforeToolDropdown(BeforeToolDropdownEventArgs e)
        {
            base.OnContextMenuManagerBeforeToolDropdown(e);

            // Nothing is changed when a base handler cancelled the dropdown.
            if (e.Cancel)
                return;

            switch (e.Tool.Key)
            {
                case "RibbonLayoutContext":
                    {
                        // The node the menu was opened on, as recorded by the base class.
                        RibbonItemTreeNodeBase node = this.beforeDropDownNode as RibbonItemTreeNodeBase;
                        ToolsCollection tools = ((PopupMenuTool)e.Tool).Tools;

                        PopupMenuTool moveToTool = tools["MoveTo"] as PopupMenuTool;
                        // Entries from the previous opening are cleared before repopulating.
                        moveToTool.Tools.Clear();

                        bool foundAllowableItems = this.PopulateMoveToTool(moveToTool, node);
                        // The submenu appears only when it has entries and at least one of them is
                        // enabled.
                        moveToTool.InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean(moveToTool.Tools.Count > 0 && foundAllowableItems);

                        RibbonTabNode tabNode = Utilities.FindNodeOfType(node, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;
                        // New Group requires an enclosing tab that allows new groups.
                        tools["NewGroup"].InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean(tabNode != null && tabNode.IsAllowed(StockItemModificationOption.AllowTabAddGroups));
                        // Reset Tab applies only to stock tabs.
                        tools["ResetTab"].InstanceProps.Visible = Utilities.ConvertBoolToDefaultableBoolean(tabNode != null && tabNode.IsStockItem);
                        // When Reset Tab is hidden, Reset Ribbon starts its own group so the menu
                        // keeps a separator above it.
                        tools["ResetRibbon"].InstanceProps.IsFirstInGroup = tools["ResetTab"].InstanceProps.Visible == DefaultableBoolean.False;
                        tools["NewTab"].InstanceProps.Visible = DefaultableBoolean.True;
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles context menu commands. A list item click is a Move To choice and moves the
        /// menu's node through AddItem. Named commands create tabs and groups or reset tabs, and
        /// the base then sees every click except list item clicks.
        /// </summary>
        protected override void OnContextMenuManagerToolClick(ToolClickEventArgs e)
        {
            // Ignore the events raised while the list tools are being populated
            if (this.isPopulatingListTools)
                return;

            // The item's Tag is the destination node set in PopulateMoveToTool. It is passed as a
            // move, dropped on the lower half, with no excluded tool keys.
            if (e.ListToolItem != null)
            {
                RibbonItemTreeNodeBase dropNode = e.ListToolItem.Tag as RibbonItemTreeNodeBase;
                this.AddItem(this.beforeDropDownNode as RibbonItemTreeNodeBase, dropNode, false, false, null);
                // Scrolls the moved node into view. AddItem reused the node object for tab moves.
                this.beforeDropDownNode.BringIntoView();
                return;
            }

            switch (e.Tool.Key)
            {
                case "NewTab":
                    this.CreateNewTab(this.beforeDropDownNode as RibbonItemTreeNodeBase);
                    break;
                case "NewGroup":
                    {
                        RibbonItemTreeNodeBase node = this.beforeDropDownNode as RibbonItemTreeNodeBase;
                        RibbonTabNode tabNode = Utilities.FindNodeOfType(node, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;

                        // The new-group placeholder is expected as the tab's last child; when it
                        // is not there, nothing happens.
                        if (tabNode != null && tabNode.Nodes.Count > 0)
                        {
                            NewGroupNode newGroupNode = tabNode.Nodes[tabNode.Nodes.Count - 1] as NewGroupNode;

                            if (newGroupNode != null)
                                newGroupNode.PerformAction(RibbonItemAction.NewGroup);
                        }

                        break;
                    }
                case "ResetTab":
                    this.ResetTab(this.beforeDropDownNode as RibbonItemTreeNodeBase);
                    break;
                case "ResetSelectedTab":
                    this.ResetTab();
                    break;
            }

            // List item clicks returned earlier, so only named commands reach the base handler.
            base.OnContextMenuManagerToolClick(e);
        }

        /// <summary>
        /// Updates the enabled state of the collapse link, the reset-selected-tab command and the
        /// add-tab button.
        /// </summary>
        protected override void SynchronizeControlsEnabledState()
        {
            // While synchronization is suspended, the request is only recorded in
            // shouldSynchronize and the work is deferred.
            if (this.suspendSynchronization)
            {
                this.shouldSynchronize = true;
                return;
            }

            base.SynchronizeControlsEnabledState();

            // An empty tree, or one whose first top-level node is not a contextual node, has
            // nothing to collapse.
            if (this.treeRibbonLayoutView.Nodes.Count == 0)
            {
                this.llCollapseAllRight.Enabled = false;
            }
            else if (!(this.treeRibbonLayoutView.Nodes[0] is ContextualNode))
            {
                this.llCollapseAllRight.Enabled = false;
            }
            else
            {
                // The link is only enabled if there is something to collapse.
                bool hasExpandedNodes = false;

                // Only the children of top-level nodes are checked, that is, tabs under each
                // contextual node. The search stops at the first expanded child with visible
                // children.
                foreach (UltraTreeNode contextual in this.treeRibbonLayoutView.Nodes)
                {
                    foreach (UltraTreeNode child in contextual.Nodes)
                    {
                        if (child.Expanded && child.HasVisibleNodes)
                        {
                            hasExpandedNodes = true;
                            break;
                        }
                    }

                    if (hasExpandedNodes)
                        break;
                }

                this.llCollapseAllRight.Enabled = hasExpandedNodes;
            }

            RibbonItemTreeNodeBase selectedNode = this.SelectedNodeRibbonLayoutView;

            if (selectedNode != null && selectedNode.RibbonItemNodeType != RibbonItemTreeNodeType.ContextualNode)
            {
                RibbonItemTreeNodeBase tabNode = Utilities.FindNodeOfType(selectedNode, RibbonItemTreeNodeType.RibbonTabNode);
                // Reset Selected Tab is enabled only when the selection is inside a stock tab. A
                // selected contextual node disables it.
                this.ContextMenuManager.Tools["ResetSelectedTab"].SharedProps.Enabled = tabNode != null && tabNode.IsStockItem;
            }
            else
            {
                this.ContextMenuManager.Tools["ResetSelectedTab"].SharedProps.Enabled = false;
            }

            // With nothing selected, a tab can still be added except in the tool-tabs view, where
            // btnAddTab_Click cannot create a main-tabs node to hold it.
            this.btnAddTab.Enabled = selectedNode != null || this.LayoutStyleSelection != AvailableItemsType.ToolTabs;
        }

        /// <summary>
        /// Disposes the component container when disposing, then lets the base release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion // Protected

        #region Private

        /// <summary>
        /// Localizes the headers, the collapse link and the add-tab button through SR resource
        /// keys.
        /// </summary>
        private void InitializeStrings()
        {
            this.gbRight.Text = Shared.SR.GetString("RibbonCustomizer_Header_CustomizeRibbon");
            this.gbBottom.Text = Shared.SR.GetString("RibbonCustomizer_Header_CustomizeRibbonSettings");
            this.lblHeader.Text = Shared.SR.GetString("RibbonCustomizer_Header_CustomizeTheRibbon");
            this.llCollapseAllRight.Text = Shared.SR.GetString("CustomizationControlBase_Link_CollapseAll");
            this.btnAddTab.Text = Infragistics.Shared.SR.GetString("RibbonCustomizer_ButtonNewTab_Text");
        }

        /// <summary>
        /// Adds a tab through the contextual node that encloses node, passing node along. Nothing
        /// happens when no such contextual node exists.
        /// </summary>
        private void CreateNewTab(RibbonItemTreeNodeBase node)
        {
            // Walk up to the first contextual node.
            ContextualNode contextual = Utilities.FindNodeOfType(node, RibbonItemTreeNodeType.ContextualNode) as ContextualNode;

            // If we found a contextual node, add the tab.
            if (contextual != null)
            {
                contextual.CreateNewTab(node);
            }
        }

        /// <summary>
        /// Fills the Move To submenu for node and reports whether any entry is enabled. A tool gets
        /// lists of groups: first the groups of its own tab, then one submenu per tab under each
        /// contextual node that matches the layout filter. A group gets one list of tabs per
        /// matching contextual node. A tab gets one list of contextual nodes. Any item lacking the
        /// needed permission leaves the submenu empty.
        /// </summary>
        private bool PopulateMoveToTool(PopupMenuTool moveToTool, RibbonItemTreeNodeBase node)
        {
            // Counters that give every tab submenu and group list a distinct key. Example: the
            // first two tabs use PopupTool0 and PopupTool1 with TabPopupGroupListTool0 and 1.
            // Tools with these keys are created once and reused on later openings.
            int tabIndex = 0;
            int index = 0;
            bool foundAllowableItems = false;

            UltraTree control = node.Control;
            AvailableItemsType layoutType = this.LayoutStyleSelection;

            switch (node.RibbonItemNodeType)
            {
                #region ToolNode

                case RibbonItemTreeNodeType.ToolNode:
                    {
                        if (node.IsAllowed(StockItemModificationOption.AllowToolReposition))
                        {
                            RibbonTabNode parentTab = Utilities.FindNodeOfType(node, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;

                            // A tool with no enclosing tab gets an empty submenu and false.
                            if (parentTab == null)
                            {
                                // This can occur when a tool was dropped onto an empty tab. For now we simply
                                // will not populate it though.
                                moveToTool.Tools.Clear();
                                return false;
                            }

                            // We need a label in order for the list to show.
                            LabelTool labelTool = (LabelTool)moveToTool.Tools.AddTool("LabelTool1");
                            labelTool.InstanceProps.Caption = parentTab.TextResolved;

                            // List of the groups in the tool's own tab.
                            ListTool listTool = (ListTool)moveToTool.Tools.AddTool("CurrentList");

                            // This flag indicates that we should ignore events
                            this.isPopulatingListTools = true;
                            try
                            {
                                listTool.ResetListToolItems();

                                foreach (UltraTreeNode child in parentTab.Nodes)
                                {
                                    RibbonGroupNode group = child as RibbonGroupNode;

                                    if (group != null)
                                    {
                                        // The third argument is true only for the group that
                                        // currently holds the tool.
                                        ListToolItem item = listTool.ListToolItems.Add(group.Key, group.TextResolved, node.Parent == group);
                                        // A group is enabled when it accepts tools and does not
                                        // already contain this item key, so the tool's current
                                        // group is always disabled.
                                        item.Enabled = group.IsAllowed(StockItemModificationOption.AllowGroupAddTools) &&
                                            !Utilities.ItemKeyExists(group.Nodes, node.ItemKey);
                                        foundAllowableItems = (item.Enabled) ? true : foundAllowableItems;
                                        item.Tag = group;
                                    }
                                }
                            }
                            finally
                            {
                                this.isPopulatingListTools = false;
                            }

                            // Now handle moving to tabs to other contextuals and move to tabs into merged groups
                            foreach (UltraTreeNode child in control.Nodes)
                            {
                                // With layoutType MainTabs, only the contextual node without a tab
                                // group is listed; with ToolTabs, only those with one; with
                                // AllTabs, every one.
                                ContextualNode contextual = child as ContextualNode;

                                if (layoutType == AvailableItemsType.AllTabs ||
                                    (layoutType == AvailableItemsType.MainTabs && contextual.ContextualTabGroup == null) ||
                                    (layoutType == AvailableItemsType.ToolTabs && contextual.ContextualTabGroup != null))
                                {
                                    // We need a label in order for the list to show.
                                    labelTool = (LabelTool)moveToTool.Tools.AddTool("LabelTool1");
                                    labelTool.InstanceProps.Caption = contextual.TextResolved;

                                    foreach (UltraTreeNode childOfContextual in contextual.Nodes)
                                    {
                                        RibbonTabNode tab = childOfContextual as RibbonTabNode;
                                        // Keys are numbered across all contextual nodes, not per
                                        // node, so every tab in the menu gets its own popup tool.
                                        string tabToolKey = "PopupTool" + tabIndex;
                                        tabIndex++;

                                        // The popup tool is registered with the menu manager only
                                        // once and reused on later openings.
                                        if (!ContextMenuManager.Tools.Exists(tabToolKey))
                                        {
                                            PopupMenuTool popupMenuTool = new PopupMenuTool(tabToolKey);
                                            popupMenuTool.Settings.LabelDisplayStyle = LabelMenuDisplayStyle.OnlyOnOverflow;
                                            ContextMenuManager.Tools.Add(popupMenuTool);
                                        }

                                        PopupMenuTool tabMoveToTool = moveToTool.Tools.AddTool(tabToolKey) as PopupMenuTool;
                                        tabMoveToTool.InstanceProps.Caption = tab.TextResolved;

                                        // The tools from the previous opening are removed before
                                        // this tab's group list is added again.
                                        tabMoveToTool.Tools.Clear();

                                        // Each tab's group list gets its own numbered key, created
                                        // once in the menu manager.
                                        string key = "TabPopupGroupListTool" + index;
                                        index++;

                                        if (!ContextMenuManager.Tools.Exists(key))
                                        {
                                            ContextMenuManager.Tools.Add(new ListTool(key));
                                        }

                                        listTool = (ListTool)tabMoveToTool.Tools.AddTool(key);

                                        // Always ignore these events
                                        isPopulatingListTools = true;
                                        try
                                        {
                                            // We can add the content now.
                                            listTool.ResetListToolItems();
                                            foreach (UltraTreeNode relevantNode in tab.Nodes)
                                            {
                                                RibbonGroupNode group = relevantNode as RibbonGroupNode;

                                                if (group != null)
                                                {
                                                    // Like the current-tab list: the holding group is
                                                    // flagged, and groups that refuse tools or already
                                                    // hold the key are disabled.
                                                    ListToolItem item = listTool.ListToolItems.Add(group.Key, group.TextResolved, node.Parent == group);

                                                    item.Enabled = group.IsAllowed(StockItemModificationOption.AllowGroupAddTools)
                                                        && !Utilities.ItemKeyExists(group.Nodes, node.ItemKey);

                                                    foundAllowableItems = (item.Enabled) ? true : foundAllowableItems;
                                                    item.Tag = group;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            isPopulatingListTools = false;
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    }

                #endregion // ToolNode

                #region RibbonGroup
                case RibbonItemTreeNodeType.RibbonGroupNode:
                    {
                        // Groups without reposition permission get an empty submenu.
                        if (node.IsAllowed(StockItemModificationOption.AllowGroupReposition))
                        {
                            // Make sure we are in a contextual group.
                            ContextualNode parentContextual = Utilities.FindNodeOfType(node, RibbonItemTreeNodeType.ContextualNode) as ContextualNode;

                            // A group outside any contextual node gets an empty submenu and false.
                            if (parentContextual == null)
                            {
                                moveToTool.Tools.Clear();
                                return false;
                            }

                            foreach (UltraTreeNode child in control.Nodes)
                            {
                                ContextualNode contextual = child as ContextualNode;

                                if (layoutType == AvailableItemsType.AllTabs ||
                                    (layoutType == AvailableItemsType.MainTabs && contextual.ContextualTabGroup == null) ||
                                    (layoutType == AvailableItemsType.ToolTabs && contextual.ContextualTabGroup != null))
                                {
                                    // We need a label in order for the list to show.
                                    LabelTool labelTool = (LabelTool)moveToTool.Tools.AddTool("LabelTool1");
                                    labelTool.InstanceProps.Caption = contextual.TextResolved;

                                    // One numbered list of tabs per contextual node that passes
                                    // the layout filter.
                                    string key = "ListTool" + index;
                                    index++;

                                    if (!ContextMenuManager.Tools.Exists(key))
                                    {
                                        ContextMenuManager.Tools.Add(new ListTool(key));
                                    }

                                    ListTool listTool = (ListTool)moveToTool.Tools.AddTool(key);

                                    // Always ignore these events
                                    isPopulatingListTools = true;
                                    try
                                    {
                                        listTool.ResetListToolItems();

                                        foreach (UltraTreeNode childOfContextual in contextual.Nodes)
                                        {
                                            RibbonTabNode tab = childOfContextual as RibbonTabNode;
                                            // The tab that currently holds the group is flagged
                                            // through the third argument.
                                            ListToolItem item = listTool.ListToolItems.Add(tab.Key, tab.TextResolved, node.Parent == tab);

                                            // Only tabs that allow new groups can receive the
                                            // group.
                                            item.Enabled = tab.IsAllowed(StockItemModificationOption.AllowTabAddGroups);
                                            foundAllowableItems = (item.Enabled) ? true : foundAllowableItems;
                                            item.Tag = tab;
                                        }
                                    }
                                    finally
                                    {
                                        isPopulatingListTools = false;
                                    }
                                }
                            }
                        }

                        break;
                    }
                #endregion // RibbonGroup

                #region RibbonTab

                case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        // A tab needs both reposition and contextual-change permission, and there
                        // must be more than one top-level node to move it between.
                        if (node.IsAllowed(StockItemModificationOption.AllowTabReposition)
                         && node.IsAllowed(StockItemModificationOption.AllowTabChangeContextualGroup)
                         && control.Nodes.Count > 1)
                        {
                            // Add all the contextual nodes.
                            ListTool listTool = (ListTool)moveToTool.Tools.AddTool("CurrentList");

                            // Always ignore these events
                            isPopulatingListTools = true;
                            try
                            {
                                listTool.ResetListToolItems();
                                foreach (UltraTreeNode child in control.Nodes)
                                {
                                    ContextualNode contextual = child as ContextualNode;

                                    // Each top-level node is listed, with the tab's current
                                    // contextual node flagged. The item's Tag is the destination
                                    // used by AddItem.
                                    ListToolItem item = listTool.ListToolItems.Add(contextual.Key, contextual.TextResolved, node.Parent == contextual);
                                    item.Tag = contextual;
                                    // Every listed contextual node counts as allowed, so the
                                    // submenu shows whenever this list is built.
                                    foundAllowableItems = true;
                                }
                            }
                            finally
                            {
                                isPopulatingListTools = false;
                            }
                        }

                        break;
                    }
                #endregion // RibbonTab
            }

            // Used with the submenu's tool count to decide whether Move To is shown.
            return foundAllowableItems;
        }

        /// <summary>
        /// Resets the tab that contains the current selection in the layout tree.
        /// </summary>
        private void ResetTab()
        {
            this.ResetTab(this.SelectedNodeRibbonLayoutView);
        }

        /// <summary>
        /// Replaces the tab containing node with its stock version. The stock version is taken from
        /// temporary managers restored from the current manager, including the active MDI child
        /// manager when there is one. In the live ribbon the tab is swapped at the same index and
        /// re-selected when needed, and its tree node is rebuilt. Nothing changes when there is no
        /// enclosing tab, or when the key is missing from the restored state.
        /// </summary>
        private void ResetTab(RibbonItemTreeNodeBase node)
        {
            RibbonTabNode parentTabNode = Utilities.FindNodeOfType(node, RibbonItemTreeNodeType.RibbonTabNode) as RibbonTabNode;

            if (parentTabNode == null)
                return;

            RibbonTab tab = parentTabNode.Tab;
            // Read before the swap so the selection can be given to the replacement.
            bool tabSelected = tab == tab.Ribbon.SelectedTab;

            // Both temporary managers are disposed when the reset finishes. By then defaultTab has
            // already been moved out of originalManager into the live ribbon.
            using (UltraToolbarsManager originalManager = new UltraToolbarsManager())
            {
                using (UltraToolbarsManager mdiChildManager = new UltraToolbarsManager())
                {
                    // Restore the default settings.
                    this.ToolbarsManager.Restore(originalManager);
                    // The key is used to find the matching tab among the restored tabs.
                    string tabKey = tab.Key;

                    // The compatibility setting is copied so the restored manager builds its
                    // ribbon the same way as the live one.
                    originalManager.Office2007UICompatibility = this.ToolbarsManager.Office2007UICompatibility;

                    // When an MDI child manager is active, its restored copy is attached to the
                    // temporary manager, so the default tab reflects the same merge.
                    UltraToolbarsManager mdiManager = this.ToolbarsManager.ActiveMdiChildManager;
                    if (mdiManager != null)
                    {
                        mdiManager.Restore(mdiChildManager);
                        mdiChildManager.Office2007UICompatibility = mdiManager.Office2007UICompatibility;

                        originalManager.InternalSetActiveMdiChildManager(mdiChildManager, false);
                    }

                    // Grab a the copy of the default tab we are going to reset from our default manager.
                    int tabIndex = originalManager.Ribbon.Tabs.IndexOf(tabKey);
                    // A tab with no stock counterpart is left unchanged.
                    if (tabIndex >= 0)
                    {
                        // The stock tab is deselected and removed from the temporary ribbon before
                        // being inserted into the live one, so it belongs to only one collection.
                        RibbonTab defaultTab = originalManager.Ribbon.Tabs[tabIndex];

                        // Make sure the tab is not selected in the ribbon, and remove it.
                        originalManager.Ribbon.SelectedTab = null;
                        originalManager.Ribbon.Tabs.Remove(defaultTab);

                        // Store the index for replacement and clear the SelectedTab in the Modified Ribbon.
                        int index = tab.Index;

                        // The live tab is deselected before removal, and its old index is used for
                        // the insert so the ribbon order stays the same.
                        this.ToolbarsManager.Ribbon.SelectedTab = null;
                        this.ToolbarsManager.Ribbon.Tabs.Remove(tab);

                        // Add the new tab back to the ribbion where it originally was.
                        this.ToolbarsManager.Ribbon.Tabs.Insert(index, defaultTab);

                        // The selection moves to the replacement only when the old tab was
                        // selected.
                        if (tabSelected)
                        {
                            this.ToolbarsManager.Ribbon.SelectedTab = defaultTab;
                        }

                        // Replace the TabNode.
                        TreeNodesCollection col = parentTabNode.ParentNodesCollection;
                        // The collection and index are saved before removal so the new node takes
                        // the old one's place.
                        int nodeIndex = parentTabNode.Index;

                        parentTabNode.Remove();

                        // Add our new modified node.
                        RibbonTabNode newTab = this.CreateTabNode(defaultTab, true);
                        col.Insert(nodeIndex, newTab);

                        // The expansion state is read from the removed node, which still holds its
                        // last value.
                        newTab.Expanded = parentTabNode.Expanded;

                        newTab.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the combo, the add-tab button and the collapse link, and places them in panels
        /// inherited from the base class. Layout and initialization of the base controls are
        /// suspended until every property and event handler is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboLayoutStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btnAddTab = new Infragistics.Win.Misc.UltraButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.llCollapseAllRight = new System.Windows.Forms.LinkLabel();
            this.flpCollapseRight = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.flpCollapseRight.SuspendLayout();
            this.pnlCenterRight.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlCenterLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeRibbonLayoutView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeAvailableItemView)).BeginInit();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLayoutStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.SetChildIndex(this.gbBottom, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.panelRight, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlCenterLeft, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlLeft, 0);
            this.tableLayoutPanel1.Controls.SetChildIndex(this.pnlCenterRight, 0);
            // 
            // pnlCenterRight
            // 
            this.pnlCenterRight.Controls.Add(this.cboLayoutStyle);
            this.pnlCenterRight.Controls.Add(this.btnAddTab);
            this.pnlCenterRight.Controls.Add(this.flpCollapseRight);
            this.pnlCenterRight.Controls.SetChildIndex(this.treeRibbonLayoutView, 0);
            this.pnlCenterRight.Controls.SetChildIndex(this.gbRight, 0);
            this.pnlCenterRight.Controls.SetChildIndex(this.cboLayoutStyle, 0);
            // 
            // gbLeft
            // 
            this.gbLeft.Size = new System.Drawing.Size(308, 0);
            // 
            // gbRight
            // 
            this.gbRight.Size = new System.Drawing.Size(308, 0);
            // 
            // cboLayoutStyle
            // 
            this.cboLayoutStyle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cboLayoutStyle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.WindowsVista;
            this.cboLayoutStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cboLayoutStyle.Location = new System.Drawing.Point(3, 27);
            this.cboLayoutStyle.Name = "cboLayoutStyle";
            this.cboLayoutStyle.Size = new System.Drawing.Size(306, 21);
            this.cboLayoutStyle.TabIndex = 14;
            this.cboLayoutStyle.SelectionChanged += new System.EventHandler(this.cboLayoutStyle_SelectionChanged);
            // 
            // btnAddTab
            // 
            this.btnAddTab.AutoSize = true;
            this.btnAddTab.Location = new System.Drawing.Point(3, 60);
            appearance1.Image = "ButtonAddTab.png";
            this.btnAddTab.Appearance = appearance1;
            this.btnAddTab.ImageList = this.imageList1;
            this.btnAddTab.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnAddTab.Name = "btnAddTab";
            this.btnAddTab.Size = new System.Drawing.Size(75, 23);
            this.btnAddTab.TabIndex = 15;
            this.btnAddTab.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnAddTab.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaToolbarButton;
            this.btnAddTab.ShowOutline = false;
            this.btnAddTab.Click += new System.EventHandler(this.btnAddTab_Click);
            // 
            // llCollapseAllRight
            // 
            this.llCollapseAllRight.AutoSize = true;
            this.llCollapseAllRight.Location = new System.Drawing.Point(244, 67);
            this.llCollapseAllRight.Name = "llCollapseAllRight";
            this.llCollapseAllRight.Size = new System.Drawing.Size(63, 13);
            this.inboxControlStyler1.SetStyleSettings(this.llCollapseAllRight, new Infragistics.Win.AppStyling.Runtime.InboxControlStyleSettings(Infragistics.Win.DefaultableBoolean.Default));
            this.llCollapseAllRight.TabIndex = 16;
            this.llCollapseAllRight.TabStop = true;
            this.llCollapseAllRight.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.llCollapseAllRight.Click += new System.EventHandler(this.llCollapseAllRight_Click);
            this.llCollapseAllRight.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCollapseAllRight_LinkClicked);
            this.llCollapseAllRight.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.llCollapseAllRight_PreviewKeyDown);
            // 
            // flpCollapseRight
            // 
            this.flpCollapseRight.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.flpCollapseRight.AutoSize = true;
            this.flpCollapseRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpCollapseRight.Controls.Add(this.llCollapseAllRight);
            this.flpCollapseRight.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpCollapseRight.Location = new System.Drawing.Point(244, 67);
            this.flpCollapseRight.Name = "flpCollapseRight";
            this.flpCollapseRight.Size = new System.Drawing.Size(63, 13);
            this.flpCollapseRight.TabIndex = 16;
            // 
            // RibbonCustomizationControl
            // 
            this.Name = "RibbonCustomizationControl";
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
            ((System.ComponentModel.ISupportInitialize)(this.cboLayoutStyle)).EndInit();
            this.flpCollapseRight.ResumeLayout(false);
            this.flpCollapseRight.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion // Private

        #endregion // Methods

        #region Event Handlers

        #region LayoutStyle

        /// <summary>
        /// Rebuilds the layout tree for the chosen filter. A merge refresh is requested only when a
        /// merged tool was dropped since the last rebuild.
        /// </summary>
        private void cboLayoutStyle_SelectionChanged(object sender, EventArgs e)
        {
            this.PopulateRibbonLayoutView(this.ToolbarsManager, this.LayoutStyleSelection, this.refreshMerge);

            // Only refresh the merge the first time the selection changes in the drop down
            this.refreshMerge = false;
        }

        #endregion // LayoutStyle

        #region Button Add NewTab

        /// <summary>
        /// Adds a tab next to the selected node. With nothing selected, it first makes sure a
        /// main-tabs contextual node exists at the top and selects it. In the tool-tabs view with
        /// nothing selected, the click does nothing.
        /// </summary>
        private void btnAddTab_Click(object sender, EventArgs e)
        {
            // Take focus away from the TreeView
            this.btnAddTab.Select();

            if (this.treeRibbonLayoutView.SelectedNodes.Count == 0)
            {
                if (this.LayoutStyleSelection == AvailableItemsType.ToolTabs)
                {
                    return;
                }

                // If we have no node or the first node is not the MainTabs, then we want to add that node.
                if (this.treeRibbonLayoutView.Nodes.Count == 0 || ((ContextualNode)this.treeRibbonLayoutView.Nodes[0]).ContextualTabGroup != null)
                {
                    // A contextual node with no tab group represents the main tabs. It is inserted
                    // first when the tree is empty or begins with a tool-tab group.
                    ContextualNode contextual = new ContextualNode(null, this, true);

                    contextual.Text = Shared.SR.GetString("CustomizationControlBase_TreeNode_MainTabs");
                    contextual.Expanded = true;

                    // Insert the node in the control.
                    this.treeRibbonLayoutView.Nodes.Insert(0, contextual);

                    // We must select it first, else the new node won't hook in
                    contextual.Selected = true;
                }

                // Default to the first.
                this.treeRibbonLayoutView.Nodes[0].Selected = true;
            }

            // We now know that something has been selected.  Add the new tab.
            this.CreateNewTab(this.SelectedNodeRibbonLayoutView);
        }

        #endregion // Button Add NewTab

        #region Link Collapse All

        /// <summary>
        /// Collapses the layout tree using the current layout filter.
        /// </summary>
        private void llCollapseAllRight_Click(object sender, EventArgs e)
        {
            this.CollapseTree(this.treeRibbonLayoutView, this.LayoutStyleSelection);
        }

        /// <summary>
        /// Same collapse as the click handler, run when the link itself is clicked.
        /// </summary>
        private void llCollapseAllRight_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CollapseTree(this.treeRibbonLayoutView, this.LayoutStyleSelection);
        }

        /// <summary>
        /// Space on the focused link also collapses the tree.
        /// </summary>
        private void llCollapseAllRight_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                this.CollapseTree(this.treeRibbonLayoutView, this.LayoutStyleSelection);
            }
        }

        #endregion // Link Collapse All

        #endregion // Event Handlers

        #region Properties

        #region LayoutStyleSelection

        // If nothing is selected then all tabs are returned.
        // Otherwise the data value of the selected item is used as its AvailableItemsType.
        protected override AvailableItemsType LayoutStyleSelection
        {
            // Falls back to AllTabs while the combo has no selected item, for example before
            // Initialize has filled it.
            get
            {
                ValueListItem item = cboLayoutStyle.SelectedItem;
                // The cast relies on Initialize storing AvailableItemsType values as DataValue.
                return null != item ? (AvailableItemsType)item.DataValue : AvailableItemsType.AllTabs;
            }
        }

        #endregion // LayoutStyleSelection

        #endregion // Properties
    }
}
