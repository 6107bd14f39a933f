/*
 * Runs a two-step wizard that picks a checkbox or radio-button glyph style and, for the custom
 * style, builds an image-based glyph info from one image editor per button state. The constructor
 * builds the designer layout and one state tab per VisualState, each holding an editor for every
 * check state. Form_Load then maps the incoming glyph info to a style, and the CurrentGlyphStyle
 * setter mirrors that style into the six option sets and the Back, Next and Finish buttons. Style
 * changes, size edits and image edits all end in UpdatePreview, which rebuilds the preview glyph
 * info from the editors' current images and pushes it to the preview controls. Finish stores a
 * shared library glyph info, null for Default, or a newly built custom one in GlyphInfo, and
 * Cancel clears it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs.Glyphs;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.SupportDialogs.Glyphs
{
    /// <summary>
    /// Glyph info editor dialog.
    /// </summary>
    public partial class GlyphInfoEditorForm : Form
    {
        /// <summary>
        /// Checkbox or radio button; decides whether indeterminate states get editors, how many
        /// images the custom glyph info takes (15 or 10) and which preview controls receive the
        /// preview glyph info.
        /// </summary>
        private GlyphType glyphType;
        /// <summary>
        /// Result handed back through GlyphInfo; written only by the Finish and Cancel handlers, so
        /// it stays null until one of them runs.
        /// </summary>
        private GlyphInfoBase glyphInfo;
        /// <summary>
        /// Glyph info supplied by the caller; it seeds the style choice, the size and the editors'
        /// starting images, and the PreviewGlyphInfo setter never disposes it.
        /// </summary>
        private GlyphInfoBase initialGlyphInfo;
        /// <summary>
        /// Starts as GlyphStyle.Default, the enum's zero value, which matters because the
        /// CurrentGlyphStyle setter ignores an assignment equal to the stored value.
        /// </summary>
        private GlyphStyle currentGlyphStyle;
        /// <summary>
        /// One editor per button state, filled tab by tab in InitializeStateTabs;
        /// CreateCustomGlyphInfo, GetCurrentGlyphImage and Dispose walk this list.
        /// </summary>
        private List<GlyphImageEditor> glyphImageEditors;
        /// <summary>
        /// Glyph info shown by the preview controls; the form builds and owns it, and each
        /// replacement disposes the previous one.
        /// </summary>
        private GlyphInfoBase previewGlyphInfo;
        /// <summary>
        /// Unscaled image per button state, the source every resize scales from; created lazily
        /// through OriginalImages.
        /// </summary>
        private Dictionary<UIElementButtonState, Image> originalImages;
        /// <summary>
        /// Cache of option pictures loaded from embedded resources, keyed by resource file name and
        /// filled by GetDialogImage.
        /// </summary>
        private Dictionary<string, Image> dialogImages;
        /// <summary>
        /// Style detected in Form_Load, compared at Finish to decide whether to warn that custom
        /// images will be dropped.
        /// </summary>
        private GlyphStyle originalGlyphStyle;
        /// <summary>
        /// Starts at the library default, so an initial glyph info of that size does not trigger a
        /// rescale when Form_Load sets GlyphSize.
        /// </summary>
        private Size glyphSize = GlyphInfoBase.DefaultGlyphSize;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GlyphInfoEditorForm"/> class.
        /// </summary>
        /// <param name="glyphType">Type of the glyph.</param>
        /// <param name="initialGlyphInfo">The initial glyph info.</param>
        public GlyphInfoEditorForm(GlyphType glyphType, GlyphInfoBase initialGlyphInfo)
        {
            // Both values are stored before InitializeComponent because InitializeStateTabs,
            // called below, reads the glyph type and the initial images.
            this.glyphType = glyphType;
            this.initialGlyphInfo = initialGlyphInfo;

            // The designer controls, tabStates among them, must exist before InitializeStateTabs
            // adds tabs to it, so this call comes first.
            this.InitializeComponent();

            // Esc clicks btnCancel, so a keyboard cancel takes the same path as the button and
            // clears GlyphInfo.
            this.CancelButton = this.btnCancel;
            // The editors are built here at the default size; Form_Load later applies the initial
            // glyph info's size and rescales them.
            this.InitializeStateTabs();

			Infragistics.Win.Design.DesignerUtilities.DisableAllAppStyling(this);
        }

        #endregion //Constructor

        #region Properties

        #region Public Properties

        /// <summary>
        /// Glyph info.
        /// </summary>
        public GlyphInfoBase GlyphInfo
        {
            // Null after Cancel and also after Finish with the Default style, so callers must
            // check DialogResult to tell the two apart.
            get { return this.glyphInfo; }
        }

        #endregion //Public Properties

        #region Private Properties

        /// <summary>
        /// The selected style; the setter keeps exactly one of the six single-item option sets
        /// checked, then refreshes the wizard buttons and the preview.
        /// </summary>
        private GlyphStyle CurrentGlyphStyle
        {
            get { return this.currentGlyphStyle; }
            set
            {
                // An equal value returns at once. Because the field is assigned before the switch,
                // a re-entry from an option set's ValueChanged during the updates below already
                // sees the new value and stops here.
                if (this.currentGlyphStyle == value)
                    return;

                this.currentGlyphStyle = value;

                // CheckedIndex 0 checks a set's only item and -1 clears it, so the six separate
                // sets behave as one radio group.
                switch (this.currentGlyphStyle)
                {
                    case GlyphStyle.Default:
                        this.optDefault.CheckedIndex = 0;
                        this.optOffice2007.CheckedIndex = -1;
                        this.optStandard.CheckedIndex = -1;
                        this.optCustom.CheckedIndex = -1;
                        this.optOffice2010.CheckedIndex = -1;
                        this.optOffice2013.CheckedIndex = -1;
                        break;
                    case GlyphStyle.Office2013:
                        this.optDefault.CheckedIndex = -1;
                        this.optOffice2007.CheckedIndex = -1;
                        this.optStandard.CheckedIndex = -1;
                        this.optCustom.CheckedIndex = -1;
                        this.optOffice2010.CheckedIndex = -1;
                        this.optOffice2013.CheckedIndex = 0;
                        break;
                    case GlyphStyle.Office2010:
                        this.optDefault.CheckedIndex = -1;
                        this.optOffice2007.CheckedIndex = -1;
                        this.optStandard.CheckedIndex = -1;
                        this.optCustom.CheckedIndex = -1;
                        this.optOffice2010.CheckedIndex = 0;
                        this.optOffice2013.CheckedIndex = -1;
                        break;
                    case GlyphStyle.Office2007:
                        this.optDefault.CheckedIndex = -1;
                        this.optOffice2007.CheckedIndex = 0;
                        this.optStandard.CheckedIndex = -1;
                        this.optCustom.CheckedIndex = -1;
                        this.optOffice2010.CheckedIndex = -1;
                        this.optOffice2013.CheckedIndex = -1;
                        break;
                    case GlyphStyle.Standard:
                        this.optDefault.CheckedIndex = -1;
                        this.optOffice2007.CheckedIndex = -1;
                        this.optStandard.CheckedIndex = 0;
                        this.optCustom.CheckedIndex = -1;
                        this.optOffice2010.CheckedIndex = -1;
                        this.optOffice2013.CheckedIndex = -1;
                        break;
                    case GlyphStyle.Custom:
                        this.optDefault.CheckedIndex = -1;
                        this.optOffice2007.CheckedIndex = -1;
                        this.optStandard.CheckedIndex = -1;
                        this.optCustom.CheckedIndex = 0;
                        this.optOffice2010.CheckedIndex = -1;
                        this.optOffice2013.CheckedIndex = -1;
                        break;
                }

                // On step 1 this shows Finish or Next depending on whether the new style is
                // Custom.
                this.EnableButtons();
                // The preview is rebuilt from the editors' images whatever style is chosen, so it
                // always shows the custom images.
                this.UpdatePreview();
            }
        }

        /// <summary>
        /// Glyph size in pixels; setting a different size pushes it into the text boxes, every
        /// editor and the preview through UpdateGlyphSize.
        /// </summary>
        private Size GlyphSize
        {
            get { return this.glyphSize; }
            set
            {
                // An unchanged size returns without touching the editors, so retyping the same
                // numbers or loading a glyph info of the current size rescales nothing.
                if (this.glyphSize.Width == value.Width && this.glyphSize.Height == value.Height)
                    return;

                // A size equal to the default is stored from GlyphInfoBase.DefaultGlyphSize
                // itself.
                if (value.Width == GlyphInfoBase.DefaultGlyphSize.Width
                    && value.Height == GlyphInfoBase.DefaultGlyphSize.Height)
                    this.glyphSize = GlyphInfoBase.DefaultGlyphSize;
                else
                    this.glyphSize = value;

                this.UpdateGlyphSize();
            }
        }

        /// <summary>
        /// Created on first use with room for one image per state: 5 visual states times 3 check
        /// states gives 15 for checkboxes, times 2 gives 10 for radio buttons, and any other type
        /// is sized like a checkbox.
        /// </summary>
        private Dictionary<UIElementButtonState, Image> OriginalImages
        {
            get
            {
                if (this.originalImages == null)
                {
                    int expectedItems;
                    switch (this.glyphType)
                    {
                        case GlyphType.CheckBox:
                            expectedItems = 15;
                            break;
                        case GlyphType.RadioButton:
                            expectedItems = 10;
                            break;
                        default:
                            expectedItems = 15;
                            break;
                    }
                    this.originalImages = new Dictionary<UIElementButtonState, Image>(expectedItems);
                }

                return this.originalImages;
            }
        }

        /// <summary>
        /// Setting a new value disposes the previous preview glyph info unless it is the caller's
        /// initial one, then hands the new one to the preview controls of the current glyph type.
        /// Any other glyph type leaves the preview controls untouched.
        /// </summary>
        private GlyphInfoBase PreviewGlyphInfo
        {
            get { return this.previewGlyphInfo; }
            set
            {
                // Same object
                if (this.previewGlyphInfo == value)
                    return;

                // Dispose old object
                if (this.previewGlyphInfo != null && this.previewGlyphInfo != this.initialGlyphInfo)
                    this.previewGlyphInfo.Dispose();

                this.previewGlyphInfo = value;

                switch (this.glyphType)
                {
                    case GlyphType.CheckBox:
                        this.chkPreview.GlyphInfo = this.previewGlyphInfo;
                        this.chkPreviewUnchecked.GlyphInfo = this.previewGlyphInfo;
                        this.chkPreviewChecked.GlyphInfo = this.previewGlyphInfo;
                        this.chkPreviewIndeterminate.GlyphInfo = this.previewGlyphInfo;
                        break;
                    case GlyphType.RadioButton:
                        this.optPreview.GlyphInfo = this.previewGlyphInfo;
                        this.optPreviewDisabled.GlyphInfo = this.previewGlyphInfo;
                        break;
                }
            }
        }
        #endregion //Private Properties
        
        #endregion //Properties

        #region Methods

        #region Private Methods

        /// <summary>
        /// Builds an image glyph info of the current size from the editors. Each editor's
        /// ButtonState is split into a visual state and a check state to pick one of 15 slots, and
        /// slots without an editor stay null. Radio buttons take only the 10 non-indeterminate
        /// images, and other glyph types get null.
        /// </summary>
        private GlyphInfoBase CreateCustomGlyphInfo()
        {
            Image disabledUnchecked = null;
            Image disabledChecked = null;
            Image disabledIndeterminate = null;
            Image normalUnchecked = null;
            Image normalChecked = null;
            Image normalIndeterminate = null;
            Image hotUnchecked = null;
            Image hotChecked = null;
            Image hotIndeterminate = null;
            Image pressedUnchecked = null;
            Image pressedChecked = null;
            Image pressedIndeterminate = null;
            Image hotPressedUnchecked = null;
            Image hotPressedChecked = null;
            Image hotPressedIndeterminate = null;

            // Example: the editor for GetUIElementButtonState(MouseOver, Checked) decodes back to
            // MouseOver and Checked and fills hotChecked.
            foreach (GlyphImageEditor glyphImageEditor in this.glyphImageEditors)
            {
                UIElementButtonState uiElementButtonState = glyphImageEditor.ButtonState;
                VisualState visualState = GetVisualState(uiElementButtonState);
                CheckState checkState = GetCheckState(uiElementButtonState);
                Image image = glyphImageEditor.Image;

                switch (visualState)
                {
                    case VisualState.Normal:
                        switch (checkState)
                        {
                            case CheckState.Checked:
                                normalChecked = image;
                                break;
                            case CheckState.Unchecked:
                                normalUnchecked = image;
                                break;
                            case CheckState.Indeterminate:
                                normalIndeterminate = image;
                                break;
                        }
                        break;
                    case VisualState.MouseOver:
                        switch (checkState)
                        {
                            case CheckState.Checked:
                                hotChecked = image;
                                break;
                            case CheckState.Unchecked:
                                hotUnchecked = image;
                                break;
                            case CheckState.Indeterminate:
                                hotIndeterminate = image;
                                break;
                        }
                        break;
                    case VisualState.MouseDown:
                        switch (checkState)
                        {
                            case CheckState.Checked:
                                pressedChecked = image;
                                break;
                            case CheckState.Unchecked:
                                pressedUnchecked = image;
                                break;
                            case CheckState.Indeterminate:
                                pressedIndeterminate = image;
                                break;
                        }
                        break;
                    case VisualState.MouseDownAndOver:
                        switch (checkState)
                        {
                            case CheckState.Checked:
                                hotPressedChecked = image;
                                break;
                            case CheckState.Unchecked:
                                hotPressedUnchecked = image;
                                break;
                            case CheckState.Indeterminate:
                                hotPressedIndeterminate = image;
                                break;
                        }
                        break;
                    case VisualState.Disabled:
                        switch (checkState)
                        {
                            case CheckState.Checked:
                                disabledChecked = image;
                                break;
                            case CheckState.Unchecked:
                                disabledUnchecked = image;
                                break;
                            case CheckState.Indeterminate:
                                disabledIndeterminate = image;
                                break;
                        }
                        break;
                }
            }

            // Each call returns a new object, so the preview and the glyph info built at Finish
            // are separate instances.
            switch (this.glyphType)
            {
                case GlyphType.CheckBox:
                    return new CheckBoxImageGlyphInfo(this.GlyphSize,
                        disabledUnchecked, disabledChecked, disabledIndeterminate,
                        normalUnchecked, normalChecked, normalIndeterminate,
                        hotUnchecked, hotChecked, hotIndeterminate,
                        pressedUnchecked, pressedChecked, pressedIndeterminate,
                        hotPressedUnchecked, hotPressedChecked, hotPressedIndeterminate);
                case GlyphType.RadioButton:
                    return new RadioButtonImageGlyphInfo(this.GlyphSize,
                        disabledUnchecked, disabledChecked,
                        normalUnchecked, normalChecked,
                        hotUnchecked, hotChecked,
                        pressedUnchecked, pressedChecked,
                        hotPressedUnchecked, hotPressedChecked);
                default:
                    return null;
            }
        }

        /// <summary>
        /// On step 1, Finish is offered for every built-in style and Next only for Custom, with
        /// Back disabled; step 2 always offers Back and Finish. Next and Finish share one position
        /// in the designer layout, and this method keeps only one of them visible. It reads
        /// tabWizard.SelectedTab, so a tab must be selected.
        /// </summary>
        private void EnableButtons()
        {
            switch (this.tabWizard.SelectedTab.Key)
            {
                case "Step 1":
                    this.btnFinish.Visible = this.CurrentGlyphStyle != GlyphStyle.Custom;
                    this.btnFinish.Enabled = this.btnFinish.Visible;
                    this.btnBack.Enabled = false;
                    this.btnNext.Visible = !this.btnFinish.Visible;
                    this.btnNext.Enabled = this.btnNext.Visible;
                    break;
                case "Step 2":
                    this.btnFinish.Visible = true;
                    this.btnBack.Enabled = true;
                    this.btnNext.Visible = false;
                    this.btnFinish.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Indeterminate is tested before StateButtonDown, so a state carrying both bits counts as
        /// Indeterminate. A state with neither bit, such as MouseOver alone, is Unchecked.
        /// </summary>
        internal static CheckState GetCheckState(UIElementButtonState uiElementButtonState)
        {
            if (UIElementButtonState.Indeterminate == (uiElementButtonState & UIElementButtonState.Indeterminate))
                return CheckState.Indeterminate;
            if (UIElementButtonState.StateButtonDown == (uiElementButtonState & UIElementButtonState.StateButtonDown))
                return CheckState.Checked;
            return CheckState.Unchecked;
        }

        /// <summary>
        /// Loads an image embedded under the Glyphs.Images namespace, e.g.
        /// Option_Standard_CheckBox.png becomes
        /// Infragistics.Win.SupportDialogs.Glyphs.Images.Option_Standard_CheckBox.png, and caches
        /// it so each name is read once per form. The capacity of 4 matches the four pictures
        /// Form_Load requests for a glyph type.
        /// </summary>
        private Image GetDialogImage(string name)
        {
            if (this.dialogImages == null)
                this.dialogImages = new Dictionary<string, Image>(4);

            Image image;
            if (dialogImages.TryGetValue(name, out image))
                return image;

            string resourceName = string.Format("Infragistics.Win.SupportDialogs.Glyphs.Images.{0}", name);
            // The stream stays open because Image.FromStream needs it for the lifetime of the
            // image; the resource is expected to exist under exactly this name.
            Stream stream = this.GetType().Assembly.GetManifestResourceStream(resourceName);
            image = Image.FromStream(stream);

            this.dialogImages[name] = image;
            return image;
        }

        /// <summary>
        /// The resource key is built from the enum name, e.g. MouseDownAndOver looks up
        /// GlyphDesignerDialog_VisualState_MouseDownAndOver. The result is both the text and the
        /// key of a state tab.
        /// </summary>
        internal static string GetLocalizedNameFromEnum(VisualState visualState)
        {
            return SR.GetString(string.Format("GlyphDesignerDialog_VisualState_{0}", visualState.ToString()));
        }

        /// <summary>
        /// Same pattern for check states, e.g. Indeterminate reads
        /// GlyphDesignerDialog_CheckState_Indeterminate.
        /// </summary>
        internal static string GetLocalizedNameFromEnum(CheckState checkState)
        {
            return SR.GetString(string.Format("GlyphDesignerDialog_CheckState_{0}", checkState.ToString()));
        }

        /// <summary>
        /// Builds the key used by each editor and each OriginalImages entry by ORing one flag for
        /// the visual state and one for the check state onto an empty state. Normal and Unchecked
        /// add nothing, so (Normal, Unchecked) is 0 and (Disabled, Checked) is Disabled |
        /// StateButtonDown.
        /// </summary>
        internal static UIElementButtonState GetUIElementButtonState(VisualState visualState, CheckState checkState)
        {
            UIElementButtonState state = 0;
            switch (visualState)
            {
                case VisualState.MouseOver:
                    state |= UIElementButtonState.MouseOver;
                    break;
                case VisualState.MouseDown:
                    state |= UIElementButtonState.MouseDown;
                    break;
                case VisualState.MouseDownAndOver:
                    state |= UIElementButtonState.MouseDownAndOver;
                    break;
                case VisualState.Disabled:
                    state |= UIElementButtonState.Disabled;
                    break;
                case VisualState.Normal:
                    break;
            }

            switch (checkState)
            {
                case CheckState.Checked:
                    state |= UIElementButtonState.StateButtonDown;
                    break;
                case CheckState.Indeterminate:
                    state |= UIElementButtonState.Indeterminate;
                    break;
                case CheckState.Unchecked:
                    break;
            }

            return state;
        }

        /// <summary>
        /// The tests run from MouseDownAndOver down to Disabled, and the first match wins. A state
        /// holding both the MouseOver and Disabled bits reads as MouseOver, and one with no visual
        /// bit gives Normal.
        /// </summary>
        internal static VisualState GetVisualState(UIElementButtonState uiElementButtonState)
        {
            if (UIElementButtonState.MouseDownAndOver == (uiElementButtonState & UIElementButtonState.MouseDownAndOver))
                return VisualState.MouseDownAndOver;
            if (UIElementButtonState.MouseDown == (uiElementButtonState & UIElementButtonState.MouseDown))
                return VisualState.MouseDown;
            if (UIElementButtonState.MouseOver == (uiElementButtonState & UIElementButtonState.MouseOver))
                return VisualState.MouseOver;
            if (UIElementButtonState.Disabled == (uiElementButtonState & UIElementButtonState.Disabled))
                return VisualState.Disabled;
            return VisualState.Normal;
        }

        /// <summary>
        /// Rebuilds the state tabs from scratch: the existing tabs and editors are dropped, then
        /// one tab per VisualState is added in enum value order, Normal first and Disabled last.
        /// </summary>
        private void InitializeStateTabs()
        {
            this.tabStates.Tabs.Clear();

            // The list is created on the first call and cleared on later ones, so it only ever
            // holds the current tabs' editors.
            if (this.glyphImageEditors == null)
                this.glyphImageEditors = new List<GlyphImageEditor>();
            else
                this.glyphImageEditors.Clear();

            VisualState[] visualStates = (VisualState[])Enum.GetValues(typeof(VisualState));
            foreach (VisualState visualState in visualStates)
                this.InitializeStateTab(visualState);
        }

        /// <summary>
        /// Adds one tab for visualState holding a grid-bag panel with an editor per check state:
        /// Unchecked, Checked and Indeterminate for checkboxes, Unchecked and Checked for radio
        /// buttons.
        /// </summary>
        private void InitializeStateTab(VisualState visualState)
        {
            string tabTitle = GetLocalizedNameFromEnum(visualState);
            UltraTab tab = this.tabStates.Tabs.Add(tabTitle, tabTitle);
            // tabStates_SelectedTabChanged reads this tag to choose the matching preview page.
            tab.Tag = visualState;

            UltraGridBagLayoutPanel pnlBagLayout = new UltraGridBagLayoutPanel();
            pnlBagLayout.Dock = DockStyle.Fill;
            // Layout stays suspended while the editors are added and resumes once, after the loop.
            pnlBagLayout.SuspendLayout();

            pnlBagLayout.ExpandToFitWidth = true;

            // The panel must stay the first control of the page, because UpdateGlyphSize reaches
            // it through Controls[0].
            tab.TabPage.Controls.Add(pnlBagLayout); 
            
            CheckState[] checkStates = (CheckState[])Enum.GetValues(typeof(CheckState));
            foreach (CheckState checkState in checkStates)
            {
                // There are no indeterminate states for radio buttons.
                if (checkState == CheckState.Indeterminate && this.glyphType == GlyphType.RadioButton)
                    continue;

                // Only an ImageGlyphInfo supplies starting images; any other initial glyph info,
                // or none, leaves every editor empty.
                ImageGlyphInfo imageGlyphInfo = this.initialGlyphInfo as ImageGlyphInfo;

                UIElementButtonState uiElementButtonState = GetUIElementButtonState(visualState, checkState);
                Image image = imageGlyphInfo != null ? imageGlyphInfo.GetGlyphImage(uiElementButtonState) : null;

                // Recorded as the unscaled source for later resizes, keyed by the combined state.
                this.OriginalImages[uiElementButtonState] = image;

                GlyphImageEditor glyphImageEditor = new GlyphImageEditor(uiElementButtonState, this.GlyphSize, image);
                // Removed again in Dispose.
                glyphImageEditor.GlyphImageChanged += this.glyphImageEditor_GlyphImageChanged; 
                this.glyphImageEditors.Add(glyphImageEditor);
                pnlBagLayout.Controls.Add(glyphImageEditor); 

                pnlBagLayout.ResetPreferredSize(glyphImageEditor);
                GridBagConstraint gbConstraint = pnlBagLayout.GetGridBagConstraint(glyphImageEditor);
                // Fill None keeps each editor at its preferred size instead of stretching it
                // across its grid-bag cell.
                gbConstraint.Fill = Infragistics.Win.Layout.FillType.None; 
            }
            pnlBagLayout.ResumeLayout(); 
        }
        
        /// <summary>
        /// Replaces the designer text with resource strings. It runs from Form_Load before the
        /// style and size are set, and glyph types other than checkbox and radio button get the
        /// checkbox title.
        /// </summary>
        private void LocalizeStrings()
        {
            switch (this.glyphType)
            {
                case GlyphType.CheckBox:
                case GlyphType.RadioButton:
                    this.Text = SR.GetString(string.Format("GlyphDesignerDialog_Title_{0}", glyphType.ToString()));
                    break;
                default:
                    this.Text = SR.GetString(string.Format("GlyphDesignerDialog_Title_{0}", GlyphType.CheckBox.ToString()));
                    break;
            }

            this.lboStep1Info.Text = SR.GetString("GlyphDesignerDialog_Info_Step1");
            this.lboStep2Info.Text = SR.GetString("GlyphDesignerDialog_Info_Step2");

            this.btnCancel.Text = SR.GetString("GlyphDesignerDialog_Button_Cancel");
            this.btnBack.Text = SR.GetString("GlyphDesignerDialog_Button_Back");
            this.btnNext.Text = SR.GetString("GlyphDesignerDialog_Button_Next");
            this.btnFinish.Text = SR.GetString("GlyphDesignerDialog_Button_Finish");

            this.optDefault.Items[0].DisplayText = SR.GetString("GlyphDesignerDialog_Option_Default");
            this.lblOptionDetailsDefault.Text = SR.GetString("GlyphDesignerDialog_Option_Default_Info");

            this.optCustom.Items[0].DisplayText = SR.GetString("GlyphDesignerDialog_Option_Custom");
            this.lblOptionDetailsCustom.Text = SR.GetString("GlyphDesignerDialog_Option_Custom_Info");

            this.optStandard.Items[0].DisplayText = SR.GetString("GlyphDesignerDialog_Option_Standard");
            this.lblOptionDetailsStandard.Text = SR.GetString("GlyphDesignerDialog_Option_Custom_Standard");

            this.optOffice2007.Items[0].DisplayText = SR.GetString("GlyphDesignerDialog_Option_Office2007");
            this.lblOptionDetailsOffice2007.Text = SR.GetString("GlyphDesignerDialog_Option_Custom_Office2007");

            this.optOffice2010.Items[0].DisplayText = SR.GetString("GlyphDesignerDialog_Option_Office2010");
            this.lblOptionDetailsOffice2010.Text = SR.GetString("GlyphDesignerDialog_Option_Custom_Office2010");

            this.optOffice2013.Items[0].DisplayText = SR.GetString("GlyphDesignerDialog_Option_Office2013");
            this.lblOptionDetailsOffice2013.Text = SR.GetString("GlyphDesignerDialog_Option_Custom_Office2013");

            this.gbPreview.Text = SR.GetString("GlyphDesignerDialog_GroupHeader_Preview");

            // Each preview radio item gets the shared format string with its 1-based position, so
            // the three items receive 1, 2 and 3.
            foreach (ValueListItem item in this.optPreview.Items)
                item.DisplayText = SR.GetString("GlyphDesignerDialog_RadioButton_Preview_Item", this.optPreview.Items.IndexOf(item) + 1);

            this.chkPreview.Text = SR.GetString("GlyphDesignerDialog_CheckBox_Preview");

            this.gbSize.Text = SR.GetString("GlyphDesignerDialog_GroupHeader_Size");

            this.lblHeight.Text = SR.GetString("GlyphDesignerDialog_GlyphSize_Label_Height");
            this.lblWidth.Text = SR.GetString("GlyphDesignerDialog_GlyphSize_Label_Width");
        }

        /// <summary>
        /// Pushes glyphSize into the width and height boxes, resizes every editor, reloads each
        /// editor's image scaled from OriginalImages, and then rebuilds the preview.
        /// </summary>
        private void UpdateGlyphSize()
        {
            // TextChanged is detached while the boxes are written, so these assignments do not
            // re-enter txtSize_TextChanged and the GlyphSize setter halfway through. The finally
            // block reattaches both handlers even if a write throws.
            this.txtHeight.TextChanged -= this.txtSize_TextChanged;
            this.txtWidth.TextChanged -= this.txtSize_TextChanged;
            try
            {
                if (this.txtWidth.Text != this.glyphSize.Width.ToString())
                    this.txtWidth.Text = this.glyphSize.Width.ToString();

                if (this.txtHeight.Text != this.glyphSize.Height.ToString())
                    this.txtHeight.Text = this.glyphSize.Height.ToString();
            }
            finally
            {
                this.txtHeight.TextChanged += this.txtSize_TextChanged;
                this.txtWidth.TextChanged += this.txtSize_TextChanged;
            }

            // Each state tab's page is expected to hold its grid-bag panel as the first control,
            // as InitializeStateTab adds it.
            foreach (UltraTab tab in this.tabStates.Tabs)
            {
                UltraGridBagLayoutPanel pnlBagLayout = tab.TabPage.Controls[0] as UltraGridBagLayoutPanel;
                if (pnlBagLayout == null)
                    return;

                foreach (Control control in pnlBagLayout.Controls)
                {
                    GlyphImageEditor glyphImageEditor = control as GlyphImageEditor;
                    if (glyphImageEditor != null)
                    {
                        glyphImageEditor.GlyphSize = this.GlyphSize;

                        UIElementButtonState uiElementButtonState = glyphImageEditor.ButtonState;
                        // Scaling always starts from the stored original, so a 13x13 image resized
                        // to 20x20 and back to 13x13 comes from the stored 13x13 source, not from
                        // the enlarged copy.
                        Image originalImage = this.OriginalImages[uiElementButtonState];
                        if (originalImage != null)
                        {
                            // new Bitmap(image, size) draws the image stretched to the new size;
                            // an empty slot stays null.
                            originalImage = new Bitmap(originalImage, this.GlyphSize);
                        }

                        glyphImageEditor.Image = originalImage;
                    }
                }
            }

            this.UpdatePreview();
        }

        /// <summary>
        /// Assigning through the property disposes the previous preview glyph info and refreshes
        /// the preview controls.
        /// </summary>
        private void UpdatePreview()
        {
            this.PreviewGlyphInfo = this.CreateCustomGlyphInfo();
        }

        #endregion //Private Methods

        #region Public Methods

        /// <summary>
        /// Gets a specified state's image.
        /// </summary>
        /// <param name="buttonState">The state for which to get the image.</param>
        /// <returns>The image for the specified button state; if any image editor was found to represent the specified state; otherwise, a null value.</returns>
        public System.Drawing.Image GetCurrentGlyphImage(UIElementButtonState buttonState)
        {
            // Returns the image of the first editor whose state equals buttonState exactly. No
            // match, such as an indeterminate state in a radio-button dialog, gives null.
            foreach (GlyphImageEditor imageEditor in this.glyphImageEditors)
                if (imageEditor.ButtonState == buttonState)
                    return imageEditor.Image;

            return null;
        }

        #endregion //Public Methods

        #endregion //Methods

        #region Event Handlers

        #region Form_Load

        /// <summary>
        /// The steps run in this order: localize the strings, detect and apply the style, pick the
        /// option pictures for the glyph type, and set the size last so the editors are rescaled
        /// once to the initial glyph info's size.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            this.LocalizeStrings();

            // StandardGlyphInfo is recognised by type and the Office styles by reference to the
            // shared UIElementDrawParams instances. The identity tests run before the
            // ImageGlyphInfo test, so a shared Office instance is never classed as Custom whatever
            // its type, and anything else, including null, is Default.
            if (this.initialGlyphInfo is StandardGlyphInfo)
                this.CurrentGlyphStyle = GlyphStyle.Standard; 
            else if (  this.initialGlyphInfo == UIElementDrawParams.Office2013CheckBoxGlyphInfo 
                    || this.initialGlyphInfo == UIElementDrawParams.Office2013RadioButtonGlyphInfo)
                this.CurrentGlyphStyle = GlyphStyle.Office2013;
            else if (this.initialGlyphInfo == UIElementDrawParams.Office2010CheckBoxGlyphInfo 
                    || this.initialGlyphInfo == UIElementDrawParams.Office2010RadioButtonGlyphInfo)
                this.CurrentGlyphStyle = GlyphStyle.Office2010;
            else if (this.initialGlyphInfo == UIElementDrawParams.Office2007CheckBoxGlyphInfo
                    || this.initialGlyphInfo == UIElementDrawParams.Office2007RadioButtonGlyphInfo)
                this.CurrentGlyphStyle = GlyphStyle.Office2007;
            else if (this.initialGlyphInfo is ImageGlyphInfo)
                this.CurrentGlyphStyle = GlyphStyle.Custom;
            else
                this.CurrentGlyphStyle = GlyphStyle.Default;


            // Remembered for the Finish prompt about losing custom images.
            this.originalGlyphStyle = this.CurrentGlyphStyle;

            // Only the four built-in style pictures depend on the glyph type. Default and Custom
            // keep their designer images, and other glyph types keep every designer image.
            switch (this.glyphType)
            {
                case GlyphType.CheckBox:
                    this.pbOptionOffice2007.Image = this.GetDialogImage("Option_Office2007_CheckBox.png");
                    this.pbOptionStandard.Image = this.GetDialogImage("Option_Standard_CheckBox.png");
                    this.pbOptionOffice2010.Image = this.GetDialogImage("Option_Office2010_CheckBox.png");
                    this.pbOptionOffice2013.Image = this.GetDialogImage("Option_Office2013_CheckBox.png");
                    break;
                case GlyphType.RadioButton:
                    this.pbOptionOffice2007.Image = this.GetDialogImage("Option_Office2007_RadioButton.png");
                    this.pbOptionStandard.Image = this.GetDialogImage("Option_Standard_RadioButton.png");
                    this.pbOptionOffice2010.Image = this.GetDialogImage("Option_Office2010_RadioButton.png");
                    this.pbOptionOffice2013.Image = this.GetDialogImage("Option_Office2013_RadioButton.png");
                    break;
            }

            // A null initial glyph info uses the default size, which equals the starting value, so
            // no rescale happens in that case.
            this.GlyphSize = this.initialGlyphInfo != null ? this.initialGlyphInfo.GlyphSize : GlyphInfoBase.DefaultGlyphSize;
        }

        #endregion //Form_Load

        #region optStep1_ValueChanged

        /// <summary>
        /// The six style option sets each hold one item and are handled as one group here: the
        /// sender identifies the chosen style, and the CurrentGlyphStyle setter clears the other
        /// sets.
        /// </summary>
        private void optStep1_ValueChanged(object sender, EventArgs e)
        {
            UltraOptionSet optionSet = sender as UltraOptionSet;

            // Prevent an unhandled exception.
            if (optionSet.Value == null || optionSet.Value is DBNull)
                return;

            if (optionSet == this.optDefault)
            { this.CurrentGlyphStyle = GlyphStyle.Default; return; }

            if (optionSet == this.optOffice2013)
            { this.CurrentGlyphStyle = GlyphStyle.Office2013; return; }

            if (optionSet == this.optOffice2010)
            { this.CurrentGlyphStyle = GlyphStyle.Office2010; return; }

            if (optionSet == this.optOffice2007)
            { this.CurrentGlyphStyle = GlyphStyle.Office2007; return; }

            if (optionSet == this.optStandard)
            { this.CurrentGlyphStyle = GlyphStyle.Standard; return; }

            if (optionSet == this.optCustom)
            { this.CurrentGlyphStyle = GlyphStyle.Custom; return; }
        }

        #endregion //optStep1_ValueChanged

        #region Custom Glyph Style events

        #region Cancel Button

        /// <summary>
        /// Clearing glyphInfo and setting DialogResult closes the modal dialog with Cancel; Esc
        /// also arrives here through CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.glyphInfo = null;
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion //Cancel Button

        #region Back Button

        /// <summary>
        /// Back only acts on step 2. Selecting step 1 raises SelectedTabChanged, which re-runs
        /// EnableButtons.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            switch (this.tabWizard.SelectedTab.Key)
            {
                case "Step 1":
                    break;
                case "Step 2":
                    this.tabWizard.Tabs["Step 1"].Selected = true;
                    break;
                default:
                    break;
            }
        }

        #endregion //Back Button

        #region Next Button

        /// <summary>
        /// Next only leaves step 1, and only when Custom is chosen, matching EnableButtons, which
        /// hides Next for every other style.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch (this.tabWizard.SelectedTab.Key)
            {
                case "Step 1":
                    if (this.CurrentGlyphStyle == GlyphStyle.Custom)
                        this.tabWizard.Tabs["Step 2"].Selected = true;
                    break;
                case "Step 2":
                    break;
            }
        }

        #endregion //Next Button

        #region Finish Button

        /// <summary>
        /// Leaving a custom glyph for another style asks for confirmation first. Choosing Cancel in
        /// that message box returns and leaves the dialog open with nothing stored.
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            if (this.originalGlyphStyle == GlyphStyle.Custom && this.CurrentGlyphStyle != GlyphStyle.Custom)
                if(UltraMessageBoxManager.Show(
                    this, 
                    SR.GetString("GlyphDesignerDialog_PromptToLoseCustomImages_Text"), 
                    SR.GetString("GlyphDesignerDialog_PromptToLoseCustomImages_Title"), 
                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;

            // Built-in styles return the shared UIElementDrawParams instances, and glyph types
            // other than radio button get the checkbox instance. Default stores null so that no
            // style is set, and Custom builds a fresh glyph info from the editors.
            switch (this.CurrentGlyphStyle)
            {
                case GlyphStyle.Default:
                    this.glyphInfo = null;
                    break;
                case GlyphStyle.Standard:
                    switch (glyphType)
                    {
                        case GlyphType.CheckBox:
                            this.glyphInfo = UIElementDrawParams.StandardCheckBoxGlyphInfo;
                            break;
                        case GlyphType.RadioButton:
                            this.glyphInfo = UIElementDrawParams.StandardRadioButtonGlyphInfo;
                            break;
                        default:
                            this.glyphInfo = UIElementDrawParams.StandardCheckBoxGlyphInfo;
                            break;
                    }
                    break;
                case GlyphStyle.Office2013:
                    switch (glyphType)
                    {
                        case GlyphType.CheckBox:
                            this.glyphInfo = UIElementDrawParams.Office2013CheckBoxGlyphInfo;
                            break;
                        case GlyphType.RadioButton:
                            this.glyphInfo = UIElementDrawParams.Office2013RadioButtonGlyphInfo;
                            break;
                        default:
                            this.glyphInfo = UIElementDrawParams.Office2013CheckBoxGlyphInfo;
                            break;
                    }
                    break;
                case GlyphStyle.Office2010:
                    switch (glyphType)
                    {
                        case GlyphType.CheckBox:
                            this.glyphInfo = UIElementDrawParams.Office2010CheckBoxGlyphInfo;
                            break;
                        case GlyphType.RadioButton:
                            this.glyphInfo = UIElementDrawParams.Office2010RadioButtonGlyphInfo;
                            break;
                        default:
                            this.glyphInfo = UIElementDrawParams.Office2010CheckBoxGlyphInfo;
                            break;
                    }
                    break;
                case GlyphStyle.Office2007:
                    switch (glyphType)
                    {
                        case GlyphType.CheckBox:
                            this.glyphInfo = UIElementDrawParams.Office2007CheckBoxGlyphInfo;
                            break;
                        case GlyphType.RadioButton:
                            this.glyphInfo = UIElementDrawParams.Office2007RadioButtonGlyphInfo;
                            break;
                        default:
                            this.glyphInfo = UIElementDrawParams.Office2007CheckBoxGlyphInfo;
                            break;
                    }
                    break;
                case GlyphStyle.Custom:
                    this.glyphInfo = this.CreateCustomGlyphInfo();
                    break;
            }

            // Setting DialogResult to OK closes the modal dialog; callers then read GlyphInfo.
            this.DialogResult = DialogResult.OK;
        }

        #endregion //Finish Button

        #region GlyphImageEditor changed

        /// <summary>
        /// An image the user edits becomes the new unscaled source for its state, so later size
        /// changes scale the edited image. The preview is then rebuilt.
        /// </summary>
        private void glyphImageEditor_GlyphImageChanged(object sender, EventArgs e)
        {
            GlyphImageEditor glyphImageEditor = sender as GlyphImageEditor;

            this.OriginalImages[glyphImageEditor.ButtonState] = glyphImageEditor.Image;

            this.UpdatePreview();
        }

        #endregion //GlyphImageEditor changed

        #endregion //Custom Glyph Style events

        #region SelectedTabChanged

        /// <summary>
        /// Keeps Back, Next and Finish in step with the wizard page now shown.
        /// </summary>
        private void tabWizard_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            this.EnableButtons();
        }

        #endregion //SelectedTabChanged

        #region Custom Size events

        /// <summary>
        /// Spin buttons step the box by one: PreviousItem adds one and NextItem subtracts one. Text
        /// that is not an integer is left alone, and a result of 0 or less is refused, so from 1
        /// the down step does nothing. Writing Text raises TextChanged, which applies the new size.
        /// </summary>
        private void txtSize_EditorSpinButtonClick(object sender, Infragistics.Win.UltraWinEditors.SpinButtonClickEventArgs e)
        {
            UltraTextEditor textEditor = sender as UltraTextEditor;

            string value = textEditor.Text;
            int size;
            if (!Int32.TryParse(value, out size))
                return;

            switch (e.ButtonType)
            {
                case SpinButtonItem.PreviousItem:
                    size++;
                    break;
                case SpinButtonItem.NextItem:
                    size--;
                    break;
            }

            if (size <= 0)
                return;

            textEditor.Text = size.ToString();
        }

        /// <summary>
        /// Reads both boxes whichever one changed, because a size needs both numbers. For example,
        /// a width of 20 with an empty or zero height is ignored until the height parses to a
        /// positive value, and then GlyphSize becomes 20 by that height.
        /// </summary>
        private void txtSize_TextChanged(object sender, EventArgs e)
        {
            UltraTextEditor textEditor = this.txtWidth;

            string value = textEditor.Text;
            int width;
            if (!Int32.TryParse(value, out width))
                return;

            textEditor = this.txtHeight;

            value = textEditor.Text;
            int height;
            if (!Int32.TryParse(value, out height))
                return;

            if (width <= 0 || height <= 0)
                return;

            this.GlyphSize = new Size(width, height);
        } 
        #endregion //Custom Size events
        #region Preview tab page tracking

        /// <summary>
        /// Shows the preview page that matches the state tab the user opens. The Disabled tab shows
        /// the disabled previews and every other visual state shows the enabled ones; radio-button
        /// dialogs use the radio pages and all other glyph types use the checkbox pages.
        /// </summary>
        private void tabStates_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Every tab is made by InitializeStateTab, which stores its VisualState in Tag.
            VisualState visualState = (VisualState)e.Tab.Tag;

            bool isNormal;
            switch (visualState)
            {
                case VisualState.Normal:
                case VisualState.MouseOver:
                case VisualState.MouseDown:
                case VisualState.MouseDownAndOver:
                    isNormal = true;
                    break;
                case VisualState.Disabled:
                    isNormal = false;
                    break;
                default:
                    isNormal = true;
                    break;
            }

            if (glyphType == GlyphType.RadioButton)
            {
                if (isNormal)
                    this.tabPreviews.SelectedTab = this.tabPreviews.Tabs["RadioButtons"];
                else
                    this.tabPreviews.SelectedTab = this.tabPreviews.Tabs["DisabledRadioButtons"];
            }
            else
            {
                if (isNormal)
                    this.tabPreviews.SelectedTab = this.tabPreviews.Tabs["CheckBox"];
                else
                    this.tabPreviews.SelectedTab = this.tabPreviews.Tabs["DisabledCheckBoxes"];
            }
        }

        #endregion //Preview tab page tracking

        #endregion //Event Handlers

        #region Overrides

        #region Dispose

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="GlyphInfoEditorForm"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">If true, releases both managed and unmanaged resources; otherwise, releases only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The editor handlers are detached and the component container is disposed only when
            // disposing is true and components is set.
            if (disposing && this.components != null)
            {
                foreach (GlyphImageEditor glyphImageEditor in this.glyphImageEditors)
                    glyphImageEditor.GlyphImageChanged -= this.glyphImageEditor_GlyphImageChanged;

                // Dispose managed
                this.components.Dispose();
            }

            // Always base.Dispose();
            base.Dispose(disposing);
        }

        #endregion //Dispose

        #endregion //Overrides

        #region Private Enums

        /// <summary>
        /// Style options.
        /// </summary>
        private enum GlyphStyle
        {
            /// <summary>
            /// Default style option.
            /// </summary>
            Default = 0,

            /// <summary>
            /// Office 2007 style option.
            /// </summary>
            Office2007 = 1,

            /// <summary>
            /// Standard style option.
            /// </summary>
            Standard = 2,

            /// <summary>
            /// Custom style option.
            /// </summary>
            Custom = 3,

            /// <summary>
            /// Office 2010 style option.
            /// </summary>
            Office2010 = 4,

            /// <summary>
            /// Office 2013 style option.
            /// </summary>
            Office2013 = 5,
        }

        /// <summary>
        /// The five visual states, in the order their tabs appear. Normal has no
        /// UIElementButtonState flag, and GetUIElementButtonState maps each of the other four to
        /// one flag.
        /// </summary>
        internal enum VisualState
        {
            Normal,
            MouseOver,
            MouseDown,
            MouseDownAndOver,
            Disabled,
        }

        #endregion //Private Enums
    }
}
