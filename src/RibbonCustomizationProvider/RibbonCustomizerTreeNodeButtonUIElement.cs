/*
 * Renders one clickable action button inside a row of the ribbon customizer tree and hands the
 * click back to the tree node that owns the row. The action is fixed when the element is created,
 * and it decides the style role, the button style, whether a focus rectangle is drawn, the
 * localized tooltip and the width. The owning node supplies the button's appearance and carries
 * out the action. After a click, the parent row's child elements are marked dirty so the row is
 * rebuilt from the node's new state. NewGroup is the special case: it uses a command-button style,
 * has an empty tooltip and gets a width measured from its text instead of a fixed width.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// RibbonCustomizerTreeNodeButtonUIElement is a UIElement-derived class meant to be used by <see cref="RibbonCustomizerTreeNodeUIElement"/> 
    /// to represent a button that should be displayed within a row of the RibbonCustomizationControl's tree control.
    /// </summary>
    public class RibbonCustomizerTreeNodeButtonUIElement : ImageAndTextButtonExUIElement, IToolTipItem
    {
        #region Private vars

        /// <summary>
        /// Assigned only in the constructor, so a button keeps the same action for its whole life.
        /// A different action means the parent row must create a new element.
        /// </summary>
        private RibbonItemAction buttonAction;
        /// <summary>
        /// Cached after the first successful resource lookup in ToolTipTitle.
        /// </summary>
        private string toolTipTitle;
        /// <summary>
        /// Cached after the first successful resource lookup in ToolTipText.
        /// </summary>
        private string toolTipText;
        /// <summary>
        /// Null when the tree node passed in is not a RibbonItemTreeNodeBase, and cleared again in
        /// OnDispose.
        /// </summary>
        private RibbonItemTreeNodeBase node;

        #endregion //Private vars

        #region Constructor

        /// <summary>
        /// Creates an instance of a RibbonCustomizerTreeNodeButtonUIElement.
        /// </summary>
        /// <param name="parent">The UIElement that will be the parent of this element.</param>
        /// <param name="buttonAction">The <see cref="RibbonItemAction"/> that will be performed by this button.</param>
        /// <param name="node">The <see cref="RibbonItemTreeNodeBase"/> object that this element is contained by.</param>
        public RibbonCustomizerTreeNodeButtonUIElement(UIElement parent, RibbonItemAction buttonAction, UltraTreeNode node)
            : base(parent)
        {
            this.buttonAction = buttonAction;
            // The 'as' cast turns any other node type into null. DrawsFocusRect then returns
            // false, UIRole returns null and OnClick performs no action.
            this.node = node as RibbonItemTreeNodeBase;

            // Adds 2 pixels of horizontal padding beside the image and none vertically.
            this.ImageAndTextElement.ImagePadding = new Size(2, 0);
        }

        #endregion //Constructor

        #region Public overrides
        #region BorderSides

        /// <summary>
        /// Gets/sets the element's BorderSides
        /// </summary>
        public override Border3DSide BorderSides
        {
            // The getter always reports no border sides, whatever was assigned. The setter still
            // stores the value on the base.
            get { return 0; }
            set { base.BorderSides = value; }
        }

        #endregion BorderSides
        #region ButtonStyle

        /// <summary>
        /// Gets the UIElementButtonStyle of the element instance
        /// </summary>
        public override UIElementButtonStyle ButtonStyle
        {
            get
            {
                // The NewGroup button is drawn as a Windows XP command button; every other action
                // uses the plain button style.
                return this.buttonAction == RibbonItemAction.NewGroup ? UIElementButtonStyle.WindowsXPCommandButton : UIElementButtonStyle.Button;
            }
        }

        #endregion ButtonStyle
        #region Cursor

        /// <summary>
        /// Returns the cursor to use when the mouse is over the element
        /// </summary>
        public override Cursor Cursor
        {
            get { return Cursors.Hand; }
        }

        #endregion Cursor
        #region DrawsFocusRect

        /// <summary>
        /// Returns a value indicating whether the element has a focus rect
        /// </summary>
        protected override bool DrawsFocusRect
        {
            get
            {
                // A focus rectangle is drawn only when the owning node is selected and its
                // ActiveRibbonActionButton matches this button's action. For example, ShowHide
                // matches both Hide and Show, because the row creates exactly one of those two
                // depending on the item's visibility.
                if (this.node != null)
                {
                    if (this.node.Selected == false)
                    {
                        return false;
                    }

                    switch (node.ActiveRibbonActionButton)
                    {
                        case ActiveRibbonActionButton.Remove:
                            return this.buttonAction == RibbonItemAction.Remove;

                        case ActiveRibbonActionButton.Modify:
                            return this.buttonAction == RibbonItemAction.Modify;

                        case ActiveRibbonActionButton.ShowHide:
                            return this.buttonAction == RibbonItemAction.Hide || this.buttonAction == RibbonItemAction.Show;

                        case ActiveRibbonActionButton.NewGroup:
                            return this.buttonAction == RibbonItemAction.NewGroup;
                    }
                }

                return false;
            }
        }

        #endregion DrawsFocusRect
        #region InitAppearance

        /// <summary>
        /// Initializes the appearance of the element.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The node resolves appearance first, from the resolved role, the button state and the
            // action. The base then fills only the properties still requested.
            this.node.ResolveButtonAppearance(ref appearance, ref requestedProps, this.UIRoleResolved, this.ButtonState, this.ButtonAction);
            base.InitAppearance(ref appearance, ref requestedProps);
        }

        #endregion InitAppearance
        #region OnClick

        /// <summary>
        /// Invoked when the element is clicked
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();

            if (this.node != null)
            {
                // Lets the node carry out the action; this is skipped when the node is null.
                this.node.PerformAction(this.ButtonAction);
            }

            // Marks the parent row's children dirty so they are rebuilt. For example, after Show
            // runs, the row creates a Hide button because the item is now visible.
            this.Parent.DirtyChildElements();
        }

        #endregion OnClick
        #region OnDispose

        /// <summary>
        /// Invoked when the element is disposed.
        /// </summary>
        protected override void OnDispose()
        {
            if (this.node != null)
            {
                // Drops the reference to the node so the disposed element no longer holds it.
                this.node = null;
            }

            base.OnDispose();
        }
        #endregion OnDispose
        #region OnPositionChildElements

        /// <summary>
        /// Positions the child elements of this element.
        /// </summary>
        protected override void PositionChildElements()
        {
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.AllRender;

            ImageAndTextUIElementEx imageAndText = this.ImageAndTextElement;

            // Resolves the full render appearance only to find out which image to show.
            this.InitAppearance(ref appData, ref flags);

            // An Image object in the appearance is used as is. Any other image value is resolved
            // through the image list of the control, trying Control first and then UltraControl.
            // If neither is an IImageListProvider, the current image is left unchanged.
            if (appData.Image is Image)
            {
                imageAndText.Image = (Image)appData.Image;
            }
            else
            {
                ControlUIElementBase ctrlElement = this.ControlElement;

                if (ctrlElement != null)
                {
                    if (ctrlElement.Control is IImageListProvider)
                    {
                        imageAndText.Image = appData.GetImage(((IImageListProvider)this.Control).ImageList);
                    }
                    else if (ctrlElement.UltraControl is IImageListProvider)
                    {
                        imageAndText.Image = appData.GetImage(((IImageListProvider)this.ControlElement.UltraControl).ImageList);
                    }
                }
                else
                    imageAndText.Image = null;
            }

            base.PositionChildElements();
        }


        #endregion OnPositionChildElements
        #region ToolTipItem

        /// <summary>
        /// Returns or sets the tooltip item for the ui element
        /// </summary>
        public override IToolTipItem ToolTipItem
        {
            get
            {
                // The element always serves as its own tooltip item, so GetToolTipInfo below
                // supplies the text. Values set through the setter go to the base but are never
                // returned here.
                return this;
            }
            set { base.ToolTipItem = value; }
        }

        #endregion ToolTipItem
        #region UIRole

        /// <summary>
        /// Returns the UIRole of this instance.
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                if (this.node != null)
                {
                    // This starting role is replaced for every listed action. Any other action
                    // leaves the switch through the default branch and returns null, so no role
                    // applies.
                    StyleUtils.Role role = StyleUtils.Role.FilterProviderActionButton;

                    switch (buttonAction)
                    {
                        case RibbonItemAction.Hide:
                            role = StyleUtils.Role.RibbonCustomizerTreeNodeHideButton;
                            break;

                        case RibbonItemAction.NewGroup:
                            role = StyleUtils.Role.RibbonCustomizerTreeNodeNewGroupButton;
                            break;

                        case RibbonItemAction.Remove:
                            role = StyleUtils.Role.RibbonCustomizerTreeNodeRemoveButton;
                            break;

                        case RibbonItemAction.Modify:
                            role = StyleUtils.Role.RibbonCustomizerTreeNodeModifyButton;
                            break;

                        case RibbonItemAction.Show:
                            role = StyleUtils.Role.RibbonCustomizerTreeNodeShowButton;
                            break;

                        default:
                            return null;
                    }

                    // The role is looked up in the styling of the node's customization control.
                    return StyleUtils.GetRole(this.node.CustomizationControl, role);
                }

                return null;
            }
        }


        #endregion UIRole
        #endregion Public overrides
        #region Public Properties

        #region ButtonAction

        /// <summary>
        /// Returns the action associated with this button.
        /// </summary>
        public RibbonItemAction ButtonAction
        {
            get 
            { 
                return this.buttonAction; 
            }
        }

        #endregion ButtonAction
        #region ToolTipText

        private string ToolTipText
        {
            get
            {
                // NewGroup buttons get no tooltip text.
                if (this.ButtonAction == RibbonItemAction.NewGroup)
                    return string.Empty;

                if (String.IsNullOrEmpty(this.toolTipText))
                {
                    // The resource key is built from the action name. For example, Remove gives
                    // "RibbonCustomizer_TreeNodeButtonRemove_Text". If the lookup returns empty,
                    // it is repeated on the next call.
                    string tag = string.Format("RibbonCustomizer_TreeNodeButton{0}_Text", this.ButtonAction.ToString());
                    this.toolTipText = Shared.SR.GetString(tag);
                }

                return this.toolTipText;
            }
        }

        #endregion ToolTipText
        #region ToolTipTitle

        private string ToolTipTitle
        {
            get
            {
                // NewGroup buttons get no tooltip title.
                if (this.ButtonAction == RibbonItemAction.NewGroup)
                    return string.Empty;

                if (String.IsNullOrEmpty(this.toolTipTitle))
                {
                    // The key follows the same pattern with a "_Title" suffix, for example
                    // "RibbonCustomizer_TreeNodeButtonModify_Title".
                    string tag = string.Format("RibbonCustomizer_TreeNodeButton{0}_Title", this.ButtonAction.ToString());
                    this.toolTipTitle = Shared.SR.GetString(tag);
                }

                return this.toolTipTitle;
            }
        }

        #endregion ToolTipTitle

        #endregion Public Properties

        #region Private Methods

        #region CalculateRequiredWidth

        /// <summary>
        /// Every action except NewGroup returns the fixed NODE_BUTTON_WIDTH of 20. NewGroup returns
        /// 2 pixels, plus the text width measured in the appearance font, plus the scaled image
        /// width when the appearance sets an image. For example, text measuring 57.6 pixels with a
        /// 16-pixel image gives 2 + 58 + 16 = 76.
        /// </summary>
        internal int CalculateRequiredWidth(string text)
        {
            if (this.buttonAction != RibbonItemAction.NewGroup)
                return RibbonCustomizerTreeNodeUIElement.NODE_BUTTON_WIDTH;

            int required = 2;
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags flags = AppearancePropFlags.AllRender;

            this.InitAppearance(ref appData, ref flags);

            UltraTree tree = this.node.Control;

            // The font is derived from the tree's font plus the resolved appearance. Both the font
            // and the Graphics object are disposed once the text has been measured.
            using (Font font = appData.CreateFont(tree.Font))
            {
                using (Graphics g = node.Control.CreateGraphics())
                {
                    SizeF size = DrawUtility.MeasureString(g, text, font);

                    // Convert.ToInt32 rounds the float width to the nearest integer instead of
                    // truncating it.
                    required += Convert.ToInt32(size.Width);
                }
            }

            if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
            {
                required += ImageAndTextElement.ScaledImageSize.Width;
            }

            return required;
        }

        #endregion CalculateRequiredWidth

        #endregion Private Methods

        #region IToolTipItem interface method implementations

        ToolTipInfo IToolTipItem.GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
        {
            // Shows a bold balloon tooltip capped at 200 pixels wide. The title and text come from
            // the cached resource properties above.
            toolTipInfoDefault.ToolTipTextStyle = ToolTipTextStyle.BoldText;
            toolTipInfoDefault.DisplayStyle = ToolTipDisplayStyle.BalloonTip;
            toolTipInfoDefault.MaxWidth = 200;

            toolTipInfoDefault.Title = this.ToolTipTitle;
            toolTipInfoDefault.ToolTipText = this.ToolTipText;

            return toolTipInfoDefault;
        }

        #endregion IToolTipItem interface method implementations
    }
}
