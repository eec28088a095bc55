/*
 * Provides a batch image-conversion panel: source files are picked, wrapped as BatchItem objects
 * holding per-file ImageSettings, and listed, and each item's output Size is recomputed from the
 * shared scale or max-bounds fields whenever those change. Rotation and flips are stored per item
 * and previewed through the image preview control. Creating images runs CreateImages under a
 * ProgressForm; it resizes, rotates, names, watermarks and saves each listed file into the output
 * directory. The combo box indices 0 to 4 (Bitmap, GIF, JPEG, PNG, TIFF) are a shared convention
 * across the constructor, SelectedFormat and FormatComboBoxSelectedIndexChanged, so all three must
 * change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Bradadex.Licensing;

namespace Bradadex.PiXpert
{
    public partial class BatchModeUserControl : UserControl
    {
        /// <summary>
        /// Bounds and scale used by ApplyBatchSettings for every item; the constructor replaces
        /// these starting values with the preference defaults, and the text box handlers only
        /// accept values above 0 (and at most 100 for the percent).
        /// </summary>
        private int _maxHeight = 150;
        private int _maxWidth = 150;
        private int _percent = 100;

        /// <summary>
        /// Fills the controls from Preferences.BatchMode, then syncs enabled states once everything
        /// is set.
        /// </summary>
        public BatchModeUserControl()
        {
            InitializeComponent();

            // populate format list
            _formatComboBox.Items.Add("Bitmap");
            // The order added here fixes the index mapping: 0 Bitmap, 1 GIF, 2 JPEG, 3 PNG, 4
            // TIFF.
            _formatComboBox.Items.Add("GIF");
            _formatComboBox.Items.Add("JPEG");
            _formatComboBox.Items.Add("PNG");
            _formatComboBox.Items.Add("TIFF");

            // Setting Checked raises PreserveFileNameCheckBoxCheckedChanged, which only calls
            // EnableControls, so this is harmless before the rest is filled.
            _preserveFileNameCheckBox.Checked = Preferences.BatchMode.PreserveFileNameByDefault;
            _prefixTextBox.Text = Preferences.BatchMode.DefaultPrefix;
            _suffixTextBox.Text = Preferences.BatchMode.DefaultSuffix;
            // Jpeg and any unlisted preference value fall to the default branch, index 2.
            switch (Preferences.BatchMode.DefaultImageFormat)
            {
                case PreferencesImageFormat.Bmp:
                    _formatComboBox.SelectedIndex = 0;
                    break;
                case PreferencesImageFormat.Gif:
                    _formatComboBox.SelectedIndex = 1;
                    break;
                case PreferencesImageFormat.Png:
                    _formatComboBox.SelectedIndex = 3;
                    break;
                case PreferencesImageFormat.Tiff:
                    _formatComboBox.SelectedIndex = 4;
                    break;
                default:
                    _formatComboBox.SelectedIndex = 2;
                    break;
            }
            // Must come after SelectedIndex is set, because that raises
            // FormatComboBoxSelectedIndexChanged, which would otherwise overwrite the preferred
            // extension with the format's standard one.
            _extensionTextBox.Text = Preferences.BatchMode.DefaultExtension;
            // The fields are assigned before the radio buttons below, whose CheckedChanged
            // handlers call ApplyBatchSettings and so must see the preferred bounds and scale.
            _maxWidth = Preferences.BatchMode.DefaultMaxWidth;
            _maxWidthTextBox.Text = _maxWidth.ToString();
            _maxHeight = Preferences.BatchMode.DefaultMaxHeight;
            _maxHeightTextBox.Text = _maxHeight.ToString();
            _percent = Preferences.BatchMode.DefaultScale;
            _scaleTextBox.Text = string.Format("{0}%", _percent.ToString());

            // Both radio buttons are set explicitly; each change runs the sizing handlers, which
            // on the still-empty list only clear the preview.
            _scaleRadioButton.Checked = Preferences.BatchMode.UseScaleByDefault;
            _maxRadioButton.Checked = !Preferences.BatchMode.UseScaleByDefault;
            _outputDirectoryTextBox.Text = Preferences.DefaultOutputDirectory;

            EnableControls();
        }

        /// <summary>
        /// Gets or sets the maximum height used in max-bounds mode; values below 1 throw. Unlike
        /// ProcessNewMaxHeight, the setter does not resize items already in the list.
        /// </summary>
        public int MaxHeight
        {
            get { return _maxHeight; }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentException("Value must be larger than 0");
                }

                _maxHeight = value;
                _maxHeightTextBox.Text = _maxHeight.ToString();
            }
        }
        /// <summary>
        /// Gets or sets the thumbnail's maximum width. Value should be greater
        /// than 0
        /// </summary>
        public int MaxWidth
        {
            get { return _maxWidth; }
            set
            {
                if (value < 1)
                {
                    throw new ArgumentException("Value must be larger than 0");
                }

                // As with MaxHeight, only the field and the text box change; existing items keep
                // their computed sizes until the next ApplyBatchSettings.
                _maxWidth = value;
                _maxWidthTextBox.Text = _maxWidth.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the thumbail image's scale as a percent. Value should
        /// be between 1 and 100
        /// </summary>
        public int Percent
        {
            get { return _percent; }
            set
            {
                if (value < 1 || value > 100)
                {
                    throw new ArgumentException(
                        "Value must be between 1 and 100");
                }

                _percent = value;
                // The text box shows the value with a trailing percent sign, which
                // ProcessNewPercent strips again when parsing.
                _scaleTextBox.Text = string.Format("{0}%", _percent);
            }
        }

        /// <summary>
        /// Gets or sets the prefix to prepend the thumbnail's file name
        /// </summary>
        public string Prefix
        {
            get { return _prefixTextBox.Text; }
            set { _prefixTextBox.Text = value; }
        }

        /// <summary>
        /// Gets or sets the suffix to append to the thumbnail's file name
        /// </summary>
        public string Suffix
        {
            get { return _suffixTextBox.Text; }
            set { _suffixTextBox.Text = value; }
        }

        /// <summary>
        /// Gets or sets the thumbnail's extension.
        /// </summary>
        /// <remarks>This is just used to generate the name of the thumbnail.
        /// It should match the SelectedFormat. There is currently no checking
        /// for this.</remarks>
        public string Extension
        {
            // Every dot is removed, so ".jpg" and "jpg" both give "jpg"; CreateImages adds the
            // separating dot itself.
            get { return _extensionTextBox.Text.Replace(".", ""); }
            set { _extensionTextBox.Text = value; }
        }

        /// <summary>
        /// Gets or sets the format the the thumbnail is saved as
        /// </summary>
        public ImageFormat SelectedFormat
        {
            get
            {
                // A SelectedIndex of -1 (nothing chosen) returns Jpeg, the same as index 2.
                switch (_formatComboBox.SelectedIndex)
                {
                    case 0:
                        return ImageFormat.Bmp;
                    case 1:
                        return ImageFormat.Gif;
                    case 2:
                        return ImageFormat.Jpeg;
                    case 3:
                        return ImageFormat.Png;
                    case 4:
                        return ImageFormat.Tiff;
                    default:
                        return ImageFormat.Jpeg;
                }
            }
            set
            {
                if (value == ImageFormat.Bmp)
                {
                    _formatComboBox.SelectedIndex = 0;
                }
                else if (value == ImageFormat.Gif)
                {
                    _formatComboBox.SelectedIndex = 1;
                }
                else if (value == ImageFormat.Png)
                {
                    _formatComboBox.SelectedIndex = 3;
                }
                else if (value == ImageFormat.Tiff)
                {
                    _formatComboBox.SelectedIndex = 4;
                }
                else
                {
                    // Any value other than Bmp, Gif, Png or Tiff, Jpeg included, selects index 2.
                    _formatComboBox.SelectedIndex = 2;
                }
            }
        }

        #region Event Handlers
        private void AddButtonClick(object sender, EventArgs e)
        {
            // Lets the user pick several existing image files, then loads them under a progress
            // dialog.
            OpenFileDialog dlg = new OpenFileDialog();
            string filter = "Image Files|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tiff";
            filter += "|Bitmap File (*.bmp)|*.bmp";
            filter += "|GIF File (*.gif)|*.gif";
            filter += "|JPEG File (*.jpg, *.jpeg)|*.jpg;*.jpeg";
            filter += "|PNG File (*.png)|*.png";
            filter += "|TIFF File (*.tiff)|*.tiff";
            filter += "|All Files (*.*)|*.*";
            dlg.Filter = filter;
            dlg.FilterIndex = 1;
            dlg.CheckFileExists = true;
            dlg.Multiselect = true;
            dlg.InitialDirectory = Preferences.DefaultSourceDirectory;

            DialogResult result = dlg.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // AddFiles runs inside the progress form; the chosen paths reach it through the
                // form's Tag, so Tag must be set before ShowDialog.
                ProgressForm progressForm =
                    new ProgressForm(AddFiles);
                List<string> files = new List<string>(dlg.FileNames);
                progressForm.Tag = files;
                progressForm.ProgressMin = 0;
                progressForm.ProgressPosition = 0;
                progressForm.ProgressMax = files.Count;
                progressForm.StatusText = "Initializing...";
                progressForm.Text = "Opening Files";
                progressForm.ShowDialog(this);
                progressForm.Dispose();
                // Only the first file's folder is stored; all files from one dialog share a
                // folder.
                if (Preferences.RememberSourceDirectory && files.Count > 0)
                {
                    Preferences.DefaultSourceDirectory =
                        Path.GetDirectoryName(files[0]);
                    Preferences.Save();
                }
            }
            dlg.Dispose();
            // Refreshes the "Selected x of y files" label with the new item count.
            EnableControls();
        }

        /// <summary>
        /// Turns each path in the progress form's Tag into a BatchItem, opening the image only to
        /// read its pixel size. A cancel stops before the next file, and items added so far stay in
        /// the list.
        /// </summary>
        private void AddFiles(ProgressForm progressForm)
        {
            List<string> files = progressForm.Tag as List<string>;
            if (files != null)
            {
                foreach (string path in files)
                {
                    if (progressForm.CancelPressed)
                    {
                        return;
                    }
                    progressForm.StatusText = string.Format(
                        "Opening file {0}",Path.GetFileName(path));
                    BatchItem item = new BatchItem(path);
                    // The extension is lowercased so ".JPG" matches; any extension not listed,
                    // ".tif" among them, leaves SourceFormat unassigned here.
                    string ext = Path.GetExtension(path).ToLower();
                    if (ext == ".bmp")
                    {
                        item.SourceFormat = ImageFormat.Bmp;
                    }
                    else if (ext == ".gif")
                    {
                        item.SourceFormat = ImageFormat.Gif;
                    }
                    else if (ext == ".jpg" || ext == ".jpeg")
                    {
                        item.SourceFormat = ImageFormat.Jpeg;
                    }
                    else if (ext == ".png")
                    {
                        item.SourceFormat = ImageFormat.Png;
                    }
                    else if (ext == ".tiff")
                    {
                        item.SourceFormat = ImageFormat.Tiff;
                    }
                    try
                    {
                        System.Drawing.Bitmap image =
                            new System.Drawing.Bitmap(path);
                        // Size starts equal to OriginalSize and is then recomputed from the
                        // current scale or bounds, so a new item matches the existing ones at
                        // once.
                        item.Settings = new ImageSettings();
                        item.Settings.OriginalSize = image.Size;
                        item.Settings.Size = image.Size;
                        image.Dispose();
                        ApplyBatchSettings(item.Settings);
                    }
                    catch(ArgumentException ex)
                    {
                        MessageBox.Show(
                            string.Format(
                            "Could not open file \"{0}\". " +
                            "The following error was encountered:\n{1}",
                            path, ex.Message));
                        progressForm.ProgressPosition += 1;
                        continue;
                    }
                    _fileListListBox.Items.Add(item);
                    progressForm.ProgressPosition += 1;
                }
            }
        }

        private void RemoveButtonClick(object sender, EventArgs e)
        {
            // The selected items are copied first, because removing from Items while enumerating
            // SelectedItems would change that collection during the loop.
            List<BatchItem> removeItems = new List<BatchItem>();
            foreach (BatchItem item in _fileListListBox.SelectedItems)
            {
                removeItems.Add(item);
            }
            foreach (BatchItem item in removeItems)
            {
                _fileListListBox.Items.Remove(item);
            }
            EnableControls();
        }

        /// <summary>
        /// Sets the output directory from a folder dialog and, if the preference says so, saves it
        /// as the new default.
        /// </summary>
        private void BrowseButtonClick(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Preferences.DefaultOutputDirectory;
            
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _outputDirectoryTextBox.Text = dlg.SelectedPath;
                if (Preferences.RememberOutputDirectory)
                {
                    Preferences.DefaultOutputDirectory = dlg.SelectedPath;
                    Preferences.Save();
                }
            }
            dlg.Dispose();
        }

        private void CreateButtonClick(object sender, EventArgs e)
        {
            // Only an empty text is rejected here; a directory that does not yet exist is handled
            // per item in CreateImages.
            if (_outputDirectoryTextBox.Text.Length == 0)
            {
                MessageBox.Show(this, "Please specify an output directory.", "Warning", MessageBoxButtons.OK);
            }
            else
            {
                ProgressForm prg = new ProgressForm(CreateImages);
                prg.ProgressMin = 0;
                // A placeholder range; CreateImages replaces ProgressMax with the item count
                // before it starts.
                prg.ProgressMax = 100;
                prg.ProgressPosition = 0;
                prg.Text = "Creating Images";
                prg.StatusText = "Initializing";
                prg.ShowDialog(this);
                prg.Dispose();
                // DisplaySelectedImage after clearing empties the preview and, through
                // EnableControls, resets the count label.
                if (Preferences.BatchMode.ClearListAfterBatchOperation)
                {
                    _fileListListBox.Items.Clear();
                    DisplaySelectedImage();
                }
            }
        }

        /// <summary>
        /// Writes one output image per listed item. A No answer to a prompt skips that item, Cancel
        /// ends the whole run, and the progress position advances only for saved files.
        /// </summary>
        private void CreateImages(ProgressForm progressForm)
        {
            progressForm.ProgressMax = _fileListListBox.Items.Count;
            foreach (BatchItem item in _fileListListBox.Items)
            {
                progressForm.StatusText = string.Format(
                    "Processing {0}", Path.GetFileName(item.SourcePath));

                System.Drawing.Bitmap source =
                    new System.Drawing.Bitmap(item.SourcePath);
                // The resize happens before RotateFlip, so Settings.Size is in the source
                // orientation. This is why ApplyBatchSettings swaps the bounds for 90 and 270.
                // The source is released at once, and the copy on every way out of this item.
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(source, item.Settings.Size);
                source.Dispose();
                if (item.Settings.GetRotateFlip() != System.Drawing.RotateFlipType.RotateNoneFlipNone)
                {
                    image.RotateFlip(item.Settings.GetRotateFlip());
                }

                // Read per item from the text box, so the directory in effect when each item is
                // processed is used.
                string dest = _outputDirectoryTextBox.Text;

                // Both branches below overwrite this, so Jpeg is never the value actually used.
                ImageFormat format = ImageFormat.Jpeg;
                string path;
                if (_preserveFileNameCheckBox.Checked)
                {
                    path = Path.Combine(dest, Path.GetFileName(item.SourcePath));
                    format = item.SourceFormat;
                }
                else
                {
                    // Example: prefix "tn_", source "photo.png", suffix "_s" and extension "jpg"
                    // give "tn_photo_s.jpg" inside the output directory.
                    path = Path.Combine(dest, string.Format(
                        "{0}{1}{2}.{3}",
                        _prefixTextBox.Text,
                        Path.GetFileNameWithoutExtension(item.SourcePath),
                        _suffixTextBox.Text,
                        Extension));
                    format = SelectedFormat;
                }
                // Writing onto the source would overwrite the original, so such an item is skipped
                // with a message. Full paths are compared, so a folder typed another way still
                // matches, and on Windows, whose file names ignore case, regardless of case.
                if (string.Equals(Path.GetFullPath(item.SourcePath), Path.GetFullPath(path),
                    Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
                {
                    MessageBox.Show(this, string.Format(
                        "Source path and destination path are the same for\n" +
                        "{0}\nUnable to process.", path));
                    image.Dispose();
                    continue;
                }

                // The existence check is repeated for every item, so after a Yes the directory
                // exists and later items pass straight on.
                if (!Directory.Exists(dest))
                {
                    DialogResult result = MessageBox.Show(this,
                        string.Format(
                            "Target directory {0} does not exist.\n" +
                            "Would you like to create it now?",
                            Path.GetFullPath(dest)), "Create Directory?",
                        MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.No)
                    {
                        image.Dispose();
                        continue;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        image.Dispose();
                        return;
                    }
                    else
                    {
                        // path was built with Path.Combine(dest, name), so its directory part is
                        // the output directory itself.
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                    }
                }
                // Yes falls through and the existing file is overwritten by Save.
                if (File.Exists(path))
                {
                    DialogResult result = MessageBox.Show(this,
                        string.Format("Overwrite file?\n{0}", path),
                        "Overwrite Warning", MessageBoxButtons.YesNoCancel);
                    if (result == DialogResult.No)
                    {
                        image.Dispose();
                        continue;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        image.Dispose();
                        return;
                    }
                }
                // The watermark is drawn onto the already resized and rotated copy, just before it
                // is written in the chosen format.
                License.AddWaterMark(image);
                image.Save(path, format);
                image.Dispose();
                progressForm.ProgressPosition += 1;
                // Cancel is checked only after a file is saved, so the current item always
                // completes first.
                if (progressForm.CancelPressed)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Derives every enabled state from the current radio, checkbox and selection, so any
        /// handler can call it after changing one of them.
        /// </summary>
        private void EnableControls()
        {
            // Only one sizing mode is editable at a time: scale percent or the max width and
            // height pair.
            if (_maxRadioButton.Checked)
            {
                _scaleTextBox.Enabled = false;
                _maxWidthTextBox.Enabled = true;
                _maxHeightTextBox.Enabled = true;
            }
            else
            {
                _scaleTextBox.Enabled = true;
                _maxWidthTextBox.Enabled = false;
                _maxHeightTextBox.Enabled = false;
            }
            // Preserving names uses the source name and format, so the naming and format inputs
            // are disabled.
            if (_preserveFileNameCheckBox.Checked)
            {
                _prefixTextBox.Enabled = false;
                _suffixTextBox.Enabled = false;
                _formatComboBox.Enabled = false;
                _extensionTextBox.Enabled = false;
            }
            else
            {
                _prefixTextBox.Enabled = true;
                _suffixTextBox.Enabled = true;
                _formatComboBox.Enabled = true;
                _extensionTextBox.Enabled = true;
            }
            // Rotation and flips apply to one item, the first selected, so they need a selection.
            if (_fileListListBox.SelectedItem == null)
            {
                _rotateLeftButton.Enabled = false;
                _rotateRightButton.Enabled = false;
                _flipHorizontalCheckBox.Enabled = false;
                _flipVerticalCheckBox.Enabled = false;
            }
            else
            {
                _rotateLeftButton.Enabled = true;
                _rotateRightButton.Enabled = true;
                _flipHorizontalCheckBox.Enabled = true;
                _flipVerticalCheckBox.Enabled = true;
            }
            _selectedFilesLabel.Text = 
                string.Format("Selected {0} of {1} files",
                _fileListListBox.SelectedItems.Count,
                _fileListListBox.Items.Count);
        }

        /// <summary>
        /// Both radio handlers run on the button being cleared and on the one being set,
        /// recomputing every item's size twice.
        /// </summary>
        private void MaxRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            ApplyBatchSettings();
            DisplaySelectedImage();
        }

        private void ScaleRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            ApplyBatchSettings();
            DisplaySelectedImage();
        }

        /// <summary>
        /// Keeps the extension in step with the chosen format; an index of -1 leaves the text
        /// unchanged.
        /// </summary>
        private void FormatComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            switch (_formatComboBox.SelectedIndex)
            {
                case 0:
                    _extensionTextBox.Text = "bmp";
                    break;
                case 1:
                    _extensionTextBox.Text = "gif";
                    break;
                case 2:
                    _extensionTextBox.Text = "jpg";
                    break;
                case 3:
                    _extensionTextBox.Text = "png";
                    break;
                case 4:
                    _extensionTextBox.Text = "tiff";
                    break;
            }
        }

        private void PreserveFileNameCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }
        #endregion

        /// <summary>
        /// Recomputes Size for every listed item; called whenever the mode, bounds or percent
        /// change.
        /// </summary>
        private void ApplyBatchSettings()
        {
            foreach (BatchItem item in _fileListListBox.Items)
            {
                ApplyBatchSettings(item.Settings);
            }
        }

        /// <summary>
        /// Computes the output Size from OriginalSize in the source orientation, because
        /// CreateImages resizes before rotating. In scale mode, 640x480 at 50% gives 320x240. In
        /// max mode an image already inside the bounds keeps its original size, so images are never
        /// enlarged.
        /// </summary>
        private void ApplyBatchSettings(ImageSettings settings)
        {
            int width = settings.OriginalSize.Width;
            int height = settings.OriginalSize.Height;
            if (_scaleRadioButton.Checked)
            {
                // Math.Round rounds halves to the even number, so 25% of 10 (2.5) gives 2.
                double percent = _percent / 100.0;
                width = (int)Math.Round(settings.OriginalSize.Width * percent);
                height = (int)Math.Round(settings.OriginalSize.Height * percent);
            }
            else //_maxRadioButton.Checked
            {
                // For a quarter turn the output's width comes from the source's height, so the
                // source width is fitted to _maxHeight and the height to _maxWidth. Example:
                // 400x300 with max width 100 and height 200 gives width 200 and height 150, which
                // exceeds 100, so height becomes 100 and width round(400*100/300) = 133; after
                // rotation that is 100x133.
                if (settings.Rotation == 90 || settings.Rotation == 270)
                {
                    // calculation based on image being rotated 90 or 270 degrees
                    if (settings.OriginalSize.Width > _maxHeight
                        || settings.OriginalSize.Height > _maxWidth)
                    {
                        width = _maxHeight;
                        height = (int)Math.Round(settings.OriginalSize.Height 
                            * ((double)width
                            / settings.OriginalSize.Width));
                        if (height > _maxWidth)
                        {
                            height = _maxWidth;
                            width = (int)Math.Round(settings.OriginalSize.Width 
                                * ((double)height
                                / settings.OriginalSize.Height));
                        }
                    }
                }
                else
                {
                    // calculation based on image being rotated 0 or 180 degrees
                    if (settings.OriginalSize.Width > _maxWidth
                        || settings.OriginalSize.Height > _maxHeight)
                    {
                        // Fit the width first, then shrink further if the height still overflows.
                        // Example: 400x300 in 150x150 gives height round(112.5) = 112, which fits;
                        // 300x600 gives height 300, too tall, so height 150 and width 75.
                        width = _maxWidth;
                        height = (int)Math.Round(settings.OriginalSize.Height
                            * ((double)width
                            / settings.OriginalSize.Width));
                        if (height > _maxHeight)
                        {
                            height = _maxHeight;
                            width = (int)Math.Round(
                                settings.OriginalSize.Width 
                                * ((double)height
                                / settings.OriginalSize.Height));
                        }
                    }
                }
            }
            settings.Size = new System.Drawing.Size(width, height);
        }

        /// <summary>
        /// Steps the selected item counter-clockwise by 90 degrees: 0 to 270, 270 to 180, 180 to
        /// 90, 90 to 0; any value in between drops to the next lower multiple.
        /// </summary>
        private void RotateLeftButtonClick(object sender, EventArgs e)
        {
            BatchItem item = _fileListListBox.SelectedItem as BatchItem;
            if (item != null)
            {
                if (item.Settings.Rotation > 180)
                {
                    item.Settings.Rotation = 180;
                }
                else if (item.Settings.Rotation > 90)
                {
                    item.Settings.Rotation = 90;
                }
                else if (item.Settings.Rotation > 0)
                {
                    item.Settings.Rotation = 0;
                }
                else
                {
                    item.Settings.Rotation = 270;
                }
                // Size is recomputed because in max mode the bounds are swapped for 90 and 270
                // degrees.
                ApplyBatchSettings(item.Settings);
                DisplaySelectedImage();
            }
        }

        /// <summary>
        /// Steps clockwise: 0 to 90, 90 to 180, 180 to 270, and 270 or more back to 0.
        /// </summary>
        private void RotateRightButtonClick(object sender, EventArgs e)
        {
            BatchItem item = _fileListListBox.SelectedItem as BatchItem;
            if (item != null)
            {
                if (item.Settings.Rotation < 90)
                {
                    item.Settings.Rotation = 90;
                }
                else if (item.Settings.Rotation < 180)
                {
                    item.Settings.Rotation = 180;
                }
                else if (item.Settings.Rotation < 270)
                {
                    item.Settings.Rotation = 270;
                }
                else
                {
                    item.Settings.Rotation = 0;
                }
                ApplyBatchSettings(item.Settings);
                DisplaySelectedImage();
            }
        }

        /// <summary>
        /// Both flip handlers also fire when DisplaySelectedImage copies an item's flags into the
        /// checkboxes; they then write back the value the selected item already holds.
        /// </summary>
        private void FlipHorizontalCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            BatchItem item = _fileListListBox.SelectedItem as BatchItem;
            if (item != null)
            {
                item.Settings.FlipX = _flipHorizontalCheckBox.Checked;
                DisplaySelectedImage();
            }
        }

        private void FlipVerticalCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            BatchItem item = _fileListListBox.SelectedItem as BatchItem;
            if (item != null)
            {
                item.Settings.FlipY = _flipVerticalCheckBox.Checked;
                DisplaySelectedImage();
            }
        }

        private void FileListListBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            DisplaySelectedImage();
        }

        /// <summary>
        /// Refreshes the preview for the first selected item, or clears it when nothing is
        /// selected, and then syncs the controls. Many handlers call it as the final step after
        /// changing settings.
        /// </summary>
        private void DisplaySelectedImage()
        {
            if (_fileListListBox.SelectedItem == null)
            {
                _imagePreviewUserControl.ShowImage(null, null);
            }
            else
            {
                BatchItem item = _fileListListBox.SelectedItem as BatchItem;
                if (item != null)
                {
                    // The file is read from disk on every refresh and disposed as soon as
                    // ShowImage returns.
                    System.Drawing.Bitmap im = 
                        new System.Drawing.Bitmap(item.SourcePath);
                    _imagePreviewUserControl.ShowImage(im, item.Settings);
                    im.Dispose();
                    // Syncs the checkboxes to the item after the preview is shown, so switching
                    // selection shows that item's own flip state.
                    _flipHorizontalCheckBox.Checked = item.Settings.FlipX;
                    _flipVerticalCheckBox.Checked = item.Settings.FlipY;
                }
            }
            EnableControls();
        }

        private void MaxWidthTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the value at once; marking it handled stops the text box from
            // processing the key further.
            if (e.KeyChar == '\r')
            {
                ProcessNewMaxWidth();
                e.Handled = true;
            }
        }

        private void MaxWidthTextBoxLeave(object sender, EventArgs e)
        {
            ProcessNewMaxWidth();
        }

        /// <summary>
        /// Accepts only a whole number above 0; anything else, such as "abc" or "0", puts back the
        /// last valid width.
        /// </summary>
        private void ProcessNewMaxWidth()
        {
            int width;
            if (int.TryParse(_maxWidthTextBox.Text, out width) && width > 0)
            {
                _maxWidth = width;
                ApplyBatchSettings();
                DisplaySelectedImage();
            }
            else
            {
                _maxWidthTextBox.Text = _maxWidth.ToString();
            }
        }

        private void MaxHeightTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ProcessNewMaxHeight();
                e.Handled = true;
            }
        }

        private void MaxHeightTextBoxLeave(object sender, EventArgs e)
        {
            ProcessNewMaxHeight();
        }

        private void ProcessNewMaxHeight()
        {
            int height;
            // Same rule as ProcessNewMaxWidth: a positive integer is applied to every item, and
            // anything else restores the previous height.
            if (int.TryParse(_maxHeightTextBox.Text, out height) && height > 0)
            {
                _maxHeight = height;
                ApplyBatchSettings();
                DisplaySelectedImage();
            }
            else
            {
                _maxHeightTextBox.Text = _maxHeight.ToString();
            }
        }

        private void ScaleTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ProcessNewPercent();
                e.Handled = true;
            }
        }

        private void ScaleTextBoxLeave(object sender, EventArgs e)
        {
            ProcessNewPercent();
        }

        private void ProcessNewPercent()
        {
            int percent;
            // The percent sign is stripped first, so "50%" and "50" both parse; only 1 to 100 is
            // accepted, and on success the typed text is left as entered.
            if (int.TryParse(_scaleTextBox.Text.Replace("%", ""), out percent) 
                && percent > 0 && percent <= 100)
            {
                _percent = percent;
                ApplyBatchSettings();
                DisplaySelectedImage();
            }
            else
            {
                _scaleTextBox.Text = string.Format("{0}%", _percent.ToString());
            }
        }

        /// <summary>
        /// DisplaySelectedImage after Clear empties the preview, disables the rotate and flip
        /// controls and resets the count label.
        /// </summary>
        private void RemoveAllButtonClick(object sender, EventArgs e)
        {
            _fileListListBox.Items.Clear();
            DisplaySelectedImage();
        }
    }
}
