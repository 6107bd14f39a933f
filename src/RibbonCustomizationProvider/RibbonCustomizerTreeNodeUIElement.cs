/*
 * Draws one row of a ribbon customization tree and lays out its child elements: an optional grab
 * handle, the indent area, the item's small image, a drop-down arrow for popup tools, up to three
 * action buttons and the caption text. PositionChildElements carves these pieces from the row
 * rectangle, working left to right for the handle, indent and image, and right to left for the
 * arrow and buttons, with the text taking what remains. Mouse enter and leave toggle a local hover
 * flag, and node selection adds a MouseDown flag in State. Together these decide whether the grab
 * handle and action buttons appear, so hover changes re-run the layout. New-group placeholder rows
 * take a separate path that shows only a centred button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
	/// <summary>
	/// UIElement for a RibbonCustomizerTreeNode.
	/// </summary>
	public class RibbonCustomizerTreeNodeUIElement : UIElement
	{

		#region Constants

		/// <summary>
		/// Width of the left-hand column kept for the grab handle; modifiable rows keep it even
		/// when the handle is hidden so their content stays aligned.
		/// </summary>
		private const int GRABHANDLE_WIDTH = 19;

		private const int NODE_LEVEL_INDENT = 15;

		/// <summary>
		/// Height and vertical size of the remove, show/hide and modify buttons, which are centred
		/// vertically within the row.
		/// </summary>
		internal const int NODE_BUTTON_WIDTH = 20;

		/// <summary>
		/// Gap in pixels left between the node image and whatever follows it.
		/// </summary>
		private const int CHILD_ELEMENT_PADDING = 5;

		/// <summary>
		/// Used as the height of the drop-down arrow image for popup tools, which is centred
		/// vertically in the row.
		/// </summary>
		private const int POPUP_TOOL_ARROW_WIDTH = 16;

		#endregion Constants

		#region Private Variables

		/// <summary>
		/// Rectangle from the last layout that showed a grab handle. It is not cleared when the
		/// handle is hidden, and OnMouseDown tests clicks against it.
		/// </summary>
		private Rectangle grabHandleRect;
		/// <summary>
		/// Tree node this element draws. It is set to null on dispose, so members that read it
		/// check for null first.
		/// </summary>
		private RibbonItemTreeNodeBase node;
		/// <summary>
		/// Holds only the mouse-over flag set by OnMouseEnter and OnMouseLeave. The
		/// selection-derived MouseDown flag is combined in State instead.
		/// </summary>
		private UIElementButtonState state;

		#endregion Private Variables

		#region Constructor

		internal RibbonCustomizerTreeNodeUIElement(UIElement parent, RibbonItemTreeNodeBase node)
			:base(parent)
		{
			this.node = node;
			// Making the node the primary context lets hit-testing and context lookups on this
			// element resolve back to the tree node.
			this.PrimaryContext = node;
		}

		#endregion Constructor
        #region Public Overrides
        #region BorderSides

        /// <summary>
        /// Returns or sets the border3d sides for this element.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                // New-group placeholders draw no border, and unselected groups draw only a bottom
                // edge. All other rows, including selected groups, draw top and bottom edges.
                RibbonItemTreeNodeType nodeType = this.NodeType;

                if (nodeType == RibbonItemTreeNodeType.NewGroupNode)
                    return 0;

                if (nodeType == RibbonItemTreeNodeType.RibbonGroupNode && this.node.Selected == false)
                    return Border3DSide.Bottom;

                return Border3DSide.Top | Border3DSide.Bottom;
            }
            set { base.BorderSides = value; }
        }

        #endregion BorderSides
        #region BorderStyle

        /// <summary>
        /// Sets/Returns the type of border with which the object is to be drawn
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                // The border style comes from the node, so this setter-backed value is ignored
                // when reading.
                return this.Node.BorderStyleResolved;
            }
            set { base.BorderStyle = value; }
        }

        #endregion BorderStyle
        #region Cursor

        /// <summary>
        /// Returns the cursor to use when the mouse is over the element
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                // The hand cursor shows only outside the layout view and only on draggable rows.
                // On the layout view, dragging starts from the grab handle instead.
                if (this.IsOnLayoutView == false && this.IsDraggable)
                {
                    return Cursors.Hand;
                }

                return base.Cursor;
            }
        }

        #endregion Cursor
        #region DrawBorders

        /// <summary>
        /// Draws the element's borders
        /// </summary>
        /// <param name="drawParams">Element data used for drawing.</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            // Unselected group rows get an extra faint separator line. It uses the border colour
            // at alpha 100, sits 2 pixels above the bottom, and is inset from the left by the
            // grab-handle width plus 3 and from the right by the grab-handle width.
            if (this.NodeType == RibbonItemTreeNodeType.RibbonGroupNode &&
                !this.Node.Selected)
            {
                Pen grayLine = drawParams.GetPen(DrawCache.PenType.Dark,
                    Color.FromArgb(100, drawParams.AppearanceData.BorderColor));

                Rectangle rect = this.RectInsideBorders;

                drawParams.Graphics.DrawLine(grayLine, rect.X + GRABHANDLE_WIDTH + 3, rect.Bottom - 2, rect.Right - GRABHANDLE_WIDTH, rect.Bottom - 2);
            }

            base.DrawBorders(ref drawParams);
        }

        #endregion DrawBorders
        #region InitAppearance

        /// <summary>
        /// Initializes the appearance of the element.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The node resolves its appearance from the resolved role and the combined State, so
            // selected or hovered rows can look different. When the node is null after dispose,
            // only the base appearance applies.
            if (this.node != null)
                this.node.ResolveAppearance(ref appearance, ref requestedProps, this.UIRoleResolved, this.State);

            base.InitAppearance(ref appearance, ref requestedProps);
        }

        #endregion InitAppearance
        #region OnDispose

        /// <summary>
        /// Invoked when the element is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            // Releasing the node reference means NodeType, UIRole and State fall back to their
            // null-safe results afterwards.
            this.node = null;

            base.OnDispose();
        }
        #endregion OnDispose
        #region OnMouseDown

        /// <summary>
        /// Invoked when the left mouse button is pressed while the mouse is over the element
        /// </summary>
        /// <param name="e">The mouse event data.</param>
        /// <param name="adjustableArea">Whether the mouse is currently in an 'adjustable area' of the element. It is up to each element to define what an 'adjustable area' is and whether or not it supports margin adjustments. This parameter is always false if the element does not support adjustable areas.</param>
        /// <param name="captureMouseForElement">If true, the framework will automatically capture the mouse, keeping track of the mouse position, whether the mouse button is pressed etc. The ui element then gets notified by calls to the  OnMouseMove(), OnMouseDown(), OnMouseUp(), and OnMouseLeave() methods. If capturing the mouse is not a task that the ui element needs to implement, it can have the responsability passed back to the parent ui element. Specify the parameter by setting captureMouseForElement = this.parent. You should return true in this case.</param>
        /// <returns>True if subsequent elements should not receive this event, false if this element didn't process the event.</returns>
        protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement) 
        {
            // The click is consumed and the node selected when the row can't be dragged, or when
            // on the layout view the click lands outside the grab handle. Dirtying the control
            // element's children forces every row to lay out again, so the old and new selected
            // rows swap their handle and buttons. Otherwise the base handler gets the press.
            if (this.IsDraggable == false || (this.IsOnLayoutView && this.grabHandleRect.Contains(e.Location) == false))
            {
                this.ControlElement.DirtyChildElements(true);

                this.Node.Selected = true;
                return true;
            }

			return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}

        #endregion OnMouseDown

        #region OnMouseEnter

        /// <summary>
        /// Called when the mouse enters the bounding rect of the element.
        /// </summary>
        protected override void OnMouseEnter()
        {
            // Setting the hover flag and dirtying the children re-runs PositionChildElements, so
            // the grab handle and action buttons can appear for groups and tools.
            this.state |= UIElementButtonState.MouseOver;
            this.DirtyChildElements(true);
            base.OnMouseEnter();
        }

        #endregion OnMouseEnter
        #region OnMouseLeave

        /// <summary>
        /// Invoked when the mouse leaves the area of an element
        /// </summary>
        protected override void OnMouseLeave()
        {
            // Clearing the hover flag and re-laying out removes the hover-only handle and buttons,
            // unless the node is selected, because State still adds MouseDown for a selected node.
            this.state &= ~UIElementButtonState.MouseOver;
            this.DirtyChildElements(true);
            base.OnMouseLeave();
        }

        #endregion OnMouseLeave

        #region OnPositionChildElements

        /// <summary>
        /// Positions the child elements of this element.
        /// </summary>
        protected override void PositionChildElements()
        {
            Rectangle nodeRect = this.RectInsideBorders;
            RibbonItemTreeNodeType nodeType = this.NodeType;
            UIElementButtonState state = this.State;
            UltraTreeNode node = this.Node;

            // The previous children are kept so that grab handle, indent, image and text elements
            // can be reused. The collection is reset so the elements added below form a fresh
            // list.
            UIElementsCollection oldChildElements = this.ChildElements;

            this.childElementsCollection = null;

            // New-group placeholder rows show only a centred "new group" button and skip every
            // other area. For example, with IndentResolved 16, level 1 and a 16-pixel small image
            // width, the button starts at X + 19 + 16 + 16 + 10 = X + 61, and its width is
            // whatever the button needs for the text.
            if (this.Node is NewGroupNode)
            {
                string text = this.Node.Text;
                int textWidth = this.Node.TextWidth;

                int indent = 0;

                // The offset for the image column is the manager's small image width, or zero when
                // there is no customization control or toolbars manager.
                if (this.Node != null && this.Node.CustomizationControl != null &&
                    this.Node.CustomizationControl.ToolbarsManager != null)
                    indent = this.Node.CustomizationControl.ToolbarsManager.ImageSizeSmall.Width;


                RibbonCustomizerTreeNodeButtonUIElement elem = new RibbonCustomizerTreeNodeButtonUIElement(this, RibbonItemAction.NewGroup, this.Node);

                elem.ImageAndTextElement.TextHAlign = HAlign.Center;
                elem.ImageAndTextElement.TextVAlign = VAlign.Middle;
                elem.ImageAndTextElement.Text = text;

                Rectangle location = nodeRect;
                location.X += GRABHANDLE_WIDTH + (node.Control.IndentResolved * node.Level) + indent + 10;
                location.Width = elem.CalculateRequiredWidth(text);

                elem.Rect = location;

                this.ChildElements.Add(elem);

                base.PositionChildElements();
                return;
            }

            // The grab handle appears only on the layout view, when editing is allowed and this
            // item type may be repositioned. Tabs always show it there; groups and tools show it
            // only while hovered or selected.
            bool showGrabHandle = this.IsOnLayoutView && this.IsMovable 
                && this.IsReadOnly == false 
                && (nodeType == RibbonItemTreeNodeType.RibbonTabNode 
                || ((nodeType == RibbonItemTreeNodeType.RibbonGroupNode || nodeType == RibbonItemTreeNodeType.ToolNode) 
                && (state & UIElementButtonState.MouseDownAndOver) != 0));

            #region Grab Handle Area

            // The handle column is reserved for tab, group and tool rows whether or not the handle
            // is drawn, and is zero for other row types.
            int startingIndent = CanBeModified(nodeType) ? RibbonCustomizerTreeNodeUIElement.GRABHANDLE_WIDTH : 0;

            if (showGrabHandle)
            {
                // An existing grab handle from the previous layout is reused when there is one;
                // otherwise a new one is created for this node.
                GrabHandleUIElement grab = ExtractExistingElement(oldChildElements, typeof(GrabHandleUIElement), true) as GrabHandleUIElement;

                if (grab == null)
                {
                    grab = new GrabHandleUIElement(this, this.node);
                }

                this.grabHandleRect = nodeRect;
                this.grabHandleRect.Width = startingIndent;
                grab.Rect = this.grabHandleRect;
                this.ChildElements.Add(grab);
            }

            nodeRect.Width -= startingIndent;
            nodeRect.X += startingIndent;

            #endregion Grab Handle Area

            int indentation = node.Control.IndentResolved;

            // Rows deeper than level 1 shift right by indent times level minus one pixel, and
            // level 0 and 1 rows get no shift. For example, an indent of 16 at level 2 gives 16 *
            // 2 - 1 = 31 pixels.
            int prenode = (node.Level > 1) ? (indentation * node.Level) - 1 : 0;

            nodeRect.Width -= prenode;
            nodeRect.X += prenode;

            #region Indentation Area

            // One indent-wide tree pre-node area follows the level shift. It is reused from the
            // previous children when available.
            Infragistics.Win.UltraWinTree.PreNodeAreaUIElement preNodeArea = ExtractExistingElement(oldChildElements, typeof(Infragistics.Win.UltraWinTree.PreNodeAreaUIElement), true) as Infragistics.Win.UltraWinTree.PreNodeAreaUIElement;

            if (preNodeArea == null)
            {
                preNodeArea = new Infragistics.Win.UltraWinTree.PreNodeAreaUIElement(this);
            }

            Rectangle preNodeRect = nodeRect;
            preNodeRect.Width = indentation;

            preNodeArea.Rect = preNodeRect;

            this.ChildElements.Add(preNodeArea);

            #endregion Indentation Area

            prenode += CHILD_ELEMENT_PADDING;

            // The content area moves past the indent area just placed.
            nodeRect.Width -= indentation;
            nodeRect.X += indentation;

            #region Image Area

            Image image;
            // The returned size comes from the toolbars manager's small image size, and may be
            // empty when no manager applies. The image itself may be null.
            Size imageSize = this.GetImageFromNode(out image);

            ImageUIElement imageElem = ExtractExistingElement(oldChildElements, typeof(ImageUIElement), true) as ImageUIElement;

            if (imageElem == null)
            {
                imageElem = new ImageUIElement(this, image);
            }
            else
                imageElem.Image = image;

            // Scaling lets an image of a different size be drawn within the small-image rectangle.
            imageElem.Scaled = true;

            Rectangle imageRect = nodeRect;
            // The image is centred vertically. For example, a 24-pixel row with a 16-pixel image
            // moves down (24 - 16) / 2 = 4 pixels.
            imageRect.Y+=(imageRect.Height - imageSize.Height)/2;
            imageRect.Height = imageSize.Height;
            imageRect.Width = imageSize.Width;

            imageElem.Rect = imageRect;

            this.ChildElements.Add(imageElem);

            #endregion Image Area

            // The content area then moves past the image plus a 5-pixel gap. With an empty image
            // size, only the gap is skipped.
            prenode = imageSize.Width + CHILD_ELEMENT_PADDING;

            nodeRect.Width -= prenode;
            nodeRect.X += prenode;

            #region Popup tool image area

            // An 18-pixel column at the right edge is kept for the drop-down arrow. It is taken
            // from the text width for every row, including rows with no arrow.
            int popupImageWidth = 18;

            if (this.NodeType == RibbonItemTreeNodeType.ToolNode)
            {
                PopupToolBase popupTool = ((ToolNode)this.Node).Tool.UnderlyingTool as PopupToolBase;

                if (popupTool != null)
                {
                    Image popupImage = null;

                    DropDownArrowStyle arrowStyle = popupTool.DropDownArrowStyleResolved;

                    // The arrow image depends on the tool kind. Popup ribbon group tools get the
                    // group arrow, segmented arrow styles get the segmented arrow, and all others
                    // get the plain popup arrow.
                    if (popupTool is PopupRibbonGroupTool)
                    {
                        popupImage = this.Node.CustomizationControl.PopupGroupArrowImageFromResource;
                    }
                    else if (arrowStyle == DropDownArrowStyle.Segmented ||
                        arrowStyle == DropDownArrowStyle.SegmentedStateButton)
                    {
                        popupImage = this.Node.CustomizationControl.SegmentedPopupArrowImageFromResource;
                    }
                    else
                    {
                        popupImage = this.Node.CustomizationControl.PopupArrowImageFromResource;
                    }

                    ImageUIElement popupElem = ExtractExistingElement(oldChildElements, typeof(ImageUIElement), true) as ImageUIElement;

                    if (popupElem == null)
                    {
                        popupElem = new ImageUIElement(this, popupImage);
                    }
                    else
                        popupElem.Image = popupImage;

                    Rectangle popupRect = nodeRect;
                    // The arrow sits in the rightmost 18 pixels, 16 pixels wide and 16 pixels
                    // tall, centred vertically.
                    popupRect.X = nodeRect.Right - popupImageWidth;
                    popupRect.Y += (popupRect.Height - POPUP_TOOL_ARROW_WIDTH) / 2;
                    popupRect.Height = POPUP_TOOL_ARROW_WIDTH;
                    popupRect.Width = popupImageWidth - 2;

                    popupElem.Rect = popupRect;

                    this.ChildElements.Add(popupElem);
                }
            }

            nodeRect.Width -= popupImageWidth;

            #endregion Popup tool image area

            // The action buttons appear only on the layout view for editable tab, group or tool
            // rows, and only while the row is hovered or selected. Each button is also shown only
            // when the node allows its action.
            bool modifyButtons = this.IsOnLayoutView && this.IsReadOnly == false && 
                (nodeType == RibbonItemTreeNodeType.RibbonTabNode || 
                nodeType == RibbonItemTreeNodeType.RibbonGroupNode || 
                nodeType == RibbonItemTreeNodeType.ToolNode) && (state & UIElementButtonState.MouseDownAndOver) != 0;

            #region Delete Button

            // Each action button takes a 30-pixel slot taken from the right edge, with the button
            // 20 pixels wide inside it. The slot is subtracted even when the button is not shown,
            // so the text width stays the same whether or not the buttons are visible.
            int itemWidth = 30;

            if (modifyButtons && this.IsRibbonItemActionAllowed(RibbonItemAction.Remove))
            {                
                RibbonCustomizerTreeNodeButtonUIElement deleteButton = new RibbonCustomizerTreeNodeButtonUIElement(this, RibbonItemAction.Remove, this.Node);

                Rectangle deleteRect = nodeRect;
                // The remove button sits in the rightmost slot, just left of the arrow column.
                deleteRect.X = nodeRect.Right - itemWidth;
                deleteRect.Y += (deleteRect.Height - RibbonCustomizerTreeNodeUIElement.NODE_BUTTON_WIDTH) / 2;
                deleteRect.Height = RibbonCustomizerTreeNodeUIElement.NODE_BUTTON_WIDTH;
                deleteRect.Width = itemWidth - 10;

                deleteButton.Rect = deleteRect;

                this.ChildElements.Add(deleteButton);
            }

            // The show/hide button then goes in the next slot to the left.
            nodeRect.Width -= itemWidth;

            #endregion Delete Button
            #region Show Hide Button

            itemWidth = 30;

            if (modifyButtons && this.IsRibbonItemActionAllowed(RibbonItemAction.Show))
            {
                // The button offers Hide when the ribbon item is currently visible and Show
                // otherwise. Its presence is gated by whether the Show action is allowed in either
                // case.
                RibbonCustomizerTreeNodeButtonUIElement showHideButton = new RibbonCustomizerTreeNodeButtonUIElement(this, this.Node.IsRibbonItemVisible ? RibbonItemAction.Hide : RibbonItemAction.Show, this.Node);

                Rectangle showHideRect = nodeRect;
                showHideRect.X = nodeRect.Right - itemWidth;
                showHideRect.Y += (showHideRect.Height - RibbonCustomizerTreeNodeUIElement.NODE_BUTTON_WIDTH) / 2;
                showHideRect.Height = RibbonCustomizerTreeNodeUIElement.NODE_BUTTON_WIDTH;
                showHideRect.Width = itemWidth - 10;

                showHideButton.Rect = showHideRect;

                this.ChildElements.Add(showHideButton);
            }

            nodeRect.Width -= itemWidth;

            #endregion Show Hide Button
            #region Modify Button

            itemWidth = 30;

            // The modify button takes the third slot from the right, left of show/hide.
            if (modifyButtons && this.IsRibbonItemActionAllowed(RibbonItemAction.Modify))
            {
                RibbonCustomizerTreeNodeButtonUIElement modifyButton = new RibbonCustomizerTreeNodeButtonUIElement(this, RibbonItemAction.Modify, this.Node);

                Rectangle modifyRect = nodeRect;
                modifyRect.X = nodeRect.Right - itemWidth;
                modifyRect.Y += (modifyRect.Height - RibbonCustomizerTreeNodeUIElement.NODE_BUTTON_WIDTH) / 2;
                modifyRect.Height = RibbonCustomizerTreeNodeUIElement.NODE_BUTTON_WIDTH;
                modifyRect.Width = itemWidth - 10;

                modifyButton.Rect = modifyRect;

                this.ChildElements.Add(modifyButton);
            }

            nodeRect.Width -= itemWidth;
 
            #endregion Modify Button
            #region Text

            // After all the right-hand slots are removed, the text fills the remaining rectangle,
            // reusing an existing text element when present.
            TextUIElement textElem = ExtractExistingElement(oldChildElements, typeof(TextUIElement), true) as TextUIElement;

            if (textElem == null)
            {
                textElem = new TextUIElement(this, this.Node.TextResolved);
            }
            else
                textElem.Text = this.Node.TextResolved;

            textElem.Rect = nodeRect;
            textElem.TextVAlign = VAlign.Middle;
            // Showing the hotkey prefix renders an ampersand in the caption as an underline under
            // the following character, rather than as a literal ampersand.
            textElem.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            this.ChildElements.Add(textElem);

            #endregion Text

            base.PositionChildElements();
        }


        #endregion OnPositionChildElements
        #region UIRole

        /// <summary>
        /// Returns the UIRole of this instance.
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                // The style role comes from the node's role name resolved against its
                // customization control, and is null after dispose.
                if (this.node != null)
                    return StyleUtils.GetRole(this.Node.CustomizationControl, this.node.Role);

                return null;
            }
        }


        #endregion UIRole

        #endregion Public Overrides

        #region Private/Internal Properties

        #region IsDraggable

        internal bool IsDraggable
        {
            get
            {
                // New-group placeholders are never draggable. Inside a Quick Access Toolbar
                // customization control, only tool rows can be dragged.
                if (this.NodeType == RibbonItemTreeNodeType.NewGroupNode ||
                    (this.Node.CustomizationControl is QATCustomizationControl &&
                    this.NodeType != RibbonItemTreeNodeType.ToolNode))
                    return false;

                return true;
            }
        }

        #endregion IsDraggable
        #region IsOnLayoutView

        internal bool IsOnLayoutView
        {
            get
            {
                return this.Node.IsOnLayoutView;
            }
        }

        #endregion IsOnLayoutView
        #region IsReadOnly

        internal bool IsReadOnly
        {
            get
            {
                return this.Node.IsReadOnly;
            }
        }

        #endregion IsReadOnly
        #region Node

        internal RibbonItemTreeNodeBase Node
        {
            get { return this.node; }
        }

        #endregion Node
        #region NodeType

        internal RibbonItemTreeNodeType NodeType
        {
            get 
            {
                if (this.node != null)
                    return this.node.RibbonItemNodeType;
    
                // After dispose the type reports ContextualNode, which matches none of the tab,
                // group or tool branches used in layout and sizing.
                return RibbonItemTreeNodeType.ContextualNode;
            }
        }

        #endregion NodeType
        #region State

        public UIElementButtonState State
        {
            get
            {
                // A selected node reports MouseDown in addition to the local hover flag. This
                // keeps the grab handle and buttons visible on the selected row after the mouse
                // leaves.
                if (this.Node != null && this.Node.Selected)
                    return UIElementButtonState.MouseDown | this.state;

                return this.state;
            }
        }

        #endregion State

        #region IsMovable

        private bool IsMovable
        {
            get
            {
                // Each repositionable type checks its own stock modification option. Any other
                // node type can never be moved.
                switch (this.NodeType)
                {
                    case RibbonItemTreeNodeType.ToolNode:
                        return this.Node.IsAllowed(StockItemModificationOption.AllowToolReposition);

                    case RibbonItemTreeNodeType.RibbonGroupNode:
                        return this.Node.IsAllowed(StockItemModificationOption.AllowGroupReposition);

                    case RibbonItemTreeNodeType.RibbonTabNode:
                        return this.Node.IsAllowed(StockItemModificationOption.AllowTabReposition); 
                }

                return false;
            }
        }

        #endregion IsMovable

        #endregion Private/Internal Properties

        #region Private/Internal Methods

        #region CanBeModified

        /// <summary>
        /// Tab, group and tool rows are the only types that reserve the grab-handle column and may
        /// show action buttons.
        /// </summary>
        internal static bool CanBeModified(RibbonItemTreeNodeType nodeType)
        {
            return nodeType == RibbonItemTreeNodeType.RibbonGroupNode
                || nodeType == RibbonItemTreeNodeType.RibbonTabNode
                || nodeType == RibbonItemTreeNodeType.ToolNode;
        }

        #endregion CanBeModified
        #region GetImageFromNode

        private Size GetImageFromNode(out Image image)
        {
            image = null;

            if (this.node == null)
                return Size.Empty;

            // Only the image property is requested, so the resolved appearance is used just to
            // pick the node's image.
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.Image;

            RibbonItemTreeNodeBase node = this.node;

            UltraToolbarsManager manager = null;

            switch (this.node.RibbonItemNodeType)
            {
                case RibbonItemTreeNodeType.ToolNode:

                    ToolBase tool = ((ToolNode)node).Tool;
                    manager = tool.ToolbarsManager;

                    // Tools owned by an application menu area take their large-image setting from
                    // the application menu, while all other tools use the manager's menu and
                    // toolbar settings. Only the settings that match the tool's location are
                    // changed.
                    bool applicationMenuState = tool.OwnerIsApplicationMenuAreaBase;

                    FileMenuStyle fileMenuStyle = Utilities.ResolveFileMenuStyle(manager);

                    // The current large-image settings are saved first so the finally block can
                    // put them back. This leaves the manager's configuration unchanged whether or
                    // not resolving the appearance throws.
                    DefaultableBoolean oldValue = manager.MenuSettings.UseLargeImages;
                    DefaultableBoolean oldToolbarValue = manager.ToolbarSettings.UseLargeImages;
                    DefaultableBoolean oldAppMenuLeftValue = DefaultableBoolean.Default;
                    DefaultableBoolean oldAppMenuRightValue = DefaultableBoolean.Default;

                    try
                    {
                        if (applicationMenuState)
                        {
                            // For a list-style file menu, only the navigation menu's setting is
                            // forced off. For a two-pane menu, both tool areas are forced off. Any
                            // other file menu style leaves the settings untouched.
                            switch (fileMenuStyle)
                            {
                                case FileMenuStyle.ListFile:
                                    oldAppMenuLeftValue = manager.Ribbon.ApplicationMenu2010.NavigationMenu.Settings.UseLargeImages;
                                    manager.Ribbon.ApplicationMenu2010.NavigationMenu.Settings.UseLargeImages = DefaultableBoolean.False;
                                    break;
                                case FileMenuStyle.TwoPane:
                                    oldAppMenuLeftValue = manager.Ribbon.ApplicationMenu.ToolAreaLeft.Settings.UseLargeImages;
                                    oldAppMenuRightValue = manager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.UseLargeImages;
                                    manager.Ribbon.ApplicationMenu.ToolAreaLeft.Settings.UseLargeImages = DefaultableBoolean.False;
                                    manager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.UseLargeImages = DefaultableBoolean.False;
                                    break;
                            }
                        }
                        else
                        {
                            // Forcing large images off makes the tool resolve its small image for
                            // the tree row.
                            manager.MenuSettings.UseLargeImages = DefaultableBoolean.False;
                            manager.ToolbarSettings.UseLargeImages = DefaultableBoolean.False;
                        }

                        // This call runs while small images are forced. The finally block that
                        // follows restores every value changed above, in the same
                        // location-dependent way.
                        tool.ResolveAppearance(ref appData, ref flags);
                    }
                    finally
                    {
                        if (applicationMenuState)
                        {
                            switch (fileMenuStyle)
                            {
                                case FileMenuStyle.ListFile:
                                    manager.Ribbon.ApplicationMenu2010.NavigationMenu.Settings.UseLargeImages = oldAppMenuLeftValue;
                                    break;
                                case FileMenuStyle.TwoPane:
                                    manager.Ribbon.ApplicationMenu.ToolAreaLeft.Settings.UseLargeImages = oldAppMenuLeftValue;
                                    manager.Ribbon.ApplicationMenu.ToolAreaRight.Settings.UseLargeImages = oldAppMenuRightValue;
                                    break;
                            }
                        }
                        else
                        {
                            manager.MenuSettings.UseLargeImages = oldValue;
                            manager.ToolbarSettings.UseLargeImages = oldToolbarValue;
                        }
                    }

                    // The image list comes from the underlying tool's manager when there is one,
                    // so the image is looked up where the tool was defined.
                    if (tool.UnderlyingTool != null)
                        manager = tool.UnderlyingTool.ToolbarsManager;
                    else
                        manager = tool.ToolbarsManager;

                    break;

                case RibbonItemTreeNodeType.RibbonTabNode:

                    RibbonTab tab = ((RibbonTabNode)node).Tab;

                    // Tab images come from the tab-item appearance. The manager comes from the
                    // underlying tab's ribbon when one is present.
                    tab.ResolveTabItemAppearance(ref appData, ref flags);

                    if (tab.UnderlyingTab != null)
                        manager = tab.UnderlyingTab.Ribbon.ToolbarsManager;
                    else
                        manager = tab.Ribbon.ToolbarsManager;

                    break;

                case RibbonItemTreeNodeType.RibbonGroupNode:

                    RibbonGroup group = ((RibbonGroupNode)node).Group;

                    // Group images come from the ribbon's group caption appearance. An underlying
                    // MDI group, when present, supplies the manager.
                    group.Ribbon.ResolveGroupCaptionAppearance(group, ref appData, ref flags);

                    if (group.UnderlyingMdiGroup != null)
                        manager = group.UnderlyingMdiGroup.Ribbon.ToolbarsManager;
                    else
                        manager = group.Ribbon.ToolbarsManager;

                    break;
            }

            // The image is looked up in the manager's small image list, and the reported size is
            // always the manager's small image size. Unhandled node types leave manager null and
            // return an empty size with a null image.
            if (manager != null)
            {
                image = appData.GetImage(manager.ImageListSmall);

                return manager.ImageSizeSmall;
            }

            return Size.Empty;
        }

        #endregion GetImageFromNode

        #region IsRibbonItemActionAllowed

        private bool IsRibbonItemActionAllowed(RibbonItemAction action)
        {
            // The node decides whether an action such as remove, show or modify is permitted. This
            // element only uses that answer to decide which buttons to create.
            return this.Node.IsRibbonItemActionAllowed(action);
        }

        #endregion IsRibbonItemActionAllowed

        #endregion Private/Internal Methods
    }
}
