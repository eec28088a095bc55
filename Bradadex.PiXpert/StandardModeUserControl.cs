/*
 * A panel for resizing a single image. The user picks a source file by browsing or by typing a
 * path. Each change to the text box reloads the bitmap and gives the editor new settings sized to
 * the source, and each settings change redraws the preview from the loaded bitmap. Saving writes
 * the preview control's image in the format picked by the save dialog's filter. The control owns
 * _image and disposes it on reload and in Dispose. Remembered source and output directories are
 * written back to Preferences after a successful browse or save.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Bradadex.PiXpert {
    public class StandardModeUserControl : UserControl {
        /// <summary>
        /// Full path of the most recently loaded file, compared against the save target; empty
        /// before any load.
        /// </summary>
        private string _imageSourcePath = "";

        /// <summary>
        /// Owned by this control: replaced and disposed in LoadPreview, and disposed in Dispose.
        /// </summary>
        private Bitmap _image = null;

        private IContainer components = null;
        private ImageSettingsEditor _imageSettingsEditor;
        private TextBox _sourceTextBox;
        private Label _sourceLabel;
        private Button _browseButton;
        private Button _saveButton;
        private ImagePreviewUserControl _imagePreviewUserControl;

        public StandardModeUserControl() {
            InitializeComponent();

            // Disable the image settings editor and save button
            // until a source file is chosen.
            _imageSettingsEditor.Settings = null;
            _imageSettingsEditor.Enabled = false;
            _saveButton.Enabled = false;

            // Initialize the image settings editor based on the
            // preferences.

            _imageSettingsEditor.UsePercentage(
                Preferences.StandardMode.UsePercentageByDefault);
            _imageSettingsEditor.SetNewScaleValue(
                Preferences.StandardMode.DefaultPercentage);
            _imageSettingsEditor.SetNewWidthAndHeight(
                Preferences.StandardMode.DefaultWidth,
                Preferences.StandardMode.DefaultHeight);
            _imageSettingsEditor.PreserveAspectRatio =
                Preferences.StandardMode.PreserveAspectRatio;
        }

        private void BrowseButtonClick(object sender, EventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();

            // Filter strings alternate description and pattern, separated by '|'; FilterIndex 1
            // selects the first pair, which covers all the listed image types.
            string filter = "Image Files" +
                "|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tiff";

            filter += "|Bitmap File (*.bmp)" +
                "|*.bmp";

            filter += "|GIF File (*.gif)" +
                "|*.gif";

            filter += "|JPEG File (*.jpg, *.jpeg)" +
                "|*.jpg;*.jpeg";

            filter += "|PNG File (*.png)" +
                "|*.png";

            filter += "|TIFF File (*.tiff)" +
                "|*.tiff";

            filter += "|All Files (*.*)|*.*";

            dialog.Filter = filter;
            dialog.FilterIndex = 1;
            dialog.CheckFileExists = true;
            dialog.InitialDirectory = Preferences.DefaultSourceDirectory;

            if (dialog.ShowDialog(this) == DialogResult.OK) {
                // Setting the text raises TextChanged, which loads the chosen file through
                // LoadPreview.
                _sourceTextBox.Text = dialog.FileName;

                // If preferences are set to remember directory, save
                // current directory to the preferences.

                if (Preferences.RememberSourceDirectory) {
                    // Only the directory part is stored; for example, C:\Pics\a.jpg stores
                    // C:\Pics.
                    Preferences.DefaultSourceDirectory = 
                        Path.GetDirectoryName(dialog.FileName);

                    Preferences.Save();
                }
            }
            dialog.Dispose();
        }

        private void SaveButtonClick(object sender, EventArgs e) {
            SaveFileDialog dialog = new SaveFileDialog();
            // AddExtension appends the selected filter's extension when the typed name has none,
            // and OverwritePrompt asks before an existing file is replaced.
            dialog.AddExtension = true;
            dialog.OverwritePrompt = true;

            string filter = "Bitmap|*.bmp" +
                "|GIF|*.gif" +
                "|JPEG|*.jpg" +
                "|PNG|*.png" +
                "|TIFF|*.tiff";
            
            dialog.Filter = filter;
            // FilterIndex is 1-based, so 3 preselects JPEG.
            dialog.FilterIndex = 3;
            dialog.InitialDirectory = Preferences.DefaultOutputDirectory;

            if (dialog.ShowDialog(this) == DialogResult.OK) {
                // Determine image format from the file dialog, and
                // save the file.

                Bitmap previewImage = _imagePreviewUserControl.PreviewImage;
                // The switch maps the filter index chosen in the dialog to a format: 1 is BMP, 2
                // GIF, 4 PNG and 5 TIFF, while 3 and any other value fall to JPEG.
                ImageFormat format = ImageFormat.Jpeg;

                switch (dialog.FilterIndex) {
                    case 1:
                        format = ImageFormat.Bmp;
                        break;

                    case 2:
                        format = ImageFormat.Gif;
                        break;

                    case 4:
                        format = ImageFormat.Png;
                        break;

                    case 5:
                        format = ImageFormat.Tiff;
                        break;
                    
                    default:
                        format = ImageFormat.Jpeg;
                        break;
                }

                // _imageSourcePath holds the full path from LoadPreview. On Windows, whose file
                // names ignore case, the two match regardless of case. Returning here leaves the
                // source file untouched and skips the directory preference update.
                if (string.Equals(dialog.FileName, _imageSourcePath,
                    Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal)) {
                    MessageBox.Show(this,
                        "Source and destination file cannot be " +
                        "the same.");

                    dialog.Dispose();
                    return;
                }

                // Saves whatever the preview control currently holds, not _image.
                previewImage.Save(dialog.FileName, format);

                // If preferences are set to remember directory, save
                // current directory to the preferences.

                if (Preferences.RememberOutputDirectory) {
                    Preferences.DefaultOutputDirectory = 
                        Path.GetDirectoryName(dialog.FileName);

                    Preferences.Save();
                }
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Each keystroke triggers a full reload attempt; a partial path fails File.Exists and only
        /// disables the editor and the save button.
        /// </summary>
        private void SourceTextBoxTextChanged(object sender, EventArgs e) {
            LoadPreview();
        }

        private void LoadPreview() {
            // If a valid file path has been specified, load the image
            // at the specified path. Otherwise, or if loading fails,
            // disable the image settings editor and the save button.

            if (File.Exists(_sourceTextBox.Text)) {
                try {
                    // These are enabled before loading; if the Bitmap constructor throws, the
                    // catch falls through to the code below, which disables them again.
                    _imageSettingsEditor.Enabled = true;
                    _saveButton.Enabled = true;

                    // The previous image is released, so its file and memory are not held.
                    if (_image != null) {
                        _image.Dispose();
                    }
                    _image = new Bitmap(_sourceTextBox.Text);

                    _imageSourcePath = 
                        Path.GetFullPath(_sourceTextBox.Text);

                    // Generate a default image setting with output
                    // dimensions set to the source dimensions.

                    ImageSettings imageSettings = new ImageSettings();
                    // Size and OriginalSize both start at the source dimensions, so a 1600x1200
                    // file gives 1600x1200 output until it is edited.
                    imageSettings.Size = _image.Size;
                    imageSettings.OriginalSize = _image.Size;

                    _imageSettingsEditor.Settings = imageSettings;

                    // Returning skips the disabling block, which runs only when the file is
                    // missing or loading failed.
                    return;
                }
                catch (Exception ex) {
                    MessageBox.Show(String.Format(
                        "Unable to open file - {0}",
                        ex.Message));
                }
            }

            _imageSettingsEditor.Enabled = false;
            _saveButton.Enabled = false;

            // Show a null image.

            _imagePreviewUserControl.ShowImage(null, null);
        }

        private void ImageSettingsEditorSettingsChanged(object sender, 
            EventArgs e) {
            // Runs on every settings edit and redraws from the current bitmap and settings.
            _imagePreviewUserControl.ShowImage(_image,
                _imageSettingsEditor.Settings);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // _image is created in code rather than added to components, so it needs its own
            // disposal here.
            if (disposing && (_image != null)) {
                _image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _sourceTextBox = new TextBox();
            _sourceLabel = new Label();
            _browseButton = new Button();
            _saveButton = new Button();
            _imagePreviewUserControl = new ImagePreviewUserControl();
            _imageSettingsEditor = new ImageSettingsEditor();
            SuspendLayout();
            // 
            // _sourceTextBox
            // 
            _sourceTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _sourceTextBox.Location = new Point(3, 20);
            _sourceTextBox.Name = "_sourceTextBox";
            _sourceTextBox.Size = new Size(529, 20);
            _sourceTextBox.TabIndex = 0;
            _sourceTextBox.TextChanged += new EventHandler(SourceTextBoxTextChanged);
            // 
            // _sourceLabel
            // 
            _sourceLabel.AutoSize = true;
            _sourceLabel.Location = new Point(0, 4);
            _sourceLabel.Name = "_sourceLabel";
            _sourceLabel.Size = new Size(60, 13);
            _sourceLabel.TabIndex = 2;
            _sourceLabel.Text = "Source File";
            // 
            // _browseButton
            // 
            _browseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _browseButton.Location = new Point(538, 18);
            _browseButton.Name = "_browseButton";
            _browseButton.Size = new Size(75, 23);
            _browseButton.TabIndex = 1;
            _browseButton.Text = "Browse...";
            _browseButton.UseVisualStyleBackColor = true;
            _browseButton.Click += new EventHandler(BrowseButtonClick);
            // 
            // _saveButton
            // 
            _saveButton.Location = new Point(97, 219);
            _saveButton.Name = "_saveButton";
            _saveButton.Size = new Size(75, 23);
            _saveButton.TabIndex = 3;
            _saveButton.Text = "Save...";
            _saveButton.UseVisualStyleBackColor = true;
            _saveButton.Click += new EventHandler(SaveButtonClick);
            // 
            // _imagePreviewUserControl
            // 
            _imagePreviewUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _imagePreviewUserControl.AutoScroll = true;
            _imagePreviewUserControl.AutoScrollMargin = new Size(10, 10);
            _imagePreviewUserControl.Location = new Point(277, 47);
            _imagePreviewUserControl.Name = "_imagePreviewUserControl";
            _imagePreviewUserControl.Size = new Size(336, 356);
            _imagePreviewUserControl.TabIndex = 4;
            // 
            // _imageSettingsEditor
            // 
            _imageSettingsEditor.Location = new Point(3, 46);
            _imageSettingsEditor.Name = "_imageSettingsEditor";
            _imageSettingsEditor.PreserveAspectRatio = true;
            _imageSettingsEditor.Settings = null;
            _imageSettingsEditor.Size = new Size(267, 167);
            _imageSettingsEditor.TabIndex = 2;
            _imageSettingsEditor.SettingsChanged += new EventHandler(ImageSettingsEditorSettingsChanged);
            // 
            // StandardModeUserControl
            // 
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_imagePreviewUserControl);
            Controls.Add(_saveButton);
            Controls.Add(_browseButton);
            Controls.Add(_sourceLabel);
            Controls.Add(_sourceTextBox);
            Controls.Add(_imageSettingsEditor);
            Name = "StandardModeUserControl";
            Size = new Size(616, 406);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
