/*
 * A modal WinForms dialog for editing a hyperlink's URL, display text and tooltip; it produces an
 * anchor tag for formatted text. A host calls ISupportDialog.Initialize with a Hashtable of
 * settings, then ShowDialog, then reads Result. Every edit in the three text boxes rebuilds the
 * preview through GetHyperlink and sets that field's change flag. Typing a URL copies it into the
 * display text until the user edits the display text directly. Pack sizes the form to its two
 * grid-bag layouts, and is deferred to Load when the form is not yet shown.
 */
namespace Infragistics.Win.SupportDialogs.FormattedTextEditor
{
	using System;
	using System.Text;

	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Shared;
	using Infragistics.Win.Layout;

	/// <summary>
	/// Dialog for editing a hyperlink in formatted text.
	/// </summary>
	public class HyperLinkDialog : System.Windows.Forms.Form, Infragistics.Win.FormattedLinkLabel.ISupportDialog
	{
		#region Members

		private Infragistics.Win.Misc.UltraLabel lblDisplayText;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDisplayText;
		private System.Windows.Forms.Panel pnlButtons;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtURL;
		private Infragistics.Win.Misc.UltraLabel lblURL;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtToolTipText;
		private Infragistics.Win.Misc.UltraLabel lblToolTipText;
		private Infragistics.Win.Misc.UltraGroupBox ugbEdit;
		private System.Windows.Forms.Panel pnlEdit;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraGroupBox ugbPreview;
		private System.Windows.Forms.Panel pnlPreview;
		private Infragistics.Win.Misc.UltraGridBagLayoutManager lmPnlEdit;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblPreview;
		private Infragistics.Win.Misc.UltraGridBagLayoutManager lmDialog;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Once true, URL edits stop overwriting the display text. It is set by typing in the
		/// focused display box, by Initialize when the given display text differs from the URL, or
		/// by InitializeDisplayText with non-blank text.
		/// </summary>
		private bool hasDisplayTextBeenChangedByUser;
		/// <summary>
		/// Set when Pack is called before the form is visible and created, so HyperLinkDialog_Load
		/// can repeat the sizing.
		/// </summary>
		private bool needsToPack;
		/// <summary>
		/// These three flags are OR'd into Result's "modified" entry. Initialize clears them after
		/// its own assignments.
		/// </summary>
		private bool urlChanged;
		private bool tooltipChanged;
		private bool displayTextChanged;
		/// <summary>
		/// When true, the display text row is hidden and Result's anchor tag carries no link text.
		/// </summary>
		private bool displayTextHidden;

		#endregion // Members

		#region Constructor

		public HyperLinkDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it changes the header appearances and
			// control texts created there.
			this.InitializeUI( );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion // Constructor

