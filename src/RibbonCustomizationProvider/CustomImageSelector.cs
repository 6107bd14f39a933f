using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.SupportDialogs.RibbonCustomizationProvider
{
    /// <summary>
    /// Shows the preview of an image and lets the user add an image from a file or remove it.
    /// </summary>
    internal class CustomImageSelector : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Reference to the shown image. Null means no image, which disables Remove and shows the
        /// select-an-image prompt.
        /// </summary>
        private Image image;
        private PictureBox pbPreview;
        private Label lblImage;
        private Button btnAdd;
        private Button btnRemove;

        #endregion //Member Variables

        #region Constructor

        internal CustomImageSelector()
        {
            this.pbPreview = new PictureBox();
            this.lblImage = new Label();
            this.btnAdd = new Button();
            this.btnRemove = new Button();

            // CenterImage draws the image at its own size, so an image larger than the preview box
            // is cropped, not scaled.
            this.pbPreview.BorderStyle = BorderStyle.FixedSingle;
            this.pbPreview.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pbPreview.Location = new Point(3, 3);

            this.lblImage.AutoEllipsis = true;
            this.lblImage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            this.btnAdd.Text = SR.GetString("ModifyDialog_Add");
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);

            this.btnRemove.Text = SR.GetString("ModifyDialog_Remove");
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);

            this.Controls.AddRange(new Control[] { this.pbPreview, this.lblImage, this.btnAdd, this.btnRemove });

            // Setting the size also lays out the label and both buttons to the right of the
            // preview, so it has to run after all four controls exist.
            this.PreviewSize = new Size(42, 42);
            // No image is set yet, so this shows the prompt text and disables Remove.
            this.UpdatePreview(null);
        }

        #endregion //Constructor

        #region Events

        /// <summary>
        /// Handler of the <see cref="ImageChanged"/> event.
        /// </summary>
        internal delegate void ImageChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised when the user adds or removes the image.
        /// </summary>
        internal event ImageChangedEventHandler ImageChanged;

        #endregion //Events

        #region Properties

        /// <summary>
        /// The image shown, or null.
        /// </summary>
        internal Image Image
        {
            get { return this.image; }
        }

        /// <summary>
        /// The size of the preview box.
        /// </summary>
        internal Size PreviewSize
        {
            get { return this.pbPreview.Size; }
            set
            {
                this.pbPreview.Size = value;

                // Example with the 42 by 42 preview at x 3: Right is 45, so left is 51. The label
                // is Width minus 54 wide but never narrower than 60, and Remove sits 86 pixels
                // right of Add.
                int left = this.pbPreview.Right + 6;
                this.lblImage.SetBounds(left, 3, Math.Max(this.Width - left - 3, 60), 20);
                this.btnAdd.SetBounds(left, 26, 80, 24);
                this.btnRemove.SetBounds(left + 86, 26, 80, 24);
            }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Shows <paramref name="image"/>, known by <paramref name="key"/>, without raising <see cref="ImageChanged"/>.
        /// </summary>
        internal void SetImage(Image image, string key)
        {
            // Counterpart of LoadImage for code: no event is raised. A null or empty key shows the
            // generic custom-image text instead of a name.
            this.image = image;
            this.UpdatePreview(key);
        }

        /// <summary>
        /// Loads the image of the file <paramref name="fileName"/> as the user's choice; false when it is no image.
        /// </summary>
        internal bool LoadImage(string fileName)
        {
            Image loaded;

            try
            {
                // Image.FromFile keeps the file locked while the image is alive. Copying into a
                // new Bitmap and disposing the original releases the file at once.
                using (Image fileImage = Image.FromFile(fileName))
                    loaded = new Bitmap(fileImage);
            }
            catch (Exception)
            {
                // Any failure, including a file that cannot be read as an image, ends here. The
                // current image stays and ImageChanged is not raised.
                MessageBox.Show(this, SR.GetString("ModifyDialog_OpenImageDialog_Error"), SR.GetString("ModifyDialog_OpenImageDialog_Title"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            this.ChangeImage(loaded);
            return true;
        }

        private void ChangeImage(Image newImage)
        {
            // Only user actions reach this method, which is why it alone raises ImageChanged.
            this.image = newImage;
            this.UpdatePreview(null);

            if (this.ImageChanged != null)
                this.ImageChanged(this, EventArgs.Empty);
        }

        private void UpdatePreview(string key)
        {
            this.pbPreview.Image = this.image;
            this.btnRemove.Enabled = this.image != null;

            // Label rule: no image shows the prompt, an image without a key shows the custom-image
            // text, and otherwise the key itself is shown.
            if (this.image == null)
                this.lblImage.Text = SR.GetString("ModifyDialog_SelectAnImage");
            else if (string.IsNullOrEmpty(key))
                this.lblImage.Text = SR.GetString("ModifyDialog_CustomImageText");
            else
                this.lblImage.Text = key;
        }

        #endregion //Methods

        #region Event Handlers

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = SR.GetString("ModifyDialog_OpenImageDialog_Title");
                dialog.Filter = SR.GetString("ModifyDialog_OpenImageDialog_FilterImageFiles") + "|" + SR.GetString("ModifyDialog_OpenImageDialog_Filter") + "|" +
                    SR.GetString("ModifyDialog_OpenImageDialog_FilterAllFiles") + "|*.*";

                // LoadImage reports its own errors, so its result is not needed here.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.LoadImage(dialog.FileName);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            this.ChangeImage(null);
        }

        #endregion //Event Handlers
    }
}
