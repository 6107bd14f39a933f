/*
 * Implements a drop-down button that previews a chosen formatting style. The style is applied to
 * the button's own appearance. A creation filter wraps the button's image-and-text element in a
 * preview element that paints with that style. Dropping down hooks the button to the assigned
 * StyleAppearancesManager, and closing up unhooks it, so the manager has to be set for a drop-down
 * to be hooked. StyleSelectorUIFilter also holds draw-filter logic for list view items: it draws
 * borders for selected, active and other items and takes over drawing of iconic text areas.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
    internal class StyleSelectorDropDownButton : UltraDropDownButton
    {
        /// <summary>
        /// Caption read from the localized resources once, at construction; the Text getter returns
        /// this value.
        /// </summary>
        private readonly string ResolvedText;
        private StyleAppearancesManager styleAppearancesManager;
        /// <summary>
        /// Created lazily by SelectedStyle. Its SubObjectPropChanged event is wired to the
        /// control's handler while it exists and unwired in Dispose.
        /// </summary>
        private AppearanceHolder selectedStyleAppearanceHolder;

        /// <summary>
        /// Turns off outline, OS themes and application styling and starts borderless, so the
        /// selected style alone decides the look. The filter installed here builds the preview
        /// element.
        /// </summary>
        public StyleSelectorDropDownButton()
        {
            base.ShowOutline = false;
            base.Style = SplitButtonDisplayStyle.DropDownButtonOnly;
            base.UseOsThemes = DefaultableBoolean.False;
            base.UseAppStyling = false;
            base.ButtonStyle = UIElementButtonStyle.Borderless;
            base.CreationFilter = new StyleSelectorUIFilter();
            ResolvedText = Infragistics.Shared.SR.GetString("ConditionalFormatting_StyleSelector_ButtonText");
        }

        /// <summary>
        /// Size used when none is given: 50 by 28 pixels.
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                return new Size(50, 28);
            }
        }

        /// <summary>
        /// Unhooks the holder's change event before base disposal, so later changes to that holder
        /// no longer call back into this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.CreationFilter = null;
                styleAppearancesManager = null;

                if (selectedStyleAppearanceHolder != null)
                {
                    selectedStyleAppearanceHolder.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
                    selectedStyleAppearanceHolder = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Undoes the hookup made in OnDroppingDown.
        /// </summary>
        protected override void OnClosedUp(EventArgs e)
        {
            styleAppearancesManager.UnhookDropDown(this);
            base.OnClosedUp(e);
        }

        /// <summary>
        /// With no manager, the method returns early and skips both the hookup and the base
        /// handling.
        /// </summary>
        protected override void OnDroppingDown(CancelEventArgs e)
        {
            if (styleAppearancesManager == null)
            {
                return;
            }

            styleAppearancesManager.HookupDropDown(this);
            base.OnDroppingDown(e);
        }

        public override string Text
        {
            get
            {
                return ResolvedText;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// The getter creates and subscribes the holder on first use. It rebinds the holder to the
        /// control's Appearances collection on every read.
        /// </summary>
        internal AppearanceBase SelectedStyle
        {
            get
            {
                if (selectedStyleAppearanceHolder == null)
                {
                    selectedStyleAppearanceHolder = new AppearanceHolder();
                    selectedStyleAppearanceHolder.SubObjectPropChanged += base.SubObjectPropChangeHandler;
                }

                selectedStyleAppearanceHolder.Collection = base.Appearances;
                return selectedStyleAppearanceHolder.Appearance;
            }
            set
            {
                // Assigning the appearance already held does nothing, which avoids a repaint and a
                // repeated change notification.
                if (selectedStyleAppearanceHolder == null || !selectedStyleAppearanceHolder.HasAppearance || value != selectedStyleAppearanceHolder.Appearance)
                {
                    if (selectedStyleAppearanceHolder == null)
                    {
                        selectedStyleAppearanceHolder = new AppearanceHolder();
                        selectedStyleAppearanceHolder.SubObjectPropChanged += base.SubObjectPropChangeHandler;
                    }

                    selectedStyleAppearanceHolder.Collection = base.Appearances;
                    selectedStyleAppearanceHolder.Appearance = value;
                    base.Appearance = selectedStyleAppearanceHolder.Appearance;

                    // A style that sets BackColor2 gets a Flat button and any other style a
                    // Borderless one. For example, a style setting only ForeColor stays
                    // Borderless.
                    if (base.Appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor2))
                    {
                        base.ButtonStyle = UIElementButtonStyle.Flat;
                    }
                    else
                    {
                        base.ButtonStyle = UIElementButtonStyle.Borderless;
                    }

                    base.Invalidate();
                    base.NotifyPropChange(StyleSelectorPropIds.SelectedStyle);
                }
            }
        }

        /// <summary>
        /// True only when a holder exists and holds an appearance; unlike SelectedStyle, reading
        /// this never creates the holder.
        /// </summary>
        internal bool HasSelectedStyle
        {
            get
            {
                return selectedStyleAppearanceHolder != null && selectedStyleAppearanceHolder.HasAppearance;
            }
        }

        internal bool ShouldSerializeSelectedStyle()
        {
            return HasSelectedStyle && selectedStyleAppearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Clears the held style, removes it from the control's appearance and always sends the
        /// change notification, even if no holder was ever created.
        /// </summary>
        internal void ResetSelectedStyle()
        {
            if (selectedStyleAppearanceHolder != null)
                selectedStyleAppearanceHolder.Reset();
            base.Appearance = null;
            base.NotifyPropChange(StyleSelectorPropIds.SelectedStyle);
        }

        internal StyleAppearancesManager StyleAppearancesManager
        {
            get
            {
                return styleAppearancesManager;
            }
            set
            {
                styleAppearancesManager = value;
            }
        }

        internal bool HasStyleAppearancesManager
        {
            get
            {
                return styleAppearancesManager != null;
            }
        }
    }

    internal class StyleSelectorUIFilter : IUIElementDrawFilter, IUIElementCreationFilter
    {
        /// <summary>
        /// Handles list view items only in BeforeDrawBorders. A selected item gets a thick rounded
        /// black border. An active item in a focused list gets a focus rectangle. An item that is
        /// not active gets a solid border in its fore colour just inside its borders. Returning
        /// true for items and iconic text areas marks the phase as drawn here.
        /// </summary>
        public bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
        {
            UIElement element = drawParams.Element;

            UltraListViewItemUIElement itemElement = element as UltraListViewItemUIElement;
            if (itemElement != null)
            {
                UltraListViewItem item = itemElement.Item;
                if (item != null && drawPhase == DrawPhase.BeforeDrawBorders)
                {
                    if (item.IsSelected)
                    {
                        drawParams.DrawBorders(UIElementBorderStyle.Rounded4Thick, Border3DSide.All, Color.Black, element.Rect, element.ClipRect);
                    }

                    if (item.IsActive)
                    {
                        UltraListView listView = item.Control;
                        if (listView.Focused)
                        {
                            drawParams.DrawFocusRectangle(element.Rect);
                        }
                    }
                    else
                    {
                        drawParams.DrawBorders(UIElementBorderStyle.Solid, Border3DSide.All, drawParams.AppearanceData.ForeColor, element.RectInsideBorders, element.ClipRect);
                    }
                }

                return true;
            }

            if (element is UltraListViewIconicTextAreaUIElement)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Must request the same phases that DrawElement handles: item borders, and for iconic text
        /// areas the image background, child elements and after-draw phases.
        /// </summary>
        public DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams)
        {
            if (drawParams.Element is UltraListViewItemUIElement)
            {
                return DrawPhase.BeforeDrawBorders;
            }

            if (drawParams.Element is UltraListViewIconicTextAreaUIElement)
            {
                return DrawPhase.BeforeDrawImageBackground | DrawPhase.BeforeDrawChildElements | DrawPhase.AfterDrawElement;
            }

            return DrawPhase.None;
        }

        /// <summary>
        /// Replaces the first image-and-text child of a split button with a preview element at the
        /// same index and moves the original inside it; both are inset one pixel per side. For
        /// example, a child at (0, 0, 50, 28) ends at (1, 1, 48, 26). Inserting before removing
        /// keeps the sibling order, and the return stops after the first match.
        /// </summary>
        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is SplitButtonUIElement)
            {
                UIElementsCollection childElements = parent.ChildElements;
                for (int i = 0; i < childElements.Count; i++)
                {
                    ImageAndTextUIElementEx imageAndTextElement = childElements[i] as ImageAndTextUIElementEx;
                    if (imageAndTextElement != null)
                    {
                        StylePreviewUIElement previewElement = new StylePreviewUIElement(parent);
                        Rectangle rect = imageAndTextElement.Rect;
                        rect.Inflate(-1, -1);
                        previewElement.Rect = rect;

                        childElements.Insert(i, previewElement);
                        childElements.Remove(imageAndTextElement);

                        imageAndTextElement.Rect = rect;
                        previewElement.ChildElements.Add(imageAndTextElement);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returning true for iconic image areas skips their default child creation.
        /// </summary>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            return parent is UltraListViewIconicImageAreaUIElement;
        }
    }

    internal class StylePreviewUIElement : UIElement
    {
        public StylePreviewUIElement(UIElement parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Always reports a solid border, whatever was assigned.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.Solid;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            base.DrawBackColor(ref drawParams);
        }

        /// <summary>
        /// The button's selected style is merged first. The window back colour, control-text fore
        /// colour and opaque alphas then fill only flags that are still requested. Clearing each
        /// flag keeps the base class from resolving it again. Outside a
        /// StyleSelectorDropDownButton, or with no style set, these defaults apply to all four
        /// flags that were requested.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            StyleSelectorDropDownButton button = this.Control as StyleSelectorDropDownButton;
            if (button != null && button.HasSelectedStyle)
            {
                button.SelectedStyle.MergeData(ref appearance, ref requestedProps);
            }

            if ((requestedProps & AppearancePropFlags.BackColor) != 0)
            {
                appearance.BackColor = SystemColors.Window;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ((requestedProps & AppearancePropFlags.ForeColor) != 0)
            {
                appearance.ForeColor = SystemColors.ControlText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if ((requestedProps & AppearancePropFlags.BackColorAlpha) != 0)
            {
                appearance.BackColorAlpha = Alpha.Opaque;
                requestedProps &= ~AppearancePropFlags.BackColorAlpha;
            }

            if ((requestedProps & AppearancePropFlags.BorderAlpha) != 0)
            {
                appearance.BorderAlpha = Alpha.Opaque;
                requestedProps &= ~AppearancePropFlags.BorderAlpha;
            }

            base.InitAppearance(ref appearance, ref requestedProps);
        }
    }
}