		#region Generated Code

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint1 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint2 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint5 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint6 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint7 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint8 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint9 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.lblDisplayText = new Infragistics.Win.Misc.UltraLabel();
			this.txtDisplayText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.txtURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblURL = new Infragistics.Win.Misc.UltraLabel();
			this.txtToolTipText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblToolTipText = new Infragistics.Win.Misc.UltraLabel();
			this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this._pnlEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ugbPreview = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.lblPreview = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.lmPnlEdit = new Infragistics.Win.Misc.UltraGridBagLayoutManager( this.components );
			this.lmDialog = new Infragistics.Win.Misc.UltraGridBagLayoutManager( this.components );
			((System.ComponentModel.ISupportInitialize)(this.txtDisplayText)).BeginInit();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
			this.ugbEdit.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).BeginInit();
			this.ugbPreview.SuspendLayout();
			this.pnlPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lmPnlEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDisplayText
			// 
			appearance1.TextVAlignAsString = "Middle";
			this.lblDisplayText.Appearance = appearance1;
			gridBagConstraint1.Insets.Bottom = 2;
			gridBagConstraint1.Insets.Left = 5;
			gridBagConstraint1.Insets.Right = 2;
			gridBagConstraint1.Insets.Top = 2;
			gridBagConstraint1.OriginX = 0;
			gridBagConstraint1.OriginY = 1;
			this.lmPnlEdit.SetGridBagConstraint(this.lblDisplayText, gridBagConstraint1);
			this.lblDisplayText.Location = new System.Drawing.Point(10, 32);
			this.lblDisplayText.Name = "lblDisplayText";
			this.lblDisplayText.Size = new System.Drawing.Size(150, 22);
			this.lblDisplayText.TabIndex = 2;
			this.lblDisplayText.Text = "&Display Text";
			// 
			// txtDisplayText
			// 
			this.txtDisplayText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			gridBagConstraint2.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint2.Insets.Bottom = 2;
			gridBagConstraint2.Insets.Left = 2;
			gridBagConstraint2.Insets.Right = 5;
			gridBagConstraint2.Insets.Top = 2;
			gridBagConstraint2.OriginX = 1;
			gridBagConstraint2.OriginY = 1;
			gridBagConstraint2.WeightX = 1F;
			this.lmPnlEdit.SetGridBagConstraint(this.txtDisplayText, gridBagConstraint2);
			this.txtDisplayText.Location = new System.Drawing.Point(164, 32);
			this.txtDisplayText.Name = "txtDisplayText";
			this.lmPnlEdit.SetPreferredSize(this.txtDisplayText, new System.Drawing.Size(381, 21));
			this.txtDisplayText.Size = new System.Drawing.Size(234, 22);
			this.txtDisplayText.TabIndex = 3;
			this.txtDisplayText.ValueChanged += new System.EventHandler(this.UltraTextEditor_ValueChanged);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.btnOK,
																					 this.btnCancel});
			gridBagConstraint3.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint3.OriginX = 0;
			gridBagConstraint3.OriginY = 2;
			this.lmDialog.SetGridBagConstraint(this.pnlButtons, gridBagConstraint3);
			this.pnlButtons.Location = new System.Drawing.Point(0, 186);
			this.pnlButtons.Name = "pnlButtons";
			this.lmDialog.SetPreferredSize(this.pnlButtons, new System.Drawing.Size(498, 45));
			this.pnlButtons.Size = new System.Drawing.Size(410, 45);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(198, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(87, 27);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(307, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 27);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			// 
			// txtURL
			// 
			this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			gridBagConstraint4.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint4.Insets.Bottom = 2;
			gridBagConstraint4.Insets.Left = 2;
			gridBagConstraint4.Insets.Right = 5;
			gridBagConstraint4.Insets.Top = 2;
			gridBagConstraint4.OriginX = 1;
			gridBagConstraint4.OriginY = 0;
			gridBagConstraint4.WeightX = 1F;
			this.lmPnlEdit.SetGridBagConstraint(this.txtURL, gridBagConstraint4);
			this.txtURL.Location = new System.Drawing.Point(164, 7);
			this.txtURL.Name = "txtURL";
			this.lmPnlEdit.SetPreferredSize(this.txtURL, new System.Drawing.Size(381, 21));
			this.txtURL.Size = new System.Drawing.Size(234, 22);
			this.txtURL.TabIndex = 1;
			this.txtURL.ValueChanged += new System.EventHandler(this.UltraTextEditor_ValueChanged);
			// 
			// lblURL
			// 
			appearance2.TextVAlignAsString = "Middle";
			this.lblURL.Appearance = appearance2;
			gridBagConstraint5.Insets.Bottom = 2;
			gridBagConstraint5.Insets.Left = 5;
			gridBagConstraint5.Insets.Right = 2;
			gridBagConstraint5.Insets.Top = 2;
			gridBagConstraint5.OriginX = 0;
			gridBagConstraint5.OriginY = 0;
			this.lmPnlEdit.SetGridBagConstraint(this.lblURL, gridBagConstraint5);
			this.lblURL.Location = new System.Drawing.Point(10, 7);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(150, 21);
			this.lblURL.TabIndex = 0;
			this.lblURL.Text = "&URL";
			// 
			// txtToolTipText
			// 
			this.txtToolTipText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			gridBagConstraint6.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint6.Insets.Bottom = 2;
			gridBagConstraint6.Insets.Left = 2;
			gridBagConstraint6.Insets.Right = 5;
			gridBagConstraint6.Insets.Top = 2;
			gridBagConstraint6.OriginX = 1;
			gridBagConstraint6.OriginY = 2;
			gridBagConstraint6.WeightX = 1F;
			this.lmPnlEdit.SetGridBagConstraint(this.txtToolTipText, gridBagConstraint6);
			this.txtToolTipText.Location = new System.Drawing.Point(164, 58);
			this.txtToolTipText.Name = "txtToolTipText";
			this.lmPnlEdit.SetPreferredSize(this.txtToolTipText, new System.Drawing.Size(381, 21));
			this.txtToolTipText.Size = new System.Drawing.Size(234, 22);
			this.txtToolTipText.TabIndex = 5;
			this.txtToolTipText.ValueChanged += new System.EventHandler(this.UltraTextEditor_ValueChanged);
			// 
			// lblToolTipText
			// 
			appearance3.TextVAlignAsString = "Middle";
			this.lblToolTipText.Appearance = appearance3;
			gridBagConstraint7.Insets.Bottom = 2;
			gridBagConstraint7.Insets.Left = 5;
			gridBagConstraint7.Insets.Right = 2;
			gridBagConstraint7.Insets.Top = 2;
			gridBagConstraint7.OriginX = 0;
			gridBagConstraint7.OriginY = 2;
			this.lmPnlEdit.SetGridBagConstraint(this.lblToolTipText, gridBagConstraint7);
			this.lblToolTipText.Location = new System.Drawing.Point(10, 58);
			this.lblToolTipText.Name = "lblToolTipText";
			this.lblToolTipText.Size = new System.Drawing.Size(150, 22);
			this.lblToolTipText.TabIndex = 4;
			this.lblToolTipText.Text = "&Tooltip Text";
			// 
			// ugbEdit
			// 
			this.ugbEdit.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.IBar;
			this.ugbEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.pnlEdit});
			gridBagConstraint8.Fill = Infragistics.Win.Layout.FillType.Horizontal;
			gridBagConstraint8.OriginX = 0;
			gridBagConstraint8.OriginY = 0;
			this.lmDialog.SetGridBagConstraint(this.ugbEdit, gridBagConstraint8);
			appearance4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance4.BackColor2 = System.Drawing.Color.Blue;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.ugbEdit.HeaderAppearance = appearance4;
			this.ugbEdit.Name = "ugbEdit";
			this.lmDialog.SetPreferredSize(this.ugbEdit, new System.Drawing.Size(498, 104));
			this.ugbEdit.Size = new System.Drawing.Size(410, 104);
			this.ugbEdit.TabIndex = 0;
			this.ugbEdit.Text = "Edit the HyperLink here";
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this._pnlEdit_Toolbars_Dock_Area_Left,
																				  this._pnlEdit_Toolbars_Dock_Area_Right,
																				  this._pnlEdit_Toolbars_Dock_Area_Top,
																				  this._pnlEdit_Toolbars_Dock_Area_Bottom,
																				  this.lblURL,
																				  this.txtURL,
																				  this.lblToolTipText,
																				  this.lblDisplayText,
																				  this.txtToolTipText,
																				  this.txtDisplayText});
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(1, 17);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(408, 86);
			this.pnlEdit.TabIndex = 0;
			// 
			// _pnlEdit_Toolbars_Dock_Area_Left
			// 
			this._pnlEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Left.Name = "_pnlEdit_Toolbars_Dock_Area_Left";
			this._pnlEdit_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 86);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Right
			// 
			this._pnlEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(408, 0);
			this._pnlEdit_Toolbars_Dock_Area_Right.Name = "_pnlEdit_Toolbars_Dock_Area_Right";
			this._pnlEdit_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 86);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Top
			// 
			this._pnlEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Top.Name = "_pnlEdit_Toolbars_Dock_Area_Top";
			this._pnlEdit_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(408, 0);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Bottom
			// 
			this._pnlEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 86);
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Name = "_pnlEdit_Toolbars_Dock_Area_Bottom";
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(408, 0);
			// 
			// ugbPreview
			// 
			this.ugbPreview.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.IBar;
			this.ugbPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.pnlPreview});
			gridBagConstraint9.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint9.OriginX = 0;
			gridBagConstraint9.OriginY = 1;
			gridBagConstraint9.WeightY = 1F;
			this.lmDialog.SetGridBagConstraint(this.ugbPreview, gridBagConstraint9);
			appearance5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			appearance5.BackColor2 = System.Drawing.Color.Blue;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.ForeColor = System.Drawing.Color.White;
			this.ugbPreview.HeaderAppearance = appearance5;
			this.ugbPreview.Location = new System.Drawing.Point(0, 104);
			this.ugbPreview.Name = "ugbPreview";
			this.lmDialog.SetPreferredSize(this.ugbPreview, new System.Drawing.Size(498, 74));
			this.ugbPreview.Size = new System.Drawing.Size(410, 82);
			this.ugbPreview.TabIndex = 1;
			this.ugbPreview.Text = "Preview";
			// 
			// pnlPreview
			// 
			this.pnlPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.lblPreview});
			this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPreview.Location = new System.Drawing.Point(1, 17);
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Size = new System.Drawing.Size(408, 64);
			this.pnlPreview.TabIndex = 0;
			// 
			// lblPreview
			// 
			this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
			this.lblPreview.Size = new System.Drawing.Size(408, 64);
			this.lblPreview.TabIndex = 0;
			this.lblPreview.TabStop = true;
			this.lblPreview.Value = new Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue("<p style=\"margin:0px 2px;\"> <p style=\"margin:0px 2px;\"/> </p>");
			// 
			// lmPnlEdit
			// 
			this.lmPnlEdit.ContainerControl = this.pnlEdit;
			this.lmPnlEdit.Margins.Bottom = 5;
			this.lmPnlEdit.Margins.Left = 5;
			this.lmPnlEdit.Margins.Right = 5;
			this.lmPnlEdit.Margins.Top = 5;
			// 
			// lmDialog
			// 
			this.lmDialog.ContainerControl = this;
			this.lmDialog.ExpandToFitHeight = true;
			this.lmDialog.ExpandToFitWidth = true;
			// 
			// HyperLinkDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(410, 231);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ugbPreview,
																		  this.ugbEdit,
																		  this.pnlButtons});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "HyperLinkDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert Hyperlink";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.HyperLinkDialog_Closing);
			this.Load += new System.EventHandler(this.HyperLinkDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtDisplayText)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
			this.ugbEdit.ResumeLayout(false);
			this.pnlEdit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).EndInit();
			this.ugbPreview.ResumeLayout(false);
			this.pnlPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lmPnlEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion 

		#region Pack

		/// <summary>
		/// Measures the edit panel layout and sizes the edit group box's client area to it. It then
		/// hands the box's resulting outer size to the dialog layout and sizes the form to that
		/// layout. The steps must run in this order, since lmDialog reads ugbEdit.Size only after
		/// ClientSize has changed it.
		/// </summary>
		private void Pack( )
		{
			// While the form is hidden or has no handle, only the flag is set.
			// HyperLinkDialog_Load calls Pack again.
			if ( ! this.Visible || ! this.Created )
			{
				this.needsToPack = true;
				return;
			}

			this.lmPnlEdit.PerformLayout( true );
			this.ugbEdit.ClientSize = this.lmPnlEdit.PreferredSize;
			
			this.lmDialog.SetPreferredSize( this.ugbEdit, this.ugbEdit.Size );
			this.lmDialog.PerformLayout( true );

			// Set the client size to be the preferred size of the dialog layout manager's.
			this.ClientSize = this.lmDialog.PreferredSize;
			needsToPack = false;
		}

		#endregion // Pack
			
		#endregion

		#region ISupportDialog Members

		/// <summary>
		/// Interface method which initializes the dialog UI and settings.
		/// </summary>
		/// <param name="settings"><see cref="Hashtable"/> containing initialization information for the UI and settings of the dialog.</param>
		/// <param name="applyCallback">Not supported.</param>
		/// <remarks>
		/// <para class="body">Settings are identified using the following keys:</para>
		/// <ul>
		///		<li><b>"source_editor"</b> - Gets the reference to the <see cref="Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor"/> which will be used in providing the experience for the <see cref="HyperLinkDialog"/>.</li>
		///		<li><b>"preview_visible"</b> - Gets whether the preview is visible.</li>
		///		<li><b>"display_text_visible"</b> - Gets whether the display text is visible.</li>
		///		<li><b>"url"</b> - Gets the initial URL.</li>
		///		<li><b>"display_text"</b> - Gets the initial display text.</li>
		///		<li><b>"tooltip_text"</b> - Gets the initial tooltip text.</li>
		/// </ul>
		/// </remarks>
		void Infragistics.Win.FormattedLinkLabel.ISupportDialog.Initialize( Hashtable settings, EventHandler applyCallback )
		{
			// Every key is optional. Absent or wrongly typed values fail the is/null checks and
			// leave the designer defaults in place.
			if ( settings[ "source_editor" ] is Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor )
				this.InitializeWithSourceEditor( (Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor)settings[ "source_editor" ] );

			if ( settings[ "preview_visible" ] is bool )
				this.ugbPreview.Visible = (bool)settings[ "preview_visible" ];

			if ( settings[ "display_text_visible" ] is bool )
			{
				this.displayTextHidden = ! (bool)settings[ "display_text_visible" ];

				this.lblDisplayText.Visible = ! this.displayTextHidden;
				this.txtDisplayText.Visible = ! this.displayTextHidden;
			}

			// The URL is assigned before the display text. Its ValueChanged may copy the URL into
			// the display box, and the "display_text" value then overwrites that copy.
			if ( settings[ "url" ] != null )
				this.txtURL.Text = settings[ "url" ].ToString( );

			if ( settings[ "display_text" ] != null )
			{
				this.txtDisplayText.Text = settings[ "display_text" ].ToString();

				// For example, a URL of "x" with display text "x" gives false, so later URL edits
				// keep the two in sync. Display text "Home" gives true and stops the sync. If the
				// key is absent, the flag is left unchanged.
				this.hasDisplayTextBeenChangedByUser = this.txtURL.Text != this.txtDisplayText.Text;
			}

			if ( settings[ "tooltip_text" ] != null )
				this.txtToolTipText.Text = settings[ "tooltip_text" ].ToString( );

			// The Text assignments above raised ValueChanged and set these flags. Clearing them
			// here means only user edits count as modifications.
			this.urlChanged = false;
			this.tooltipChanged = false;
			this.displayTextChanged = false;

			this.Pack( );
		}

		/// <summary>
		/// Returns a <see cref="Hashtable"/> containing return values as a result of the dialog's processing.
		/// </summary>
		/// <remarks>
		/// <para class="body">Return values are identified using the following keys:</para>
		/// <ul>
		///		<li><b>"modified"</b> - Returns whether the settings was modified during the course of the dialog's execution.</li>
		///		<li><b>"anchor_tag"</b> - Returns the anchor tag generated by the dialog which must be inserted into the existing text to create a valid hyperlink.</li>
		///		<li><b>"url"</b> - Returns the URL returned by the <see cref="HyperLinkDialog"/>.</li>
		///		<li><b>"display_text"</b> - Returns the display text returned by the <see cref="HyperLinkDialog"/>.</li>
		///		<li><b>"tooltip_text"</b> - Returns the tooltip text returned by the <see cref="HyperLinkDialog"/>.</li>
		/// </ul>
		/// </remarks>
		Hashtable Infragistics.Win.FormattedLinkLabel.ISupportDialog.Result
		{
			get
			{
				Hashtable settings = new Hashtable( );
				// A tooltip edit alone is enough to make this true.
				settings[ "modified" ] = this.urlChanged || this.tooltipChanged || this.displayTextChanged;

				// With the display text hidden, the tag has an empty body, as in an opening tag
				// followed directly by </a>.
				settings[ "anchor_tag" ] = this.GetHyperlink( ! this.displayTextHidden );

				settings[ "url" ] = this.txtURL.Text;
				settings[ "tooltip_text" ] = this.txtToolTipText.Text;
				settings[ "display_text" ] = this.txtDisplayText.Text;
				return settings;
			}
		}
			
		#endregion // ISupportDialog Members

		#region Helpers

		/// <summary>
		/// Builds the opening tag from the XML-escaped URL. The href is written even when the URL
		/// is empty. A title attribute is added only if the escaped tooltip has non-whitespace
		/// characters, so a tooltip of "   " adds no title.
		/// </summary>
		internal string Prefix
		{
			get
			{
				StringBuilder str = new StringBuilder( );
				str.AppendFormat( "<a href=\"{0}\"", Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue.EscapeXML( this.txtURL.Text ) );

				string tooltip = Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue.EscapeXML( this.txtToolTipText.Text );
				if ( tooltip.Trim().Length > 0 )
					str.AppendFormat( " title=\"{0}\"", tooltip );

				str.AppendFormat( ">" );

				return str.ToString( );
			}
		}

		internal string PostFix
		{
			get
			{
				return "</a>";
			}
		}

		/// <summary>
		/// Joins Prefix, the escaped display text or an empty string, and PostFix. Result and the
		/// preview both call this.
		/// </summary>
		internal string GetHyperlink( bool includeDisplayText )
		{
			return string.Format( "{0}{1}{2}", this.Prefix, 
				includeDisplayText ? Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue.EscapeXML( this.txtDisplayText.Text ) : string.Empty,
				this.PostFix );
		}

		/// <summary>
		/// Non-blank text locks the display text against URL syncing. Null or blank text still
		/// replaces the box contents but leaves the flag as it was.
		/// </summary>
		internal void InitializeDisplayText( string displayText )
		{
			if ( null != displayText && displayText.Trim().Length > 0 )
				this.hasDisplayTextBeenChangedByUser = true;

			this.txtDisplayText.Text = displayText;
		}

		/// <summary>
		/// Replaces the designer texts with SR resource strings. The accessible names are then
		/// copied from those localized texts, so the text assignments must come first.
		/// </summary>
		private void InitializeUI()
		{
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient( this.ugbEdit.HeaderAppearance );
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient( this.ugbPreview.HeaderAppearance );
			
			// Set Text
			this.Text = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_Dialog_Title" );
			this.ugbEdit.Text = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit" );
			this.ugbPreview.Text = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview" );
			this.lblURL.Text = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_URL" );
			this.lblDisplayText.Text = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_DisplayText" );
			this.lblToolTipText.Text = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText" );
			this.btnOK.Text = SR.GetString( "Button_OK" );
			this.btnCancel.Text = SR.GetString( "Button_Cancel" );

			// Set AccessibleDescription
			this.AccessibleName = this.Text;
			this.AccessibleDescription = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_Dialog_AccessibleDescription" );
			this.ugbEdit.AccessibleName = this.ugbEdit.Text;
			this.ugbEdit.AccessibleDescription = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Edit_AccessibleDescription" );
			this.ugbPreview.AccessibleName = this.ugbPreview.Text;
			this.ugbPreview.AccessibleDescription = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_GroupHeader_Preview_AccessibleDescription" );
			this.txtURL.AccessibleName = this.lblURL.Text;
			this.txtURL.AccessibleDescription = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_URL_AccessibleDescription" );
			this.txtDisplayText.AccessibleName = this.lblDisplayText.Text;
			this.txtDisplayText.AccessibleDescription = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_DisplayText_AccessibleDescription" );
			this.txtToolTipText.AccessibleName = this.lblToolTipText.Text;
			this.txtToolTipText.AccessibleDescription = SR.GetString( "FormattedLinkLabelEditor_HyperLinkDialog_ToolTipText_AccessibleDescription" );
			this.btnOK.AccessibleName = this.btnOK.Text;
			this.btnCancel.AccessibleName = this.btnCancel.Text;
		}

		/// <summary>
		/// Called by Initialize when the settings carry a FormattedLinkEditor under
		/// "source_editor".
		/// </summary>
		internal void InitializeWithSourceEditor( Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor linkEditor )
		{
			Infragistics.Win.Design.DesignerUtilities.InitializePreviewLabel( this.lblPreview, linkEditor );
		}
		#endregion // Helpers

		#region Form and Control Event Handlers

		/// <summary>
		/// Shared by all three text editors; the sender shows which one changed.
		/// </summary>
		private void UltraTextEditor_ValueChanged(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinEditors.UltraTextEditor textEditor = sender as Infragistics.Win.UltraWinEditors.UltraTextEditor;

			// The ContainsFocus test separates typing from code assignments. For example, the URL
			// sync below writes txtDisplayText while focus is in txtURL, so it does not mark the
			// display text as user-changed.
			if ( textEditor == this.txtDisplayText && textEditor.ContainsFocus )
			{
				this.hasDisplayTextBeenChangedByUser = true;
				this.displayTextChanged = true;
			}

			if ( textEditor == this.txtURL )
			{
				this.urlChanged = true;

				if ( ! this.hasDisplayTextBeenChangedByUser )
					this.txtDisplayText.Text = this.txtURL.Text;
			}

			if ( textEditor == this.txtToolTipText )
				this.tooltipChanged = true;

			// The preview always includes the display text, even when displayTextHidden is set.
			this.lblPreview.Value = this.GetHyperlink( true );
		}

		/// <summary>
		/// Runs only for an OK close. A URL that is empty after trimming prompts for confirmation.
		/// Any answer but OK sets DialogResult to Cancel and cancels this close, so the dialog
		/// stays open.
		/// </summary>
		private void HyperLinkDialog_Closing( object sender, CancelEventArgs e )
		{
			if ( System.Windows.Forms.DialogResult.OK == this.DialogResult )
			{
				string url = this.txtURL.Text.Trim();
				if ( 0 == url.Length )
				{
					// Confirm closing the dialog without a URL
					System.Windows.Forms.DialogResult result = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( this, 
						SR.GetString( "FormattedLinkLabelEditor_NoURL_Message" ), SR.GetString( "FormattedLinkLabelEditor_NoURL_Caption" ),
						MessageBoxButtons.OKCancel, MessageBoxIcon.Warning );

					if ( DialogResult.OK != result )
					{
						this.DialogResult = DialogResult.Cancel;
						e.Cancel = true;
					}
				}
			}
		}

		// Handler for the form load event
		private void HyperLinkDialog_Load(object sender, System.EventArgs e)
		{
			// Completes a Pack that Initialize deferred because the form was not yet visible and
			// created.
			if ( this.needsToPack )
				this.Pack( );
		}

		#endregion // Form and Control Event Handlers

		#region ISupportDialog.ShowDialog

		/// <summary>
		/// Returns OK or Cancel as set by the buttons or by HyperLinkDialog_Closing. The host reads
		/// Result afterwards.
		/// </summary>
		System.Windows.Forms.DialogResult Infragistics.Win.FormattedLinkLabel.ISupportDialog.ShowDialog( IWin32Window owner )
		{
			return this.ShowDialog( owner );
		}

		#endregion
	}
}
