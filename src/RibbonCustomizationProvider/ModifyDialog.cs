/*
 * Shows a modal editor for one ribbon customization tree node (a ribbon group, a tool or a ribbon
 * tab) and exposes the edited caption, images and sizing settings through read-only properties
 * that read the controls directly. The constructor runs Initialize, which loads the node's current
 * values, resolves the toolbars manager and picks one of three image layouts, and then
 * InitializeStrings, which depends on the manager that Initialize resolved. The two layout flags
 * set by Initialize decide both which change handlers get hooked and which controls the Selected
 * image properties read. Every change handler sets the OK button's DialogResult to OK, so clicking
 * OK yields an OK result only after some control has changed. Handlers are hooked as the last step
 * of Initialize, so the values loaded at startup do not count as edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.Misc.GroupBox;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Nothing is written back to the node here; a caller reads the results from the internal
    /// properties, which query the live controls each time.
    /// </summary>
    class ModifyDialog : Form
    {
        #region Member Variables
        /// <summary>
        /// Resolved in Initialize from the underlying MDI object when there is one, otherwise from
        /// the node's own ribbon or tool; it stays null for an unrecognised node type.
        /// InitializeStrings and the list view handlers dereference it.
        /// </summary>
        private UltraToolbarsManager manager;
        /// <summary>
        /// Assigned in the constructor before Initialize, because both Initialize and
        /// InitializeStrings branch on it.
        /// </summary>
        private RibbonItemTreeNodeType nodeType;
        /// <summary>
        /// True while the caption row is in its trimmed layout (label width fixed, text box column
        /// absolute), so AdjustCaptionTableLayoutPanel swaps column styles only on a change of
        /// state and not on every resize.
        /// </summary>
        bool tlpCaptionTrimming;
        /// <summary>
        /// Left true only in the tabbed layout, where lvSmall, lvLarge and the two on-tab selectors
        /// are in use; Initialize clears it for tab and Quick Access Toolbar nodes and when the
        /// manager has no images.
        /// </summary>
        private bool isUsingTabControl = true;
        /// <summary>
        /// Left true only for tab and Quick Access Toolbar nodes, even when lvNoTab is hidden for
        /// lack of small images; HookupEventHandlers then still subscribes to it.
        /// </summary>
        private bool isUsingNoTabListView = true;
        #endregion    //Member Variables

        #region Constructor
        /// <summary>
        /// Order matters: nodeType must be set before Initialize switches on it, and
        /// InitializeStrings needs the manager that Initialize assigns for group and tool nodes.
        /// </summary>
        internal ModifyDialog(RibbonItemTreeNodeBase node)
        {
            this.InitializeComponent();

            this.nodeType = node.RibbonItemNodeType;

            this.Initialize(node);

            this.InitializeStrings();
        }
        #endregion Constructor

        #region Properties

        #region CanCollapse
        /// <summary>
        /// Only visible for group nodes; for any other node it returns the Default value that
        /// Initialize put in the combo box, unless a group's Settings supplied a value.
        /// </summary>
        internal DefaultableBoolean CanCollapse
        {
            get
            {
                return (DefaultableBoolean)(this.cmbCanCollapse.Value);
            }
        }
        #endregion  //CanCollapse

        #region Caption
        internal string Caption
        {
            get
            {
                return this.tbCaption.Text;
            }
        }
        #endregion  //Caption

        #region MinimumSizeOnRibbon
        /// <summary>
        /// Only loaded from the node for tools (RibbonCustomizedMinimumSize); groups and tabs keep
        /// the Default that Initialize selects, and the combo box is hidden for them.
        /// </summary>
        internal RibbonToolSize MinimumSizeOnRibbon
        {
            get
            {
                return (RibbonToolSize)(this.cmbMinSize.Value);
            }
        }
        #endregion MinimumSizeOnRibbon

        #region RibbonItemSize
        /// <summary>
        /// For tabs, Initialize forces this back to Default and then hides the behaviors area, so a
        /// tab node always reports Default.
        /// </summary>
        internal RibbonToolSize RibbonItemSize
        {
            get
            {
                return (RibbonToolSize)(this.cmbPreferredToolSize.Value);
            }
        }
        #endregion RibbonItemSize

        #region SelectedLargeImage
        /// <summary>
        /// In the tabbed layout, a selection in lvLarge wins over the custom image, and the image
        /// is looked up by key in the manager's large image list. The image selector handlers clear
        /// that selection whenever a custom image is picked, so the two sources do not compete.
        /// </summary>
        internal Image SelectedLargeImage
        {
            get
            {
                if (this.isUsingTabControl)
                {
                    if (this.lvLarge.SelectedItems.Count > 0)
                    {
                        string skey = this.lvLarge.SelectedItems.First.Key;
                        return this.manager.ImageListLarge.Images[skey];
                    }
                    else
                    {
                        return this.imageSelectorOnLargeTab.Image;
                    }
                }
                else
                {
                    return this.largeImageSelectorNoTab.Image;
                }
            }
        }
        #endregion SelectedLargeImage

        #region SelectedLargeImageKey
        /// <summary>
        /// Empty whenever the large image did not come from the manager's list, either because a
        /// custom image was chosen or because the no-tab layout is in use; callers can use this to
        /// tell a list key from a standalone image.
        /// </summary>
        internal string SelectedLargeImageKey
        {
            get
            {
                if (this.isUsingTabControl && this.lvLarge.SelectedItems.Count > 0)
                {
                    return this.lvLarge.SelectedItems.First.Key;
                }
                return String.Empty;
            }
        }
        #endregion SelectedLargeImageKey

        #region SelectedSmallImage
        /// <summary>
        /// Mirrors SelectedLargeImage, but in the no-tab layout the lvNoTab selection (a key in the
        /// small image list) takes priority over smallImageSelectorNoTab.
        /// </summary>
        internal Image SelectedSmallImage
        {
            get
            {
                if (this.isUsingTabControl)
                {
                    if (this.lvSmall.SelectedItems.Count > 0)
                    {
                        string skey = this.lvSmall.SelectedItems.First.Key;
                        return this.manager.ImageListSmall.Images[skey];
                    }
                    else
                    {
                        return this.imageSelectorOnSmallTab.Image;
                    }
                }
                else
                {
                    if (this.lvNoTab.SelectedItems.Count > 0)
                    {
                        string skey2 = this.lvNoTab.SelectedItems.First.Key;
                        return this.manager.ImageListSmall.Images[skey2];
                    }
                    else
                    {
                        return this.smallImageSelectorNoTab.Image;
                    }
                }
            }
        }
        #endregion SelectedSmallImage

        #region SelectedSmallImageKey
        /// <summary>
        /// Returns the key of the first selected list item in whichever small-image list the
        /// current layout uses, otherwise empty; the list views are set for single selection, so
        /// First is the only selected item.
        /// </summary>
        internal string SelectedSmallImageKey
        {
            get
            {
                if (this.isUsingTabControl)
                {
                    if (this.lvSmall.SelectedItems.Count > 0)
                    {
                        return this.lvSmall.SelectedItems.First.Key;
                    }
                }
                else
                {
                    if (this.lvNoTab.SelectedItems.Count > 0)
                    {
                        return this.lvNoTab.SelectedItems.First.Key;
                    }
                }
                return String.Empty;
            }
        }
        #endregion SelectedSmallImageKey

        #endregion  //Properties

        #region Methods

        /// <summary>
        /// Keeps the caption text box at least its minimum width by letting the parent path label
        /// shrink (with the ellipsis trimming set in InitializeComponent) when the caption row gets
        /// too narrow. It runs once at the end of Initialize and again on each tlpCaption
        /// SizeChanged.
        /// </summary>
        private void AdjustCaptionTableLayoutPanel()
        {
            // Width left for the label once the text box minimum, the label's X offset and two
            // horizontal margins are taken out. For example, a row 377 wide with a 75 minimum,
            // offset 16 and margin 6 gives 377 - 75 - 16 - 12 = 274.
            int valueIfTrimming = this.tlpCaption.Width - this.tbCaption.MinimumSize.Width - this.lblParentPath.Location.X - this.tlpCaption.Margin.Horizontal * 2;

            // Trims when the label's preferred width would not fit next to the text box. With the
            // numbers above, a preferred width of 74 needs 177 and fits in 377, while 300 needs
            // 403 and triggers trimming.
            if (this.tlpCaption.Width < this.lblParentPath.PreferredSize.Width + this.tbCaption.MinimumSize.Width + this.lblParentPath.Location.X + this.tlpCaption.Margin.Horizontal * 2)
            {
                this.tlpCaption.SuspendLayout();

                //Assume that we don't have enough space for everything; start "sideway trimming"
                if (!this.tlpCaptionTrimming)
                {
                    // Turning AutoSize off lets the explicit Size below stick; the label column
                    // takes the remaining percentage while the text box column is pinned to its
                    // minimum width plus one margin.
                    this.lblParentPath.AutoSize = false;
                    this.tlpCaption.ColumnStyles[0] = new ColumnStyle(SizeType.Percent, 100);
                    this.tlpCaption.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, this.tbCaption.MinimumSize.Width + this.tlpCaption.Margin.Horizontal);

                    this.tlpCaptionTrimming = true;
                }

                // Reapplied on every narrow resize, not just on entry, so the label follows the
                // row width while trimming is active.
                this.lblParentPath.Size = new Size(valueIfTrimming, this.lblParentPath.PreferredSize.Height);
                this.tlpCaption.ResumeLayout(true);
            }
            else
            {
                // Enough room again: restore the designer's column styles (auto-sized label
                // column, text box filling the rest) only if a trimmed layout was applied earlier.
                if (this.tlpCaptionTrimming)
                {
                    this.tlpCaption.SuspendLayout();
                    this.lblParentPath.AutoSize = true;
                    this.tlpCaption.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize);
                    this.tlpCaption.ColumnStyles[1] = new ColumnStyle(SizeType.Percent, 100);

                    this.tlpCaptionTrimming = false;
                    this.tlpCaption.ResumeLayout(true);
                }
            }
        }

        /// <summary>
        /// Subscribes only to the controls of the active layout, as recorded by the two flags.
        /// Called as the final step of Initialize, so loading values, preselecting list items and
        /// calling SetImage there never mark the dialog as changed.
        /// </summary>
        private void HookupEventHandlers()
        {
            if (this.isUsingTabControl)
            {
                this.imageSelectorOnSmallTab.ImageChanged += new CustomImageSelector.ImageChangedEventHandler(this.imageSelectorOnSmallTab_ImageChanged);
                this.lvSmall.ItemSelectionChanged += new ItemSelectionChangedEventHandler(this.lvSmall_ItemSelectionChanged);
                this.imageSelectorOnLargeTab.ImageChanged += new CustomImageSelector.ImageChangedEventHandler(this.imageSelectorOnLargeTab_ImageChanged);
                this.lvLarge.ItemSelectionChanged += new ItemSelectionChangedEventHandler(this.lvLarge_ItemSelectionChanged);
            }
            else
            {
                // Skipped in the layout without any images, where lvNoTab is hidden and never
                // filled.
                if (this.isUsingNoTabListView)
                {
                    this.lvNoTab.ItemSelectionChanged += new ItemSelectionChangedEventHandler(this.lvNoTab_ItemSelectionChanged);
                }
                this.smallImageSelectorNoTab.ImageChanged += new CustomImageSelector.ImageChangedEventHandler(this.smallImageSelectorNoTab_ImageChanged);
                this.largeImageSelectorNoTab.ImageChanged += new CustomImageSelector.ImageChangedEventHandler(this.largeImageSelectorNoTab_ImageChanged);
            }

            // The behavior combo boxes and the caption box are hooked in every layout, including
            // those where Initialize hides them.
            this.cmbPreferredToolSize.SelectionChanged += new EventHandler(this.cmbPreferredToolSize_SelectionChanged);
            this.cmbCanCollapse.SelectionChanged += new EventHandler(this.cmbCanCollapse_SelectionChanged);
            this.cmbMinSize.SelectionChanged += new EventHandler(this.cmbMinSize_SelectionChanged);
            this.tbCaption.TextChanged += new EventHandler(this.tbCaption_TextChanged);
        }

        /// <summary>
        /// Loads the node's values into the controls, resolves manager, and then chooses a layout:
        /// a no-tab layout with only a small image for tabs and Quick Access Toolbar tools, tabbed
        /// small and large lists when the manager has any images, or bare image selectors
        /// otherwise. It then hides behavior rows that do not apply, styles the section headers,
        /// and hooks the handlers last.
        /// </summary>
        private void Initialize(RibbonItemTreeNodeBase node)
        {
            // Work on tbCaption as the first item to set text since values in comboboxes seem 
            // to make strange changes on tbCaption.
            this.tbCaption.Text = node.Text;

            // The parent path is FullPath cut at the last occurrence of the node's text; for a
            // FullPath "Home > Paste" and Text "Paste" the label shows "Home > ".
            string s = node.FullPath;
            this.lblParentPath.Text = s.Substring(0, s.LastIndexOf(node.Text));

            string enumText;
            // Both size combo boxes get one item per RibbonToolSize value, showing the localized
            // text found under "ModifyDialog_RibbonToolSize_" plus the enum name; the item value
            // is the enum itself, which the properties cast back.
            foreach (RibbonToolSize eSize in Enum.GetValues(typeof(RibbonToolSize)))
            {
                enumText = SR.GetString("ModifyDialog_RibbonToolSize_" + eSize.ToString());
                this.cmbPreferredToolSize.Items.Add(eSize, enumText);
                this.cmbMinSize.Items.Add(eSize, enumText);
            }
            this.cmbPreferredToolSize.Value = RibbonToolSize.Default;
            this.cmbMinSize.Value = RibbonToolSize.Default;

            foreach (DefaultableBoolean eDfltBool in Enum.GetValues(typeof(DefaultableBoolean)))
            {
                enumText = SR.GetString("ModifyDialog_DefaultableBoolean_" + eDfltBool.ToString());
                this.cmbCanCollapse.Items.Add(eDfltBool, enumText);
            }
            this.cmbCanCollapse.Value = DefaultableBoolean.Default;

            Image imgSmall = null;
            string strImgSmallKey = String.Empty;
            Image imgLarge = null;
            string strImgLargeKey = String.Empty;

            // Each case resolves manager and loads the current settings. A customized image is
            // stored as an object that can be either a string key into an image list or an Image,
            // so each "as" pair leaves exactly one of key and image set, and the other null.
            switch (this.nodeType)
            {
                case RibbonItemTreeNodeType.RibbonGroupNode:
                    {
                        RibbonGroup g = ((RibbonGroupNode)(node)).Group;

                        // A group that has an underlying MDI group takes its manager from that
                        // group's ribbon instead of its own.
                        this.manager = g.UnderlyingMdiGroup != null ? g.UnderlyingMdiGroup.Ribbon.ToolbarsManager : g.Ribbon.ToolbarsManager;

                        this.cmbPreferredToolSize.Value = g.PreferredToolSize;

                        if (g.HasSettings)
                        {
                            this.cmbCanCollapse.Value = g.Settings.CanCollapse;
                        }

                        object caption = g.RibbonCustomizedCaptionImage;
                        
                        if (caption != null)
                        {
                            strImgSmallKey = caption as string;
                            imgSmall = caption as Image;
                        }

                        object collapsedImg = g.RibbonCustomizedCollapsedImage;

                        if (collapsedImg != null)
                        {
                            strImgLargeKey = collapsedImg as string;
                            imgLarge = collapsedImg as Image;
                        }

                        break;
                    }
                case RibbonItemTreeNodeType.ToolNode:
                    {
                        ToolBase t = ((ToolNode)(node)).Tool;

                        // The tool's customized sizes overwrite the Default chosen above;
                        // MinimumSize is loaded only for tools.
                        this.manager = t.UnderlyingTool != null ? t.UnderlyingTool.ToolbarsManager : t.ToolbarsManager;

                        this.cmbPreferredToolSize.Value = t.RibbonCustomizedPreferredSize;
                        this.cmbMinSize.Value = t.RibbonCustomizedMinimumSize;

                        object smallImage = t.RibbonCustomizedSmallImage;

                        if (smallImage != null)
                        {
                            strImgSmallKey = smallImage as string;
                            imgSmall = smallImage as Image;
                        }

                        object largeImage = t.RibbonCustomizedLargeImage;

                        if (largeImage != null)
                        {
                            strImgLargeKey = largeImage as string;
                            imgLarge = largeImage as Image;
                        }

                        // Tools replace the caption set at the top with the resolved caption; this
                        // happens after the combo boxes are filled, which the first comment in
                        // this method relies on.
                        this.tbCaption.Text = t.CaptionResolved;

                        break;
                    }
                case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        RibbonTab t = ((RibbonTabNode)(node)).Tab;

                        this.manager = t.UnderlyingTab != null ? t.UnderlyingTab.Ribbon.ToolbarsManager : t.Ribbon.ToolbarsManager;

                        // Tabs only carry one image, held in the small slots; the large key and
                        // image stay empty.
                        this.cmbPreferredToolSize.Value = RibbonToolSize.Default;

                        object image = t.RibbonCustomizedImage;

                        if (image != null)
                        {
                            strImgSmallKey = image as string;
                            imgSmall = image as Image;
                        }

                        break;
                    }
                // Any other node type leaves manager null and returns before any layout work,
                // hook-up or caption adjustment.
                default:
                    {
                        this.manager = null;
                        return;
                    }
            }

            // A list counts as usable only when it exists and holds at least one image; an empty
            // list is treated like no list.
            ImageList imgListSmall = this.manager.ImageListSmall;
            ImageList imgListLarge = this.manager.ImageListLarge;

            bool hasListLargeImages = imgListLarge != null && imgListLarge.Images.Count > 0;
            bool hasListSmallImages = imgListSmall != null && imgListSmall.Images.Count > 0;

            // Tools owned by the Quick Access Toolbar are handled like tabs: one small image and
            // no sizing behaviors.
            bool isQatMember = this.nodeType == RibbonItemTreeNodeType.ToolNode && ((ToolNode)(node)).Tool.Owner is QuickAccessToolbar;

            #region "No tabs" condition
            // No-tab layout: the tab control row and the large selector row collapse to zero, and
            // the form shrinks by the hidden selector's height so the remaining rows keep their
            // size.
            if (this.nodeType == RibbonItemTreeNodeType.RibbonTabNode || isQatMember)
            {
                this.ultraTabControl1.Visible = false;
                this.tlpEntireDialog.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                this.largeImageSelectorNoTab.Visible = false;
                this.tlbNoTab.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);

                this.Height -= this.largeImageSelectorNoTab.Height;

                if (hasListSmallImages)
                {
                    this.lvNoTab.View = UltraListViewStyle.Thumbnails;
                    this.lvNoTab.ViewSettingsThumbnails.ImageSize = this.manager.ImageSizeSmall;
                    this.lvNoTab.ViewSettingsThumbnails.TextAreaAlignment = TextAreaAlignment.Right;
                    this.lvNoTab.ViewSettingsThumbnails.Spacing = new Size(1, 1);
                    this.lvNoTab.ViewSettingsThumbnails.Alignment = ItemAlignment.LeftToRight;

                    bool isImageSelected = false;

                    // Adds one thumbnail per small image, keyed by its image-list key. The first
                    // item whose key equals the stored key is preselected and its list image
                    // replaces imgSmall, so the preview shows the list's image. A stored Image
                    // leaves the key null, so nothing matches.
                    for (int i = 0; i < imgListSmall.Images.Count; i++)
                    {
                        UltraListViewItem newItem = new UltraListViewItem(imgListSmall.Images.Keys[i]);
                        newItem.Appearance.Image = imgListSmall.Images[i];
                        this.lvNoTab.Items.Add(newItem);

                        if (!isImageSelected && newItem.Key == strImgSmallKey)
                        {
                            newItem.Control.SelectedItems.Add(newItem, true);
                            imgSmall = imgListSmall.Images[strImgSmallKey];
                            isImageSelected = true;
                        }
                    }
                    // SetImage gets both the image and the key so the selector can show which list
                    // entry is in use.
                    this.smallImageSelectorNoTab.SetImage(imgSmall, strImgSmallKey);
                }
                else
                {
                    // No small images: hide the list, collapse its row and shrink the form; the
                    // selector alone still shows the stored image.
                    this.lvNoTab.Visible = false;
                    this.tlbNoTab.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);

                    this.Height -= this.lvNoTab.Height;

                    this.smallImageSelectorNoTab.SetImage(imgSmall, strImgSmallKey);
                }
                // isUsingNoTabListView stays true here, even in the branch above where lvNoTab is
                // hidden.
                this.isUsingTabControl = false;
            }
            #endregion "No tabs" condition
            else if (hasListSmallImages || hasListLargeImages)
            {
                // Tabbed layout: the no-tab panel (row 4) collapses and both tabs are filled from
                // the manager's lists.
                this.tlbNoTab.Visible = false;
                this.tlpEntireDialog.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);

                if (hasListLargeImages)
                {
                    this.lvLarge.View = UltraListViewStyle.Thumbnails;
                    this.lvLarge.ViewSettingsThumbnails.ImageSize = this.manager.ImageSizeLarge;
                    this.lvLarge.ViewSettingsThumbnails.TextAreaAlignment = TextAreaAlignment.Right;
                    this.lvLarge.ViewSettingsThumbnails.Spacing = new Size(1, 1);
                    this.lvLarge.ViewSettingsThumbnails.Alignment = ItemAlignment.LeftToRight;

                    bool isImageSelected = false;

                    for (int i = 0; i < imgListLarge.Images.Count; i++)
                    {
                        UltraListViewItem newItem = new UltraListViewItem(imgListLarge.Images.Keys[i]);
                        newItem.Appearance.Image = imgListLarge.Images[i];
                        this.lvLarge.Items.Add(newItem);

                        if (!isImageSelected && newItem.Key == strImgLargeKey)
                        {
                            newItem.Control.SelectedItems.Add(newItem, true);
                            imgLarge = imgListLarge.Images[strImgLargeKey];
                            isImageSelected = true;
                        }
                    }
                    this.imageSelectorOnLargeTab.SetImage(imgLarge, strImgLargeKey);
                }
                else
                {
                    // With no large images the tab shows one disabled list item carrying a
                    // localized message, so the tab is never blank.
                    this.lvLarge.View = UltraListViewStyle.List;
                    this.lvLarge.Enabled = false;
                    this.lvLarge.ItemSettings.Appearance.TextHAlign = HAlign.Center;
                    this.lvLarge.ViewSettingsList.ImageSize = Size.Empty;
                    this.lvLarge.ViewSettingsList.MultiColumn = false;
                    this.lvLarge.Items.Add("NoImagesAvailable", SR.GetString("ModifyDialog_ListViewLarge_NoImagesAvailable"));
                }

                //Fill ListView of small icons
                if (hasListSmallImages)
                {
                    this.lvSmall.View = UltraListViewStyle.Thumbnails;
                    this.lvSmall.ViewSettingsThumbnails.ImageSize = this.manager.ImageSizeSmall;
                    this.lvSmall.ViewSettingsThumbnails.TextAreaAlignment = TextAreaAlignment.Right;
                    this.lvSmall.ViewSettingsThumbnails.Spacing = new Size(1, 1);
                    this.lvSmall.ViewSettingsThumbnails.Alignment = ItemAlignment.LeftToRight;

                    bool isImageSelected = false;

                    for (int i = 0; i < imgListSmall.Images.Count; i++)
                    {
                        UltraListViewItem newItem = new UltraListViewItem(imgListSmall.Images.Keys[i]);
                        newItem.Appearance.Image = imgListSmall.Images[i];
                        this.lvSmall.Items.Add(newItem);

                        if (!isImageSelected && newItem.Key == strImgSmallKey)
                        {
                            newItem.Control.SelectedItems.Add(newItem, true);
                            imgSmall = imgListSmall.Images[strImgSmallKey];
                            isImageSelected = true;
                        }
                    }
                    this.imageSelectorOnSmallTab.SetImage(imgSmall, strImgSmallKey);
                }
                else
                {
                    this.lvSmall.View = UltraListViewStyle.List;
                    this.lvSmall.Enabled = false;
                    this.lvSmall.ItemSettings.Appearance.TextHAlign = HAlign.Center;
                    this.lvSmall.ViewSettingsList.ImageSize = Size.Empty;
                    this.lvSmall.ViewSettingsList.MultiColumn = false;
                    this.lvSmall.Items.Add("NoImagesAvailable", SR.GetString("ModifyDialog_ListViewSmall_NoImagesAvailable"));
                }

                // isUsingTabControl keeps its initial true, so this branch selects the tabbed
                // paths in the properties and in HookupEventHandlers.
                this.isUsingNoTabListView = false;
            }
            else
            {
                // Neither list holds images: both selectors stay visible in the no-tab panel
                // without a list. The extra 30 pixels subtracted from the form height go beyond
                // the list's own height.
                this.ultraTabControl1.Visible = false;
                this.tlpEntireDialog.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);

                this.lvNoTab.Visible = false;
                this.tlbNoTab.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);

                this.Height -= this.lvNoTab.Height + 30;

                // Keys are passed empty because there is no list whose entries they could refer
                // to.
                this.smallImageSelectorNoTab.SetImage(imgSmall, String.Empty);
                this.largeImageSelectorNoTab.SetImage(imgLarge, String.Empty);

                this.isUsingTabControl = false;
                this.isUsingNoTabListView = false;
            }

            // Hides behavior rows that do not apply: tabs and Quick Access Toolbar tools lose the
            // whole behaviors section and shrink the form by its height; groups lose the minimum
            // size row (1); other tools lose the can-collapse row (2).
            switch (this.nodeType)
            {
                case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        //Hide the toggle-behaviors groupbox since tabs don't have such settings
                        this.tlpEntireDialog.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                        this.gbBehaviors.Visible = false;
                        this.Height -= this.gbBehaviors.Height;

                        //Collapse the tlp containing the groupbox so it doesn't show even a resizing "splitter"
                        this.tlpEntireDialog.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                        this.Height -= this.tlpBehaviors.PreferredSize.Height;
                        this.tlpBehaviors.Visible = false;
                        break;
                    }
                case RibbonItemTreeNodeType.RibbonGroupNode:
                    { 
                        // Collapsing the row alone still leaves the controls laid out, so both the
                        // label and the combo box are hidden as well.
                        this.tlpBehaviors.RowStyles[1] = new RowStyle(SizeType.Absolute, 0);
                        this.lblMinSize.Visible = false;
                        this.cmbMinSize.Visible = false;
                        break;
                    }
                case RibbonItemTreeNodeType.ToolNode:
                    { 
                        if (isQatMember)
                        {
                            //Hide the toggle-behaviors groupbox
                            this.tlpEntireDialog.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                            this.gbBehaviors.Visible = false;
                            this.Height -= this.gbBehaviors.Height;

                            //Collapse the tlp containing the groupbox so it doesn't show even a resizing "splitter"
                            this.tlpEntireDialog.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                            this.tlpBehaviors.Visible = false;
                            this.Height -= this.tlpBehaviors.PreferredSize.Height;
                        }
                        else
                        {
                            this.tlpBehaviors.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                            this.lblCanCollapse.Visible = false;
                            this.cmbCanCollapse.Visible = false;
                        }
                        break;
                    }
            }

            // Shrinks each section group box down to its header so it reads as a heading above the
            // controls in the next row.
            this.ResizeGroupBoxHeader(this.gbCaption);
            this.ResizeGroupBoxHeader(this.gbAddIcon);
            this.ResizeGroupBoxHeader(this.gbBehaviors);

            // One draw filter instance is shared by all three header group boxes.
            InternalDialogGroupboxHeaderUIElementDrawfilter drawFilter = new InternalDialogGroupboxHeaderUIElementDrawfilter();
            this.gbBehaviors.DrawFilter = drawFilter;
            this.gbCaption.DrawFilter = this.gbAddIcon.DrawFilter = drawFilter;

            // Runs after the caption and parent path texts are set, since the trimming test
            // depends on the label's preferred width.
            this.AdjustCaptionTableLayoutPanel();

            this.HookupEventHandlers();
        }

        /// <summary>
        /// Sets localized titles and labels by node type. Tabs and tools both produce a description
        /// that feeds the dialog title and the caption header; a tool stores its description in
        /// groupDescription. The tab texts include the manager's image sizes, so this must run
        /// after Initialize has set manager for group and tool nodes.
        /// </summary>
        private void InitializeStrings()
        {
            string tabDescription = null;
            string groupDescription = null;

            switch (this.nodeType)
            {
                case RibbonItemTreeNodeType.RibbonTabNode:
                    {
                        tabDescription = SR.GetString("ModifyDialog_RibbonTab");
                        break;
                    }
                case RibbonItemTreeNodeType.RibbonGroupNode:
                    {
                        groupDescription = SR.GetString("ModifyDialog_RibbonGroup");
                        this.lblCanCollapse.Text = SR.GetString("ModifyDialog_Label_CanCollapse");
                        this.lblPreferredSize.Text = SR.GetString("ModifyDialog_GroupLabel_PreferredSize");
                        // The tab captions are formatted with the width and height of the
                        // manager's small and large image sizes, replacing the fixed 16x16 and
                        // 32x32 texts from InitializeComponent.
                        this.ultraTabControl1.Tabs["Small"].Text = SR.GetString("ModifyDialog_GroupCaptionTab_Text",
                                                                                 this.manager.ImageSizeSmall.Width,
                                                                                 this.manager.ImageSizeSmall.Height);
                        this.ultraTabControl1.Tabs["Large"].Text = SR.GetString("ModifyDialog_GroupCollapsedTab_Text",
                                                                                 this.manager.ImageSizeLarge.Width,
                                                                                 this.manager.ImageSizeLarge.Height);
                        break;
                    }
                case RibbonItemTreeNodeType.ToolNode:
                    {
                        groupDescription = SR.GetString("ModifyDialog_Tool");
                        this.lblPreferredSize.Text = SR.GetString("ModifyDialog_ToolLabel_PreferredSize");
                        this.lblMinSize.Text = SR.GetString("ModifyDialog_ToolLabel_MinimumSize");
                        this.ultraTabControl1.Tabs["Small"].Text = SR.GetString("ModifyDialog_ToolSmallTab_Text",
                                                                                 this.manager.ImageSizeSmall.Width,
                                                                                 this.manager.ImageSizeSmall.Height);
                        this.ultraTabControl1.Tabs["Large"].Text = SR.GetString("ModifyDialog_ToolLargeTab_Text",
                                                                                 this.manager.ImageSizeLarge.Width,
                                                                                 this.manager.ImageSizeLarge.Height);
                        break;
                    }
            }

            // A tab node sets only tabDescription, and a group or tool sets only groupDescription,
            // so the ?? picks whichever one was set.
            this.Text = SR.GetString("ModifyDialog_DialogText", tabDescription ?? groupDescription);
            this.gbCaption.Text = SR.GetString("ModifyDialog_HeaderCaptionText", tabDescription ?? groupDescription);
            this.gbAddIcon.Text = SR.GetString("ModifyDialog_HeaderCustomImageText");
            this.gbBehaviors.Text = SR.GetString("ModifyDialog_HeaderSizingBehaviorsText");

            this.btnOK.Text = SR.GetString("Button_OK");
            this.btnCancel.Text = SR.GetString("Button_Cancel");
        }

        /// <summary>
        /// Sets the group box height to its header element's height plus 3; a 17 pixel header gives
        /// a 20 pixel box. If no header element is found the height is left unchanged.
        /// </summary>
        private void ResizeGroupBoxHeader(Infragistics.Win.Misc.UltraGroupBox groupBox)
        {
            GroupBoxHeaderUIElement headerUIElem = groupBox.UIElement.GetDescendant(typeof(GroupBoxHeaderUIElement)) as GroupBoxHeaderUIElement;

            if (headerUIElem != null)
            {
                groupBox.Height = headerUIElem.Rect.Height + 3;
            }
        }

        #endregion //Methods

        #region Event Handler

        /// <summary>
        /// btnOK itself carries DialogResult None until a change handler sets it to OK, so this
        /// Close returns OK to the caller only after an edit.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This and the other change handlers only flag the dialog as changed; they don't validate
        /// or apply anything.
        /// </summary>
        private void cmbCanCollapse_SelectionChanged(object sender, EventArgs e)
        {
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void cmbMinSize_SelectionChanged(object sender, EventArgs e)
        {
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void cmbPreferredToolSize_SelectionChanged(object sender, EventArgs e)
        {
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void imageSelectorOnLargeTab_ImageChanged(object sender, EventArgs e)
        {
            // Picking a custom image drops the list selection, so SelectedLargeImage falls through
            // to the selector and SelectedLargeImageKey returns empty.
            this.lvLarge.SelectedItems.Clear();
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void imageSelectorOnSmallTab_ImageChanged(object sender, EventArgs e)
        {
            this.lvSmall.SelectedItems.Clear();
            this.btnOK.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The no-tab large selector has no list beside it, so there is no selection to clear.
        /// </summary>
        private void largeImageSelectorNoTab_ImageChanged(object sender, EventArgs e)
        {
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void lvLarge_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            // An empty selection (for example after an image selector handler clears it) leaves
            // the preview alone; a new selection loads the list image and its key into the
            // selector.
            if (this.lvLarge.SelectedItems.Count > 0)
            {
                string skey = this.lvLarge.SelectedItems.First.Key;
                this.imageSelectorOnLargeTab.SetImage(this.manager.ImageListLarge.Images[skey], skey);
            }
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void lvNoTab_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            if (this.lvNoTab.SelectedItems.Count > 0)
            {
                string skey = this.lvNoTab.SelectedItems.First.Key;
                this.smallImageSelectorNoTab.SetImage(this.manager.ImageListSmall.Images[skey], skey);
            }
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void lvSmall_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            if (this.lvSmall.SelectedItems.Count > 0)
            {
                string skey = this.lvSmall.SelectedItems.First.Key;
                this.imageSelectorOnSmallTab.SetImage(this.manager.ImageListSmall.Images[skey], skey);
            }
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void smallImageSelectorNoTab_ImageChanged(object sender, EventArgs e)
        {
            this.lvNoTab.SelectedItems.Clear();
            this.btnOK.DialogResult = DialogResult.OK;
        }

        private void tbCaption_TextChanged(object sender, EventArgs e)
        {
            this.btnOK.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired in InitializeComponent, so it also fires during the designer layout before
        /// Initialize runs.
        /// </summary>
        private void tlpCaption_SizeChanged(object sender, EventArgs e)
        {
            this.AdjustCaptionTableLayoutPanel();
        }

        #endregion  //Event Handler

        #region Designer

        private System.ComponentModel.IContainer components;
        private UltraGroupBox gbBackground;
        private UltraButton btnCancel;
        private UltraButton btnOK;
        /// <summary>
        /// Rows: 0 caption header, 1 caption row, 2 image header, 3 tab control, 4 no-tab panel, 5
        /// behaviors header, 6 behaviors table, 7 buttons. Initialize collapses rows by these
        /// indices.
        /// </summary>
        private TableLayoutPanel tlpEntireDialog;
        private Panel pnlOKCancel;
        private InboxControlStyler inboxControlStyler1;
        private UltraGroupBox gbCaption;
        private UltraFormManager ultraFormManager1;
        private UltraFormDockArea _ModifyDialog_UltraFormManager_Dock_Area_Left;
        private UltraFormDockArea _ModifyDialog_UltraFormManager_Dock_Area_Right;
        private UltraFormDockArea _ModifyDialog_UltraFormManager_Dock_Area_Top;
        private UltraFormDockArea _ModifyDialog_UltraFormManager_Dock_Area_Bottom;
        private UltraGroupBox gbBehaviors;
        private UltraGroupBox gbAddIcon;
        private TableLayoutPanel tlpCaption;
        private UltraTextEditor tbCaption;
        private Panel pnlCaptionPath;
        private UltraLabel lblParentPath;
        private UltraComboEditor cmbPreferredToolSize;
        /// <summary>
        /// Tabs are looked up by the keys "Small" and "Large" in InitializeStrings.
        /// </summary>
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraListView lvSmall;
        private UltraListView lvLarge;
        private CustomImageSelector imageSelectorOnSmallTab;
        private CustomImageSelector imageSelectorOnLargeTab;
        /// <summary>
        /// Rows: 0 large image selector, 1 small image selector, 2 lvNoTab; Initialize collapses
        /// rows 0 and 2 by index.
        /// </summary>
        private TableLayoutPanel tlbNoTab;
        private CustomImageSelector smallImageSelectorNoTab;
        private UltraListView lvNoTab;
        private CustomImageSelector largeImageSelectorNoTab;
        /// <summary>
        /// Rows: 0 preferred size, 1 minimum size, 2 can collapse; Initialize collapses rows 1 or 2
        /// by index depending on node type.
        /// </summary>
        private TableLayoutPanel tlpBehaviors;
        private UltraLabel lblPreferredSize;
        private UltraLabel lblMinSize;
        private UltraLabel lblCanCollapse;
        private UltraComboEditor cmbMinSize;
        private UltraComboEditor cmbCanCollapse;

        /// <summary>
        /// Only the component container is disposed here; the controls are disposed through the
        /// form's own Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and the initial layout. btnCancel gets DialogResult Cancel while
        /// btnOK gets none, and they are set as the Cancel and Accept buttons. tlpCaption's
        /// SizeChanged hook is also attached here, before the constructor's Initialize runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.imageSelectorOnSmallTab = new CustomImageSelector();
            this.lvSmall = new UltraListView();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.imageSelectorOnLargeTab = new CustomImageSelector();
            this.lvLarge = new UltraListView();
            this.gbBackground = new UltraGroupBox();
            this.tlpEntireDialog = new TableLayoutPanel();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.gbBehaviors = new UltraGroupBox();
            this.gbAddIcon = new UltraGroupBox();
            this.gbCaption = new UltraGroupBox();
            this.tlpCaption = new TableLayoutPanel();
            this.tbCaption = new UltraTextEditor();
            this.pnlCaptionPath = new Panel();
            this.lblParentPath = new UltraLabel();
            this.pnlOKCancel = new Panel();
            this.btnOK = new UltraButton();
            this.btnCancel = new UltraButton();
            this.tlbNoTab = new TableLayoutPanel();
            this.smallImageSelectorNoTab = new CustomImageSelector();
            this.lvNoTab = new UltraListView();
            this.largeImageSelectorNoTab = new CustomImageSelector();
            this.tlpBehaviors = new TableLayoutPanel();
            this.cmbPreferredToolSize = new UltraComboEditor();
            this.lblPreferredSize = new UltraLabel();
            this.lblMinSize = new UltraLabel();
            this.lblCanCollapse = new UltraLabel();
            this.cmbMinSize = new UltraComboEditor();
            this.cmbCanCollapse = new UltraComboEditor();
            this.inboxControlStyler1 = new InboxControlStyler(this.components);
            this.ultraFormManager1 = new UltraFormManager(this.components);
            this._ModifyDialog_UltraFormManager_Dock_Area_Left = new UltraFormDockArea();
            this._ModifyDialog_UltraFormManager_Dock_Area_Right = new UltraFormDockArea();
            this._ModifyDialog_UltraFormManager_Dock_Area_Top = new UltraFormDockArea();
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom = new UltraFormDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvSmall)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvLarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackground)).BeginInit();
            this.gbBackground.SuspendLayout();
            this.tlpEntireDialog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBehaviors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAddIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCaption)).BeginInit();
            this.tlpCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCaption)).BeginInit();
            this.pnlCaptionPath.SuspendLayout();
            this.pnlOKCancel.SuspendLayout();
            this.tlbNoTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvNoTab)).BeginInit();
            this.tlpBehaviors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPreferredToolSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMinSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCanCollapse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.imageSelectorOnSmallTab);
            this.ultraTabPageControl1.Controls.Add(this.lvSmall);
            this.ultraTabPageControl1.Location = new Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new Size(375, 171);
            // 
            // imageSelectorOnSmallTab
            // 
            this.imageSelectorOnSmallTab.BackColor = Color.Transparent;
            this.imageSelectorOnSmallTab.Dock = DockStyle.Top;
            this.imageSelectorOnSmallTab.Location = new Point(0, 0);
            this.imageSelectorOnSmallTab.Name = "imageSelectorOnSmallTab";
            this.imageSelectorOnSmallTab.PreviewSize = new Size(42, 42);
            this.imageSelectorOnSmallTab.Size = new Size(375, 86);
            this.imageSelectorOnSmallTab.TabIndex = 5;
            // 
            // lvSmall
            // 
            this.lvSmall.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvSmall.BorderStyle = UIElementBorderStyle.Solid;
            appearance1.BackColor = Color.FromArgb(255, 255, 192);
            this.lvSmall.ItemSettings.ActiveAppearance = appearance1;
            this.lvSmall.ItemSettings.AllowEdit = DefaultableBoolean.False;
            this.lvSmall.ItemSettings.HideSelection = false;
            this.lvSmall.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvSmall.Location = new Point(2, 92);
            this.lvSmall.Name = "lvSmall";
            this.lvSmall.ShowGroups = false;
            this.lvSmall.Size = new Size(371, 76);
            this.lvSmall.TabIndex = 6;
            this.lvSmall.Text = "ultraListView1";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.imageSelectorOnLargeTab);
            this.ultraTabPageControl2.Controls.Add(this.lvLarge);
            this.ultraTabPageControl2.Location = new Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new Size(375, 171);
            // 
            // imageSelectorOnLargeTab
            // 
            this.imageSelectorOnLargeTab.BackColor = Color.Transparent;
            this.imageSelectorOnLargeTab.Dock = DockStyle.Top;
            this.imageSelectorOnLargeTab.Location = new Point(0, 0);
            this.imageSelectorOnLargeTab.Name = "imageSelectorOnLargeTab";
            this.imageSelectorOnLargeTab.PreviewSize = new Size(56, 56);
            this.imageSelectorOnLargeTab.Size = new Size(375, 86);
            this.imageSelectorOnLargeTab.TabIndex = 7;
            // 
            // lvLarge
            // 
            this.lvLarge.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvLarge.BorderStyle = UIElementBorderStyle.Solid;
            appearance2.BackColor = Color.FromArgb(255, 255, 192);
            this.lvLarge.ItemSettings.ActiveAppearance = appearance2;
            this.lvLarge.ItemSettings.AllowEdit = DefaultableBoolean.False;
            this.lvLarge.ItemSettings.HideSelection = false;
            this.lvLarge.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvLarge.Location = new Point(2, 92);
            this.lvLarge.Name = "lvLarge";
            this.lvLarge.ShowGroups = false;
            this.lvLarge.Size = new Size(371, 76);
            this.lvLarge.TabIndex = 8;
            this.lvLarge.Text = "ultraListView1";
            // 
            // gbBackground
            // 
            this.gbBackground.BorderStyle = GroupBoxBorderStyle.None;
            this.gbBackground.Controls.Add(this.tlpEntireDialog);
            this.gbBackground.Dock = DockStyle.Fill;
            this.gbBackground.Location = new Point(8, 31);
            this.gbBackground.Name = "gbBackground";
            this.gbBackground.Size = new Size(391, 543);
            this.gbBackground.TabIndex = 1;
            // 
            // tlpEntireDialog
            // 
            this.tlpEntireDialog.ColumnCount = 1;
            this.tlpEntireDialog.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpEntireDialog.Controls.Add(this.ultraTabControl1, 0, 3);
            this.tlpEntireDialog.Controls.Add(this.gbBehaviors, 0, 5);
            this.tlpEntireDialog.Controls.Add(this.gbAddIcon, 0, 2);
            this.tlpEntireDialog.Controls.Add(this.gbCaption, 0, 0);
            this.tlpEntireDialog.Controls.Add(this.tlpCaption, 0, 1);
            this.tlpEntireDialog.Controls.Add(this.pnlOKCancel, 0, 7);
            this.tlpEntireDialog.Controls.Add(this.tlbNoTab, 0, 4);
            this.tlpEntireDialog.Controls.Add(this.tlpBehaviors, 0, 6);
            this.tlpEntireDialog.Dock = DockStyle.Fill;
            this.tlpEntireDialog.Location = new Point(1, 0);
            this.tlpEntireDialog.Name = "tlpEntireDialog";
            this.tlpEntireDialog.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tlpEntireDialog.RowCount = 8;
            this.tlpEntireDialog.RowStyles.Add(new RowStyle());
            this.tlpEntireDialog.RowStyles.Add(new RowStyle());
            this.tlpEntireDialog.RowStyles.Add(new RowStyle());
            this.tlpEntireDialog.RowStyles.Add(new RowStyle(SizeType.Percent, 66.66666F));
            this.tlpEntireDialog.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tlpEntireDialog.RowStyles.Add(new RowStyle());
            this.tlpEntireDialog.RowStyles.Add(new RowStyle());
            this.tlpEntireDialog.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tlpEntireDialog.Size = new Size(389, 542);
            this.inboxControlStyler1.SetStyleSettings(this.tlpEntireDialog, new InboxControlStyleSettings(DefaultableBoolean.False));
            this.tlpEntireDialog.TabIndex = 1;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Dock = DockStyle.Fill;
            this.ultraTabControl1.Location = new Point(6, 90);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new Size(377, 194);
            this.ultraTabControl1.Style = UltraTabControlStyle.Office2007Ribbon;
            this.ultraTabControl1.TabIndex = 4;
            ultraTab1.Key = "Small";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Small Image (16x16)";
            ultraTab2.Key = "Large";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Large Image (32x32)";
            this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { ultraTab1, ultraTab2 });
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new Size(375, 171);
            // 
            // gbBehaviors
            // 
            this.gbBehaviors.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            appearance3.FontData.BoldAsString = "True";
            this.gbBehaviors.Appearance = appearance3;
            this.gbBehaviors.BorderStyle = GroupBoxBorderStyle.HeaderSolid;
            this.gbBehaviors.Location = new Point(6, 390);
            this.gbBehaviors.Name = "gbBehaviors";
            this.gbBehaviors.Size = new Size(377, 20);
            this.gbBehaviors.TabIndex = 4;
            this.gbBehaviors.Text = "Sizing Behaviors";
            // 
            // gbAddIcon
            // 
            this.gbAddIcon.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            appearance4.FontData.BoldAsString = "True";
            this.gbAddIcon.Appearance = appearance4;
            this.gbAddIcon.BorderStyle = GroupBoxBorderStyle.HeaderSolid;
            this.gbAddIcon.Location = new Point(6, 64);
            this.gbAddIcon.Name = "gbAddIcon";
            this.gbAddIcon.Size = new Size(377, 20);
            this.gbAddIcon.TabIndex = 3;
            this.gbAddIcon.Text = "Image";
            // 
            // gbCaption
            // 
            this.gbCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            appearance5.FontData.BoldAsString = "True";
            this.gbCaption.Appearance = appearance5;
            this.gbCaption.BorderStyle = GroupBoxBorderStyle.HeaderSolid;
            this.gbCaption.Location = new Point(6, 5);
            this.gbCaption.Name = "gbCaption";
            this.gbCaption.Size = new Size(377, 20);
            this.gbCaption.TabIndex = 1;
            this.gbCaption.Text = "Caption";
            // 
            // tlpCaption
            // 
            this.tlpCaption.AutoSize = true;
            this.tlpCaption.ColumnCount = 2;
            this.tlpCaption.ColumnStyles.Add(new ColumnStyle());
            this.tlpCaption.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpCaption.Controls.Add(this.tbCaption, 1, 0);
            this.tlpCaption.Controls.Add(this.pnlCaptionPath, 0, 0);
            this.tlpCaption.Dock = DockStyle.Fill;
            this.tlpCaption.Location = new Point(6, 31);
            this.tlpCaption.Name = "tlpCaption";
            this.tlpCaption.RowCount = 1;
            this.tlpCaption.RowStyles.Add(new RowStyle());
            this.tlpCaption.Size = new Size(377, 27);
            this.inboxControlStyler1.SetStyleSettings(this.tlpCaption, new InboxControlStyleSettings(DefaultableBoolean.Default));
            this.tlpCaption.TabIndex = 2;
            this.tlpCaption.SizeChanged += new EventHandler(this.tlpCaption_SizeChanged);
            // 
            // tbCaption
            // 
            this.tbCaption.Dock = DockStyle.Fill;
            this.tbCaption.Location = new Point(102, 3);
            this.tbCaption.MinimumSize = new Size(75, 21);
            this.tbCaption.Name = "tbCaption";
            this.tbCaption.Size = new Size(272, 21);
            this.tbCaption.TabIndex = 3;
            this.tbCaption.Text = "ultraTextEditor1";
            // 
            // pnlCaptionPath
            // 
            this.pnlCaptionPath.AutoSize = true;
            this.pnlCaptionPath.Controls.Add(this.lblParentPath);
            this.pnlCaptionPath.Location = new Point(3, 3);
            this.pnlCaptionPath.Name = "pnlCaptionPath";
            this.pnlCaptionPath.Size = new Size(93, 21);
            this.inboxControlStyler1.SetStyleSettings(this.pnlCaptionPath, new InboxControlStyleSettings(DefaultableBoolean.False));
            this.pnlCaptionPath.TabIndex = 2;
            // 
            // lblParentPath
            // 
            appearance6.TextTrimming = TextTrimming.EllipsisCharacter;
            this.lblParentPath.Appearance = appearance6;
            this.lblParentPath.AutoSize = true;
            this.lblParentPath.Location = new Point(16, 4);
            this.lblParentPath.Name = "lblParentPath";
            this.lblParentPath.Size = new Size(74, 14);
            this.lblParentPath.TabIndex = 0;
            this.lblParentPath.Text = "TAB -> Group";
            // 
            // pnlOKCancel
            // 
            this.pnlOKCancel.Controls.Add(this.btnOK);
            this.pnlOKCancel.Controls.Add(this.btnCancel);
            this.pnlOKCancel.Dock = DockStyle.Fill;
            this.pnlOKCancel.Location = new Point(6, 503);
            this.pnlOKCancel.Name = "pnlOKCancel";
            this.pnlOKCancel.Size = new Size(377, 34);
            this.inboxControlStyler1.SetStyleSettings(this.pnlOKCancel, new InboxControlStyleSettings(DefaultableBoolean.False));
            this.pnlOKCancel.TabIndex = 98;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(218, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 99;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(299, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 100;
            this.btnCancel.Text = "Cancel";
            // 
            // tlbNoTab
            // 
            this.tlbNoTab.ColumnCount = 1;
            this.tlbNoTab.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlbNoTab.Controls.Add(this.smallImageSelectorNoTab, 0, 1);
            this.tlbNoTab.Controls.Add(this.lvNoTab, 0, 2);
            this.tlbNoTab.Controls.Add(this.largeImageSelectorNoTab, 0, 0);
            this.tlbNoTab.Dock = DockStyle.Fill;
            this.tlbNoTab.Location = new Point(6, 290);
            this.tlbNoTab.Name = "tlbNoTab";
            this.tlbNoTab.RowCount = 3;
            this.tlbNoTab.RowStyles.Add(new RowStyle());
            this.tlbNoTab.RowStyles.Add(new RowStyle());
            this.tlbNoTab.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlbNoTab.Size = new Size(377, 94);
            this.inboxControlStyler1.SetStyleSettings(this.tlbNoTab, new InboxControlStyleSettings(DefaultableBoolean.Default));
            this.tlbNoTab.TabIndex = 9;
            // 
            // smallImageSelectorNoTab
            // 
            this.smallImageSelectorNoTab.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.smallImageSelectorNoTab.Location = new Point(3, 95);
            this.smallImageSelectorNoTab.Name = "smallImageSelectorNoTab";
            this.smallImageSelectorNoTab.PreviewSize = new Size(42, 42);
            this.smallImageSelectorNoTab.Size = new Size(371, 86);
            this.smallImageSelectorNoTab.TabIndex = 11;
            // 
            // lvNoTab
            // 
            this.lvNoTab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvNoTab.BorderStyle = UIElementBorderStyle.Solid;
            appearance7.BackColor = Color.FromArgb(255, 255, 192);
            this.lvNoTab.ItemSettings.ActiveAppearance = appearance7;
            this.lvNoTab.ItemSettings.AllowEdit = DefaultableBoolean.False;
            this.lvNoTab.ItemSettings.HideSelection = false;
            this.lvNoTab.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvNoTab.Location = new Point(3, 187);
            this.lvNoTab.Name = "lvNoTab";
            this.lvNoTab.ShowGroups = false;
            this.lvNoTab.Size = new Size(371, 1);
            this.lvNoTab.TabIndex = 12;
            this.lvNoTab.Text = "ultraListView1";
            // 
            // largeImageSelectorNoTab
            // 
            this.largeImageSelectorNoTab.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.largeImageSelectorNoTab.Location = new Point(3, 3);
            this.largeImageSelectorNoTab.Name = "largeImageSelectorNoTab";
            this.largeImageSelectorNoTab.PreviewSize = new Size(56, 56);
            this.largeImageSelectorNoTab.Size = new Size(371, 86);
            this.largeImageSelectorNoTab.TabIndex = 10;
            // 
            // tlpBehaviors
            // 
            this.tlpBehaviors.AutoSize = true;
            this.tlpBehaviors.ColumnCount = 2;
            this.tlpBehaviors.ColumnStyles.Add(new ColumnStyle());
            this.tlpBehaviors.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpBehaviors.Controls.Add(this.cmbPreferredToolSize, 1, 0);
            this.tlpBehaviors.Controls.Add(this.lblPreferredSize, 0, 0);
            this.tlpBehaviors.Controls.Add(this.lblMinSize, 0, 1);
            this.tlpBehaviors.Controls.Add(this.lblCanCollapse, 0, 2);
            this.tlpBehaviors.Controls.Add(this.cmbMinSize, 1, 1);
            this.tlpBehaviors.Controls.Add(this.cmbCanCollapse, 1, 2);
            this.tlpBehaviors.Dock = DockStyle.Fill;
            this.tlpBehaviors.Location = new Point(6, 416);
            this.tlpBehaviors.Name = "tlpBehaviors";
            this.tlpBehaviors.RowCount = 3;
            this.tlpBehaviors.RowStyles.Add(new RowStyle());
            this.tlpBehaviors.RowStyles.Add(new RowStyle());
            this.tlpBehaviors.RowStyles.Add(new RowStyle());
            this.tlpBehaviors.Size = new Size(377, 81);
            this.inboxControlStyler1.SetStyleSettings(this.tlpBehaviors, new InboxControlStyleSettings(DefaultableBoolean.Default));
            this.tlpBehaviors.TabIndex = 10;
            // 
            // cmbPreferredToolSize
            // 
            this.cmbPreferredToolSize.Dock = DockStyle.Fill;
            this.cmbPreferredToolSize.DropDownStyle = DropDownStyle.DropDownList;
            this.cmbPreferredToolSize.Location = new Point(85, 3);
            this.cmbPreferredToolSize.Name = "cmbPreferredToolSize";
            this.cmbPreferredToolSize.Size = new Size(289, 21);
            this.cmbPreferredToolSize.TabIndex = 13;
            // 
            // lblPreferredSize
            // 
            this.lblPreferredSize.AutoSize = true;
            this.lblPreferredSize.Location = new Point(3, 3);
            this.lblPreferredSize.Name = "lblPreferredSize";
            this.lblPreferredSize.Size = new Size(76, 14);
            this.lblPreferredSize.TabIndex = 15;
            this.lblPreferredSize.Text = "Preferred Size";
            // 
            // lblMinSize
            // 
            this.lblMinSize.AutoSize = true;
            this.lblMinSize.Location = new Point(3, 30);
            this.lblMinSize.Name = "lblMinSize";
            this.lblMinSize.Size = new Size(75, 14);
            this.lblMinSize.TabIndex = 16;
            this.lblMinSize.Text = "Minimum Size";
            // 
            // lblCanCollapse
            // 
            this.lblCanCollapse.AutoSize = true;
            this.lblCanCollapse.Location = new Point(3, 57);
            this.lblCanCollapse.Name = "lblCanCollapse";
            this.lblCanCollapse.Size = new Size(72, 14);
            this.lblCanCollapse.TabIndex = 17;
            this.lblCanCollapse.Text = "Can Collapse";
            // 
            // cmbMinSize
            // 
            this.cmbMinSize.Dock = DockStyle.Fill;
            this.cmbMinSize.DropDownStyle = DropDownStyle.DropDownList;
            this.cmbMinSize.Location = new Point(85, 30);
            this.cmbMinSize.Name = "cmbMinSize";
            this.cmbMinSize.Size = new Size(289, 21);
            this.cmbMinSize.TabIndex = 14;
            // 
            // cmbCanCollapse
            // 
            this.cmbCanCollapse.Dock = DockStyle.Fill;
            this.cmbCanCollapse.DropDownStyle = DropDownStyle.DropDownList;
            this.cmbCanCollapse.Location = new Point(85, 57);
            this.cmbCanCollapse.Name = "cmbCanCollapse";
            this.cmbCanCollapse.Size = new Size(289, 21);
            this.cmbCanCollapse.TabIndex = 18;
            // 
            // inboxControlStyler1
            // 
            this.inboxControlStyler1.ApplyAppStyling = Infragistics.Win.AppStyling.Runtime.ApplyAppStyling.Always;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // _ModifyDialog_UltraFormManager_Dock_Area_Left
            // 
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.ForeColor = SystemColors.ControlText;
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.Location = new Point(0, 31);
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.Name = "_ModifyDialog_UltraFormManager_Dock_Area_Left";
            this._ModifyDialog_UltraFormManager_Dock_Area_Left.Size = new Size(8, 543);
            // 
            // _ModifyDialog_UltraFormManager_Dock_Area_Right
            // 
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.ForeColor = SystemColors.ControlText;
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.Location = new Point(399, 31);
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.Name = "_ModifyDialog_UltraFormManager_Dock_Area_Right";
            this._ModifyDialog_UltraFormManager_Dock_Area_Right.Size = new Size(8, 543);
            // 
            // _ModifyDialog_UltraFormManager_Dock_Area_Top
            // 
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.ForeColor = SystemColors.ControlText;
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.Location = new Point(0, 0);
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.Name = "_ModifyDialog_UltraFormManager_Dock_Area_Top";
            this._ModifyDialog_UltraFormManager_Dock_Area_Top.Size = new Size(407, 31);
            // 
            // _ModifyDialog_UltraFormManager_Dock_Area_Bottom
            // 
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.Location = new Point(0, 574);
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.Name = "_ModifyDialog_UltraFormManager_Dock_Area_Bottom";
            this._ModifyDialog_UltraFormManager_Dock_Area_Bottom.Size = new Size(407, 8);
            // 
            // ModifyDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(407, 582);
            this.Controls.Add(this.gbBackground);
            this.Controls.Add(this._ModifyDialog_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._ModifyDialog_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._ModifyDialog_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._ModifyDialog_UltraFormManager_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(380, 38);
            this.Name = "ModifyDialog";
            this.ShowIcon = false;
            this.inboxControlStyler1.SetStyleSettings(this, new InboxControlStyleSettings(DefaultableBoolean.Default));
            this.Text = "Choose Image";
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvSmall)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvLarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackground)).EndInit();
            this.gbBackground.ResumeLayout(false);
            this.tlpEntireDialog.ResumeLayout(false);
            this.tlpEntireDialog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBehaviors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAddIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCaption)).EndInit();
            this.tlpCaption.ResumeLayout(false);
            this.tlpCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbCaption)).EndInit();
            this.pnlCaptionPath.ResumeLayout(false);
            this.pnlCaptionPath.PerformLayout();
            this.pnlOKCancel.ResumeLayout(false);
            this.tlbNoTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvNoTab)).EndInit();
            this.tlpBehaviors.ResumeLayout(false);
            this.tlpBehaviors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPreferredToolSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMinSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCanCollapse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inboxControlStyler1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion //Designer

    }
}
