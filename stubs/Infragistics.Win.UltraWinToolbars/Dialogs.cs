// Stand-in for a part of the suite's Infragistics.Win.UltraWinToolbars namespace (the image editor dialog and the menu
// item element), which can't be had here; written only from how this project's code calls it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>The element of a menu item (only its children's text is drawn).</summary>
	public class PopupMenuItemUIElement : UIElement
	{
		private readonly object menuItemContext;

		public PopupMenuItemUIElement(UIElement parent, object menuItemContext) : base(parent)
		{
			this.menuItemContext = menuItemContext;
		}

		public object MenuItemContext
		{
			get { return this.menuItemContext; }
		}

		protected virtual void PositionTextAreaElements(Rectangle rectText, Rectangle rectFull, UIElementsCollection oldElements)
		{
		}

		// The children are rebuilt by PositionTextAreaElements over the whole item, reusing the old ones it picks.
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = new UIElementsCollection(this);
			foreach (UIElement child in this.ChildElements)
				oldElements.Add(child);
			this.ChildElements.Clear();
			this.PositionTextAreaElements(this.Rect, this.Rect, oldElements);
		}
	}

	/// <summary>A plain modal image dialog: it shows the image, which can be replaced from a file ("Load...") or
	/// cleared ("Clear"). After OK with a change, IsModified is true and Image is the new image.</summary>
	public class CustomizeDialogImageEditor : Form
	{
		private readonly Size imageSize;
		private readonly bool fitToSize;
		private readonly PictureBox pictureBox;
		private Image image;
		private Image workingImage;
		private bool hasChanges;
		private bool isModified;

		/// <param name="fitToSize">Whether loaded images are scaled to the size of the image being edited.</param>
		public CustomizeDialogImageEditor(Image image, bool fitToSize) : this(image != null ? image.Size : Size.Empty, fitToSize)
		{
			if (image != null)
				this.image = new Bitmap(image);
		}

		public CustomizeDialogImageEditor(Size size, bool fitToSize)
		{
			this.imageSize = size;
			this.fitToSize = fitToSize;
			this.image = CreateBlankImage(size);

			this.Text = "Image Editor";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new Size(300, 200);

			this.pictureBox = new PictureBox();
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox.SetBounds(12, 12, 180, 176);

			Button loadButton = CreateButton("btnLoad", "Load...", 204, 12);
			loadButton.Click += new EventHandler(this.OnLoadButtonClick);
			Button clearButton = CreateButton("btnClear", "Clear", 204, 44);
			clearButton.Click += new EventHandler(this.OnClearButtonClick);
			Button okButton = CreateButton("btnOK", "OK", 204, 132);
			okButton.DialogResult = DialogResult.OK;
			okButton.Click += new EventHandler(this.OnOkButtonClick);
			Button cancelButton = CreateButton("btnCancel", "Cancel", 204, 164);
			cancelButton.DialogResult = DialogResult.Cancel;

			this.Controls.Add(this.pictureBox);
			this.Controls.Add(loadButton);
			this.Controls.Add(clearButton);
			this.Controls.Add(okButton);
			this.Controls.Add(cancelButton);
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
		}

		/// <summary>The image, as changed by the last OK.</summary>
		public Image Image
		{
			get { return this.image; }
		}

		/// <summary>Whether the last showing ended with OK after a change.</summary>
		public bool IsModified
		{
			get { return this.isModified; }
		}

		private static Button CreateButton(string name, string text, int x, int y)
		{
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			button.SetBounds(x, y, 84, 24);
			return button;
		}

		private static Bitmap CreateBlankImage(Size size)
		{
			if (size.Width <= 0 || size.Height <= 0)
				return null;

			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.Clear(Color.Transparent);
			return bitmap;
		}

		private void SetWorkingImage(Image value)
		{
			this.workingImage = value;
			this.pictureBox.Image = value;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (this.Visible)
			{
				this.isModified = false;
				this.hasChanges = false;
				this.SetWorkingImage(this.image != null ? new Bitmap(this.image) : null);
			}

			base.OnVisibleChanged(e);
		}

		private void OnOkButtonClick(object sender, EventArgs e)
		{
			if (this.hasChanges)
			{
				this.image = this.workingImage;
				this.isModified = true;
			}
		}

		private void OnClearButtonClick(object sender, EventArgs e)
		{
			this.SetWorkingImage(CreateBlankImage(this.imageSize));
			this.hasChanges = true;
		}

		private void OnLoadButtonClick(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Image files|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico|All files|*.*";
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;

				Image loaded;
				try
				{
					using (Image fileImage = Image.FromFile(dialog.FileName))
					{
						if (this.fitToSize && this.imageSize.Width > 0 && this.imageSize.Height > 0)
						{
							Bitmap bitmap = CreateBlankImage(this.imageSize);
							using (Graphics g = Graphics.FromImage(bitmap))
								g.DrawImage(fileImage, new Rectangle(Point.Empty, this.imageSize));
							loaded = bitmap;
						}
						else
						{
							loaded = new Bitmap(fileImage);
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				this.SetWorkingImage(loaded);
				this.hasChanges = true;
			}
		}
	}
}
