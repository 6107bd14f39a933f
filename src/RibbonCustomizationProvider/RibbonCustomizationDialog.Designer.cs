using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    partial class RibbonCustomizationDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ribbonCustomizationControl1 = new Infragistics.Win.SupportDialogs.RibbonCustomizationProvider.RibbonCustomizationControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.qatCustomizationControl1 = new Infragistics.Win.SupportDialogs.RibbonCustomizationProvider.QATCustomizationControl();
            this.gbBackground = new Infragistics.Win.Misc.UltraGroupBox();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.formManager = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBackground)).BeginInit();
            this.gbBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ribbonCustomizationControl1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 22);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(972, 630);
            // 
            // ribbonCustomizationControl1
            // 
            this.ribbonCustomizationControl1.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.ribbonCustomizationControl1.DefaultSerializationFormat = System.Data.SerializationFormat.Xml;
            this.ribbonCustomizationControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonCustomizationControl1.Name = "ribbonCustomizationControl1";
            this.ribbonCustomizationControl1.Size = new System.Drawing.Size(972, 630);
            this.ribbonCustomizationControl1.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.qatCustomizationControl1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(972, 631);
            // 
            // qatCustomizationControl1
            // 
            this.qatCustomizationControl1.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.qatCustomizationControl1.DefaultSerializationFormat = System.Data.SerializationFormat.Xml;
            this.qatCustomizationControl1.Location = new System.Drawing.Point(0, 0);
            this.qatCustomizationControl1.Name = "qatCustomizationControl1";
            this.qatCustomizationControl1.Size = new System.Drawing.Size(972, 631);
            this.qatCustomizationControl1.TabIndex = 0;
            // 
            // gbBackground
            // 
            this.gbBackground.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.gbBackground.Controls.Add(this.tabControl);
            this.gbBackground.Controls.Add(this.btnCancel);
            this.gbBackground.Controls.Add(this.btnOK);
            this.gbBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBackground.Location = new System.Drawing.Point(8, 31);
            this.gbBackground.Name = "gbBackground";
            this.gbBackground.Size = new System.Drawing.Size(998, 706);
            this.gbBackground.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.ultraTabPageControl1);
            this.tabControl.Controls.Add(this.ultraTabPageControl2);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(974, 653);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ExplorerBarWaveMDI;
            this.tabControl.TabIndex = 0;
            ultraTab1.Key = "Ribbon";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Customize Ribbon";
            ultraTab2.Key = "QAT";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Quick Access Toolbar";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(972, 630);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(911, 671);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowOutline = false;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(830, 671);
            this.btnOK.Name = "btnOK";
            this.btnOK.ShowOutline = false;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // formManager
            // 
            this.formManager.Form = this;
            // 
            // _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left
            // 
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.FormManager = this.formManager;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 31);
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.Name = "_RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left";
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 706);
            // 
            // _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right
            // 
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.FormManager = this.formManager;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1006, 31);
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.Name = "_RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right";
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 706);
            // 
            // _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top
            // 
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.FormManager = this.formManager;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.Name = "_RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top";
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1014, 31);
            // 
            // _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom
            // 
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.FormManager = this.formManager;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 737);
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.Name = "_RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom";
            this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1014, 8);
            // 
            // RibbonCustomizationDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1014, 745);
            this.Controls.Add(this.gbBackground);
            this.Controls.Add(this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RibbonCustomizationDialog";
            this.ShowIcon = false;
            this.Text = "Options";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBackground)).EndInit();
            this.gbBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraGroupBox gbBackground;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private RibbonCustomizationControl ribbonCustomizationControl1;
        private QATCustomizationControl qatCustomizationControl1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _RibbonCustomizationDialog_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinForm.UltraFormManager formManager;
    }
}
