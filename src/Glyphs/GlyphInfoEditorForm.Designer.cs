using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.SupportDialogs.Glyphs
{
    partial class GlyphInfoEditorForm
    {
        private System.ComponentModel.IContainer components = null;
        private UltraGroupBox ultraGroupBox1;
        private UltraButton btnCancel;
        private UltraButton btnBack;
        private UltraButton btnNext;
        private UltraButton btnFinish;
        private UltraTabControl tabWizard;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraLabel lblOptionDetailsOffice2007;
        private UltraOptionSet optOffice2007;
        private UltraPictureBox pbOptionOffice2007;
        private UltraPictureBox pbOptionCustom;
        private UltraLabel lblOptionDetailsCustom;
        private UltraOptionSet optCustom;
        private UltraPictureBox pbOptionStandard;
        private UltraLabel lblOptionDetailsStandard;
        private UltraOptionSet optStandard;
        private UltraPictureBox pbOptionDefault;
        private UltraLabel lblOptionDetailsDefault;
        private UltraOptionSet optDefault;
        private UltraLabel lboStep1Info;
        private UltraLabel lboStep2Info;
        private Panel panel1;
        private UltraTabControl tabStates;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraGroupBox gbPreview;
        private UltraGroupBox gbSize;
        private UltraOptionSet optPreview;
        private UltraCheckEditor chkPreview;
        private UltraTextEditor txtWidth;
        private UltraLabel lblHeight;
        private UltraLabel lblWidth;
        private UltraTextEditor txtHeight;
        private UltraGroupBox ultraGroupBox2;
        private UltraGroupBox ultraGroupBox3;
        private UltraGroupBox ultraGroupBox4;
        private Panel panel2;
        private UltraTabControl tabPreviews;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraCheckEditor chkPreviewUnchecked;
        private UltraCheckEditor chkPreviewIndeterminate;
        private UltraCheckEditor chkPreviewChecked;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraOptionSet optPreviewDisabled;
        private UltraOptionSet optOffice2010;
        private UltraPictureBox pbOptionOffice2010;
        private UltraLabel lblOptionDetailsOffice2010;
        private UltraOptionSet optOffice2013;
        private UltraPictureBox pbOptionOffice2013;
        private UltraLabel lblOptionDetailsOffice2013;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlyphInfoEditorForm));
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton2 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.optPreview = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkPreview = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.chkPreviewIndeterminate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkPreviewChecked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkPreviewUnchecked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.optPreviewDisabled = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.optOffice2013 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pbOptionOffice2013 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.optOffice2007 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.optOffice2010 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pbOptionOffice2010 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblOptionDetailsOffice2010 = new Infragistics.Win.Misc.UltraLabel();
            this.optStandard = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lboStep1Info = new Infragistics.Win.Misc.UltraLabel();
            this.pbOptionDefault = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblOptionDetailsDefault = new Infragistics.Win.Misc.UltraLabel();
            this.optDefault = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pbOptionCustom = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblOptionDetailsCustom = new Infragistics.Win.Misc.UltraLabel();
            this.optCustom = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.pbOptionStandard = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblOptionDetailsStandard = new Infragistics.Win.Misc.UltraLabel();
            this.pbOptionOffice2007 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblOptionDetailsOffice2007 = new Infragistics.Win.Misc.UltraLabel();
            this.lblOptionDetailsOffice2013 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabStates = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbSize = new Infragistics.Win.Misc.UltraGroupBox();
            this.txtHeight = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtWidth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblHeight = new Infragistics.Win.Misc.UltraLabel();
            this.lblWidth = new Infragistics.Win.Misc.UltraLabel();
            this.gbPreview = new Infragistics.Win.Misc.UltraGroupBox();
            this.tabPreviews = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lboStep2Info = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnBack = new Infragistics.Win.Misc.UltraButton();
            this.btnNext = new Infragistics.Win.Misc.UltraButton();
            this.btnFinish = new Infragistics.Win.Misc.UltraButton();
            this.tabWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optPreview)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreview)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreviewIndeterminate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreviewChecked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreviewUnchecked)).BeginInit();
            this.ultraTabPageControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optPreviewDisabled)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optOffice2013)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optOffice2007)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optOffice2010)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCustom)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabStates)).BeginInit();
            this.tabStates.SuspendLayout();
            this.ultraTabSharedControlsPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSize)).BeginInit();
            this.gbSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPreview)).BeginInit();
            this.gbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPreviews)).BeginInit();
            this.tabPreviews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
            this.tabWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.optPreview);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(138, 81);
            // 
            // optPreview
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
            appearance1.BackHatchStyle = Infragistics.Win.BackHatchStyle.LargeCheckerBoard;
            this.optPreview.Appearance = appearance1;
            this.optPreview.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.optPreview.BackColorInternal = System.Drawing.Color.Transparent;
            this.optPreview.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optPreview.CheckedIndex = 0;
            this.optPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            this.optPreview.ItemAppearance = appearance2;
            valueListItem1.DataValue = "";
            valueListItem1.DisplayText = "Radio Button 1";
            valueListItem2.DataValue = "";
            valueListItem2.DisplayText = "Radio Button 2";
            valueListItem3.DataValue = "";
            valueListItem3.DisplayText = "Radio Button 3";
            this.optPreview.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.optPreview.Location = new System.Drawing.Point(0, 0);
            this.optPreview.Name = "optPreview";
            this.optPreview.Size = new System.Drawing.Size(138, 81);
            this.optPreview.TabIndex = 0;
            this.optPreview.Text = "Radio Button 1";
            this.optPreview.UseAppStyling = false;
            this.optPreview.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.chkPreview);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(138, 82);
            // 
            // chkPreview
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance3.BackColor2 = System.Drawing.Color.White;
            appearance3.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
            appearance3.BackHatchStyle = Infragistics.Win.BackHatchStyle.LargeCheckerBoard;
            this.chkPreview.Appearance = appearance3;
            this.chkPreview.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.chkPreview.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.chkPreview.HotTrackingAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.chkPreview.IndeterminateAppearance = appearance5;
            this.chkPreview.Location = new System.Drawing.Point(0, 0);
            this.chkPreview.Name = "chkPreview";
            this.chkPreview.Size = new System.Drawing.Size(138, 82);
            this.chkPreview.TabIndex = 0;
            this.chkPreview.Text = "Checkbox";
            this.chkPreview.ThreeState = true;
            this.chkPreview.UseAppStyling = false;
            this.chkPreview.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.chkPreviewIndeterminate);
            this.ultraTabPageControl10.Controls.Add(this.chkPreviewChecked);
            this.ultraTabPageControl10.Controls.Add(this.chkPreviewUnchecked);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(138, 82);
            // 
            // chkPreviewIndeterminate
            // 
            this.chkPreviewIndeterminate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance6.BackColor2 = System.Drawing.Color.White;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
            appearance6.BackHatchStyle = Infragistics.Win.BackHatchStyle.LargeCheckerBoard;
            this.chkPreviewIndeterminate.Appearance = appearance6;
            this.chkPreviewIndeterminate.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.chkPreviewIndeterminate.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPreviewIndeterminate.Checked = true;
            this.chkPreviewIndeterminate.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.chkPreviewIndeterminate.Enabled = false;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.chkPreviewIndeterminate.HotTrackingAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.chkPreviewIndeterminate.IndeterminateAppearance = appearance8;
            this.chkPreviewIndeterminate.Location = new System.Drawing.Point(2, 53);
            this.chkPreviewIndeterminate.Name = "chkPreviewIndeterminate";
            this.chkPreviewIndeterminate.Size = new System.Drawing.Size(131, 25);
            this.chkPreviewIndeterminate.TabIndex = 3;
            this.chkPreviewIndeterminate.Text = "Indeterminate";
            this.chkPreviewIndeterminate.ThreeState = true;
            this.chkPreviewIndeterminate.UseAppStyling = false;
            this.chkPreviewIndeterminate.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // chkPreviewChecked
            // 
            this.chkPreviewChecked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance9.BackColor2 = System.Drawing.Color.White;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
            appearance9.BackHatchStyle = Infragistics.Win.BackHatchStyle.LargeCheckerBoard;
            this.chkPreviewChecked.Appearance = appearance9;
            this.chkPreviewChecked.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.chkPreviewChecked.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPreviewChecked.Checked = true;
            this.chkPreviewChecked.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPreviewChecked.Enabled = false;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.chkPreviewChecked.HotTrackingAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.Transparent;
            this.chkPreviewChecked.IndeterminateAppearance = appearance11;
            this.chkPreviewChecked.Location = new System.Drawing.Point(3, 28);
            this.chkPreviewChecked.Name = "chkPreviewChecked";
            this.chkPreviewChecked.Size = new System.Drawing.Size(131, 25);
            this.chkPreviewChecked.TabIndex = 2;
            this.chkPreviewChecked.Text = "Checked";
            this.chkPreviewChecked.ThreeState = true;
            this.chkPreviewChecked.UseAppStyling = false;
            this.chkPreviewChecked.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // chkPreviewUnchecked
            // 
            this.chkPreviewUnchecked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance12.BackColor2 = System.Drawing.Color.White;
            appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
            appearance12.BackHatchStyle = Infragistics.Win.BackHatchStyle.LargeCheckerBoard;
            this.chkPreviewUnchecked.Appearance = appearance12;
            this.chkPreviewUnchecked.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.chkPreviewUnchecked.BackColorInternal = System.Drawing.Color.Transparent;
            this.chkPreviewUnchecked.Enabled = false;
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.chkPreviewUnchecked.HotTrackingAppearance = appearance13;
            appearance14.BackColor = System.Drawing.Color.Transparent;
            this.chkPreviewUnchecked.IndeterminateAppearance = appearance14;
            this.chkPreviewUnchecked.Location = new System.Drawing.Point(2, 3);
            this.chkPreviewUnchecked.Name = "chkPreviewUnchecked";
            this.chkPreviewUnchecked.Size = new System.Drawing.Size(131, 25);
            this.chkPreviewUnchecked.TabIndex = 1;
            this.chkPreviewUnchecked.Text = "Unchecked";
            this.chkPreviewUnchecked.ThreeState = true;
            this.chkPreviewUnchecked.UseAppStyling = false;
            this.chkPreviewUnchecked.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.optPreviewDisabled);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(138, 82);
            // 
            // optPreviewDisabled
            // 
            appearance15.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance15.BackColor2 = System.Drawing.Color.White;
            appearance15.BackGradientAlignment = Infragistics.Win.GradientAlignment.Form;
            appearance15.BackHatchStyle = Infragistics.Win.BackHatchStyle.LargeCheckerBoard;
            this.optPreviewDisabled.Appearance = appearance15;
            this.optPreviewDisabled.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.optPreviewDisabled.BackColorInternal = System.Drawing.Color.Transparent;
            this.optPreviewDisabled.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optPreviewDisabled.CheckedIndex = 0;
            this.optPreviewDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optPreviewDisabled.Enabled = false;
            appearance16.BackColor = System.Drawing.Color.Transparent;
            this.optPreviewDisabled.ItemAppearance = appearance16;
            valueListItem4.DataValue = "";
            valueListItem4.DisplayText = "Checked";
            valueListItem5.DataValue = "";
            valueListItem5.DisplayText = "Unchecked 1";
            valueListItem6.DataValue = "";
            valueListItem6.DisplayText = "Unchecked 2";
            this.optPreviewDisabled.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.optPreviewDisabled.Location = new System.Drawing.Point(0, 0);
            this.optPreviewDisabled.Name = "optPreviewDisabled";
            this.optPreviewDisabled.Size = new System.Drawing.Size(138, 82);
            this.optPreviewDisabled.TabIndex = 1;
            this.optPreviewDisabled.Text = "Checked";
            this.optPreviewDisabled.UseAppStyling = false;
            this.optPreviewDisabled.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.optOffice2013);
            this.ultraTabPageControl1.Controls.Add(this.pbOptionOffice2013);
            this.ultraTabPageControl1.Controls.Add(this.optOffice2007);
            this.ultraTabPageControl1.Controls.Add(this.optOffice2010);
            this.ultraTabPageControl1.Controls.Add(this.pbOptionOffice2010);
            this.ultraTabPageControl1.Controls.Add(this.lblOptionDetailsOffice2010);
            this.ultraTabPageControl1.Controls.Add(this.optStandard);
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl1.Controls.Add(this.pbOptionDefault);
            this.ultraTabPageControl1.Controls.Add(this.lblOptionDetailsDefault);
            this.ultraTabPageControl1.Controls.Add(this.optDefault);
            this.ultraTabPageControl1.Controls.Add(this.pbOptionCustom);
            this.ultraTabPageControl1.Controls.Add(this.lblOptionDetailsCustom);
            this.ultraTabPageControl1.Controls.Add(this.optCustom);
            this.ultraTabPageControl1.Controls.Add(this.pbOptionStandard);
            this.ultraTabPageControl1.Controls.Add(this.lblOptionDetailsStandard);
            this.ultraTabPageControl1.Controls.Add(this.pbOptionOffice2007);
            this.ultraTabPageControl1.Controls.Add(this.lblOptionDetailsOffice2007);
            this.ultraTabPageControl1.Controls.Add(this.lblOptionDetailsOffice2013);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(644, 421);
            // 
            // optOffice2013
            // 
            this.optOffice2013.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance17.FontData.SizeInPoints = 12F;
            this.optOffice2013.Appearance = appearance17;
            this.optOffice2013.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem7.DataValue = "Office2013";
            valueListItem7.DisplayText = "Office 2013 Style";
            this.optOffice2013.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7});
            this.optOffice2013.Location = new System.Drawing.Point(92, 137);
            this.optOffice2013.Name = "optOffice2013";
            this.optOffice2013.Size = new System.Drawing.Size(540, 25);
            this.optOffice2013.TabIndex = 17;
            this.optOffice2013.ValueChanged += new System.EventHandler(this.optStep1_ValueChanged);
            // 
            // pbOptionOffice2013
            // 
            this.pbOptionOffice2013.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbOptionOffice2013.Image = resources.GetObject("pbOptionOffice2013.Image");
            this.pbOptionOffice2013.Location = new System.Drawing.Point(39, 132);
            this.pbOptionOffice2013.Name = "pbOptionOffice2013";
            this.pbOptionOffice2013.Size = new System.Drawing.Size(43, 43);
            this.pbOptionOffice2013.TabIndex = 16;
            // 
            // optOffice2007
            // 
            this.optOffice2007.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.FontData.SizeInPoints = 12F;
            this.optOffice2007.Appearance = appearance18;
            this.optOffice2007.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem8.DataValue = "Office2007";
            valueListItem8.DisplayText = "Office 2007 Style";
            this.optOffice2007.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem8});
            this.optOffice2007.Location = new System.Drawing.Point(92, 251);
            this.optOffice2007.Name = "optOffice2007";
            this.optOffice2007.Size = new System.Drawing.Size(540, 25);
            this.optOffice2007.TabIndex = 5;
            this.optOffice2007.ValueChanged += new System.EventHandler(this.optStep1_ValueChanged);
            // 
            // optOffice2010
            // 
            this.optOffice2010.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance19.FontData.SizeInPoints = 12F;
            this.optOffice2010.Appearance = appearance19;
            this.optOffice2010.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem9.DataValue = "Office2010";
            valueListItem9.DisplayText = "Office 2010 Style";
            this.optOffice2010.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9});
            this.optOffice2010.Location = new System.Drawing.Point(92, 194);
            this.optOffice2010.Name = "optOffice2010";
            this.optOffice2010.Size = new System.Drawing.Size(540, 25);
            this.optOffice2010.TabIndex = 14;
            this.optOffice2010.ValueChanged += new System.EventHandler(this.optStep1_ValueChanged);
            // 
            // pbOptionOffice2010
            // 
            this.pbOptionOffice2010.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbOptionOffice2010.Image = resources.GetObject("pbOptionOffice2010.Image");
            this.pbOptionOffice2010.Location = new System.Drawing.Point(39, 189);
            this.pbOptionOffice2010.Name = "pbOptionOffice2010";
            this.pbOptionOffice2010.Size = new System.Drawing.Size(43, 43);
            this.pbOptionOffice2010.TabIndex = 13;
            // 
            // lblOptionDetailsOffice2010
            // 
            this.lblOptionDetailsOffice2010.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.FontData.Name = "Tahoma";
            appearance20.FontData.SizeInPoints = 8.5F;
            appearance20.ForeColor = System.Drawing.Color.DimGray;
            this.lblOptionDetailsOffice2010.Appearance = appearance20;
            this.lblOptionDetailsOffice2010.Location = new System.Drawing.Point(107, 217);
            this.lblOptionDetailsOffice2010.Name = "lblOptionDetailsOffice2010";
            this.lblOptionDetailsOffice2010.Size = new System.Drawing.Size(506, 41);
            this.lblOptionDetailsOffice2010.TabIndex = 15;
            this.lblOptionDetailsOffice2010.Text = "Use Office 2010 style glyphs.";
            // 
            // optStandard
            // 
            this.optStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance21.FontData.SizeInPoints = 12F;
            this.optStandard.Appearance = appearance21;
            this.optStandard.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem10.DataValue = "Standard";
            valueListItem10.DisplayText = "Standard Style";
            this.optStandard.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10});
            this.optStandard.Location = new System.Drawing.Point(92, 307);
            this.optStandard.Name = "optStandard";
            this.optStandard.Size = new System.Drawing.Size(540, 25);
            this.optStandard.TabIndex = 8;
            this.optStandard.ValueChanged += new System.EventHandler(this.optStep1_ValueChanged);
            // 
            // ultraGroupBox2
            // 
            appearance22.BackColor = System.Drawing.Color.FromArgb(21, 28, 85);
            this.ultraGroupBox2.Appearance = appearance22;
            this.ultraGroupBox2.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox2.Controls.Add(this.lboStep1Info);
            this.ultraGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(644, 61);
            this.ultraGroupBox2.TabIndex = 0;
            // 
            // lboStep1Info
            // 
            this.lboStep1Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance23.BackColor = System.Drawing.Color.Transparent;
            appearance23.ForeColor = System.Drawing.Color.White;
            this.lboStep1Info.Appearance = appearance23;
            this.lboStep1Info.Location = new System.Drawing.Point(6, 10);
            this.lboStep1Info.Name = "lboStep1Info";
            this.lboStep1Info.Size = new System.Drawing.Size(634, 46);
            this.lboStep1Info.TabIndex = 0;
            this.lboStep1Info.Text = "Select a Glyph Style from the list below. Choose \"Custom Style\" to supply your own images and fully customize the appearance.";
            // 
            // pbOptionDefault
            // 
            this.pbOptionDefault.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbOptionDefault.Image = resources.GetObject("pbOptionDefault.Image");
            this.pbOptionDefault.Location = new System.Drawing.Point(39, 75);
            this.pbOptionDefault.Name = "pbOptionDefault";
            this.pbOptionDefault.Size = new System.Drawing.Size(43, 43);
            this.pbOptionDefault.TabIndex = 1;
            // 
            // lblOptionDetailsDefault
            // 
            this.lblOptionDetailsDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance24.BackColor = System.Drawing.Color.Transparent;
            appearance24.FontData.Name = "Tahoma";
            appearance24.FontData.SizeInPoints = 8.5F;
            appearance24.ForeColor = System.Drawing.Color.DimGray;
            this.lblOptionDetailsDefault.Appearance = appearance24;
            this.lblOptionDetailsDefault.Location = new System.Drawing.Point(107, 98);
            this.lblOptionDetailsDefault.Name = "lblOptionDetailsDefault";
            this.lblOptionDetailsDefault.Size = new System.Drawing.Size(506, 41);
            this.lblOptionDetailsDefault.TabIndex = 3;
            this.lblOptionDetailsDefault.Text = "Choosing default means that no glyph style will be specified for this object. Instead, the object will resolve which style to use based on some higher level object or default. ";
            // 
            // optDefault
            // 
            this.optDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance25.FontData.SizeInPoints = 12F;
            this.optDefault.Appearance = appearance25;
            this.optDefault.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.optDefault.CheckedIndex = 0;
            valueListItem11.DataValue = "Default";
            valueListItem11.DisplayText = "Default Style";
            this.optDefault.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11});
            this.optDefault.Location = new System.Drawing.Point(92, 75);
            this.optDefault.Name = "optDefault";
            this.optDefault.Size = new System.Drawing.Size(540, 25);
            this.optDefault.TabIndex = 2;
            this.optDefault.Text = "Default Style";
            this.optDefault.ValueChanged += new System.EventHandler(this.optStep1_ValueChanged);
            // 
            // pbOptionCustom
            // 
            this.pbOptionCustom.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbOptionCustom.Image = resources.GetObject("pbOptionCustom.Image");
            this.pbOptionCustom.Location = new System.Drawing.Point(39, 360);
            this.pbOptionCustom.Name = "pbOptionCustom";
            this.pbOptionCustom.Size = new System.Drawing.Size(43, 43);
            this.pbOptionCustom.TabIndex = 10;
            // 
            // lblOptionDetailsCustom
            // 
            this.lblOptionDetailsCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance26.BackColor = System.Drawing.Color.Transparent;
            appearance26.FontData.Name = "Tahoma";
            appearance26.FontData.SizeInPoints = 8.5F;
            appearance26.ForeColor = System.Drawing.Color.DimGray;
            this.lblOptionDetailsCustom.Appearance = appearance26;
            this.lblOptionDetailsCustom.Location = new System.Drawing.Point(107, 386);
            this.lblOptionDetailsCustom.Name = "lblOptionDetailsCustom";
            this.lblOptionDetailsCustom.Size = new System.Drawing.Size(506, 41);
            this.lblOptionDetailsCustom.TabIndex = 12;
            this.lblOptionDetailsCustom.Text = "Create custom glyphs.";
            // 
            // optCustom
            // 
            this.optCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance27.FontData.SizeInPoints = 12F;
            this.optCustom.Appearance = appearance27;
            this.optCustom.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            valueListItem12.DataValue = "Custom";
            valueListItem12.DisplayText = "Custom Style";
            this.optCustom.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem12});
            this.optCustom.Location = new System.Drawing.Point(92, 363);
            this.optCustom.Name = "optCustom";
            this.optCustom.Size = new System.Drawing.Size(540, 25);
            this.optCustom.TabIndex = 11;
            this.optCustom.ValueChanged += new System.EventHandler(this.optStep1_ValueChanged);
            // 
            // pbOptionStandard
            // 
            this.pbOptionStandard.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbOptionStandard.Image = resources.GetObject("pbOptionStandard.Image");
            this.pbOptionStandard.Location = new System.Drawing.Point(39, 303);
            this.pbOptionStandard.Name = "pbOptionStandard";
            this.pbOptionStandard.Size = new System.Drawing.Size(43, 43);
            this.pbOptionStandard.TabIndex = 7;
            // 
            // lblOptionDetailsStandard
            // 
            this.lblOptionDetailsStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance28.BackColor = System.Drawing.Color.Transparent;
            appearance28.FontData.Name = "Tahoma";
            appearance28.FontData.SizeInPoints = 8.5F;
            appearance28.ForeColor = System.Drawing.Color.DimGray;
            this.lblOptionDetailsStandard.Appearance = appearance28;
            this.lblOptionDetailsStandard.Location = new System.Drawing.Point(107, 330);
            this.lblOptionDetailsStandard.Name = "lblOptionDetailsStandard";
            this.lblOptionDetailsStandard.Size = new System.Drawing.Size(506, 41);
            this.lblOptionDetailsStandard.TabIndex = 9;
            this.lblOptionDetailsStandard.Text = "Use Standard style glyphs.";
            // 
            // pbOptionOffice2007
            // 
            this.pbOptionOffice2007.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbOptionOffice2007.Image = resources.GetObject("pbOptionOffice2007.Image");
            this.pbOptionOffice2007.Location = new System.Drawing.Point(39, 246);
            this.pbOptionOffice2007.Name = "pbOptionOffice2007";
            this.pbOptionOffice2007.Size = new System.Drawing.Size(43, 43);
            this.pbOptionOffice2007.TabIndex = 4;
            // 
            // lblOptionDetailsOffice2007
            // 
            this.lblOptionDetailsOffice2007.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance29.BackColor = System.Drawing.Color.Transparent;
            appearance29.FontData.Name = "Tahoma";
            appearance29.FontData.SizeInPoints = 8.5F;
            appearance29.ForeColor = System.Drawing.Color.DimGray;
            this.lblOptionDetailsOffice2007.Appearance = appearance29;
            this.lblOptionDetailsOffice2007.Location = new System.Drawing.Point(107, 274);
            this.lblOptionDetailsOffice2007.Name = "lblOptionDetailsOffice2007";
            this.lblOptionDetailsOffice2007.Size = new System.Drawing.Size(506, 41);
            this.lblOptionDetailsOffice2007.TabIndex = 6;
            this.lblOptionDetailsOffice2007.Text = "Use Office 2007 style glyphs.";
            // 
            // lblOptionDetailsOffice2013
            // 
            this.lblOptionDetailsOffice2013.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance30.BackColor = System.Drawing.Color.Transparent;
            appearance30.FontData.Name = "Tahoma";
            appearance30.FontData.SizeInPoints = 8.5F;
            appearance30.ForeColor = System.Drawing.Color.DimGray;
            this.lblOptionDetailsOffice2013.Appearance = appearance30;
            this.lblOptionDetailsOffice2013.Location = new System.Drawing.Point(107, 160);
            this.lblOptionDetailsOffice2013.Name = "lblOptionDetailsOffice2013";
            this.lblOptionDetailsOffice2013.Size = new System.Drawing.Size(506, 41);
            this.lblOptionDetailsOffice2013.TabIndex = 18;
            this.lblOptionDetailsOffice2013.Text = "Use Office 2013 style glyphs.";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel1);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(644, 421);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabStates);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 360);
            this.panel1.TabIndex = 50;
            // 
            // tabStates
            // 
            this.tabStates.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabStates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStates.Location = new System.Drawing.Point(0, 0);
            this.tabStates.Name = "tabStates";
            this.tabStates.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.panel2});
            this.tabStates.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabStates.Size = new System.Drawing.Size(644, 360);
            this.tabStates.StyleSetName = "tabPropertyPanelNested";
            this.tabStates.TabIndex = 0;
            this.tabStates.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabStates_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Controls.Add(this.panel2);
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(640, 337);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ultraGroupBox4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(470, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(170, 337);
            this.panel2.TabIndex = 0;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance31.BackColor = System.Drawing.Color.FromArgb(197, 199, 203);
            this.ultraGroupBox4.Appearance = appearance31;
            this.ultraGroupBox4.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox4.Controls.Add(this.gbSize);
            this.ultraGroupBox4.Controls.Add(this.gbPreview);
            this.ultraGroupBox4.Location = new System.Drawing.Point(17, 17);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(144, 200);
            this.ultraGroupBox4.TabIndex = 2;
            // 
            // gbSize
            // 
            this.gbSize.Controls.Add(this.txtHeight);
            this.gbSize.Controls.Add(this.txtWidth);
            this.gbSize.Controls.Add(this.lblHeight);
            this.gbSize.Controls.Add(this.lblWidth);
            this.gbSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSize.Location = new System.Drawing.Point(0, 0);
            this.gbSize.Name = "gbSize";
            this.gbSize.Size = new System.Drawing.Size(144, 93);
            this.gbSize.StyleSetName = "CheckBoxDesignerGroupBox";
            this.gbSize.TabIndex = 0;
            this.gbSize.Text = "Dimensions";
            // 
            // txtHeight
            // 
            this.txtHeight.ButtonsRight.Add(spinEditorButton1);
            this.txtHeight.Location = new System.Drawing.Point(85, 27);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(50, 22);
            this.txtHeight.TabIndex = 1;
            this.txtHeight.Text = "13";
            this.txtHeight.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.txtSize_EditorSpinButtonClick);
            this.txtHeight.TextChanged += new System.EventHandler(this.txtSize_TextChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.ButtonsRight.Add(spinEditorButton2);
            this.txtWidth.Location = new System.Drawing.Point(11, 27);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(50, 22);
            this.txtWidth.TabIndex = 0;
            this.txtWidth.Text = "13";
            this.txtWidth.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.txtSize_EditorSpinButtonClick);
            this.txtWidth.TextChanged += new System.EventHandler(this.txtSize_TextChanged);
            // 
            // lblHeight
            // 
            appearance32.BackColor = System.Drawing.Color.Transparent;
            this.lblHeight.Appearance = appearance32;
            this.lblHeight.Location = new System.Drawing.Point(85, 51);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(52, 20);
            this.lblHeight.TabIndex = 3;
            this.lblHeight.Text = "Height";
            // 
            // lblWidth
            // 
            appearance33.BackColor = System.Drawing.Color.Transparent;
            this.lblWidth.Appearance = appearance33;
            this.lblWidth.Location = new System.Drawing.Point(12, 51);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(49, 20);
            this.lblWidth.TabIndex = 2;
            this.lblWidth.Text = "Width";
            // 
            // gbPreview
            // 
            this.gbPreview.Controls.Add(this.tabPreviews);
            this.gbPreview.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbPreview.Location = new System.Drawing.Point(0, 99);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(144, 101);
            this.gbPreview.StyleSetName = "CheckBoxDesignerGroupBox";
            this.gbPreview.TabIndex = 1;
            this.gbPreview.Text = "Preview";
            // 
            // tabPreviews
            // 
            appearance34.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance34.BackColor2 = System.Drawing.Color.White;
            appearance34.BackHatchStyle = Infragistics.Win.BackHatchStyle.LargeCheckerBoard;
            this.tabPreviews.Appearance = appearance34;
            this.tabPreviews.Controls.Add(this.ultraTabSharedControlsPage3);
            this.tabPreviews.Controls.Add(this.ultraTabPageControl8);
            this.tabPreviews.Controls.Add(this.ultraTabPageControl9);
            this.tabPreviews.Controls.Add(this.ultraTabPageControl10);
            this.tabPreviews.Controls.Add(this.ultraTabPageControl11);
            this.tabPreviews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPreviews.Location = new System.Drawing.Point(3, 17);
            this.tabPreviews.Name = "tabPreviews";
            this.tabPreviews.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.tabPreviews.Size = new System.Drawing.Size(138, 81);
            this.tabPreviews.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabPreviews.TabIndex = 0;
            ultraTab1.Key = "RadioButtons";
            ultraTab1.TabPage = this.ultraTabPageControl8;
            ultraTab1.Text = "RadioButtons";
            ultraTab2.Key = "CheckBox";
            ultraTab2.TabPage = this.ultraTabPageControl9;
            ultraTab2.Text = "CheckBox";
            ultraTab3.Key = "DisabledCheckBoxes";
            ultraTab3.TabPage = this.ultraTabPageControl10;
            ultraTab3.Text = "DisabledCheckBoxes";
            ultraTab4.Key = "DisabledRadioButtons";
            ultraTab4.TabPage = this.ultraTabPageControl11;
            ultraTab4.Text = "DisabledRadioButtons";
            this.tabPreviews.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(138, 81);
            // 
            // ultraGroupBox3
            // 
            appearance35.BackColor = System.Drawing.Color.FromArgb(21, 28, 85);
            this.ultraGroupBox3.Appearance = appearance35;
            this.ultraGroupBox3.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.ultraGroupBox3.Controls.Add(this.lboStep2Info);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(644, 61);
            this.ultraGroupBox3.TabIndex = 1;
            // 
            // lboStep2Info
            // 
            this.lboStep2Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance36.ForeColor = System.Drawing.Color.White;
            this.lboStep2Info.Appearance = appearance36;
            this.lboStep2Info.Location = new System.Drawing.Point(6, 6);
            this.lboStep2Info.Name = "lboStep2Info";
            this.lboStep2Info.Size = new System.Drawing.Size(627, 51);
            this.lboStep2Info.TabIndex = 0;
            this.lboStep2Info.Text = resources.GetString("lboStep2Info.Text");
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(484, 223);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(484, 223);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(484, 223);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(484, 223);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(484, 223);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            appearance37.BackColor = System.Drawing.Color.Silver;
            this.ultraGroupBox1.ContentAreaAppearance = appearance37;
            this.ultraGroupBox1.Controls.Add(this.btnCancel);
            this.ultraGroupBox1.Controls.Add(this.btnBack);
            this.ultraGroupBox1.Controls.Add(this.btnNext);
            this.ultraGroupBox1.Controls.Add(this.btnFinish);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 421);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(644, 65);
            this.ultraGroupBox1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance38.BorderColor = System.Drawing.Color.Transparent;
            appearance38.ForeColor = System.Drawing.Color.FromArgb(21, 28, 85);
            appearance38.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance38.ImageBackground")));
            appearance38.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance38.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnCancel.Appearance = appearance38;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance39.BorderColor = System.Drawing.Color.Transparent;
            appearance39.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance39.ImageBackground")));
            appearance39.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance39.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnCancel.HotTrackAppearance = appearance39;
            this.btnCancel.Location = new System.Drawing.Point(551, 25);
            this.btnCancel.Name = "btnCancel";
            appearance40.BorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.PressedAppearance = appearance40;
            this.btnCancel.ShowOutline = false;
            this.btnCancel.Size = new System.Drawing.Size(72, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnCancel.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance41.BorderColor = System.Drawing.Color.Transparent;
            appearance41.ForeColor = System.Drawing.Color.FromArgb(21, 28, 85);
            appearance41.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance41.ImageBackground")));
            appearance41.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance41.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnBack.Appearance = appearance41;
            this.btnBack.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance42.BorderColor = System.Drawing.Color.Transparent;
            appearance42.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance42.ImageBackground")));
            appearance42.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance42.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnBack.HotTrackAppearance = appearance42;
            this.btnBack.Location = new System.Drawing.Point(391, 25);
            this.btnBack.Name = "btnBack";
            appearance43.BorderColor = System.Drawing.Color.Transparent;
            this.btnBack.PressedAppearance = appearance43;
            this.btnBack.ShowOutline = false;
            this.btnBack.Size = new System.Drawing.Size(72, 24);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnBack.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnBack.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance44.BorderColor = System.Drawing.Color.Transparent;
            appearance44.ForeColor = System.Drawing.Color.FromArgb(21, 28, 85);
            appearance44.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance44.ImageBackground")));
            appearance44.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance44.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnNext.Appearance = appearance44;
            this.btnNext.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnNext.Enabled = false;
            appearance45.BorderColor = System.Drawing.Color.Transparent;
            appearance45.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance45.ImageBackground")));
            appearance45.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance45.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnNext.HotTrackAppearance = appearance45;
            this.btnNext.Location = new System.Drawing.Point(466, 25);
            this.btnNext.Name = "btnNext";
            appearance46.BorderColor = System.Drawing.Color.Transparent;
            this.btnNext.PressedAppearance = appearance46;
            this.btnNext.ShowOutline = false;
            this.btnNext.Size = new System.Drawing.Size(72, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnNext.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnNext.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance47.BorderColor = System.Drawing.Color.Transparent;
            appearance47.ForeColor = System.Drawing.Color.FromArgb(21, 28, 85);
            appearance47.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance47.ImageBackground")));
            appearance47.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance47.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnFinish.Appearance = appearance47;
            this.btnFinish.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            appearance48.BorderColor = System.Drawing.Color.Transparent;
            appearance48.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance48.ImageBackground")));
            appearance48.ImageBackgroundStretchMargins = new Infragistics.Win.ImageBackgroundStretchMargins(6, 3, 6, 3);
            appearance48.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnFinish.HotTrackAppearance = appearance48;
            this.btnFinish.Location = new System.Drawing.Point(466, 25);
            this.btnFinish.Name = "btnFinish";
            appearance49.BorderColor = System.Drawing.Color.Transparent;
            this.btnFinish.PressedAppearance = appearance49;
            this.btnFinish.ShowOutline = false;
            this.btnFinish.Size = new System.Drawing.Size(72, 24);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btnFinish.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btnFinish.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // tabWizard
            // 
            this.tabWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl2);
            this.tabWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWizard.Location = new System.Drawing.Point(0, 0);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabWizard.Size = new System.Drawing.Size(644, 421);
            this.tabWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabWizard.TabIndex = 0;
            ultraTab5.Key = "Step 1";
            ultraTab5.TabPage = this.ultraTabPageControl1;
            ultraTab5.Text = "Step 1";
            ultraTab6.Key = "Step 2";
            ultraTab6.TabPage = this.ultraTabPageControl2;
            ultraTab6.Text = "Step 2";
            this.tabWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab6});
            this.tabWizard.TabStop = false;
            this.tabWizard.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabWizard_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(644, 421);
            // 
            // GlyphInfoEditorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(644, 486);
            this.Controls.Add(this.tabWizard);
            this.Controls.Add(this.ultraGroupBox1);
            this.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "GlyphInfoEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GlyphInfoEditorForm";
            this.Load += new System.EventHandler(this.Form_Load);
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optPreview)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPreview)).EndInit();
            this.ultraTabPageControl10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkPreviewIndeterminate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreviewChecked)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPreviewUnchecked)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optPreviewDisabled)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optOffice2013)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optOffice2007)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optOffice2010)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optCustom)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabStates)).EndInit();
            this.tabStates.ResumeLayout(false);
            this.ultraTabSharedControlsPage2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSize)).EndInit();
            this.gbSize.ResumeLayout(false);
            this.gbSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbPreview)).EndInit();
            this.gbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPreviews)).EndInit();
            this.tabPreviews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
            this.tabWizard.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
