/*
 * Lets a user pick a font face, size, text and background colors and bold/italic/underline, and
 * turns those choices into a CSS-like style string and a matching font-tag wrapper for formatted
 * text. Each control's change event sets a per-attribute "changed" flag and rebuilds the preview,
 * and each Reset button clears its control and records that it was pressed.
 * ISupportDialog.Initialize loads the incoming settings into the controls and then clears every
 * flag, so only later user edits count. Result reads the controls and flags back. Pack sizes the
 * form from its two grid-bag layout managers, and waits for the Load event if the form is not yet
 * visible and created.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.FormattedLinkLabel;

namespace Infragistics.Win.SupportDialogs.FormattedTextEditor
{
	/// <summary>
	/// SupportDialog for Infragistics.Win.FormattedLinkLabel.FormattedTextEditorEditor
	/// </summary>
	public class FontDialog : System.Windows.Forms.Form, ISupportDialog
	{
		private System.Windows.Forms.Panel pnlButtons;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraGroupBox ugbEdit;
		private System.Windows.Forms.Panel pnlEdit;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker cpForeColor;
		private Infragistics.Win.Misc.UltraLabel lblForeColor;
		private Infragistics.Win.Misc.UltraLabel lblBackColor;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker cpBackColor;
		private Infragistics.Win.Misc.UltraButton btnResetFontForeColor;
		private Infragistics.Win.Misc.UltraButton btnResetFontBackColor;
		private Infragistics.Win.Misc.UltraGroupBox ugbPreview;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblPreview;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBold;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkItalic;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkUnderline;
		private Infragistics.Win.Misc.UltraButton btnResetFontSize;
		private Infragistics.Win.Misc.UltraButton btnResetFontName;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cbSize;
		private Infragistics.Win.Misc.UltraLabel lblSize;
		private Infragistics.Win.UltraWinEditors.UltraFontNameEditor ufneName;
		private Infragistics.Win.Misc.UltraLabel lblFontName;
		private System.Windows.Forms.Panel pnlCheckBoxes;
		private System.Windows.Forms.Panel pnlColors;
		private System.Windows.Forms.Panel pnlFontName;
		private Infragistics.Win.Misc.UltraGridBagLayoutManager lbPnlEdit;
		private Infragistics.Win.Misc.UltraGridBagLayoutManager lmDialog;
		private System.ComponentModel.IContainer components;

		// non-designer
		private string displayText;
		/// <summary>
		/// Null or empty means UpdatePreview falls back to the resource preview text; Initialize
		/// fills it from the "preview_text" setting.
		/// </summary>
		private string previewText = null;

		/// <summary>
		/// Set by the value-change handlers and cleared at the end of Initialize. All seven feed
		/// the "modified" entry of Result. The bold, italic and underline flags also decide whether
		/// GetStyleString emits those properties at all.
		/// </summary>
		private bool nameChanged = false;
		private bool sizeChanged = false;
		private bool foreColorChanged = false;
		private bool backColorChanged = false;
		private bool boldChanged = false;
		private bool italicChanged = false;
		private bool underlineChanged = false;

		/// <summary>
		/// Set only by the Reset buttons. Result asks for an attribute to be cleared only when its
		/// flag is set and the matching control is still empty.
		/// </summary>
		private bool resetNameClicked = false;
		private bool resetSizeClicked = false;
		private bool resetForeColorClicked = false;
		private bool resetBackColorClicked = false;

		// if the show is called before the form handle is created, it won't properly pack
		// the form. So we need to do it then.
		private bool needsToPack = false;

		/// <summary>
		/// Creates a FontDialog instance.
		/// </summary>
		public FontDialog() : base()
		{
			// InitializeComponent has to run first because every later call touches the controls
			// it creates.
			InitializeComponent();
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient( this.ugbEdit.HeaderAppearance );
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient( this.ugbPreview.HeaderAppearance );

			// Resource strings replace the designer texts, and then InitializeControls fills the
			// size list and resets all values.
			InitializeWithResourceStrings();
			InitializeControls();
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{			
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint1 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint2 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint5 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint6 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.pnlColors = new System.Windows.Forms.Panel();
			this.btnResetFontForeColor = new Infragistics.Win.Misc.UltraButton();
			this.btnResetFontBackColor = new Infragistics.Win.Misc.UltraButton();
			this.cpForeColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.lblBackColor = new Infragistics.Win.Misc.UltraLabel();
			this.cpBackColor = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.lblForeColor = new Infragistics.Win.Misc.UltraLabel();
			this.pnlCheckBoxes = new System.Windows.Forms.Panel();
			this.chkBold = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkItalic = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkUnderline = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._pnlEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.pnlFontName = new System.Windows.Forms.Panel();
			this.btnResetFontSize = new Infragistics.Win.Misc.UltraButton();
			this.btnResetFontName = new Infragistics.Win.Misc.UltraButton();
			this.cbSize = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblSize = new Infragistics.Win.Misc.UltraLabel();
			this.ufneName = new Infragistics.Win.UltraWinEditors.UltraFontNameEditor();
			this.lblFontName = new Infragistics.Win.Misc.UltraLabel();
			this.lmDialog = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
			this.ugbPreview = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblPreview = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.lbPnlEdit = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
			this.ugbEdit.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			this.pnlColors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cpForeColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cpBackColor)).BeginInit();
			this.pnlCheckBoxes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkBold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkItalic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnderline)).BeginInit();
			this.pnlFontName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ufneName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).BeginInit();
			this.ugbPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbPnlEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.btnOK,
																					 this.btnCancel});
			gridBagConstraint1.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint1.OriginX = 0;
			gridBagConstraint1.OriginY = 2;
			this.lmDialog.SetGridBagConstraint(this.pnlButtons, gridBagConstraint1);
			this.pnlButtons.Location = new System.Drawing.Point(0, 273);
			this.pnlButtons.Name = "pnlButtons";
			this.lmDialog.SetPreferredSize(this.pnlButtons, new System.Drawing.Size(418, 46));
			this.pnlButtons.Size = new System.Drawing.Size(426, 46);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(214, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 27);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(324, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 27);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			// 
			// ugbEdit
			// 
			this.ugbEdit.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolidBorder;
			this.ugbEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pnlEdit});
			gridBagConstraint2.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint2.OriginX = 0;
			gridBagConstraint2.OriginY = 0;
			this.lmDialog.SetGridBagConstraint(this.ugbEdit, gridBagConstraint2);
			appearance1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance1.BackColor2 = System.Drawing.Color.Blue;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.ForeColor = System.Drawing.Color.White;
			this.ugbEdit.HeaderAppearance = appearance1;
			this.ugbEdit.Location = new System.Drawing.Point(0, 0);
			this.ugbEdit.Name = "ugbEdit";
			this.ugbEdit.Size = new System.Drawing.Size(426, 168);
			this.ugbEdit.TabIndex = 0;
			this.ugbEdit.Text = "Edit Font information here";
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pnlColors,
																				  this.pnlCheckBoxes,
																				  this._pnlEdit_Toolbars_Dock_Area_Left,
																				  this._pnlEdit_Toolbars_Dock_Area_Right,
																				  this._pnlEdit_Toolbars_Dock_Area_Top,
																				  this._pnlEdit_Toolbars_Dock_Area_Bottom,
																				  this.pnlFontName});
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(1, 17);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(424, 150);
			this.pnlEdit.TabIndex = 0;
			// 
			// pnlColors
			// 
			this.pnlColors.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnResetFontForeColor,
																					this.btnResetFontBackColor,
																					this.cpForeColor,
																					this.lblBackColor,
																					this.cpBackColor,
																					this.lblForeColor});
			gridBagConstraint3.OriginX = 0;
			gridBagConstraint3.OriginY = 2;
			this.lbPnlEdit.SetGridBagConstraint(this.pnlColors, gridBagConstraint3);
			this.pnlColors.Location = new System.Drawing.Point(0, 87);
			this.pnlColors.Name = "pnlColors";
			this.pnlColors.Size = new System.Drawing.Size(424, 64);
			this.pnlColors.TabIndex = 28;
			// 
			// btnResetFontForeColor
			// 
			this.btnResetFontForeColor.Location = new System.Drawing.Point(144, 32);
			this.btnResetFontForeColor.Name = "btnResetFontForeColor";
			this.btnResetFontForeColor.Size = new System.Drawing.Size(58, 23);
			this.btnResetFontForeColor.TabIndex = 18;
			this.btnResetFontForeColor.Text = "Reset";
			this.btnResetFontForeColor.Click += new System.EventHandler(this.btnResetFontForeColor_Click);
			// 
			// btnResetFontBackColor
			// 
			this.btnResetFontBackColor.Location = new System.Drawing.Point(360, 32);
			this.btnResetFontBackColor.Name = "btnResetFontBackColor";
			this.btnResetFontBackColor.Size = new System.Drawing.Size(58, 23);
			this.btnResetFontBackColor.TabIndex = 19;
			this.btnResetFontBackColor.Text = "Reset";
			this.btnResetFontBackColor.Click += new System.EventHandler(this.btnResetFontBackColor_Click);
			// 
			// cpForeColor
			// 
			this.cpForeColor.Location = new System.Drawing.Point(8, 32);
			this.cpForeColor.Name = "cpForeColor";
			this.cpForeColor.Size = new System.Drawing.Size(132, 22);
			this.cpForeColor.TabIndex = 12;
			this.cpForeColor.Text = "Control";
			this.cpForeColor.ColorChanged += new System.EventHandler(this.cpForeColor_ColorChanged);
			this.cpForeColor.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// lblBackColor
			// 
			appearance2.TextVAlignAsString = "Middle";
			this.lblBackColor.Appearance = appearance2;
			this.lblBackColor.Location = new System.Drawing.Point(223, 8);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new System.Drawing.Size(190, 22);
			this.lblBackColor.TabIndex = 15;
			this.lblBackColor.Text = "Back&ground Color";
			// 
			// cpBackColor
			// 
			this.cpBackColor.Location = new System.Drawing.Point(223, 32);
			this.cpBackColor.Name = "cpBackColor";
			this.cpBackColor.Size = new System.Drawing.Size(132, 22);
			this.cpBackColor.TabIndex = 14;
			this.cpBackColor.Text = "Control";
			this.cpBackColor.ColorChanged += new System.EventHandler(this.cpBackColor_ColorChanged);
			this.cpBackColor.ValueChanged += new System.EventHandler(this.control_ValueChanged);
			// 
			// lblForeColor
			// 
			appearance3.TextVAlignAsString = "Middle";
			this.lblForeColor.Appearance = appearance3;
			this.lblForeColor.Location = new System.Drawing.Point(8, 8);
			this.lblForeColor.Name = "lblForeColor";
			this.lblForeColor.Size = new System.Drawing.Size(190, 22);
			this.lblForeColor.TabIndex = 13;
			this.lblForeColor.Text = "Text &Color";
			// 
			// pnlCheckBoxes
			// 
			this.pnlCheckBoxes.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.chkBold,
																						this.chkItalic,
																						this.chkUnderline});
			gridBagConstraint4.OriginX = 0;
			gridBagConstraint4.OriginY = 1;
			this.lbPnlEdit.SetGridBagConstraint(this.pnlCheckBoxes, gridBagConstraint4);
			this.pnlCheckBoxes.Location = new System.Drawing.Point(0, 56);
			this.pnlCheckBoxes.Name = "pnlCheckBoxes";
			this.pnlCheckBoxes.Size = new System.Drawing.Size(424, 32);
			this.pnlCheckBoxes.TabIndex = 27;
			// 
			// chkBold
			// 
			this.chkBold.Location = new System.Drawing.Point(16, 8);
			this.chkBold.Name = "chkBold";
			this.chkBold.Size = new System.Drawing.Size(72, 20);
			this.chkBold.TabIndex = 24;
			this.chkBold.Text = "&Bold";
			this.chkBold.UseMnemonics = true;
			this.chkBold.CheckedChanged += new System.EventHandler(this.chkBold_CheckedChanged);
			// 
			// chkItalic
			// 
			this.chkItalic.Location = new System.Drawing.Point(104, 8);
			this.chkItalic.Name = "chkItalic";
			this.chkItalic.Size = new System.Drawing.Size(72, 20);
			this.chkItalic.TabIndex = 25;
			this.chkItalic.Text = "&Italic";
			this.chkItalic.UseMnemonics = true;
			this.chkItalic.CheckedChanged += new System.EventHandler(this.chkItalic_CheckedChanged);
			// 
			// chkUnderline
			// 
			this.chkUnderline.Location = new System.Drawing.Point(184, 8);
			this.chkUnderline.Name = "chkUnderline";
			this.chkUnderline.Size = new System.Drawing.Size(96, 20);
			this.chkUnderline.TabIndex = 26;
			this.chkUnderline.Text = "&Underline";
			this.chkUnderline.UseMnemonics = true;
			this.chkUnderline.CheckedChanged += new System.EventHandler(this.chkUnderline_CheckedChanged);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Left
			// 
			this._pnlEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._pnlEdit_Toolbars_Dock_Area_Left.Name = "_pnlEdit_Toolbars_Dock_Area_Left";
			this._pnlEdit_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 150);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Right
			// 
			this._pnlEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(424, 0);
			this._pnlEdit_Toolbars_Dock_Area_Right.Name = "_pnlEdit_Toolbars_Dock_Area_Right";
			this._pnlEdit_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 150);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Top
			// 
			this._pnlEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._pnlEdit_Toolbars_Dock_Area_Top.Name = "_pnlEdit_Toolbars_Dock_Area_Top";
			this._pnlEdit_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(424, 0);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Bottom
			// 
			this._pnlEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 150);
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Name = "_pnlEdit_Toolbars_Dock_Area_Bottom";
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(424, 0);
			// 
			// pnlFontName
			// 
			this.pnlFontName.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.btnResetFontSize,
																					  this.btnResetFontName,
																					  this.cbSize,
																					  this.lblSize,
																					  this.ufneName,
																					  this.lblFontName});
			gridBagConstraint5.OriginX = 0;
			gridBagConstraint5.OriginY = 0;
			this.lbPnlEdit.SetGridBagConstraint(this.pnlFontName, gridBagConstraint5);
			this.pnlFontName.Location = new System.Drawing.Point(0, 0);
			this.pnlFontName.Name = "pnlFontName";
			this.pnlFontName.Size = new System.Drawing.Size(424, 56);
			this.pnlFontName.TabIndex = 2;
			// 
			// btnResetFontSize
			// 
			this.btnResetFontSize.Location = new System.Drawing.Point(360, 28);
			this.btnResetFontSize.Name = "btnResetFontSize";
			this.btnResetFontSize.Size = new System.Drawing.Size(58, 23);
			this.btnResetFontSize.TabIndex = 23;
			this.btnResetFontSize.Text = "Reset";
			this.btnResetFontSize.Click += new System.EventHandler(this.btnResetFontSize_Click);
			// 
			// btnResetFontName
			// 
			this.btnResetFontName.Location = new System.Drawing.Point(144, 28);
			this.btnResetFontName.Name = "btnResetFontName";
			this.btnResetFontName.Size = new System.Drawing.Size(58, 23);
			this.btnResetFontName.TabIndex = 22;
			this.btnResetFontName.Text = "Reset";
			this.btnResetFontName.Click += new System.EventHandler(this.btnResetFontName_Click);
			// 
			// cbSize
			// 
			this.cbSize.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.OnBottom;
			this.cbSize.Location = new System.Drawing.Point(223, 28);
			this.cbSize.Name = "cbSize";
			this.cbSize.Size = new System.Drawing.Size(132, 22);
			this.cbSize.TabIndex = 21;
			this.cbSize.ValueChanged += new System.EventHandler(this.cbSize_ValueChanged);
			// 
			// lblSize
			// 
			appearance4.TextVAlignAsString = "Middle";
			this.lblSize.Appearance = appearance4;
			this.lblSize.Location = new System.Drawing.Point(223, 6);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(190, 21);
			this.lblSize.TabIndex = 20;
			this.lblSize.Text = "&Size";
			// 
			// ufneName
			// 
			this.ufneName.DropDownResizeHandleStyle = Infragistics.Win.DropDownResizeHandleStyle.OnBottom;
			this.ufneName.Location = new System.Drawing.Point(8, 28);
			this.ufneName.Name = "ufneName";
			this.ufneName.Size = new System.Drawing.Size(132, 22);
			this.ufneName.TabIndex = 19;
			this.ufneName.ValueChanged += new System.EventHandler(this.ufneName_ValueChanged);
			// 
			// lblFontName
			// 
			appearance5.TextVAlignAsString = "Middle";
			this.lblFontName.Appearance = appearance5;
			this.lblFontName.Location = new System.Drawing.Point(11, 6);
			this.lblFontName.Name = "lblFontName";
			this.lblFontName.Size = new System.Drawing.Size(190, 21);
			this.lblFontName.TabIndex = 18;
			this.lblFontName.Text = "Font &Name";
			// 
			// lmDialog
			// 
			this.lmDialog.ContainerControl = this;
			this.lmDialog.ExpandToFitHeight = true;
			this.lmDialog.ExpandToFitWidth = true;
			// 
			// ugbPreview
			// 
			this.ugbPreview.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolidBorder;
			this.ugbPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lblPreview});
			gridBagConstraint6.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint6.OriginX = 0;
			gridBagConstraint6.OriginY = 1;
			gridBagConstraint6.WeightX = 1;
			gridBagConstraint6.WeightY = 1;
			this.lmDialog.SetGridBagConstraint(this.ugbPreview, gridBagConstraint6);
			appearance6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance6.BackColor2 = System.Drawing.Color.Blue;
			appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance6.ForeColor = System.Drawing.Color.White;
			this.ugbPreview.HeaderAppearance = appearance6;
			this.ugbPreview.Location = new System.Drawing.Point(0, 168);
			this.ugbPreview.Name = "ugbPreview";
			this.ugbPreview.Size = new System.Drawing.Size(426, 105);
			this.ugbPreview.TabIndex = 3;
			this.ugbPreview.Text = "Preview";
			// 
			// lblPreview
			// 
			this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPreview.Location = new System.Drawing.Point(1, 17);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
			this.lblPreview.Size = new System.Drawing.Size(424, 87);
			this.lblPreview.TabIndex = 0;
			this.lblPreview.TabStop = true;
			this.lblPreview.Value = "";
			// 
			// lbPnlEdit
			// 
			this.lbPnlEdit.ContainerControl = this.pnlEdit;
			this.lbPnlEdit.ExpandToFitHeight = true;
			this.lbPnlEdit.ExpandToFitWidth = true;
			// 
			// FontDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(426, 319);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ugbPreview,
																		  this.ugbEdit,
																		  this.pnlButtons});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "FontDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Font";
			this.Load += new System.EventHandler(this.FontDialog_Load);
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
			this.ugbEdit.ResumeLayout(false);
			this.pnlEdit.ResumeLayout(false);
			this.pnlColors.ResumeLayout(false);
			this.pnlColors.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cpForeColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cpBackColor)).EndInit();
			this.pnlCheckBoxes.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkBold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkItalic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnderline)).EndInit();
			this.pnlFontName.ResumeLayout(false);
			this.pnlFontName.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ufneName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).EndInit();
			this.ugbPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lbPnlEdit)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Gets the text that will be surrounded by the font tag.
		/// </summary>
		private string DisplayText
		{
			get
			{
				return this.displayText;
			}
		}

		/// <summary>
		/// Whitespace-only text counts as not set, because IsStringEmpty trims before checking the
		/// length.
		/// </summary>
		private bool IsNameSet
		{
			get
			{
				return !IsStringEmpty( this.ufneName.Text );
			}
		}
		
		private bool IsSizeSet
		{
			get
			{
				return ! IsStringEmpty( this.cbSize.Text );
			}
		}
		
		/// <summary>
		/// Both Empty and Transparent count as unset. The Reset button sets Empty, so a reset color
		/// drops out of the output.
		/// </summary>
		private bool IsForeColorSet
		{
			get
			{
				return this.cpForeColor.Color != Color.Empty 
					&& this.cpForeColor.Color != Color.Transparent;
			}
		}
		
		private bool IsBackColorSet
		{
			get
			{
				return this.cpBackColor.Color != Color.Empty
					&& this.cpBackColor.Color != Color.Transparent;
			}
		}

		/// <summary>
		/// Name, size and colors count when they hold a value, but the three style boxes count only
		/// through their changed flags. An untouched unchecked box adds nothing, while unchecking
		/// one after Initialize does count.
		/// </summary>
		private bool IsAnythingSet
		{
			get
			{
				return this.IsNameSet || this.IsSizeSet || this.IsForeColorSet
					|| this.IsBackColorSet || this.boldChanged || this.italicChanged
					|| this.underlineChanged;
			}
		}

		/// <summary>
		/// Builds the opening tag from font attributes plus a style attribute for the rest. For
		/// example, with face Arial, size 12 and Bold newly checked, the tag starts `&lt;font
		/// face="Arial" size="12pt"`, and the bold part goes into style in whatever form
		/// StyleInfo.ToString gives it.
		/// </summary>
		internal string Prefix
		{
			get
			{
				// if nothing is set, just return an empty string.
				// we don't want to add an unnecessary tag that doesn't do anything.
				if ( this.IsAnythingSet == false )
				{
					return string.Empty;
				}

				StringBuilder stylePrefix = new StringBuilder();
				stylePrefix.Append( "<font" );
				if ( this.IsNameSet )
				{
					stylePrefix.AppendFormat( " face=\"{0}\"", this.ufneName.Text );
				}

				if ( this.IsSizeSet )
				{
					stylePrefix.AppendFormat( " size=\"{0}pt\"", this.cbSize.Text);
				}

				if ( this.IsForeColorSet )
				{
					stylePrefix.AppendFormat(" color=\"{0}\"", this.cpForeColor.Text );
				}

				// The full style string is parsed back into a StyleInfo so that face, size and
				// color, which are already written as font attributes, can be removed and are not
				// written twice.
				string styleString = GetStyleString();

				// strip out the fields that we handle using FONT attributes.
				StyleInfo si = new StyleInfo( styleString );
				si.Appearance.FontData.Name = null;
				si.FontSize = null;
				si.Appearance.ForeColor = Color.Empty; 
				styleString = si.ToString();
				
				// When nothing but face, size or color was set, the stripped style can be empty,
				// and then no style attribute is written.
				if ( styleString != null && styleString.Length > 0 )
				{
					stylePrefix.Append( " style=\"" + styleString + "\"" );
				}

				stylePrefix.Append( ">" );

				return stylePrefix.ToString();
			}
		}

		/// <summary>
		/// Returns an empty string under exactly the same condition as Prefix, so the opening and
		/// closing tags are either both present or both absent.
		/// </summary>
		internal string PostFix
		{
			get
			{
				if ( this.IsAnythingSet == false )
				{
					return string.Empty;
				}

				return "</font>";
			}
		}

		/// <summary>
		/// Gets the formatted tag.
		/// </summary>
		internal string FontTag
		{
			get
			{
				// For example, Prefix `<font face="Arial">`, display text "Hi" and PostFix
				// `</font>` give `<font face="Arial">Hi</font>`. When nothing is set, the result
				// is the display text alone.
				return string.Format( "{0}{1}{2}", this.Prefix, this.displayText, this.PostFix );
			}
		}

		/// <summary>
		/// Stores the text that FontTag wraps. Until this is called, displayText is null, which
		/// string.Format writes as nothing.
		/// </summary>
		internal void InitializeDisplayText( string displayText )
		{
			this.displayText = displayText;
		}

		internal void InitializeWithSourceEditor( FormattedLinkEditor linkEditor )
		{
			// Sets up the preview label from the editor that opened the dialog, so the preview can
			// match that editor's rendering.
			Design.DesignerUtilities.InitializePreviewLabel( this.lblPreview, linkEditor );
		}

		private void InitializeWithResourceStrings()
		{
			this.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Dialog_Title");

			this.ugbEdit.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit");
			this.ugbPreview.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview");
			this.lblFontName.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_FontName");
			this.lblSize.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Size");
			this.lblForeColor.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_ForeColor");
			this.lblBackColor.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_BackColor");
			this.chkBold.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Bold");
			this.chkItalic.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Italic");
			this.chkUnderline.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Underline");
			this.btnResetFontBackColor.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button");
			this.btnResetFontForeColor.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button");
			this.btnResetFontName.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button");
			this.btnResetFontSize.Text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Reset_Button");
			this.btnOK.Text = Shared.SR.GetString("Button_OK");
			this.btnCancel.Text = Shared.SR.GetString("Button_Cancel");
			
			// Accessibility

			this.AccessibleName = this.Text;
			// The accessible names below copy the visible texts, so they have to be set after
			// those texts are loaded above.
			this.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Dialog_AccessibleDescription");

			this.ugbEdit.AccessibleName = this.ugbEdit.Text;
			this.ugbEdit.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Edit_AccessibleDescription");
			
			this.ugbPreview.AccessibleName = this.ugbPreview.Text;
			this.ugbPreview.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_GroupHeader_Preview_AccessibleDescription");

			this.ufneName.AccessibleName = this.lblFontName.Text;
			this.ufneName.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_FontName_AccessibleDescription");

			this.cbSize.AccessibleName = this.lblSize.Text;
			this.cbSize.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Size_AccessibleDescription");
			
			this.cpForeColor.AccessibleName = this.lblForeColor.Text;
			this.cpForeColor.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_ForeColor_AccessibleDescription");			
			
			this.chkBold.AccessibleName = this.chkBold.Text;
			this.chkBold.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Bold_AccessibleDescription");
			
			this.chkItalic.AccessibleName = this.chkItalic.Text;
			this.chkItalic.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Italic_AccessibleDescription");
			
			this.chkUnderline.AccessibleName = this.chkUnderline.Text;
			this.chkUnderline.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_Underline_AccessibleDescription");
			
			this.cpBackColor.AccessibleName = this.lblBackColor.Text;
			this.cpBackColor.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_BackColor_AccessibleDescription");
			
			this.btnResetFontBackColor.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_BackColor_Reset_Button_AccessibleDescription");
			this.btnResetFontForeColor.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_ForeColor_Reset_Button_AccessibleDescription");
			this.btnResetFontName.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_FontName_Reset_Button_AccessibleDescription");
			this.btnResetFontSize.AccessibleDescription = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_FontSize_Reset_Button_AccessibleDescription");
			
			this.btnOK.AccessibleName = this.btnOK.Text;
			this.btnCancel.AccessibleName = this.btnCancel.Text;
		}

		/// <summary>
		/// Fills the size list with common point sizes from 8 to 72. A user can still type a value,
		/// because GetStyleString reads cbSize.Text.
		/// </summary>
		private void InitializeControls()
		{
			this.cbSize.Items.Clear();
			this.cbSize.Items.Add( "8" );
			this.cbSize.Items.Add( "9" );
			this.cbSize.Items.Add( "10" );
			this.cbSize.Items.Add( "11" );
			this.cbSize.Items.Add( "12" );
			this.cbSize.Items.Add( "14" );
			this.cbSize.Items.Add( "16" );
			this.cbSize.Items.Add( "18" );
			this.cbSize.Items.Add( "20" );
			this.cbSize.Items.Add( "22" );
			this.cbSize.Items.Add( "24" );
			this.cbSize.Items.Add( "26" );
			this.cbSize.Items.Add( "28" );
			this.cbSize.Items.Add( "36" );
			this.cbSize.Items.Add( "48" );
			this.cbSize.Items.Add( "72" );

			this.UpdatePreview();

			// Clears every control, so a freshly constructed dialog starts with nothing set.
			this.ResetControlValuesToDefaults();
		}

		#region ISupportDialog Members

		/// <summary>
		/// Reads these keys: "source_editor", "preview_text", "preview_visible" (applied only when
		/// it is a bool) and "style" (a StyleInfo, or a default one when it is missing).
		/// </summary>
		void ISupportDialog.Initialize( Hashtable settings, EventHandler applyCallback )
		{
			FormattedLinkEditor linkEditor = settings[ "source_editor" ] as FormattedLinkEditor;

			if ( linkEditor != null )
			{
				this.InitializeWithSourceEditor( linkEditor );
			}

			// A missing or null preview text leaves previewText null, so the resource default is
			// shown instead.
			this.previewText = settings[ "preview_text" ] != null ? settings[ "preview_text" ].ToString() : null;

			if ( settings[ "preview_visible" ] is bool )
			{
				this.ugbPreview.Visible = (bool)settings["preview_visible"];
			}

			this.InitializeWithStyle( settings[ "style" ] as StyleInfo );

			this.UpdatePreview();

			// Loading the style into the controls fires their change handlers, which set these
			// flags. Clearing them here means Result reports only what the user changes after
			// opening the dialog.
			this.boldChanged = this.italicChanged = this.underlineChanged = false;
			this.nameChanged = this.sizeChanged = this.foreColorChanged = this.backColorChanged = false;
			this.resetNameClicked = this.resetSizeClicked = this.resetForeColorClicked =
				this.resetBackColorClicked = false;

			// Pack may only set needsToPack here if the form is not shown yet. The Load handler
			// then finishes the sizing.
			this.Pack();
		}

		/// <summary>
		/// For example, "12pt" becomes "12". Any other string, and null, is returned unchanged.
		/// </summary>
		private string StripEndingPT( string s )
		{
			if ( s != null && s.EndsWith("pt" ) )
			{
				return s.Substring( 0, s.Length - 2 );
			}

			return s;
		}

		/// <summary>
		/// A null style is replaced by a new StyleInfo, so the reads below never dereference null.
		/// </summary>
		private void InitializeWithStyle( StyleInfo style )
		{
			if ( style == null )
			{
				style = new StyleInfo();
			}

			this.ufneName.Value = style.Appearance.FontData.Name;
			// The size is shown without its "pt" suffix. GetStyleString and Prefix add the suffix
			// back.
			this.cbSize.Value = StripEndingPT( style.FontSize.ToString() );
			this.cpForeColor.Value = style.Appearance.ForeColor;
			this.cpBackColor.Value = style.Appearance.BackColor;

			// Only DefaultableBoolean.True checks a box; any other value leaves it unchecked.
			this.chkBold.Checked = DefaultableBoolean.True == style.Appearance.FontData.Bold;
			this.chkItalic.Checked = DefaultableBoolean.True == style.Appearance.FontData.Italic;
			this.chkUnderline.Checked = DefaultableBoolean.True == style.Appearance.FontData.Underline;
		}

		/// <summary>
		/// Returns "style" (the current style string, or null), "modified", and, when needed,
		/// "clear_style_attributes". For example, if the user clicks Reset on Text Color and leaves
		/// it empty, the result holds ["color"] and "modified" is true even when nothing else
		/// changed. If they pick a new color after the reset, color is not listed.
		/// </summary>
		Hashtable ISupportDialog.Result
		{
			get
			{
				Hashtable result = new Hashtable();

				result[ "style" ] = this.GetStyleString();

				bool modified = nameChanged || sizeChanged || boldChanged || italicChanged
					|| underlineChanged || foreColorChanged || backColorChanged;

                ArrayList clearAttribs = new ArrayList();

                if (!IsForeColorSet && resetForeColorClicked)
                    clearAttribs.Add("color");

                if (!IsBackColorSet && resetBackColorClicked)
                    clearAttribs.Add("background-color");

                if (!IsNameSet && resetNameClicked)
                    clearAttribs.Add("font-family");

                if (!IsSizeSet && resetSizeClicked)
                    clearAttribs.Add("font-size");

				if ( clearAttribs.Count > 0 )
				{
					// The list becomes a string array, and any attribute to clear counts as a
					// modification.
					result["clear_style_attributes"] = clearAttribs.ToArray( typeof( string ) );
                    modified = true;
				}

				result[ "modified" ] = modified;

				return result;
			}
		}

		DialogResult ISupportDialog.ShowDialog( IWin32Window owner )
		{
			// Hands off to Form.ShowDialog with the given owner window.
			return this.ShowDialog( owner );
		}

		#endregion

		/// <summary>
		/// Resets every attribute to its unset state; the caller decides whether the matching flags
		/// also need clearing.
		/// </summary>
		private void ResetControlValuesToDefaults()
		{
			this.ResetFontName();
			this.ResetFontSize();
			this.ResetFontForeColor();
			this.ResetFontBackColor();			
			this.ResetBold();
			this.ResetItalic();
			this.ResetUnderline();
		}

		private void ResetBold()
		{
			this.chkBold.CheckState = CheckState.Unchecked;
		}

		private void ResetItalic()
		{
			this.chkItalic.CheckState = CheckState.Unchecked;
		}

		private void ResetUnderline()
		{
			this.chkUnderline.CheckState = CheckState.Unchecked;
		}

		private void ResetFontName()
		{
			this.ufneName.Text = string.Empty;
		}

		private void ResetFontSize()
		{
			this.cbSize.Text = string.Empty;
		}

		private void ResetFontForeColor()
		{
			this.cpForeColor.Color = Color.Empty;
		}

		private void ResetFontBackColor()
		{
			this.cpBackColor.Color = Color.Empty;
		}

		/// <summary>
		/// Treats null, empty and whitespace-only text the same.
		/// </summary>
		private static bool IsStringEmpty( string s )
		{
			return s == null || s.Trim().Length == 0;
		}

		/// <summary>
		/// Attached to both color pickers' ValueChanged, in addition to their ColorChanged
		/// handlers. It only refreshes the preview and sets no flag.
		/// </summary>
		private void control_ValueChanged( object sender, EventArgs e )
		{
			this.UpdatePreview();
		}

		/// <summary>
		/// The control is cleared first and the flag set second. Result clears the attribute only
		/// while the control stays empty.
		/// </summary>
		private void btnResetFontName_Click( object sender, EventArgs e )
		{
			this.ResetFontName();
			this.resetNameClicked = true;
		}

		private void btnResetFontSize_Click( object sender, EventArgs e )
		{
			this.ResetFontSize();
			this.resetSizeClicked = true;
		}

		private void btnResetFontForeColor_Click( object sender, EventArgs e )
		{
			this.ResetFontForeColor();
			this.resetForeColorClicked = true;
		}

		private void btnResetFontBackColor_Click( object sender, EventArgs e )
		{
			this.ResetFontBackColor();
			this.resetBackColorClicked = true;
		}

		/// <summary>
		/// Wraps the preview text in a span carrying the current style. With nothing set,
		/// GetStyleString returns null, so the span gets style="".
		/// </summary>
		private void UpdatePreview()
		{
			string text = this.previewText;
			if ( text == null || text.Length == 0 )
			{
				text = Shared.SR.GetString("FormattedLinkLabelEditor_FontDialog_PreviewText");
			}

			this.lblPreview.Value = string.Format( @"<span style=""{0}"">{1}</span>", GetStyleString(), text );
		}

		/// <summary>
		/// Returns null when nothing is set. Otherwise each property is written with a leading
		/// space and a trailing semicolon. For example, name Arial, size 12 and a newly checked
		/// Bold give " font-family:Arial; font-size:12pt; font-weight:bold;".
		/// </summary>
		internal string GetStyleString()
		{
			// don't do anything unless at least one thing is set,
			// so we don't end up with tags that don't do anything.
			if ( IsAnythingSet == false )
			{
				return null;
			}

			StringBuilder sb = new StringBuilder();

			if ( IsNameSet )
				sb.AppendFormat( " font-family:{0};", this.ufneName.Text );
			
			if ( IsSizeSet )
			{
				// A plain number gets "pt" added, so "12" becomes "12pt". A value starting with
				// "+" or "-", such as "+2", is left as it is.
				string sizeString = this.cbSize.Text.Trim();
				if ( sizeString.Length > 0
					&& ! (sizeString.StartsWith("+") || sizeString.StartsWith("-") ) )
					sizeString += "pt";
				sb.AppendFormat( " font-size:{0};", sizeString );
			}

			// Colors are converted with the invariant culture, so the text written does not depend
			// on the user's locale.
			if ( IsForeColorSet )
				sb.AppendFormat( " color:{0};", GetInvariantColorString(this.cpForeColor.Color) );

			if ( IsBackColorSet )
				sb.AppendFormat( " background-color:{0};", GetInvariantColorString(this.cpBackColor.Color) );

			if  ( this.boldChanged )
			{
				// Only Checked and Unchecked write a value. Indeterminate writes nothing even when
				// the flag is set.
				switch ( this.chkBold.CheckState )
				{
					case CheckState.Checked:
						sb.Append( " font-weight:bold;");
						break;
					case CheckState.Unchecked:
						sb.Append( " font-weight:normal;");
						break;
				}					
			}
			
			if ( this.italicChanged )
			{
				switch ( this.chkItalic.CheckState )
				{
					case CheckState.Checked:
						sb.Append( " font-style:italic;");
						break;
					case CheckState.Unchecked:
						sb.Append( " font-style:normal;");
						break;
				}					
			}
			
			if ( this.underlineChanged )
			{
				switch ( this.chkUnderline.CheckState )
				{
					case CheckState.Checked:
						sb.Append( " text-decoration:underline;");
						break;
					case CheckState.Unchecked:
						sb.Append( " text-decoration:none;");
						break;
				}					
			}
				
			return sb.ToString();
		}

		/// <summary>
		/// The inner edit panel is laid out first. Its preferred size sets the edit group box, that
		/// box's size feeds the dialog's layout manager, and the dialog's preferred size then sets
		/// the form's client size.
		/// </summary>
		private void Pack()
		{
			// delay packing until the form handle is created
			if ( this.Visible == false || this.Created == false )
			{
				// The form is not shown or its handle is not created, so the sizing is postponed.
				// FontDialog_Load checks this flag.
				this.needsToPack = true;
				return;
			}

			this.lbPnlEdit.PerformLayout( true );
			this.ugbEdit.ClientSize = this.lbPnlEdit.PreferredSize;
			this.lmDialog.SetPreferredSize( this.ugbEdit, this.ugbEdit.Size );
			this.lmDialog.PerformLayout( true );
			this.ClientSize = this.lmDialog.PreferredSize;

			this.needsToPack = false;
		}

		/// <summary>
		/// Returns the invariant string representation of the specified color.
		/// </summary>
		/// <param name="color">The color to convert to a string.</param>
		/// <returns>The invariant string.</returns>
		private static string GetInvariantColorString( System.Drawing.Color color )
		{
			// Uses the standard Color type converter with InvariantCulture to turn the color into
			// text.
			TypeConverter converter = TypeDescriptor.GetConverter( typeof( System.Drawing.Color ) );

			return converter.ConvertToString( null, System.Globalization.CultureInfo.InvariantCulture, color );
		}

		/// <summary>
		/// The flag is set before the preview is rebuilt, because GetStyleString reads it to decide
		/// whether to write font-weight.
		/// </summary>
		private void chkBold_CheckedChanged(object sender, EventArgs e)
		{
			this.boldChanged = true;
			this.UpdatePreview();
		}

		private void chkItalic_CheckedChanged(object sender, EventArgs e)
		{
			this.italicChanged = true;
			this.UpdatePreview();
		}

		private void chkUnderline_CheckedChanged(object sender, EventArgs e)
		{
			this.underlineChanged = true;
			this.UpdatePreview();
		}

		/// <summary>
		/// Finishes a Pack that was postponed because it ran before the form was visible and
		/// created.
		/// </summary>
		private void FontDialog_Load(object sender, EventArgs e)
		{
			if ( this.needsToPack )
			{
				this.Pack();
			}
		}

		/// <summary>
		/// Marks the name as changed for Result. Whether a name is written depends on IsNameSet,
		/// not on this flag.
		/// </summary>
		private void ufneName_ValueChanged(object sender, System.EventArgs e)
		{
			this.nameChanged = true;
			this.UpdatePreview();
		}

		private void cbSize_ValueChanged(object sender, System.EventArgs e)
		{
			this.sizeChanged = true;
			this.UpdatePreview();
		}

		/// <summary>
		/// Marks the color as changed for Result; ValueChanged on the same picker also refreshes
		/// the preview.
		/// </summary>
		private void cpForeColor_ColorChanged(object sender, System.EventArgs e)
		{
			this.foreColorChanged = true;
			this.UpdatePreview();
		}

		private void cpBackColor_ColorChanged(object sender, System.EventArgs e)
		{
			this.backColorChanged = true;
			this.UpdatePreview();
		}
	}
}
