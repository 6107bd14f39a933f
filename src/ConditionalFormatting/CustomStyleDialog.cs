/*
 * Edits one conditional-formatting appearance in a modal form. The constructor builds the
 * controls, stores the StyleAppearancesManager, and runs InitializeUI, which shows up to six
 * recent appearances and sets the localized text and images. Each editor control's change handler
 * writes straight into customStyle and refreshes the property grid. AssignAppearance works the
 * other way: it pushes an appearance's set properties into the controls and the preview label. The
 * More button widens the form to reveal a property grid bound to the same appearance, and that
 * grid's edits re-run AssignAppearance. Splitter drags switch composited painting on and off
 * through CreateParams.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Shared;

namespace Infragistics.Win.SupportDialogs.ConditionalFormatting
{
    #region internal class CustomStyleDialog : Form

    internal class CustomStyleDialog : Form
    {
        #region Member Variables

        /// <summary>
        /// The appearance being edited, which the control handlers change in place. If it is still
        /// null at OnLoad, it becomes the preview label's own appearance.
        /// </summary>
        private AppearanceBase customStyle;
        /// <summary>
        /// Base width change for ExpandDialog and ShrinkDialog. InitializeUI scales it by
        /// DrawUtility.ScalingFactor, so a factor of 1.5 gives 375.
        /// </summary>
        private const int DIALOG_SIZE_INCREMENT = 250;
        /// <summary>
        /// Win32 extended window style for composited painting. CreateParams ORs it into ExStyle
        /// while enableAntiFlicker is true.
        /// </summary>
        private const int WS_EX_COMPOSITED = 0x02000000;
        /// <summary>
        /// Ascending ladder that FindNextFontSize steps through. Shrinking reverses a copy, so the
        /// order here must stay ascending; the top value of 72 matches nmeFontSize.MaxValue.
        /// </summary>
        private readonly float[] DefaultFontSizes = { 8f, 9f, 10f, 11f, 12f, 14f, 16f, 18f, 20f, 22f, 24f, 26f, 28f, 36f, 48f, 72f };
        private StyleAppearancesManager styleAppearanceManager;
        /// <summary>
        /// Tells btnMore_Click whether to shrink or expand, so each width increase is undone
        /// exactly once.
        /// </summary>
        private bool dialogIsExpanded;
        private UltraPropPagePropertyGrid pgAppearance;
        private UltraPanel propertyGridPanel;
        /// <summary>
        /// -1 means the unmodified extended style has not been recorded yet; InitializeUI sets it,
        /// and the next CreateParams read fills it in.
        /// </summary>
        private int originalExtStyle;
        private bool enableAntiFlicker;
        private int DPIAwareDialogIncrease;
        #endregion

        #region Designer Variables

        private IContainer components;
        private UltraGroupBox gbBackground;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private UltraLabel lblRecentPreview1;
        private UltraLabel lblRecentPreview2;
        private UltraLabel lblRecentPreview3;
        private UltraLabel lblRecentPreview4;
        private UltraLabel lblRecentPreview5;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private UltraLabel lblPreview;
        private UltraLabel lblForeColor;
        private UltraLabel lblBackColor;
        private UltraLabel lblFont;
        private UltraLabel lblSize;
        private UltraColorPicker cpForeColor;
        private UltraColorPicker cpBackColor;
        private UltraFontNameEditor fneFontName;
        private UltraLabel lblConditionText;
        private UltraLabel lblConditionValue;
        private FlowLayoutPanel flowLayoutPanel3;
        private UltraButton btnCancel;
        private UltraButton btnOK;
        private UltraLabel lblStyle;
        private FlowLayoutPanel flowLayoutPanel4;
        private UltraCheckEditor cbItalics;
        private UltraCheckEditor cbBold;
        private UltraCheckEditor cbStrikeout;
        private UltraButton btnIncreaseFont;
        private UltraButton btnDecreaseFont;
        private TableLayoutPanel tableLayoutPanel3;
        private UltraLabel lblRecentPreview6;
        private UltraSplitter ultraSplitter1;
        private UltraGroupBox gbRecent;
        private TableLayoutPanel tableLayoutPanel4;
        private UltraNumericEditor nmeFontSize;
        private TableLayoutPanel tableLayoutPanel5;
        private LinkLabel llClearRecent;
        private TableLayoutPanel tableLayoutPanel6;
        private UltraButton btnMore;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the controls only; with no manager, InitializeUI never runs and pgAppearance
        /// stays null.
        /// </summary>
        private CustomStyleDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run first so the condition labels exist; InitializeUI runs last
        /// because it reads the manager stored here.
        /// </summary>
        internal CustomStyleDialog(StyleAppearancesManager styleAppearanceManager, string conditionText, string conditionTypeText)
        {
            this.InitializeComponent();

            this.styleAppearanceManager = styleAppearanceManager;
            this.lblConditionValue.Text = conditionText;
            this.lblConditionText.Text = conditionTypeText;

            this.InitializeUI();
        }

        #endregion

        #region Properties

        #region Overrides

        /// <summary>
        /// Windows reads this when the handle is created and again after UpdateStyles. The first
        /// read after InitializeUI saves the plain ExStyle; later reads either add the composited
        /// bit or put the saved value back.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;

                // For example, a first read of ExStyle E stores E; with anti-flicker on the form
                // gets E | 0x02000000, and with it off it gets exactly E again.
                if (this.originalExtStyle == -1)
                    this.originalExtStyle = param.ExStyle;
                if (this.enableAntiFlicker)
                    param.ExStyle |= WS_EX_COMPOSITED;
                else
                    param.ExStyle = this.originalExtStyle;

                return param;
            }
        }

        #endregion

        #region Internal

        /// <summary>
        /// Setting the same reference again does nothing. A new value is stored before
        /// AssignAppearance runs, because the control changes it causes fire handlers that write
        /// those values back into customStyle.
        /// </summary>
        internal AppearanceBase CustomStyle
        {
            get { return this.customStyle; }
            set
            {
                if (value != this.customStyle)
                {
                    this.customStyle = value;
                    this.AssignAppearance(value);
                }
            }
        }

        #endregion

        #endregion

        #region Methods

        #region Overrides

        /// <summary>
        /// The manager reference and component container are released only when disposing and
        /// components is non-null; base disposal always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.styleAppearanceManager = null;
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The fallback gives the change handlers an object to write into. MinExtra is the editor
        /// table's width at load time, so the splitter cannot squeeze the editing area below that
        /// width.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.customStyle == null)
                this.customStyle = this.lblPreview.Appearance;

            this.ultraSplitter1.MinExtra = this.tableLayoutPanel2.Width;
        }

        #endregion

        #region Private

        /// <summary>
        /// Only properties flagged as set are copied into a control; unset ones clear it to null or
        /// false so values from an earlier style do not linger. A null appearance clears everything
        /// through ResetUI. The preview label then shares this same appearance object, so later
        /// edits show up in it.
        /// </summary>
        private void AssignAppearance(AppearanceBase appearance)
        {
            if (appearance == null)
            {
                this.ResetUI();
                return;
            }

            if (appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                this.cpBackColor.Color = appearance.BackColor;
            else
                this.cpBackColor.Value = null;

            if (appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
                this.cpForeColor.Color = appearance.ForeColor;
            else
                this.cpForeColor.Value = null;

            this.fneFontName.Value = appearance.HasPropertyBeenSet(AppearancePropFlags.FontName) ? appearance.FontData.Name : null;
            // The cast to float? gives both branches of the conditional a common type, letting an
            // unset size clear the nullable editor.
            this.nmeFontSize.Value = appearance.HasPropertyBeenSet(AppearancePropFlags.FontSizeInPoints) ? appearance.FontData.SizeInPoints : (float?)null;
            this.cbItalics.Checked = appearance.HasPropertyBeenSet(AppearancePropFlags.FontItalic) ? appearance.FontData.Italic == DefaultableBoolean.True : false;
            this.cbBold.Checked = appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold) ? appearance.FontData.Bold == DefaultableBoolean.True : false;
            this.cbStrikeout.Checked = appearance.HasPropertyBeenSet(AppearancePropFlags.FontStrikeout) ? appearance.FontData.Strikeout == DefaultableBoolean.True : false;

            this.lblPreview.Appearance = appearance;
        }

        /// <summary>
        /// Hides every control in tableLayoutPanel4, which are the six recent-preview labels, then
        /// empties the manager's list and hides the link.
        /// </summary>
        private void ClearRecentList()
        {
            foreach (Control ctrl in this.tableLayoutPanel4.Controls)
                ctrl.Visible = false;

            this.styleAppearanceManager.ClearAllRecentStyles();
            this.llClearRecent.Visible = false;
        }

        /// <summary>
        /// With an empty editor, the manager's default size wins when it has one; otherwise the
        /// result is the first ladder entry, 8 when growing and 72 when shrinking. Otherwise,
        /// growing returns the first entry above the current size and shrinking, on the reversed
        /// list, the first entry below it. For example, 13 grows to 14 and shrinks to 12. When no
        /// entry qualifies, the last entry is returned, so growing from 72 stays at 72.
        /// </summary>
        private float FindNextFontSize(bool grow)
        {
            object fontSize = this.nmeFontSize.Value;

            // This check runs before the ladder is built, so a default size is returned as is even
            // if it is not in the list.
            if ((fontSize == null || fontSize == DBNull.Value) && this.styleAppearanceManager.DefaultFontSize != null)
                return this.styleAppearanceManager.DefaultFontSize.Value;

            List<float> fontSizes = new List<float>(this.DefaultFontSizes);

            if (!grow)
                fontSizes.Reverse();

            if (fontSize == null || fontSize == DBNull.Value)
                return fontSizes[0];

            float f = Convert.ToSingle(fontSize);

            // An entry equal to the current size is skipped, so 14 grows to 16 rather than staying
            // at 14.
            foreach (float ff in fontSizes)
                if (ff == f)
                {
                    continue;
                }
                else if (ff < f)
                {
                    if (grow)
                        continue;
                    else
                        return ff;
                }
                else
                {
                    if (grow)
                        return ff;
                    else
                        continue;
                }
           
            return fontSizes[fontSizes.Count - 1];
        }

        /// <summary>
        /// Recent appearances fill the labels of tableLayoutPanel4 by index, in the order
        /// lblRecentPreview1 to 6 were added. The centring alignment goes on the clone rather than
        /// the manager's list item.
        /// </summary>
        private void InitializeUI()
        {
            if (this.styleAppearanceManager != null)
            {
                IList<AppearanceBase> recentAppearances = this.styleAppearanceManager.GetRecentAppearances();

                for (int i = 0; i < recentAppearances.Count; i++)
                {
                    AppearanceBase a = recentAppearances[i].Clone() as AppearanceBase;

                    // The loop stops at the first recent entry with no render properties set, so
                    // entries after it are not shown.
                    if (!a.HavePropertiesBeenSet(AppearancePropFlags.AllRender))
                        break;

                    UltraLabel lbl = this.tableLayoutPanel4.Controls[i] as UltraLabel;
                    if (lbl != null)
                    {
                        lbl.Visible = true;
                        a.TextHAlign = HAlign.Center;
                        a.TextVAlign = VAlign.Middle;
                        lbl.Appearance = a;
                    }

                    // The Clear All link appears as soon as at least one recent entry is
                    // processed.
                    this.llClearRecent.Visible = true;
                }
            }

            this.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_Text");
            this.gbRecent.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_RecentGroupBoxText");
            this.lblRecentPreview1.Text = lblRecentPreview2.Text = lblRecentPreview3.Text = lblRecentPreview4.Text = lblRecentPreview5.Text = this.lblRecentPreview6.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_RecentPreviewText");
            this.lblPreview.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_PreviewLabelText");
            this.lblForeColor.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_FontColorLabelText");
            this.lblBackColor.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_FillLabelText");
            this.lblFont.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_FontText");
            this.lblSize.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_SizeText");
            this.lblStyle.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_StyleText");
            this.btnOK.Text = SR.GetString("Button_OK");
            this.btnCancel.Text = SR.GetString("Button_Cancel");
            this.llClearRecent.Text = SR.GetString("ConditionalFormatting_CustomStyleDialog_ClearAll");

            this.btnDecreaseFont.Appearance.Image = this.styleAppearanceManager.GetImage(ColorizedImage.DecreaseFont, this.btnDecreaseFont);
            this.btnIncreaseFont.Appearance.Image = this.styleAppearanceManager.GetImage(ColorizedImage.IncreaseFont, this.btnIncreaseFont);

            this.cbBold.Text = this.cbStrikeout.Text = this.cbItalics.Text = string.Empty;
            this.cbBold.Appearance.Image = this.styleAppearanceManager.GetImage(ColorizedImage.Bold, this.cbBold);
            this.cbItalics.Appearance.Image = this.styleAppearanceManager.GetImage(ColorizedImage.Italics, this.cbItalics);
            this.cbStrikeout.Appearance.Image = this.styleAppearanceManager.GetImage(ColorizedImage.Strikeout, this.cbStrikeout);

            this.btnMore.Text = SR.GetString("Button_More");

            // Resetting originalExtStyle to -1 here makes the next CreateParams read record the
            // form's plain extended style.
            this.InitPropertyGrid();
            this.dialogIsExpanded = false;
            this.enableAntiFlicker = false;
            this.originalExtStyle = -1;
            // For example, at a ScalingFactor of 1.25 this is (int)(250 * 1.25) = 312.
            this.DPIAwareDialogIncrease = (int)(DIALOG_SIZE_INCREMENT * Infragistics.Win.DrawUtility.ScalingFactor);
        }

        /// <summary>
        /// Reset removes the centring too, so it is applied again to match the designer's preview
        /// appearance.
        /// </summary>
        private void ResetUI()
        {
            this.lblPreview.Appearance.Reset();
            this.lblPreview.Appearance.TextHAlign = HAlign.Center;
            this.lblPreview.Appearance.TextVAlign = VAlign.Middle;
            this.cpBackColor.Value = null;
            this.cpForeColor.Value = null;
            this.fneFontName.Value = null;
            this.nmeFontSize.Value = null;
            this.cbBold.Checked = this.cbItalics.Checked = this.cbStrikeout.Checked = false;
        }

        /// <summary>
        /// Binds the grid to CustomStyle before widening. Because the grid panel is docked right
        /// and starts at width 0, growing the panel and the form by the same amount reveals the
        /// grid without shrinking the existing layout.
        /// </summary>
        private void ExpandDialog()
        {
            this.dialogIsExpanded = true;
            this.pgAppearance.SelectedObject = this.CustomStyle;
            this.pgAppearance.SuspendLayout();
            this.propertyGridPanel.SuspendLayout();

            this.SuspendLayout();

            this.propertyGridPanel.Width += this.DPIAwareDialogIncrease;
            this.Width += this.DPIAwareDialogIncrease;

            this.pgAppearance.ResumeLayout();
            this.propertyGridPanel.ResumeLayout();
            this.ResumeLayout();

            this.btnMore.Text = SR.GetString("Button_Less");
        }

        /// <summary>
        /// Undoes ExpandDialog by the same amount; the grid stays bound to its object.
        /// </summary>
        private void ShrinkDialog()
        {
            this.dialogIsExpanded = false;
            this.SuspendLayout();

            this.propertyGridPanel.Width -= this.DPIAwareDialogIncrease;
            this.Width -= this.DPIAwareDialogIncrease;

            this.ResumeLayout();

            this.btnMore.Text = SR.GetString("Button_More");
        }

        /// <summary>
        /// Creates the grid once. Adding it to the panel's ClientArea moves it out of the form's
        /// Controls, since a control has one parent. The zero-width panel keeps it hidden until
        /// ExpandDialog runs.
        /// </summary>
        private void InitPropertyGrid()
        {
            if (this.pgAppearance == null)
            {
                this.pgAppearance = new UltraPropPagePropertyGrid(this.styleAppearanceManager.Grid);
                this.pgAppearance.Dock = DockStyle.Fill;
                this.pgAppearance.PropertySort = PropertySort.Alphabetical;
                this.pgAppearance.ToolbarVisible = false;
                this.Controls.Add(pgAppearance);

                pgAppearance.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);

                this.propertyGridPanel = new UltraPanel();
                this.propertyGridPanel.Width = 0;
                this.propertyGridPanel.BackColor = Color.White;
                this.propertyGridPanel.Padding = new Padding(0, 5, 5, 5);
                this.propertyGridPanel.Dock = DockStyle.Right;
                this.propertyGridPanel.ClientArea.Controls.Add(pgAppearance);
                this.Controls.Add(propertyGridPanel);
            }
        }

        /// <summary>
        /// UpdateStyles makes the form read CreateParams again, which applies or removes the
        /// composited bit.
        /// </summary>
        private void ToggleAntiFlickering(bool enable)
        {
            this.enableAntiFlicker = enable;
            this.UpdateStyles();
        }

        #endregion

        #endregion

        #region Events

        private void btnDecreaseFont_Click(object sender, EventArgs e)
        {
            // Setting Value raises nmFontSize_ValueChanged, which writes the size into
            // customStyle.
            this.nmeFontSize.Value = this.FindNextFontSize(false);
        }

        private void btnIncreaseFont_Click(object sender, EventArgs e)
        {
            this.nmeFontSize.Value = this.FindNextFontSize(true);
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            if (this.dialogIsExpanded)
                this.ShrinkDialog();
            else
                this.ExpandDialog();
        }

        /// <summary>
        /// Unchecking resets bold. If no other font settings remain, the whole FontData is reset so
        /// the appearance reports its font as unset. The grid is then refreshed to show the change.
        /// </summary>
        private void cbBold_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor checkEditor = (UltraCheckEditor)sender;

            if (!checkEditor.Checked)
            {
                this.customStyle.FontData.ResetBold();
                if (this.customStyle.FontData.NonDefaultSettings == AppearancePropFlags.None)
                    this.customStyle.ResetFontData();
            }
            else
                this.customStyle.FontData.Bold = DefaultableBoolean.True;

            this.pgAppearance.Refresh();
        }

        /// <summary>
        /// Same reset and refresh pattern as bold, for italic.
        /// </summary>
        private void cbItalics_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor checkEditor = (UltraCheckEditor)sender;

            if (!checkEditor.Checked)
            {
                this.customStyle.FontData.ResetItalic();
                if (this.customStyle.FontData.NonDefaultSettings == AppearancePropFlags.None)
                    this.customStyle.ResetFontData();
            }
            else
                this.customStyle.FontData.Italic = DefaultableBoolean.True;

            this.pgAppearance.Refresh();
        }

        /// <summary>
        /// Same reset and refresh pattern as bold, for strikeout.
        /// </summary>
        private void cbStrikeout_CheckedChanged(object sender, EventArgs e)
        {
            UltraCheckEditor checkEditor = (UltraCheckEditor)sender;

            if (!checkEditor.Checked)
            {
                this.customStyle.FontData.ResetStrikeout();
                if (this.customStyle.FontData.NonDefaultSettings == AppearancePropFlags.None)
                    this.customStyle.ResetFontData();
            }
            else
                this.customStyle.FontData.Strikeout = DefaultableBoolean.True;

            this.pgAppearance.Refresh();
        }

        /// <summary>
        /// Writes the picked colour into the edited appearance and refreshes the grid.
        /// </summary>
        private void cpForeColor_ColorChanged(object sender, EventArgs e)
        {
            UltraColorPicker colorPicker = (UltraColorPicker)sender;

            this.customStyle.ForeColor = colorPicker.Color;
            this.pgAppearance.Refresh();
        }

        /// <summary>
        /// Writes the picked fill colour into the edited appearance and refreshes the grid.
        /// </summary>
        private void cpBackColor_ColorChanged(object sender, EventArgs e)
        {
            UltraColorPicker colorPicker = (UltraColorPicker)sender;

            this.customStyle.BackColor = colorPicker.Color;
            this.pgAppearance.Refresh();
        }

        /// <summary>
        /// When the name box is empty, Up or Down loads the manager's default font name; Handled
        /// stops the key from also moving through the list.
        /// </summary>
        private void fneFontName_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && this.fneFontName.Value == null && !string.IsNullOrEmpty(this.styleAppearanceManager.DefaultFontName))
            {
                this.fneFontName.Value = this.styleAppearanceManager.DefaultFontName;
                e.Handled = true;
            }
        }

        /// <summary>
        /// A null or DBNull value resets the name, and resets FontData if nothing else remains; any
        /// other value is stored as the font name.
        /// </summary>
        private void fneFontName_ValueChanged(object sender, EventArgs e)
        {
            UltraFontNameEditor fontNameEditor = (UltraFontNameEditor)sender;

            if (fontNameEditor.Value == null || fontNameEditor.Value == DBNull.Value)
            {
                this.customStyle.FontData.ResetName();
                if (this.customStyle.FontData.NonDefaultSettings == AppearancePropFlags.None)
                    this.customStyle.ResetFontData();
            }
            else
                this.customStyle.FontData.Name = fontNameEditor.Value as string;

            this.pgAppearance.Refresh();
        }

        /// <summary>
        /// The label's position in tableLayoutPanel4 indexes the recent list. A clone is edited so
        /// the stored recent entry is left unchanged. The grid is rebound here because the
        /// CustomStyle setter does not do it.
        /// </summary>
        private void lblRecentPreview_Click(object sender, EventArgs e)
        {
            UltraLabel lbl = (UltraLabel)sender;

            this.CustomStyle = this.styleAppearanceManager.GetRecentAppearances()[this.tableLayoutPanel4.Controls.IndexOf(lbl)].Clone() as AppearanceBase;
            this.pgAppearance.SelectedObject = this.CustomStyle;
        }

        /// <summary>
        /// Clearing the editor resets the size, and resets FontData if nothing else remains;
        /// otherwise the value is converted to float points.
        /// </summary>
        private void nmFontSize_ValueChanged(object sender, EventArgs e)
        {
            UltraNumericEditor fntSizeEditor = (UltraNumericEditor)sender;

            if (fntSizeEditor.Value == null || fntSizeEditor.Value == DBNull.Value)
            {
                this.customStyle.FontData.ResetSizeInPoints();
                if (this.customStyle.FontData.NonDefaultSettings == AppearancePropFlags.None)
                    this.customStyle.ResetFontData();
            }
            else
                this.customStyle.FontData.SizeInPoints = Convert.ToSingle(fntSizeEditor.Value);

            this.pgAppearance.Refresh();
        }

        private void llClearRecent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ClearRecentList();
        }

        /// <summary>
        /// Lets the Space key clear the list as well as a click.
        /// </summary>
        private void llClearRecent_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                this.ClearRecentList();
        }

        /// <summary>
        /// The grid changes the appearance directly; this call re-syncs the controls and preview
        /// from it.
        /// </summary>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            AssignAppearance((AppearanceBase)this.pgAppearance.SelectedObject);
        }

        #region UltraSplitter Events

        /// <summary>
        /// Composited painting stays on from drag start until completion or cancellation.
        /// </summary>
        private void ultraSplitter1_SplitterDragStart(object sender, SplitterDragStartEventArgs e)
        {
            this.ToggleAntiFlickering(true);
        }

        private void ultraSplitter1_SplitterDragCompleted(object sender, SplitterDragCompletedEventArgs e)
        {
            this.ToggleAntiFlickering(false);
        }

        private void ultraSplitter1_SplitterDragCancelled(object sender, SplitterDragCancelledEventArgs e)
        {
            this.ToggleAntiFlickering(false);
        }

        /// <summary>
        /// Collapsing turns composited painting on in CollapsedChanging and off again once
        /// CollapsedChanged fires.
        /// </summary>
        private void ultraSplitter1_CollapsedChanged(object sender, EventArgs e)
        {
            this.ToggleAntiFlickering(false);
        }

        private void ultraSplitter1_CollapsedChanging(object sender, EventArgs e)
        {
            this.ToggleAntiFlickering(true);
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The recent labels and the Clear All link start hidden. nmeFontSize is nullable, limited
        /// to 1–72, and masked to two digits. Initial control values are set before their change
        /// handlers are attached, so those assignments raise no handler calls. InitializeUI later
        /// replaces the designer texts with localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.gbBackground = new UltraGroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lblPreview = new UltraLabel();
            this.lblForeColor = new UltraLabel();
            this.lblBackColor = new UltraLabel();
            this.lblFont = new UltraLabel();
            this.cpForeColor = new UltraColorPicker();
            this.cpBackColor = new UltraColorPicker();
            this.fneFontName = new UltraFontNameEditor();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.btnCancel = new UltraButton();
            this.btnOK = new UltraButton();
            this.btnMore = new UltraButton();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.lblStyle = new UltraLabel();
            this.lblSize = new UltraLabel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.btnDecreaseFont = new UltraButton();
            this.btnIncreaseFont = new UltraButton();
            this.nmeFontSize = new UltraNumericEditor();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.cbItalics = new UltraCheckEditor();
            this.cbBold = new UltraCheckEditor();
            this.cbStrikeout = new UltraCheckEditor();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.lblConditionValue = new UltraLabel();
            this.lblConditionText = new UltraLabel();
            this.ultraSplitter1 = new UltraSplitter();
            this.gbRecent = new UltraGroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.lblRecentPreview1 = new UltraLabel();
            this.lblRecentPreview2 = new UltraLabel();
            this.lblRecentPreview3 = new UltraLabel();
            this.lblRecentPreview4 = new UltraLabel();
            this.lblRecentPreview5 = new UltraLabel();
            this.lblRecentPreview6 = new UltraLabel();
            this.llClearRecent = new LinkLabel();
            ((ISupportInitialize)this.gbBackground).BeginInit();
            this.gbBackground.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)this.cpForeColor).BeginInit();
            ((ISupportInitialize)this.cpBackColor).BeginInit();
            ((ISupportInitialize)this.fneFontName).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)this.nmeFontSize).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)this.cbItalics).BeginInit();
            ((ISupportInitialize)this.cbBold).BeginInit();
            ((ISupportInitialize)this.cbStrikeout).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            ((ISupportInitialize)this.gbRecent).BeginInit();
            this.gbRecent.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbBackground
            // 
            this.gbBackground.BorderStyle = GroupBoxBorderStyle.None;
            this.gbBackground.Controls.Add(this.tableLayoutPanel1);
            this.gbBackground.Dock = DockStyle.Fill;
            this.gbBackground.Location = new Point(0, 0);
            this.gbBackground.Name = "gbBackground";
            this.gbBackground.Size = new Size(447, 239);
            this.gbBackground.TabIndex = 0;
            this.gbBackground.ViewStyle = GroupBoxViewStyle.Office2007;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(447, 239);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(13, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(421, 213);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Controls.Add(this.ultraSplitter1);
            this.panel2.Controls.Add(this.gbRecent);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(421, 213);
            this.panel2.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel2.Controls.Add(this.lblPreview, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblForeColor, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblBackColor, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblFont, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.cpForeColor, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.cpBackColor, 3, 4);
            this.tableLayoutPanel2.Controls.Add(this.fneFontName, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel3, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 3, 5);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 1, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(122, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(299, 213);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblPreview
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.lblPreview.Appearance = appearance1;
            this.lblPreview.BorderStyleOuter = UIElementBorderStyle.Rounded1;
            this.tableLayoutPanel2.SetColumnSpan(this.lblPreview, 4);
            this.lblPreview.Dock = DockStyle.Fill;
            this.lblPreview.Location = new Point(8, 38);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new Size(288, 36);
            this.lblPreview.TabIndex = 0;
            this.lblPreview.Text = "ABC123";
            this.lblPreview.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblPreview.UseAppStyling = false;
            // 
            // lblForeColor
            // 
            this.lblForeColor.AutoSize = true;
            this.lblForeColor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblForeColor.Location = new Point(8, 80);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Size = new Size(65, 13);
            this.lblForeColor.TabIndex = 1;
            this.lblForeColor.Text = "Font Color";
            this.lblForeColor.TextRenderingMode = TextRenderingMode.GDIPlus;
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBackColor.Location = new Point(155, 80);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Size = new Size(23, 13);
            this.lblBackColor.TabIndex = 2;
            this.lblBackColor.Text = "Fill";
            this.lblBackColor.TextRenderingMode = TextRenderingMode.GDIPlus;
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFont.Location = new Point(8, 127);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new Size(32, 13);
            this.lblFont.TabIndex = 3;
            this.lblFont.Text = "Font";
            this.lblFont.TextRenderingMode = TextRenderingMode.GDIPlus;
            // 
            // cpForeColor
            // 
            this.cpForeColor.Color = Color.Empty;
            this.cpForeColor.Dock = DockStyle.Fill;
            this.cpForeColor.Location = new Point(8, 100);
            this.cpForeColor.Name = "cpForeColor";
            this.cpForeColor.Size = new Size(136, 21);
            this.cpForeColor.TabIndex = 1;
            this.cpForeColor.ColorChanged += new EventHandler(this.cpForeColor_ColorChanged);
            // 
            // cpBackColor
            // 
            this.cpBackColor.Color = Color.Empty;
            this.cpBackColor.Dock = DockStyle.Fill;
            this.cpBackColor.Location = new Point(155, 100);
            this.cpBackColor.Name = "cpBackColor";
            this.cpBackColor.Size = new Size(136, 21);
            this.cpBackColor.TabIndex = 2;
            this.cpBackColor.ColorChanged += new EventHandler(this.cpBackColor_ColorChanged);
            // 
            // fneFontName
            // 
            this.fneFontName.Dock = DockStyle.Fill;
            this.fneFontName.DropDownStyle = DropDownStyle.DropDown;
            this.fneFontName.Location = new Point(8, 147);
            this.fneFontName.Name = "fneFontName";
            this.fneFontName.Size = new Size(136, 21);
            this.fneFontName.TabIndex = 3;
            this.fneFontName.ValueChanged += new EventHandler(this.fneFontName_ValueChanged);
            this.fneFontName.KeyDown += new KeyEventHandler(this.fneFontName_KeyDown);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.flowLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.flowLayoutPanel3, 4);
            this.flowLayoutPanel3.Controls.Add(this.btnCancel);
            this.flowLayoutPanel3.Controls.Add(this.btnOK);
            this.flowLayoutPanel3.Controls.Add(this.btnMore);
            this.flowLayoutPanel3.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel3.Location = new Point(5, 184);
            this.flowLayoutPanel3.Margin = new Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new Size(294, 29);
            this.flowLayoutPanel3.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(216, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Cancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(135, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "&OK";
            // 
            // btnMore
            // 
            this.btnMore.Location = new Point(54, 3);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new Size(75, 23);
            this.btnMore.TabIndex = 13;
            this.btnMore.Text = "&More";
            this.btnMore.Click += new EventHandler(this.btnMore_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.lblStyle, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblSize, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel4, 1, 1);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(152, 124);
            this.tableLayoutPanel5.Margin = new Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel2.SetRowSpan(this.tableLayoutPanel5, 2);
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.Size = new Size(142, 47);
            this.tableLayoutPanel5.TabIndex = 4;
            // 
            // lblStyle
            // 
            appearance2.TextTrimming = TextTrimming.Word;
            this.lblStyle.Appearance = appearance2;
            this.lblStyle.AutoSize = true;
            this.lblStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblStyle.Location = new Point(76, 3);
            this.lblStyle.MaximumSize = new Size(60, 14);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new Size(35, 13);
            this.lblStyle.TabIndex = 11;
            this.lblStyle.Text = "Style";
            this.lblStyle.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblStyle.WrapText = false;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSize.Location = new Point(3, 3);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(31, 13);
            this.lblSize.TabIndex = 4;
            this.lblSize.Text = "Size";
            this.lblSize.TextRenderingMode = TextRenderingMode.GDIPlus;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.btnDecreaseFont, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnIncreaseFont, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.nmeFontSize, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 19);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new Size(73, 28);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // btnDecreaseFont
            // 
            this.btnDecreaseFont.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            appearance3.ImageHAlign = HAlign.Center;
            appearance3.ImageVAlign = VAlign.Middle;
            this.btnDecreaseFont.Appearance = appearance3;
            this.btnDecreaseFont.ImageSize = new Size(11, 11);
            this.btnDecreaseFont.Location = new Point(52, 3);
            this.btnDecreaseFont.Margin = new Padding(0, 3, 0, 0);
            this.btnDecreaseFont.Name = "btnDecreaseFont";
            this.btnDecreaseFont.Size = new Size(21, 21);
            this.btnDecreaseFont.TabIndex = 7;
            this.btnDecreaseFont.Click += new EventHandler(this.btnDecreaseFont_Click);
            // 
            // btnIncreaseFont
            // 
            this.btnIncreaseFont.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            appearance4.ImageHAlign = HAlign.Center;
            appearance4.ImageVAlign = VAlign.Middle;
            this.btnIncreaseFont.Appearance = appearance4;
            this.btnIncreaseFont.ImageSize = new Size(11, 11);
            this.btnIncreaseFont.Location = new Point(31, 3);
            this.btnIncreaseFont.Margin = new Padding(0, 3, 0, 0);
            this.btnIncreaseFont.Name = "btnIncreaseFont";
            this.btnIncreaseFont.Size = new Size(21, 21);
            this.btnIncreaseFont.TabIndex = 6;
            this.btnIncreaseFont.Click += new EventHandler(this.btnIncreaseFont_Click);
            // 
            // nmeFontSize
            // 
            this.nmeFontSize.AutoSize = false;
            this.nmeFontSize.Dock = DockStyle.Fill;
            this.nmeFontSize.Location = new Point(3, 4);
            this.nmeFontSize.Margin = new Padding(3, 4, 3, 3);
            this.nmeFontSize.MaskInput = "nn";
            this.nmeFontSize.MaxValue = 72;
            this.nmeFontSize.MinValue = 1;
            this.nmeFontSize.Name = "nmeFontSize";
            this.nmeFontSize.Nullable = true;
            this.nmeFontSize.Size = new Size(25, 21);
            this.nmeFontSize.TabIndex = 5;
            this.nmeFontSize.Value = null;
            this.nmeFontSize.ValueChanged += new EventHandler(this.nmFontSize_ValueChanged);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.Controls.Add(this.cbItalics);
            this.flowLayoutPanel4.Controls.Add(this.cbBold);
            this.flowLayoutPanel4.Controls.Add(this.cbStrikeout);
            this.flowLayoutPanel4.Dock = DockStyle.Fill;
            this.flowLayoutPanel4.Location = new Point(76, 22);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new Size(63, 22);
            this.flowLayoutPanel4.TabIndex = 8;
            this.flowLayoutPanel4.WrapContents = false;
            // 
            // cbItalics
            // 
            appearance5.ImageHAlign = HAlign.Center;
            appearance5.ImageVAlign = VAlign.Middle;
            this.cbItalics.Appearance = appearance5;
            this.cbItalics.Location = new Point(0, 0);
            this.cbItalics.Margin = new Padding(0);
            this.cbItalics.Name = "cbItalics";
            this.cbItalics.Size = new Size(21, 21);
            this.cbItalics.Style = EditCheckStyle.Button;
            this.cbItalics.TabIndex = 9;
            this.cbItalics.CheckedChanged += new EventHandler(this.cbItalics_CheckedChanged);
            // 
            // cbBold
            // 
            appearance6.ImageHAlign = HAlign.Center;
            appearance6.ImageVAlign = VAlign.Middle;
            this.cbBold.Appearance = appearance6;
            this.cbBold.Location = new Point(21, 0);
            this.cbBold.Margin = new Padding(0);
            this.cbBold.Name = "cbBold";
            this.cbBold.Size = new Size(21, 21);
            this.cbBold.Style = EditCheckStyle.Button;
            this.cbBold.TabIndex = 10;
            this.cbBold.CheckedChanged += new EventHandler(this.cbBold_CheckedChanged);
            // 
            // cbStrikeout
            // 
            appearance7.ImageHAlign = HAlign.Center;
            appearance7.ImageVAlign = VAlign.Middle;
            this.cbStrikeout.Appearance = appearance7;
            this.cbStrikeout.Location = new Point(42, 0);
            this.cbStrikeout.Margin = new Padding(0);
            this.cbStrikeout.Name = "cbStrikeout";
            this.cbStrikeout.Size = new Size(21, 21);
            this.cbStrikeout.Style = EditCheckStyle.Button;
            this.cbStrikeout.TabIndex = 11;
            this.cbStrikeout.CheckedChanged += new EventHandler(this.cbStrikeout_CheckedChanged);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel6, 4);
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lblConditionValue, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblConditionText, 0, 0);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(8, 13);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new Size(288, 19);
            this.tableLayoutPanel6.TabIndex = 13;
            // 
            // lblConditionValue
            // 
            appearance8.TextTrimming = TextTrimming.Word;
            this.lblConditionValue.Appearance = appearance8;
            this.lblConditionValue.Dock = DockStyle.Fill;
            this.lblConditionValue.Location = new Point(89, 3);
            this.lblConditionValue.Name = "lblConditionValue";
            this.lblConditionValue.Size = new Size(196, 13);
            this.lblConditionValue.TabIndex = 1;
            this.lblConditionValue.Text = "Week# less than 7";
            this.lblConditionValue.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblConditionValue.WrapText = false;
            // 
            // lblConditionText
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.lblConditionText.Appearance = appearance9;
            this.lblConditionText.AutoSize = true;
            this.lblConditionText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblConditionText.Location = new Point(3, 3);
            this.lblConditionText.Name = "lblConditionText";
            this.lblConditionText.Size = new Size(80, 13);
            this.lblConditionText.TabIndex = 0;
            this.lblConditionText.Text = "CONDITION:";
            this.lblConditionText.TextRenderingMode = TextRenderingMode.GDIPlus;
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.Location = new Point(116, 0);
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 0;
            this.ultraSplitter1.Size = new Size(6, 213);
            this.ultraSplitter1.TabIndex = 2;
            this.ultraSplitter1.CollapsedChanged += new EventHandler(this.ultraSplitter1_CollapsedChanged);
            this.ultraSplitter1.CollapsedChanging += new EventHandler(this.ultraSplitter1_CollapsedChanging);
            this.ultraSplitter1.SplitterDragStart += new SplitterDragStartEventHandler(this.ultraSplitter1_SplitterDragStart);
            this.ultraSplitter1.SplitterDragCompleted += new SplitterDragCompletedEventHandler(this.ultraSplitter1_SplitterDragCompleted);
            this.ultraSplitter1.SplitterDragCancelled += new SplitterDragCancelledEventHandler(this.ultraSplitter1_SplitterDragCancelled);
            // 
            // gbRecent
            // 
            this.gbRecent.BorderStyle = GroupBoxBorderStyle.None;
            this.gbRecent.CaptionAlignment = GroupBoxCaptionAlignment.Near;
            this.gbRecent.Controls.Add(this.tableLayoutPanel4);
            this.gbRecent.Controls.Add(this.llClearRecent);
            this.gbRecent.Dock = DockStyle.Left;
            appearance10.FontData.BoldAsString = "True";
            appearance10.FontData.UnderlineAsString = "True";
            this.gbRecent.HeaderAppearance = appearance10;
            this.gbRecent.Location = new Point(0, 0);
            this.gbRecent.Name = "gbRecent";
            this.gbRecent.Size = new Size(116, 213);
            this.gbRecent.TabIndex = 1;
            this.gbRecent.Text = "Recent Styles (x)";
            this.gbRecent.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.gbRecent.WrapText = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lblRecentPreview1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblRecentPreview2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblRecentPreview3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblRecentPreview4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.lblRecentPreview5, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblRecentPreview6, 0, 5);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(0, 15);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.Padding = new Padding(0, 3, 0, 0);
            this.tableLayoutPanel4.RowCount = 7;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(116, 183);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // lblRecentPreview1
            // 
            this.lblRecentPreview1.Dock = DockStyle.Fill;
            this.lblRecentPreview1.Location = new Point(3, 6);
            this.lblRecentPreview1.Name = "lblRecentPreview1";
            this.lblRecentPreview1.Size = new Size(110, 23);
            this.lblRecentPreview1.TabIndex = 1;
            this.lblRecentPreview1.Text = "ABC123";
            this.lblRecentPreview1.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblRecentPreview1.UseAppStyling = false;
            this.lblRecentPreview1.Visible = false;
            this.lblRecentPreview1.WrapText = false;
            this.lblRecentPreview1.Click += new EventHandler(this.lblRecentPreview_Click);
            // 
            // lblRecentPreview2
            // 
            this.lblRecentPreview2.Dock = DockStyle.Fill;
            this.lblRecentPreview2.Location = new Point(3, 35);
            this.lblRecentPreview2.Name = "lblRecentPreview2";
            this.lblRecentPreview2.Size = new Size(110, 23);
            this.lblRecentPreview2.TabIndex = 2;
            this.lblRecentPreview2.Text = "ABC123";
            this.lblRecentPreview2.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblRecentPreview2.UseAppStyling = false;
            this.lblRecentPreview2.Visible = false;
            this.lblRecentPreview2.WrapText = false;
            this.lblRecentPreview2.Click += new EventHandler(this.lblRecentPreview_Click);
            // 
            // lblRecentPreview3
            // 
            this.lblRecentPreview3.Dock = DockStyle.Fill;
            this.lblRecentPreview3.Location = new Point(3, 64);
            this.lblRecentPreview3.Name = "lblRecentPreview3";
            this.lblRecentPreview3.Size = new Size(110, 23);
            this.lblRecentPreview3.TabIndex = 3;
            this.lblRecentPreview3.Text = "ABC123";
            this.lblRecentPreview3.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblRecentPreview3.UseAppStyling = false;
            this.lblRecentPreview3.Visible = false;
            this.lblRecentPreview3.WrapText = false;
            this.lblRecentPreview3.Click += new EventHandler(this.lblRecentPreview_Click);
            // 
            // lblRecentPreview4
            // 
            this.lblRecentPreview4.Dock = DockStyle.Fill;
            this.lblRecentPreview4.Location = new Point(3, 93);
            this.lblRecentPreview4.Name = "lblRecentPreview4";
            this.lblRecentPreview4.Size = new Size(110, 23);
            this.lblRecentPreview4.TabIndex = 4;
            this.lblRecentPreview4.Text = "ABC123";
            this.lblRecentPreview4.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblRecentPreview4.UseAppStyling = false;
            this.lblRecentPreview4.Visible = false;
            this.lblRecentPreview4.WrapText = false;
            this.lblRecentPreview4.Click += new EventHandler(this.lblRecentPreview_Click);
            // 
            // lblRecentPreview5
            // 
            this.lblRecentPreview5.Dock = DockStyle.Fill;
            this.lblRecentPreview5.Location = new Point(3, 122);
            this.lblRecentPreview5.Name = "lblRecentPreview5";
            this.lblRecentPreview5.Size = new Size(110, 23);
            this.lblRecentPreview5.TabIndex = 5;
            this.lblRecentPreview5.Text = "ABC123";
            this.lblRecentPreview5.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblRecentPreview5.UseAppStyling = false;
            this.lblRecentPreview5.Visible = false;
            this.lblRecentPreview5.WrapText = false;
            this.lblRecentPreview5.Click += new EventHandler(this.lblRecentPreview_Click);
            // 
            // lblRecentPreview6
            // 
            this.lblRecentPreview6.Dock = DockStyle.Fill;
            this.lblRecentPreview6.Location = new Point(3, 151);
            this.lblRecentPreview6.Name = "lblRecentPreview6";
            this.lblRecentPreview6.Size = new Size(110, 23);
            this.lblRecentPreview6.TabIndex = 6;
            this.lblRecentPreview6.Text = "ABC123";
            this.lblRecentPreview6.TextRenderingMode = TextRenderingMode.GDIPlus;
            this.lblRecentPreview6.UseAppStyling = false;
            this.lblRecentPreview6.Visible = false;
            this.lblRecentPreview6.WrapText = false;
            this.lblRecentPreview6.Click += new EventHandler(this.lblRecentPreview_Click);
            // 
            // llClearRecent
            // 
            this.llClearRecent.Dock = DockStyle.Bottom;
            this.llClearRecent.Location = new Point(0, 198);
            this.llClearRecent.Name = "llClearRecent";
            this.llClearRecent.Size = new Size(116, 15);
            this.llClearRecent.TabIndex = 7;
            this.llClearRecent.TabStop = true;
            this.llClearRecent.Text = "(Clear All)";
            this.llClearRecent.TextAlign = ContentAlignment.TopRight;
            this.llClearRecent.Visible = false;
            this.llClearRecent.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llClearRecent_LinkClicked);
            this.llClearRecent.PreviewKeyDown += new PreviewKeyDownEventHandler(this.llClearRecent_PreviewKeyDown);
            // 
            // CustomStyleDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(447, 239);
            this.Controls.Add(this.gbBackground);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CustomStyleDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Custom Style Properties";
            ((ISupportInitialize)this.gbBackground).EndInit();
            this.gbBackground.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)this.cpForeColor).EndInit();
            ((ISupportInitialize)this.cpBackColor).EndInit();
            ((ISupportInitialize)this.fneFontName).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((ISupportInitialize)this.nmeFontSize).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            ((ISupportInitialize)this.cbItalics).EndInit();
            ((ISupportInitialize)this.cbBold).EndInit();
            ((ISupportInitialize)this.cbStrikeout).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((ISupportInitialize)this.gbRecent).EndInit();
            this.gbRecent.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

    #endregion
}
