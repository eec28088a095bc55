using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bradadex.PiXpert {
    /// <summary>
    /// Scrolling view of an image as it will be written: resized to the settings' size, turned
    /// with their rotate/flip and, while unlicensed, watermarked.
    /// </summary>
    public class ImagePreviewUserControl : UserControl {
        private Bitmap _previewImage = null;

        private IContainer components = null;
        private PictureBox _pictureBox;

        /// <summary>
        /// The bitmap shown, or null when nothing is shown. Standard mode saves this bitmap.
        /// </summary>
        public Bitmap PreviewImage {
            get { return _previewImage; }
        }

        public ImagePreviewUserControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Shows image resized and turned by settings; a null image clears the view.
        /// </summary>
        public void ShowImage(Bitmap image, ImageSettings settings) {
            Bitmap oldImage = _previewImage;

            if (image == null) {
                _previewImage = null;
            }
            else {
                _previewImage = new Bitmap(image, settings.Size);
                _previewImage.RotateFlip(settings.GetRotateFlip());
                License.AddWaterMark(_previewImage);
            }

            _pictureBox.Image = _previewImage;

            if (oldImage != null) {
                oldImage.Dispose();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _pictureBox = new PictureBox();
            ((ISupportInitialize)(_pictureBox)).BeginInit();
            SuspendLayout();
            // 
            // _pictureBox
            // 
            _pictureBox.Location = new Point(0, 0);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            _pictureBox.TabIndex = 0;
            _pictureBox.TabStop = false;
            // 
            // ImagePreviewUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BorderStyle = BorderStyle.Fixed3D;
            Controls.Add(_pictureBox);
            Name = "ImagePreviewUserControl";
            Size = new Size(336, 356);
            ((ISupportInitialize)(_pictureBox)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
