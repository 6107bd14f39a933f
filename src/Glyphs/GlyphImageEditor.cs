/*
 * A WinForms user control that shows and replaces the image used for one button state of a glyph.
 * The constructor works out the check state and visual state from the button state, puts the
 * localized name in the group box caption, and tags the state tools in the popup menu. A new image
 * can come from a file, from the image editor dialog, or from the image of another state in the
 * parent GlyphInfoEditorForm, and each of these paths ends in LoadImageHelper. LoadImageHelper
 * asks for confirmation, scales the image to GlyphSize and raises GlyphImageChanged. SetBoundsCore
 * sets the control's size from glyphSize, and LayoutControls centres the picture box and button on
 * each resize.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Shared;

namespace Infragistics.Win.SupportDialogs.Glyphs
{
	/// <summary>
	/// A UserControl that exposes a single UIElementButtonState image (one of the Infragistics.Win.UIElementButtonState flags values: Normal, MouseOver, MouseDown, MouseDownAndOver, and Disabled.)
	/// </summary>
	/// <remarks>
	/// <p class="body">The embedded group box assumes the string value of the passed-in CheckState, which dictates the visual state of the UIElementButtonState specified.</p>
	/// </remarks>
	internal class GlyphImageEditor : UserControl
	{
		#region Private Member Variables

		/// <summary>
		/// Gap in pixels between the picture box and the button, also counted twice in the size
		/// worked out by SetBoundsCore.
		/// </summary>
		private const int PADDING = 4;
		private const int MINWIDTH = 142;
		private const int MINHEIGHT = 110;
		/// <summary>
		/// Vertical offset of the picture box, which is also added into the height that
		/// SetBoundsCore computes.
		/// </summary>
		private const int TOPMARGIN = 32;

		/// <summary>
		/// Created lazily by the CustomizeDialogImageEditor property, and thrown away and rebuilt
		/// each time ShowImageEditorDialog runs.
		/// </summary>
		private CustomizeDialogImageEditor customizeDialogImageEditor;
		private Size glyphSize;
		private UIElementButtonState buttonState;
		/// <summary>
		/// Set once here and combined with a chosen visual state when copying another state's
		/// image.
		/// </summary>
		private CheckState checkState;
		private GlyphInfoEditorForm.VisualState visualState;

		/// <summary>
		/// Backing delegate for the GlyphImageChanged event accessors.
		/// </summary>
		private EventHandler glyphImageChanged;

		private System.ComponentModel.IContainer components;
		private UltraPictureBox pbImage;
		private UltraButton btnSelectImage;
		private UltraGroupBox gbContainer;
		private UltraToolbarsManager ultraToolbarsManager1;
		private UltraToolbarsDockArea _GlyphInfoEditorForm_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _GlyphInfoEditorForm_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _GlyphImageEditor_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _GlyphImageEditor_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _GlyphInfoEditorForm_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _GlyphImageEditor_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _GlyphImageEditor_Toolbars_Dock_Area_Bottom;
		private OpenFileDialog openFileDialog1;

		#endregion // Private Member Variables	

		#region Constructor/Destructors

		internal GlyphImageEditor(
			UIElementButtonState buttonState, 
			Size glyphSize,
			Image image)
		{
			InitializeComponent();
			this.AutoSize = true;

			this.buttonState = buttonState;

			this.checkState = GlyphInfoEditorForm.GetCheckState(buttonState);
			this.visualState = GlyphInfoEditorForm.GetVisualState(buttonState);
			this.Text = GlyphInfoEditorForm.GetLocalizedNameFromEnum(checkState);

			// The glyphSize field starts at 0x0, so a glyphSize of 0x0 hits the setter's early
			// return and skips the first relayout.
			this.Image = image;			
			this.GlyphSize = glyphSize;

			// Greys out the tool whose key matches this editor's own visual state, so a state
			// cannot be copied onto itself.
			ultraToolbarsManager1.Tools[this.visualState.ToString()].SharedProps.Enabled = false;

			// ultraToolbarsManager1_ToolClick reads these tags back through RootTool.Tag to learn
			// which state was picked.
			ultraToolbarsManager1.Tools["Normal"].Tag = GlyphInfoEditorForm.VisualState.Normal;
			ultraToolbarsManager1.Tools["MouseOver"].Tag = GlyphInfoEditorForm.VisualState.MouseOver;
			ultraToolbarsManager1.Tools["MouseDown"].Tag = GlyphInfoEditorForm.VisualState.MouseDown;
			ultraToolbarsManager1.Tools["MouseDownAndOver"].Tag = GlyphInfoEditorForm.VisualState.MouseDownAndOver;
			ultraToolbarsManager1.Tools["Disabled"].Tag = GlyphInfoEditorForm.VisualState.Disabled;

			this.LocalizeStrings();
		}
		#endregion // Constructor/Destructors	
    
		#region Private Methods

		private void LayoutControls()
		{
			// Centres the picture horizontally: a 142-wide control with a 16x16 glyph gives x =
			// (142 - 16) / 2 = 63.
			this.pbImage.SetBounds(
				(this.Width - this.glyphSize.Width) / 2,
				TOPMARGIN,
				this.glyphSize.Width,
				this.glyphSize.Height);

			this.btnSelectImage.SetBounds(
				(this.Width - this.btnSelectImage.PreferredSize.Width) / 2,
				this.pbImage.Bounds.Bottom + PADDING,
				0,
				0,
				BoundsSpecified.Location);	// Location only to prevent resizing
		}

		/// <summary>
		/// Shared path for every new image. It optionally asks to keep edits, warns when the size
		/// differs from GlyphSize, and stops early on any answer other than Yes.
		/// </summary>
		private void LoadImageHelper(System.Drawing.Image image, bool promptToUpdate)
		{
			Size actualSize = image.Size;

			DialogResult result;

			string caption; 
		    string message; 
    
		    
			if (promptToUpdate)
			{
				
			    caption = SR.GetString("GlyphDesignerDialog_PromptToSaveImageChanges_Title");	

				message = SR.GetString("GlyphDesignerDialog_PromptToSaveImageChanges_Text");
		    
				result = UltraMessageBox.UltraMessageBoxManager.Show(this, message, caption, MessageBoxButtons.YesNo, 
							MessageBoxIcon.Question);

				
				if (result != DialogResult.Yes)
					return;
			}

			// Compared before any resize, so both prompts see the image's original size.
			bool imageIsWrongSize = actualSize != this.GlyphSize;

			if (imageIsWrongSize)
			{
				string actualSizeString = string.Format("{0}, {1}", actualSize.Width, actualSize.Height);
				string expectedSizeString = string.Format("{0}, {1}", this.glyphSize.Width, this.glyphSize.Height);

				caption  = SR.GetString("GlyphDesignerDialog_IncorrectSizeWarning_Title");

				message = SR.GetString("GlyphDesignerDialog_IncorrectSizeWarning_Text", 
				                            actualSizeString, expectedSizeString);

				result = UltraMessageBox.UltraMessageBoxManager.Show(this, message, caption, MessageBoxButtons.YesNo, 
							MessageBoxIcon.Exclamation);

				if (result != DialogResult.Yes)
					return;
			}
			

			// Scales a wrong-sized image to GlyphSize, which is only reached after the user agreed
			// in the size warning.
			if (imageIsWrongSize)
				image = new Bitmap(image, this.GlyphSize);

			this.Image = image;			
			// Raised only once an image has been accepted and stored.
			this.OnGlyphImageChanged();
		}

		private void LocalizeStrings()
		{
			this.openFileDialog1.Filter =	SR.GetString("GlyphDesignerDialog_OpenFileDialog_FileFilter");

			this.openFileDialog1.Title = SR.GetString("GlyphDesignerDialog_OpenFileDialog_Title");

		}

		private void ShowFileOpenDialog()
		{
			Form parent = this.FindForm();

			DialogResult result = this.openFileDialog1.ShowDialog(parent);

			if (result != DialogResult.OK)
				return;

			Image image;

			try
			{
				image = Image.FromFile(this.openFileDialog1.FileName);
			}
			catch (Exception e)
			{
                // A file that cannot be read as an image shows the exception message and leaves
                // the current image unchanged.
                UltraMessageBox.UltraMessageBoxManager.Show(e.Message, e.Source);	
				return;
			}

			// We're loading a new image, so don't prompt to update
			this.LoadImageHelper(image, false);
		}

		private void ShowImageEditorDialog()
		{
			// A new editor each time, so that it edits the current image at the current glyph size.
			if (this.customizeDialogImageEditor != null)
				this.customizeDialogImageEditor.Dispose();
			// Clearing the field makes the property getter build a fresh editor from the current
			// image.
			this.customizeDialogImageEditor = null;

			this.CustomizeDialogImageEditor.ShowDialog(this);

			// The save prompt appears only when the dialog reports changes.
			if (this.CustomizeDialogImageEditor.IsModified)
				this.LoadImageHelper(this.CustomizeDialogImageEditor.Image, true);
		}

		private void UpdateGlyphSize()
		{
			// Requesting an empty size sends the call through SetBoundsCore, which replaces it
			// with the computed size. For a 64x64 glyph and a 24-high button: width max(142, 72) =
			// 142, height max(110, 64+8+32+24) = 128.
			this.Size = System.Drawing.Size.Empty;
			this.LayoutControls();					
		}
		#endregion // Private Methods	
    
		#region Properties

		private CustomizeDialogImageEditor CustomizeDialogImageEditor
		{
			get
			{
				// Seeds the editor with the current image, or with a blank image of GlyphSize when
				// the picture box is empty.
				if (this.customizeDialogImageEditor == null)
				{
					Image image = this.pbImage.Image as Image;

					if (image != null)
						this.customizeDialogImageEditor = new CustomizeDialogImageEditor(image, true);
					else
						this.customizeDialogImageEditor = new CustomizeDialogImageEditor(GlyphSize, true);
				}
				
				return this.customizeDialogImageEditor;
			}
		}

		public Image Image
		{
			get
			{
				return this.pbImage.Image as Image;
			}

			set
			{
				this.pbImage.Image = value;
			}
		}

		public Size GlyphSize
		{
			get
			{
				return this.glyphSize;
			}

			set
			{
				// Returning on an unchanged size avoids a needless resize and relayout.
				if ((this.glyphSize.Width == value.Width) &&
					(this.glyphSize.Height == value.Height))
					return;

				if (value.Width == GlyphInfoBase.DefaultGlyphSize.Width && value.Height == GlyphInfoBase.DefaultGlyphSize.Height)
					this.glyphSize = GlyphInfoBase.DefaultGlyphSize;
				else
					this.glyphSize = value;

				this.UpdateGlyphSize();
			}
		}

		public UIElementButtonState ButtonState 
		{
			get { return this.buttonState; }
		}
		#endregion // Properties	
    
		#region Base Class Overrides

		/// <summary>
		/// Ignores the width and height passed in, so the control is always sized from glyphSize
		/// and never below MINWIDTH x MINHEIGHT.
		/// </summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			width	= Math.Max(MINWIDTH, this.glyphSize.Width + PADDING * 2);
			height	= Math.Max(MINHEIGHT, this.glyphSize.Height + PADDING * 2 + TOPMARGIN + this.btnSelectImage.PreferredSize.Height);

			base.SetBoundsCore(x, y, width, height, specified);
		}

		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				// Mirrors the text into the group box caption, which is where the state name is
				// shown.
				this.gbContainer.Text = base.Text;
			}
		}
		#endregion // Base Class Overrides

		#region Events

		public event EventHandler GlyphImageChanged
		{
            add { this.glyphImageChanged += value; }
            remove { this.glyphImageChanged -= value; }
		}

        /// <summary>
        /// Raises GlyphImageChanged with no arguments when there are subscribers.
        /// </summary>
        protected virtual void OnGlyphImageChanged()
        {
            if (this.glyphImageChanged != null)
                this.glyphImageChanged(this, EventArgs.Empty);
        }

		#endregion // Events	
    
		#region Event Handlers

		private void btnEditImage_Click(object sender, EventArgs e)
		{
			// The "..." button opens the Select Image popup rather than acting directly.
			this.ultraToolbarsManager1.ShowPopup("Select Image");
		}

		private void GlyphImageEditor_Resize(object sender, EventArgs e)
		{
			this.LayoutControls();
		}

		private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Tool keys match the keys created in InitializeComponent.
			switch (e.Tool.Key)
			{
				case "Load From File...":
					this.ShowFileOpenDialog();
					break;
				case "Edit...":
					this.ShowImageEditorDialog();
					break;
				// Clicking a popup parent only opens its submenu.
				case "Select Image":
				case "Copy From":
					break;
				case "Normal":
				case "MouseOver":
				case "MouseDown":
				case "MouseDownAndOver":
				case "Disabled":
					// The clicked tool is the instance inside the Copy From popup. Its root tool
					// carries the tag set in the constructor.
					GlyphInfoEditorForm.VisualState v = (GlyphInfoEditorForm.VisualState)e.Tool.SharedProps.RootTool.Tag;
					// Keeps this editor's check state and swaps in the chosen visual state to find
					// the source image.
					UIElementButtonState ubs = GlyphInfoEditorForm.GetUIElementButtonState(v, this.checkState);
					GlyphInfoEditorForm parent = this.FindForm() as GlyphInfoEditorForm;

					// Copying needs the hosting GlyphInfoEditorForm, so nothing happens elsewhere.
					if (parent == null)
						return;

					System.Drawing.Image sourceImage = parent.GetCurrentGlyphImage(ubs);

					// Nothing to copy from a state without an image.
					if (sourceImage == null)
						return;

					// No save prompt here, but the size check still applies.
					this.LoadImageHelper(sourceImage, false);
					break;
			}
		}
		#endregion // Event Handlers	
    

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The toolbars manager was created with components, so it is disposed here.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Each tool appears twice: once as a root tool in the manager, and once as an instance
		/// with the same key inside a popup.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			PopupMenuTool popupMenuTool1 = new PopupMenuTool("Select Image");
			ButtonTool buttonTool1 = new ButtonTool("Load From File...");
			ButtonTool buttonTool2 = new ButtonTool("Edit...");
			PopupMenuTool popupMenuTool2 = new PopupMenuTool("Copy From");
			ButtonTool buttonTool3 = new ButtonTool("Load From File...");
			ButtonTool buttonTool4 = new ButtonTool("Edit...");
			PopupMenuTool popupMenuTool3 = new PopupMenuTool("Copy From");
			ButtonTool buttonTool5 = new ButtonTool("Normal");
			ButtonTool buttonTool6 = new ButtonTool("MouseOver");
			ButtonTool buttonTool7 = new ButtonTool("MouseDown");
			ButtonTool buttonTool8 = new ButtonTool("MouseDownAndOver");
			ButtonTool buttonTool9 = new ButtonTool("Disabled");
			ButtonTool buttonTool10 = new ButtonTool("Normal");
			ButtonTool buttonTool11 = new ButtonTool("MouseOver");
			ButtonTool buttonTool12 = new ButtonTool("MouseDown");
			ButtonTool buttonTool13 = new ButtonTool("MouseDownAndOver");
			ButtonTool buttonTool14 = new ButtonTool("Disabled");
			this.pbImage = new UltraPictureBox();
			this.btnSelectImage = new UltraButton();
			this.gbContainer = new UltraGroupBox();
			this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			this._GlyphImageEditor_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			this._GlyphImageEditor_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			this._GlyphImageEditor_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			this.openFileDialog1 = new OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.gbContainer)).BeginInit();
			this.gbContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// pbImage
			// 
			this.pbImage.AlphaBlendMode = AlphaBlendMode.Disabled;
			appearance1.BackColor = Color.FromArgb(224, 224, 224);
			appearance1.BackColor2 = Color.White;
			appearance1.BackHatchStyle = BackHatchStyle.LargeCheckerBoard;
			appearance1.BorderColor = Color.Black;
			this.pbImage.Appearance = appearance1;
			this.pbImage.BorderShadowColor = Color.Empty;
			this.pbImage.BorderStyle = UIElementBorderStyle.None;
			this.pbImage.ImageTransparentColor = Color.Transparent;
			this.pbImage.Location = new Point(49, TOPMARGIN);
			this.pbImage.Name = "pbImage";
			this.pbImage.Size = new Size(16, 16);
			this.pbImage.TabIndex = 0;
			// 
			// btnSelectImage
			// 
			this.btnSelectImage.AutoSize = true;
			this.btnSelectImage.Location = new Point(27, 54);
			this.btnSelectImage.Name = "btnSelectImage";
			this.btnSelectImage.Size = new Size(24, 24);
			this.btnSelectImage.TabIndex = 3;
			this.btnSelectImage.Text = "...";
			this.btnSelectImage.Click += new EventHandler(this.btnEditImage_Click);
			// 
			// gbContainer
			// 
			appearance2.BackColor = Color.Transparent;
			this.gbContainer.Appearance = appearance2;
			this.gbContainer.BorderStyle = GroupBoxBorderStyle.RectangularSolid;
			this.gbContainer.Controls.Add(this.btnSelectImage);
			this.gbContainer.Controls.Add(this.pbImage);
			this.gbContainer.Dock = DockStyle.Fill;
			this.gbContainer.Location = new Point(0, 0);
			this.gbContainer.Name = "gbContainer";
			this.gbContainer.Size = new Size(111, 136);
			this.gbContainer.StyleSetName = "GlyphImageEditorGroupBox";
			this.gbContainer.TabIndex = 52;
			this.gbContainer.Text = "Normal";
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 0;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
			popupMenuTool1.SharedProps.Caption = "Select Image";
			popupMenuTool1.Tools.AddRange(new ToolBase[] {
				buttonTool1,
				buttonTool2,
				popupMenuTool2});
			buttonTool3.SharedProps.Caption = "Load From File...";
			buttonTool4.SharedProps.Caption = "Edit...";
			popupMenuTool3.SharedProps.Caption = "Copy From";
			popupMenuTool3.Tools.AddRange(new ToolBase[] {
				buttonTool5,
				buttonTool6,
				buttonTool7,
				buttonTool8,
				buttonTool9});
			buttonTool10.SharedProps.Caption = "Normal";
			buttonTool11.SharedProps.Caption = "MouseOver";
			buttonTool12.SharedProps.Caption = "MouseDown";
			buttonTool13.SharedProps.Caption = "MouseDownAndOver";
			buttonTool14.SharedProps.Caption = "Disabled";
			this.ultraToolbarsManager1.Tools.AddRange(new ToolBase[] {
				popupMenuTool1,
				buttonTool3,
				buttonTool4,
				popupMenuTool3,
				buttonTool10,
				buttonTool11,
				buttonTool12,
				buttonTool13,
				buttonTool14});
			this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _GlyphInfoEditorForm_Toolbars_Dock_Area_Top
			// 
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.Name = "_GlyphInfoEditorForm_Toolbars_Dock_Area_Top";
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.Size = new Size(111, 0);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom
			// 
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.Location = new Point(0, 136);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.Name = "_GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom";
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.Size = new Size(111, 0);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _GlyphInfoEditorForm_Toolbars_Dock_Area_Left
			// 
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.Location = new Point(0, 0);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.Name = "_GlyphInfoEditorForm_Toolbars_Dock_Area_Left";
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.Size = new Size(0, 136);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _GlyphInfoEditorForm_Toolbars_Dock_Area_Right
			// 
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.Location = new Point(111, 0);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.Name = "_GlyphInfoEditorForm_Toolbars_Dock_Area_Right";
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.Size = new Size(0, 136);
			this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _GlyphImageEditor_Toolbars_Dock_Area_Left
			// 
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.BackColor = Color.Transparent;
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.Location = new Point(0, 0);
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.Name = "_GlyphImageEditor_Toolbars_Dock_Area_Left";
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.Size = new Size(0, 136);
			this._GlyphImageEditor_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _GlyphImageEditor_Toolbars_Dock_Area_Right
			// 
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.BackColor = Color.Transparent;
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.Location = new Point(111, 0);
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.Name = "_GlyphImageEditor_Toolbars_Dock_Area_Right";
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.Size = new Size(0, 136);
			this._GlyphImageEditor_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _GlyphImageEditor_Toolbars_Dock_Area_Top
			// 
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.BackColor = Color.Transparent;
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.Name = "_GlyphImageEditor_Toolbars_Dock_Area_Top";
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.Size = new Size(111, 0);
			this._GlyphImageEditor_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _GlyphImageEditor_Toolbars_Dock_Area_Bottom
			// 
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.BackColor = Color.Transparent;
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.Location = new Point(0, 136);
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.Name = "_GlyphImageEditor_Toolbars_Dock_Area_Bottom";
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.Size = new Size(111, 0);
			this._GlyphImageEditor_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.AddExtension = false;
			// 
			// GlyphImageEditor
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.gbContainer);
			this.Controls.Add(this._GlyphInfoEditorForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._GlyphInfoEditorForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._GlyphImageEditor_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._GlyphImageEditor_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._GlyphInfoEditorForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._GlyphInfoEditorForm_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._GlyphImageEditor_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._GlyphImageEditor_Toolbars_Dock_Area_Bottom);
			this.Name = "GlyphImageEditor";
			this.Size = new Size(111, 136);
			this.Resize += new EventHandler(this.GlyphImageEditor_Resize);
			((System.ComponentModel.ISupportInitialize)(this.gbContainer)).EndInit();
			this.gbContainer.ResumeLayout(false);
			this.gbContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion // Component Designer generated code

	}
}
