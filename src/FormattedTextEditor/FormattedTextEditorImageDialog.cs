/*
 * Lets the user pick an image source (a URL or a file), a tooltip, whether to embed the image
 * data, and a display style, and shows the resulting <img .../> markup live in a formatted-label
 * preview. A caller fills the dialog through ISupportDialog.Initialize with a settings Hashtable,
 * shows it, then reads the Result Hashtable. While the dialog is open, control change handlers
 * mark it modified, write into the shared styleInfo wrapper and rebuild the preview through
 * CreateImgTag. The initializing flag keeps those handlers quiet while code is filling the
 * controls. On closing, the tag is built once more into imageTag and checked when the user pressed
 * OK.
 */
namespace Infragistics.Win.SupportDialogs.FormattedTextEditor
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinToolTip;
	using Infragistics.Win.UltraWinToolbars;

	/// <summary>
	/// Summary description for FormatedTextEditorImageDialog.
	/// </summary>
	public class ImageDialog : System.Windows.Forms.Form, Infragistics.Win.FormattedLinkLabel.ISupportDialog
	{
		private System.Windows.Forms.Panel pnlButtons;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraGroupBox ugbEdit;
		private Infragistics.Win.Misc.UltraGroupBox ugbPreview;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
		private System.Windows.Forms.Panel pnlEdit;
		private Infragistics.Win.Misc.UltraLabel lblHeight;
		private Infragistics.Win.Misc.UltraLabel lblWidth;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEmbedInXML;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _pnlEdit_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.Misc.UltraLabel lblURL;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtURL;
		private Infragistics.Win.Misc.UltraLabel lblToolTipText;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtToolTipText;
		private Infragistics.Win.Misc.UltraGroupBox ugbAdvancedSettings;
		private System.Windows.Forms.ColorDialog colorDialog1;
        private Infragistics.Win.Misc.UltraLabel lblFloatStyle;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosFloatType;
		private System.Windows.Forms.PropertyGrid pgStyleInfo;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uneWidth;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor uneHeight;
		private Infragistics.Win.Misc.UltraGridBagLayoutManager lmDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel lblPreview;
		private System.ComponentModel.IContainer components;

		#region Private class data attributes
		/// <summary>
		/// Image currently shown for the source. It is returned as "image" in Result, encoded into
		/// the data attribute when embedding, and used to restore the width and height boxes when
		/// they are left empty.
		/// </summary>
		private System.Drawing.Image lastImg = null;
		private string lastImgURL = null;
		/// <summary>
		/// True only when ProcessURLChanged loaded lastImg itself, so only such images are disposed
		/// here; an image received through Initialize is never disposed by this dialog.
		/// </summary>
		private bool needToDisposeLastImage = false;
		private Infragistics.Win.SupportDialogs.FormattedTextEditor.PropertyGridWrappers.StyleInfoWrapper styleInfo = null;
		/// <summary>
		/// Set when Pack is called before the form is visible and created; ImageDialog_Load sees it
		/// and packs then.
		/// </summary>
		private bool needsToPack = false;
		/// <summary>
		/// Reported as "modified" in Result; Initialize clears it and every user edit handler sets
		/// it.
		/// </summary>
		private bool modified = false;
		/// <summary>
		/// Editor whose EditInfo encodes image data for the data attribute; while it is null no
		/// data attribute is written, even with embedding checked.
		/// </summary>
		private Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor editorBeingEdited = null;
		/// <summary>
		/// Suppresses all change handlers while code sets control values. Callers save and restore
		/// the old value rather than clearing it, so the nested Initialize call inside
		/// ISupportDialog.Initialize leaves it true for the outer call.
		/// </summary>
		private bool initializing = false;
		#endregion //Private class data attributes

		#region Public accessed data attributes
		/// <summary>
		/// Tag text captured in ImageDialog_Closing, or null when the current source is not valid.
		/// </summary>
		internal string imageTag = null;
		#endregion //Public accessed attributes

		#region CONSTRUCTORS
		public ImageDialog( )
		{
			// Controls must exist before InitializeUI localizes them, and Initialize() with all
			// nulls creates a default StyleInfo, so styleInfo is non-null before any handler or
			// Result reads it.
			InitializeComponent( );

			//Initialize the UI with localized strings and images.
			this.InitializeUI( );

			//Initialize the dialog object models
			this.Initialize();
		}
		#endregion //CONSTRUCTORS

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}

				// The file dialog is created on demand and is not added to components, so it has
				// to be disposed here on its own.
				if(this.openFileDialog != null)
				{
					this.openFileDialog.Dispose();
					this.openFileDialog = null;
				}
			}

			base.Dispose( disposing );
		}
		#endregion //Dispose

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
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.ugbEdit = new Infragistics.Win.Misc.UltraGroupBox();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.uneHeight = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uneWidth = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblFloatStyle = new Infragistics.Win.Misc.UltraLabel();
			this.uosFloatType = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.lblHeight = new Infragistics.Win.Misc.UltraLabel();
			this.lblWidth = new Infragistics.Win.Misc.UltraLabel();
			this.chkEmbedInXML = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._pnlEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._pnlEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.lblURL = new Infragistics.Win.Misc.UltraLabel();
			this.txtURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblToolTipText = new Infragistics.Win.Misc.UltraLabel();
			this.txtToolTipText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ugbPreview = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblPreview = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
			this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.lmDialog = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
			this.ugbAdvancedSettings = new Infragistics.Win.Misc.UltraGroupBox();
			this.pgStyleInfo = new System.Windows.Forms.PropertyGrid();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).BeginInit();
			this.ugbEdit.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosFloatType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).BeginInit();
			this.ugbPreview.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbAdvancedSettings)).BeginInit();
			this.ugbAdvancedSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.btnCancel);
			gridBagConstraint1.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint1.OriginX = 0;
			gridBagConstraint1.OriginY = 2;
			gridBagConstraint1.SpanX = 2;
			this.lmDialog.SetGridBagConstraint(this.pnlButtons, gridBagConstraint1);
			this.pnlButtons.Location = new System.Drawing.Point(0, 466);
			this.pnlButtons.Name = "pnlButtons";
			this.lmDialog.SetPreferredSize(this.pnlButtons, new System.Drawing.Size(240, 45));
			this.pnlButtons.Size = new System.Drawing.Size(738, 45);
			this.pnlButtons.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(526, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(87, 27);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(635, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 27);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Cancel";
			// 
			// ugbEdit
			// 
			this.ugbEdit.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			this.ugbEdit.Controls.Add(this.pnlEdit);
			gridBagConstraint2.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint2.OriginX = 0;
			gridBagConstraint2.OriginY = 0;
			this.lmDialog.SetGridBagConstraint(this.ugbEdit, gridBagConstraint2);
			appearance1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			appearance1.BackColor2 = System.Drawing.Color.Blue;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.ForeColor = System.Drawing.Color.White;
			this.ugbEdit.HeaderAppearance = appearance1;
			this.ugbEdit.Location = new System.Drawing.Point(0, 0);
			this.ugbEdit.Name = "ugbEdit";
			this.lmDialog.SetPreferredSize(this.ugbEdit, new System.Drawing.Size(496, 192));
			this.ugbEdit.Size = new System.Drawing.Size(498, 192);
			this.ugbEdit.TabIndex = 0;
			this.ugbEdit.Text = "Select Image";
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.Add(this.uneHeight);
			this.pnlEdit.Controls.Add(this.uneWidth);
			this.pnlEdit.Controls.Add(this.lblFloatStyle);
			this.pnlEdit.Controls.Add(this.uosFloatType);
			this.pnlEdit.Controls.Add(this.lblHeight);
			this.pnlEdit.Controls.Add(this.lblWidth);
			this.pnlEdit.Controls.Add(this.chkEmbedInXML);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Left);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Right);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Top);
			this.pnlEdit.Controls.Add(this._pnlEdit_Toolbars_Dock_Area_Bottom);
			this.pnlEdit.Controls.Add(this.lblURL);
			this.pnlEdit.Controls.Add(this.txtURL);
			this.pnlEdit.Controls.Add(this.lblToolTipText);
			this.pnlEdit.Controls.Add(this.txtToolTipText);
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEdit.Location = new System.Drawing.Point(1, 17);
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.Size = new System.Drawing.Size(496, 174);
			this.pnlEdit.TabIndex = 2;
			// 
			// uneHeight
			// 
			this.uneHeight.Location = new System.Drawing.Point(264, 136);
			this.uneHeight.Name = "uneHeight";
			this.uneHeight.Size = new System.Drawing.Size(72, 22);
			this.uneHeight.TabIndex = 25;
			this.uneHeight.ValueChanged += new System.EventHandler(this.uneHeight_ValueChanged);
			this.uneHeight.Leave += new System.EventHandler(this.uneHeight_Leave);
			// 
			// uneWidth
			// 
			this.uneWidth.Location = new System.Drawing.Point(96, 136);
			this.uneWidth.Name = "uneWidth";
			this.uneWidth.Size = new System.Drawing.Size(72, 22);
			this.uneWidth.TabIndex = 24;
			this.uneWidth.ValueChanged += new System.EventHandler(this.uneWidth_ValueChanged);
			this.uneWidth.Leave += new System.EventHandler(this.uneWidth_Leave);
			// 
			// lblFloatStyle
			// 
			this.lblFloatStyle.Location = new System.Drawing.Point(8, 112);
			this.lblFloatStyle.Name = "lblFloatStyle";
			this.lblFloatStyle.Size = new System.Drawing.Size(112, 23);
			this.lblFloatStyle.TabIndex = 19;
			this.lblFloatStyle.Text = "Image Display Style:";
			// 
			// uosFloatType
			// 
			this.uosFloatType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uosFloatType.CheckedIndex = 0;
			valueListItem1.DataValue = "inline";
			valueListItem1.DisplayText = "Inline with text";
			valueListItem1.Tag = "FormattedLinkLabelEditor_ImageDialog_Option_InlineWithText";
			valueListItem2.DataValue = "left";
			valueListItem2.DisplayText = "Float Left";
			valueListItem2.Tag = "FormattedLinkLabelEditor_ImageDialog_Option_FloatLeft";
			valueListItem3.DataValue = "right";
			valueListItem3.DisplayText = "Float Right";
			valueListItem3.Tag = "FormattedLinkLabelEditor_ImageDialog_Option_FloatRight";
			this.uosFloatType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
																					  valueListItem1,
																					  valueListItem2,
																					  valueListItem3});
			this.uosFloatType.Location = new System.Drawing.Point(120, 112);
			this.uosFloatType.Name = "uosFloatType";
			this.uosFloatType.Size = new System.Drawing.Size(312, 23);
			this.uosFloatType.TabIndex = 18;
			this.uosFloatType.Text = "Inline with text";
			this.uosFloatType.ValueChanged += new System.EventHandler(this.uosFloatType_ValueChanged);
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(176, 136);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(88, 23);
			this.lblHeight.TabIndex = 9;
			this.lblHeight.Text = "Display Height:";
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(8, 136);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(88, 23);
			this.lblWidth.TabIndex = 7;
			this.lblWidth.Text = "Display Width:";
			// 
			// chkEmbedInXML
			// 
			this.chkEmbedInXML.Location = new System.Drawing.Point(8, 80);
			this.chkEmbedInXML.Name = "chkEmbedInXML";
			this.chkEmbedInXML.Size = new System.Drawing.Size(424, 20);
			this.chkEmbedInXML.TabIndex = 6;
			this.chkEmbedInXML.Text = "Embed Image Data in XML";
			this.chkEmbedInXML.CheckedChanged += new System.EventHandler(this.chkEmbedInXML_CheckedChanged);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Left
			// 
			this._pnlEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._pnlEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._pnlEdit_Toolbars_Dock_Area_Left.Name = "_pnlEdit_Toolbars_Dock_Area_Left";
			this._pnlEdit_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 174);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Right
			// 
			this._pnlEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._pnlEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(496, 0);
			this._pnlEdit_Toolbars_Dock_Area_Right.Name = "_pnlEdit_Toolbars_Dock_Area_Right";
			this._pnlEdit_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 174);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Top
			// 
			this._pnlEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._pnlEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._pnlEdit_Toolbars_Dock_Area_Top.Name = "_pnlEdit_Toolbars_Dock_Area_Top";
			this._pnlEdit_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(496, 0);
			// 
			// _pnlEdit_Toolbars_Dock_Area_Bottom
			// 
			this._pnlEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(158)), ((System.Byte)(190)), ((System.Byte)(245)));
			this._pnlEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 174);
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Name = "_pnlEdit_Toolbars_Dock_Area_Bottom";
			this._pnlEdit_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(496, 0);
			// 
			// lblURL
			// 
			appearance2.TextVAlignAsString = "Middle";
			this.lblURL.Appearance = appearance2;
			this.lblURL.Location = new System.Drawing.Point(8, 16);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(168, 21);
			this.lblURL.TabIndex = 0;
			this.lblURL.Text = "Image Source (URL/File)";
			// 
			// txtURL
			// 
			this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			editorButton1.Text = "...";
			this.txtURL.ButtonsRight.Add(editorButton1);
			this.txtURL.Location = new System.Drawing.Point(176, 16);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(304, 22);
			this.txtURL.TabIndex = 1;
			this.txtURL.ValueChanged += new System.EventHandler(this.txtURL_ValueChanged);
			this.txtURL.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtURL_EditorButtonClick);
			// 
			// lblToolTipText
			// 
			appearance3.TextVAlignAsString = "Middle";
			this.lblToolTipText.Appearance = appearance3;
			this.lblToolTipText.Location = new System.Drawing.Point(8, 48);
			this.lblToolTipText.Name = "lblToolTipText";
			this.lblToolTipText.Size = new System.Drawing.Size(168, 22);
			this.lblToolTipText.TabIndex = 4;
			this.lblToolTipText.Text = "Tooltip Text";
			// 
			// txtToolTipText
			// 
			this.txtToolTipText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtToolTipText.Location = new System.Drawing.Point(176, 48);
			this.txtToolTipText.Name = "txtToolTipText";
			this.txtToolTipText.Size = new System.Drawing.Size(304, 22);
			this.txtToolTipText.TabIndex = 5;
			this.txtToolTipText.ValueChanged += new System.EventHandler(this.txtToolTipText_ValueChanged);
			// 
			// ugbPreview
			// 
			this.ugbPreview.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			this.ugbPreview.Controls.Add(this.lblPreview);
			gridBagConstraint3.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint3.OriginX = 0;
			gridBagConstraint3.OriginY = 1;
			gridBagConstraint3.WeightY = 1F;
			this.lmDialog.SetGridBagConstraint(this.ugbPreview, gridBagConstraint3);
			appearance4.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			appearance4.BackColor2 = System.Drawing.Color.Blue;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance4.ForeColor = System.Drawing.Color.White;
			this.ugbPreview.HeaderAppearance = appearance4;
			this.ugbPreview.Location = new System.Drawing.Point(0, 192);
			this.ugbPreview.Name = "ugbPreview";
			this.lmDialog.SetPreferredSize(this.ugbPreview, new System.Drawing.Size(498, 162));
			this.ugbPreview.Size = new System.Drawing.Size(498, 274);
			this.ugbPreview.TabIndex = 1;
			this.ugbPreview.Text = "Preview";
			// 
			// lblPreview
			// 
			this.lblPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPreview.Location = new System.Drawing.Point(1, 17);
			this.lblPreview.Name = "lblPreview";
			this.lblPreview.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.AsNeeded;
			this.lblPreview.Size = new System.Drawing.Size(496, 256);
			this.lblPreview.TabIndex = 0;
			this.lblPreview.TabStop = true;
			this.lblPreview.Value = "";
			// 
			// ultraToolTipManager1
			// 
			this.ultraToolTipManager1.ContainingControl = this;
			// 
			// lmDialog
			// 
			this.lmDialog.ContainerControl = this;
			this.lmDialog.ExpandToFitHeight = true;
			this.lmDialog.ExpandToFitWidth = true;
			// 
			// ugbAdvancedSettings
			// 
			this.ugbAdvancedSettings.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
			this.ugbAdvancedSettings.Controls.Add(this.pgStyleInfo);
			gridBagConstraint4.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint4.OriginX = 1;
			gridBagConstraint4.OriginY = 0;
			gridBagConstraint4.SpanY = 2;
			gridBagConstraint4.WeightX = 1F;
			this.lmDialog.SetGridBagConstraint(this.ugbAdvancedSettings, gridBagConstraint4);
			appearance5.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
			appearance5.BackColor2 = System.Drawing.Color.Blue;
			appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance5.ForeColor = System.Drawing.Color.White;
			this.ugbAdvancedSettings.HeaderAppearance = appearance5;
			this.ugbAdvancedSettings.Location = new System.Drawing.Point(498, 0);
			this.ugbAdvancedSettings.Name = "ugbAdvancedSettings";
			this.lmDialog.SetPreferredSize(this.ugbAdvancedSettings, new System.Drawing.Size(240, 100));
			this.ugbAdvancedSettings.Size = new System.Drawing.Size(240, 466);
			this.ugbAdvancedSettings.TabIndex = 3;
			this.ugbAdvancedSettings.Text = "Advanced Settings";
			// 
			// pgStyleInfo
			// 
			this.pgStyleInfo.CommandsBackColor = System.Drawing.SystemColors.Window;
			this.pgStyleInfo.CommandsForeColor = System.Drawing.SystemColors.WindowText;
			this.pgStyleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgStyleInfo.HelpVisible = false;
			this.pgStyleInfo.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.pgStyleInfo.Location = new System.Drawing.Point(1, 17);
			this.pgStyleInfo.Name = "pgStyleInfo";
			this.pgStyleInfo.Size = new System.Drawing.Size(238, 448);
			this.pgStyleInfo.TabIndex = 0;
			this.pgStyleInfo.ToolbarVisible = false;
			this.pgStyleInfo.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.pgStyleInfo_PropertyValueChanged);
			// 
			// ImageDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(738, 511);
			this.Controls.Add(this.ugbAdvancedSettings);
			this.Controls.Add(this.ugbPreview);
			this.Controls.Add(this.ugbEdit);
			this.Controls.Add(this.pnlButtons);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ImageDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Insert Image";
			this.Load += new System.EventHandler(this.ImageDialog_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ImageDialog_Closing);
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugbEdit)).EndInit();
			this.ugbEdit.ResumeLayout(false);
			this.pnlEdit.ResumeLayout(false);
			this.pnlEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosFloatType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtToolTipText)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbPreview)).EndInit();
			this.ugbPreview.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lmDialog)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugbAdvancedSettings)).EndInit();
			this.ugbAdvancedSettings.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion //Component Designer generated code

		#region Private Methods
		/// <summary>
		/// Resizes the client area to the layout manager's preferred size. Before the form is shown
		/// the call is deferred by setting needsToPack.
		/// </summary>
		private void Pack()
		{
			if(!this.Visible || !this.Created)
			{
				this.needsToPack = true;
				return;
			}

			// Forcing layout first makes PreferredSize reflect which group boxes are currently
			// visible, for example after the preview or advanced-settings groups were hidden.
			this.lmDialog.PerformLayout(true);
			this.ClientSize = this.lmDialog.PreferredSize;
			this.needsToPack = false;
		}
		#endregion //Private Methods

		#region ISupportDialog Members

		/// <summary>
		/// Each key is optional: a missing key or one of the wrong type is skipped, and "embedded"
		/// defaults to false.
		/// </summary>
		void Infragistics.Win.FormattedLinkLabel.ISupportDialog.Initialize(System.Collections.Hashtable settings, System.EventHandler applyCallback)
		{
			bool savedInitializing = this.initializing;
			this.initializing = true;

			try
			{
				// Handled before Initialize so the preview label is set up from the editor before
				// Initialize renders the first preview.
				Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor sourceEditor = settings["source_editor"] as Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor;
				if(sourceEditor != null)
					this.InitializeWithSourceEditor(sourceEditor);

				// Visibility changes here are followed by Pack below, so the dialog shrinks or
				// grows to fit the groups left showing.
				if(settings["preview_visible"] is bool)
					this.ugbPreview.Visible = (bool)settings["preview_visible"];

				if(settings["advanced_settings_visible"] is bool)
					this.ugbAdvancedSettings.Visible = (bool)settings["advanced_settings_visible"];

				string imgURL = settings["url"] as string;
				System.Drawing.Image img = settings["image"] as System.Drawing.Image;
				bool embedded = settings["embedded"] is bool ? (bool)settings["embedded"] : false;
				Infragistics.Win.FormattedLinkLabel.StyleInfo style = settings["style"] as Infragistics.Win.FormattedLinkLabel.StyleInfo;
				string tooltip = settings["tooltip_text"] as string;

				this.Initialize(imgURL, embedded, img, tooltip, style);

				this.Pack();
			}
			finally
			{
				this.initializing = savedInitializing;
			}
		}

		/// <summary>
		/// Builds a new Hashtable on every read. "image_tag" is null when CreateImgTag finds the
		/// source invalid, for example when embedding is checked but no image is loaded.
		/// </summary>
		System.Collections.Hashtable Infragistics.Win.FormattedLinkLabel.ISupportDialog.Result
		{
			get 
			{
				Hashtable result = new Hashtable();

				result["modified"] = this.modified;
				result["url"] = this.txtURL.Text;
				result["image"] = this.lastImg;
				result["tooltip_text"] = this.txtToolTipText.Text;
				result["embedded"] = this.chkEmbedInXML.Checked;
				result["style"] = this.styleInfo.StyleInfo;
				result["image_tag"] = this.CreateImgTag();
				return result;
			}
		}
		#endregion //ISupportDialog Members

		/// <summary>
		/// Replaces the designer texts with localized resource strings, then sets accessibility
		/// texts and tooltips.
		/// </summary>
		private void InitializeUI()
		{
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbEdit.HeaderAppearance);
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbPreview.HeaderAppearance);
			Infragistics.Win.Design.DesignerUtilities.ApplyOffice2003Gradient(this.ugbAdvancedSettings.HeaderAppearance);


			this.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Dialog_Title");
			this.ugbEdit.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit");
			this.ugbPreview.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview");
			this.lblURL.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Image_Source");
			this.lblToolTipText.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_ToolTipText");
			this.chkEmbedInXML.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_EmbedInXML");
			this.lblFloatStyle.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_FloatStyle");
			this.lblWidth.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Width");
			this.lblHeight.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Height");
			this.lblHeight.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Height");
			this.ugbAdvancedSettings.Text = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_AdvancedSettings");

			// Each float option stores its resource key in Tag; items with an empty or non-string
			// Tag keep their designer text.
			foreach(ValueListItem item in this.uosFloatType.ValueList.ValueListItems)
			{
				if(item.Tag is string && ((string)item.Tag).Length > 0)
					item.DisplayText = Infragistics.Shared.SR.GetString( (string)item.Tag );
			}

			this.btnOK.Text = Infragistics.Shared.SR.GetString( "Button_OK" );
			this.btnCancel.Text = Infragistics.Shared.SR.GetString( "Button_Cancel" );


			// Accessible names copy the texts just localized above, so these lines must stay after
			// the localization block.
			this.AccessibleName = this.Text;
			this.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Dialog_AccessibleDescription");
			this.ugbEdit.AccessibleName = this.ugbEdit.Text;
			this.ugbEdit.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Edit_AccessibleDescription");
			this.ugbPreview.AccessibleName = this.ugbPreview.Text;
			this.ugbPreview.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_GroupHeader_Preview_AccessibleDescription");
			this.txtURL.AccessibleName = this.lblURL.Text;
			this.txtURL.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Image_Source_AccessibleDescription");
			this.txtToolTipText.AccessibleName = this.lblToolTipText.Text;
			this.txtToolTipText.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_ToolTipText_AccessibleDescription");
			this.chkEmbedInXML.AccessibleName = this.chkEmbedInXML.Text;
			this.chkEmbedInXML.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_EmbedInXML_AccessibleDescription");
			this.uneWidth.AccessibleName = this.lblWidth.Text;
			this.uneWidth.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Width_AccessibleDescription");
			this.uneHeight.AccessibleName = this.lblHeight.Text;
			this.uneHeight.AccessibleDescription = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_Height_AccessibleDescription");
			this.btnOK.AccessibleName = this.btnOK.Text;
			this.btnCancel.AccessibleName = this.btnCancel.Text;

			// A separate UltraToolTipInfo is created for each control so that no two controls
			// share one tooltip object.
			UltraToolTipInfo info = new UltraToolTipInfo();
			info.ToolTipTextFormatted = Infragistics.Shared.SR.GetString( "ToolTipTextBox_ToolTip" );
			this.ultraToolTipManager1.SetUltraToolTip( this.txtToolTipText, info );
			info = new UltraToolTipInfo();
			info.ToolTipTextFormatted = Infragistics.Shared.SR.GetString( "EmbedInXMLCheckbox_ToolTip" );
			this.ultraToolTipManager1.SetUltraToolTip( this.chkEmbedInXML, info );
			info = new UltraToolTipInfo();
			info.ToolTipTextFormatted = Infragistics.Shared.SR.GetString( "URLLabel_ToolTip" );
			this.ultraToolTipManager1.SetUltraToolTip( this.lblURL, info );
			info = new UltraToolTipInfo();
			info.ToolTipTextFormatted = Infragistics.Shared.SR.GetString( "URLTextBox_ToolTip" );
			this.ultraToolTipManager1.SetUltraToolTip( this.txtURL, info );
			info = new UltraToolTipInfo();
			info.ToolTipTextFormatted = Infragistics.Shared.SR.GetString( "ToolTipLabel_ToolTip" );
			this.ultraToolTipManager1.SetUltraToolTip( this.lblToolTipText, info );
		}
		/// <summary>
		/// Remembers the editor for image encoding and configures the preview label from it, which
		/// also affects the base URL that BaseURLResolved can read from the label.
		/// </summary>
		internal void InitializeWithSourceEditor(Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor linkEditor)
		{
			this.editorBeingEdited = linkEditor;
			Infragistics.Win.Design.DesignerUtilities.InitializePreviewLabel(this.lblPreview, linkEditor);
		}

		private void Initialize()
		{
			this.Initialize(null, false, null, null, null);
		}
		/// <summary>
		/// Resets all dialog state from the given values without treating them as user edits; a
		/// null style is replaced by a new default StyleInfo. The image is stored but not owned.
		/// </summary>
		internal void Initialize(string url, bool embedded, System.Drawing.Image img, string tooltip, Infragistics.Win.FormattedLinkLabel.StyleInfo styleInfo)
		{
			bool savedInitializing = this.initializing;
			this.initializing = true;

			try
			{
				if(styleInfo == null)
					styleInfo = new Infragistics.Win.FormattedLinkLabel.StyleInfo();

				this.lastImg = img;
				this.lastImgURL = url;
				this.needToDisposeLastImage = false;
				this.txtURL.Text = url;
				this.chkEmbedInXML.Checked = embedded;
				this.txtToolTipText.Text = tooltip;
				// Property grid edits write through this wrapper, the same object the width,
				// height and float handlers change, so both views stay on one style.
				this.styleInfo = new Infragistics.Win.SupportDialogs.FormattedTextEditor.PropertyGridWrappers.StyleInfoWrapper(styleInfo);
				this.pgStyleInfo.SelectedObject = this.styleInfo;

				this.modified = false;

				// Controls are synced from the style before the preview is built; because
				// initializing is true, these writes do not trigger the handlers or set modified.
				this.SyncStyleToControls();
				this.UpdatePreview();
			}
			finally
			{
				this.initializing = savedInitializing;
			}
		}

		/// <summary>
		/// Copies width, height and float type from the wrapper into the quick controls. None and
		/// InlineWithText both map to "inline"; any other float value leaves the option set as it
		/// was.
		/// </summary>
		private void SyncStyleToControls()
		{
			if(this.styleInfo != null)
			{
				this.uneWidth.Value = this.styleInfo.Width;
				this.uneHeight.Value = this.styleInfo.Height;
				switch(this.styleInfo.FloatType)
				{
					case Infragistics.Win.FormattedLinkLabel.FloatType.None:
					case Infragistics.Win.FormattedLinkLabel.FloatType.InlineWithText:
						this.uosFloatType.Value = "inline";
						break;
					case Infragistics.Win.FormattedLinkLabel.FloatType.Left:
						this.uosFloatType.Value = "left";
						break;
					case Infragistics.Win.FormattedLinkLabel.FloatType.Right:
						this.uosFloatType.Value = "right";
						break;
				}
			}
		}

		private string ResolveURL(string url)
		{
			string baseURL = this.BaseURLResolved;
			if(baseURL != null && baseURL.Length > 0)
			{
				try
				{
					Uri uri1 = new Uri(baseURL);
					Uri uri2 = new Uri(uri1, url);
					if(uri2.IsFile)
						return uri2.LocalPath;

					return uri2.ToString();
				}
				catch
				{
					return url;
				}
			}

			return url;
		}
		/// <summary>
		/// Loads the image for the typed source and makes it the current image. The previous image
		/// is released first, and disposed only if this dialog loaded it. If loading fails, lastImg
		/// stays null and the preview shows no valid tag.
		/// </summary>
		internal void ProcessURLChanged()
		{
			if(this.initializing)
				return;

			this.modified = true;

			// preview current URL
			string imgURL = this.txtURL.Text;
			Image img = null;
			// An empty source skips loading, which leaves img null and clears the current image
			// below.
			if(imgURL != null && imgURL.Length > 0)
				img = Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue.ImageFromURI(this.ResolveURL(imgURL), out System.Exception exception);

			this.lastImgURL = null;
			if(this.lastImg != null)
			{
				if(this.needToDisposeLastImage)
					this.lastImg.Dispose();

				this.lastImg = null;
			}

			if(img != null)
			{
				this.lastImg = img;
				this.lastImgURL = imgURL;
				this.needToDisposeLastImage = true;

				// Width and height boxes take the image's pixel size; setting them can raise their
				// ValueChanged handlers, which parse the values into the style.
				this.uneWidth.Value = img.Size.Width;
				this.uneHeight.Value = img.Size.Height;
			}
			this.UpdatePreview();
		}

		private void UpdatePreview()
		{
			// CreateImgTag returns null for an invalid source, so the preview is cleared rather
			// than showing a broken tag.
			this.lblPreview.Value = this.CreateImgTag();

		}
		private string EscapeXMLValue(string val)
		{
			return Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue.EscapeXML(val);
		}
		private string EscapeURL(string url)
		{
			return Infragistics.Win.FormattedLinkLabel.ParsedFormattedTextValue.EscapeXML(url);
		}
		/// <summary>
		/// Convenience overload that drops the error; used by the preview and by Result.
		/// </summary>
		private string CreateImgTag()
		{
			return CreateImgTag( out System.Exception error );
		}
		/// <summary>
		/// Builds attributes in the order data, src, title, style. The source is invalid when
		/// embedding is checked and no image is loaded, or when embedding is off and the URL text
		/// is empty; then error is set and null is returned.
		/// </summary>
		private string CreateImgTag(out System.Exception error)
		{
			error = null;
			System.Text.StringBuilder output = new System.Text.StringBuilder();
			string imgURL = this.txtURL.Text;
			bool embed = this.chkEmbedInXML.Checked;

			if( embed ? null == this.lastImg : imgURL == null || 0 == imgURL.Length )
			{
				error = new System.Exception(Infragistics.Shared.SR.GetString("LE_InvalidImageSource"));
				return null;
			}

			// The data attribute needs both embedding and an editor with EditInfo; if encoding
			// throws, that exception becomes the error and no tag is produced.
			if(embed && this.editorBeingEdited != null && this.editorBeingEdited.EditInfo != null)
			{
				try
				{
					output.Append( string.Format( "data=\"{0}\"", this.editorBeingEdited.EditInfo.EncodeImage( this.lastImg ) ) );
				}
				catch(System.Exception exception)
				{
                    error = exception;
					return null;
				}
				// src is written next to the embedded data as well, so the tag still records where
				// the image came from.
				output.Append( string.Format( " src=\"{0}\"", this.EscapeURL( imgURL ) ) );
			}
			else
			{
				output.Append( string.Format( " src=\"{0}\"", this.EscapeURL( imgURL ) ) );
			}

			// The title attribute is added only for a non-empty tooltip, escaped the same way as
			// the URL.
			string toolTip = this.txtToolTipText.Text;
			if(toolTip != null && toolTip.Length > 0)
				output.Append( string.Format( " title=\"{0}\"", this.EscapeXMLValue( toolTip ) ) );

			// Style text comes from the wrapper's ToString and is left out when empty; unlike src
			// and title, it is inserted without escaping.
			string style = styleInfo.ToString();
			if(style.Length > 0)
				output.Append( string.Format( " style=\"{0}\"", style ) );

			return string.Format( "<img {0}/>", output.ToString() );
		}

		/// <summary>
		/// Maps the option value to a float type; "left" and "right" map directly, and anything
		/// else, including a null value, becomes None. The grid is refreshed so it shows the new
		/// float value.
		/// </summary>
		private void uosFloatType_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.initializing)
				return;

			if(this.styleInfo == null)
				return;

			string floatType = this.uosFloatType.Value != null ? this.uosFloatType.Value.ToString() : null;
			switch(floatType)
			{
				case "left":
					this.styleInfo.FloatType = Infragistics.Win.FormattedLinkLabel.FloatType.Left;
					break;
				case "right":
					this.styleInfo.FloatType = Infragistics.Win.FormattedLinkLabel.FloatType.Right;
					break;
				default:
					this.styleInfo.FloatType = Infragistics.Win.FormattedLinkLabel.FloatType.None;
					break;
			}

			this.modified = true;
			this.pgStyleInfo.Refresh();
			this.UpdatePreview();
		}

		/// <summary>
		/// A grid edit can change width, height or float, so the quick controls are synced back
		/// from the style before the preview is rebuilt.
		/// </summary>
		private void pgStyleInfo_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if(this.initializing)
				return;

			this.modified = true;
			this.SyncStyleToControls();
			this.UpdatePreview();
		}

		private void txtURL_ValueChanged(object sender, System.EventArgs e)
		{
			this.ProcessURLChanged();
		}

		/// <summary>
		/// Prefers the editor-wide default base URL and falls back to the preview label's BaseURL
		/// when the default is empty. Any exception while reading them yields null.
		/// </summary>
		private string BaseURLResolved
		{
			get
			{
				try
				{
					string url = Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor.BaseURLDefault;
					if (url == null || url.Length == 0)
					{
						if (this.lblPreview != null)
						{
							url = this.lblPreview.BaseURL;
						}
					}
					return url;
				}
				catch { }
				return null;
			}
		}

		/// <summary>
		/// The file dialog is created once and reused; its initial directory is set from a file
		/// base URL only when it is created.
		/// </summary>
		private void txtURL_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			OpenFileDialog ofd;
			if(this.openFileDialog != null)
			{
				ofd = this.openFileDialog;
			}
			else
			{
				this.openFileDialog = ofd = new OpenFileDialog();
				ofd.Multiselect = false;
				ofd.CheckFileExists = true;
				ofd.Title = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Caption");
				ofd.Filter = Infragistics.Shared.SR.GetString("FormattedLinkLabelEditor_ImageDialog_ImageFileDialog_Filter");
				try
				{
					string baseURL = this.BaseURLResolved;
					if(baseURL != null && baseURL.Length > 0)
					{
						Uri uri = new Uri(baseURL);
						if(uri.IsFile)
							ofd.InitialDirectory = baseURL;
					}
				}
				catch
				{
				}
			}

			DialogResult dr = ofd.ShowDialog(this);

			if(DialogResult.OK == dr)
			{
				// A path relative to the base is preferred when MakeRelative can produce one;
				// otherwise the full file name is used. Setting Value raises txtURL_ValueChanged,
				// which loads the image.
				string val = this.MakeRelative(ofd.FileName, this.BaseURLResolved);
				if(val == null)
					val = ofd.FileName;

				this.txtURL.Value = val;
			}
		}

		private string MakeRelative(string fileName, string baseURL)
		{
			if(baseURL != null && baseURL.Length > 0)
			{
				try
				{
					Uri fileUri = new Uri(fileName);
					Uri baseURI = new Uri(baseURL);

					string relative = baseURI.MakeRelativeUri(fileUri).ToString();
					if( ! relative.StartsWith( ".." ) )
					{
						return relative;
					}
				}
				catch (System.Exception)
				{
				}
			}

			return null;
		}

		/// <summary>
		/// The tag is always captured, but an invalid tag only matters when closing with OK.
		/// Choosing OK in the message box cancels the close so the user can correct the source.
		/// Either way DialogResult is reset to Cancel.
		/// </summary>
		private void ImageDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.imageTag = this.CreateImgTag( out System.Exception error );

			if( error != null && DialogResult.OK == this.DialogResult )
			{
				DialogResult dr  = Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show( this, error.Message, "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error );

				if( DialogResult.OK == dr )
				{
					e.Cancel = true;
				}
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Empty text is ignored here and handled on Leave. A value that DimensionInfo.Parse
		/// rejects throws, and the exception is swallowed, so the style keeps its previous width
		/// even though modified is already set.
		/// </summary>
		private void uneWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.initializing)
				return;

			this.modified = true;
			try
			{
				if(this.uneWidth.Text.Length > 0)
				{
					this.styleInfo.Width = Infragistics.Win.FormattedLinkLabel.StyleInfo.DimensionInfo.Parse(this.uneWidth.Text);
					this.pgStyleInfo.Refresh();
					this.UpdatePreview();
				}
			}
			catch { }
		}

		/// <summary>
		/// Same rules as the width handler, applied to the height.
		/// </summary>
		private void uneHeight_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.initializing)
				return;

			this.modified = true;
			try
			{
				if(this.uneHeight.Text.Length > 0)
				{
					this.styleInfo.Height = Infragistics.Win.FormattedLinkLabel.StyleInfo.DimensionInfo.Parse(this.uneHeight.Text);
					this.pgStyleInfo.Refresh();
					this.UpdatePreview();
				}
			}
			catch { }
		}

		private void txtToolTipText_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.initializing)
				return;

			this.modified = true;
			this.UpdatePreview();
		}

		/// <summary>
		/// Only marks the dialog modified. The preview is not rebuilt here; the embed flag is read
		/// the next time CreateImgTag runs.
		/// </summary>
		private void chkEmbedInXML_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.initializing)
				return;

			this.modified = true;
		}

		private void ImageDialog_Load(object sender, System.EventArgs e)
		{
			if(this.needsToPack)
				this.Pack();
		}

		/// <summary>
		/// Guards against Leave firing while the form is being torn down. Leaving the box empty
		/// puts back the image's pixel width, or an empty string if there is no image, and sets the
		/// style width to Auto.
		/// </summary>
		private void uneWidth_Leave(object sender, System.EventArgs e)
		{
			if (this.IsDisposed || this.Disposing)
				return;

			try
			{
				string text = this.uneWidth.Text;
				if(text == null || text.Length <= 0)
				{
					this.uneWidth.Text = this.lastImg != null ? this.lastImg.Size.Width.ToString() : string.Empty;
					this.styleInfo.Width = Infragistics.Win.FormattedLinkLabel.StyleInfo.DimensionInfo.Auto;
					this.UpdatePreview();
				}
			}
			catch { }
		}

		/// <summary>
		/// Height counterpart of uneWidth_Leave: an empty box is refilled with the image's pixel
		/// height or left empty, and the style height becomes Auto.
		/// </summary>
		private void uneHeight_Leave(object sender, System.EventArgs e)
		{
			if (this.IsDisposed || this.Disposing)
				return;

			try
			{
				string text = this.uneHeight.Text;
				if(text == null || text.Length <= 0)
				{
					this.uneHeight.Text = this.lastImg != null ? this.lastImg.Size.Height.ToString() : string.Empty;
					this.styleInfo.Height = Infragistics.Win.FormattedLinkLabel.StyleInfo.DimensionInfo.Auto;
					this.UpdatePreview();
				}
			}
			catch { }
		}
        /// <summary>
        /// Explicit ISupportDialog entry point that shows the form modally, owned by the source
        /// control's window.
        /// </summary>
        System.Windows.Forms.DialogResult Infragistics.Win.FormattedLinkLabel.ISupportDialog.ShowDialog(System.Windows.Forms.IWin32Window sourceControl)
        {
            return base.ShowDialog(sourceControl);
        }
	}
}
