/*
 * Loads the application's stored preferences into a panel of WinForms controls, keeps each
 * control's enabled state in step with the options that govern it, and writes validated values
 * back. The constructor builds and wires the controls, copies every value out of Preferences, then
 * sets enabled states; CheckedChanged handlers re-run EnableControls on each toggle. The
 * standard-mode track bar is the only holder of the percentage: its text box feeds it through
 * ProcessNewScaleTextValue, and SavePreferences reads the bar. SavePreferences parses every
 * numeric box first and writes and saves the whole set only when all of them pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bradadex.Licensing;

namespace Bradadex.PiXpert
{
    /// <summary>Represents a user control for editing the application's persisted preferences.</summary>
    public class PreferencesUserControl : UserControl
    {
        private IContainer components;

        /// <summary>
        /// The controls below are created in InitializeComponent, which the constructor calls
        /// first, so every other method can use them without null checks.
        /// </summary>
        private GroupBox _standardModeGroupBox;
        private CheckBox _rememberSourceDirectoryCheckBox;
        private Button _sourceDirectoryBrowseButton;
        private TextBox _sourceDirectoryTextBox;
        private Button _outputDirectoryBrowseButton;
        private TextBox _outputDirectoryTextBox;
        private CheckBox _rememberOutputDirectoryCheckBox;
        private Label _defaultViewLabel;
        private ComboBox _defaultViewComboBox;
        private CheckBox _aspectRatioCheckBox;
        private TextBox _yTextBox;
        private Label _yLabel;
        private Label _xLabel;
        private TextBox _xTextBox;
        /// <summary>
        /// The two standard-mode radio buttons sit in the same group box, so checking one unchecks
        /// the other; EnableControls reads both.
        /// </summary>
        private RadioButton _dimensionsRadioButton;
        private RadioButton _percentageRadioButton;
        private TextBox _standardModeScaleTextBox;
        private TrackBar _scaleTrackBar;
        private GroupBox _batchModeGroupBox;
        private CheckBox _preserveFileNameCheckBox;
        private TextBox _extensionTextBox;
        private Label _extensionLabel;
        private ComboBox _formatComboBox;
        private Label _formatLabel;
        private TextBox _batchModeScaleTextBox;
        /// <summary>
        /// The batch Scale and max-size radio buttons share the batch group box and are likewise
        /// exclusive; _maxRadioButton has no text and relies on the Max Width and Max Height labels
        /// beside it.
        /// </summary>
        private RadioButton _scaleRadioButton;
        private RadioButton _maxRadioButton;
        private TextBox _maxHeightTextBox;
        private Label _maxHeightLabel;
        private TextBox _maxWidthTextBox;
        private Label _maxWidthLabel;
        private Label _suffixLabel;
        private TextBox _suffixTextBox;
        private TextBox _prefixTextBox;
        private Label _prefixLabel;
        private CheckBox _activationReminderCheckBox;
        private CheckBox _clearFileListCheckBox;

        #region "Constructors"

        /// <summary>Initializes a new instance of the PreferencesUserControl class.</summary>
        public PreferencesUserControl()
        {
            // Controls must exist before they are filled. EnableControls runs last so the enabled
            // states match the loaded values.
            InitializeComponent();
            // Setting a check box or radio button here raises CheckedChanged, which already runs
            // EnableControls, but only when a value actually changes; the explicit call below
            // covers loads where nothing changed from the designer state.
            PopulateControls();
            EnableControls();
        }

        /// <summary>
        /// Mirrors SavePreferences in reverse, and both must agree on each combo index mapping. Any
        /// DefaultView other than StandardMode selects index 1, "Batch".
        /// </summary>
        private void PopulateControls()
        {
            // Populate default view combo
            if (Preferences.DefaultView == View.StandardMode)
                _defaultViewComboBox.SelectedIndex = 0;
            else
                _defaultViewComboBox.SelectedIndex = 1;

            // Populate general preferences
            _rememberSourceDirectoryCheckBox.Checked = Preferences.RememberSourceDirectory;
            // The folder text is loaded even when remembering is off; EnableControls only greys
            // the box out, so the text survives a later re-enable.
            _sourceDirectoryTextBox.Text = Preferences.DefaultSourceDirectory;
            _rememberOutputDirectoryCheckBox.Checked = Preferences.RememberOutputDirectory;
            _outputDirectoryTextBox.Text = Preferences.DefaultOutputDirectory;
            _activationReminderCheckBox.Checked = Preferences.ShowActivationReminder;

            // Populate standard mode preferences
            _dimensionsRadioButton.Checked = !Preferences.StandardMode.UsePercentageByDefault;
            _yTextBox.Text = Preferences.StandardMode.DefaultHeight.ToString();
            _xTextBox.Text = Preferences.StandardMode.DefaultWidth.ToString();
            _aspectRatioCheckBox.Checked = Preferences.StandardMode.PreserveAspectRatio;
            // Both buttons are set from the same flag with opposite values, so exactly one of the
            // pair ends up checked whichever way the flag goes.
            _percentageRadioButton.Checked = Preferences.StandardMode.UsePercentageByDefault;
            // The track bar accepts only 1 to 100, so a stored percentage outside that range
            // throws here.
            _scaleTrackBar.Value = Preferences.StandardMode.DefaultPercentage;
            // The "%" suffix is for display only; ProcessNewScaleTextValue strips it before
            // parsing.
            _standardModeScaleTextBox.Text = string.Format("{0}%", Preferences.StandardMode.DefaultPercentage.ToString());

            // Populate batch mode preferences
            _maxRadioButton.Checked = !Preferences.BatchMode.UseScaleByDefault;
            // The batch pair is set the same way, which keeps the scale box and the max-size boxes
            // in opposite enabled states.
            _scaleRadioButton.Checked = Preferences.BatchMode.UseScaleByDefault;
            _preserveFileNameCheckBox.Checked = Preferences.BatchMode.PreserveFileNameByDefault;
            // The batch scale is shown without "%", but SavePreferences strips "%" from it too, so
            // either form is accepted.
            _batchModeScaleTextBox.Text = Preferences.BatchMode.DefaultScale.ToString();
            _maxWidthTextBox.Text = Preferences.BatchMode.DefaultMaxWidth.ToString();
            _maxHeightTextBox.Text = Preferences.BatchMode.DefaultMaxHeight.ToString();
            // Prefix and suffix are copied as stored, with no trimming or checks.
            _prefixTextBox.Text = Preferences.BatchMode.DefaultPrefix;
            _suffixTextBox.Text = Preferences.BatchMode.DefaultSuffix;
            // The combo items are BMP, GIF, JPEG, PNG, TIFF at indexes 0 to 4. This switch,
            // FormatComboBoxSelectedIndexChanged and SavePreferences all depend on that order. Any
            // unlisted format falls back to index 2, JPEG.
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
                // Jpeg has no case of its own and reaches index 2 through this default, together
                // with any other value.
                default:
                    _formatComboBox.SelectedIndex = 2;
                    break;
            }
            // Keep this after the format switch above: setting SelectedIndex raises
            // FormatComboBoxSelectedIndexChanged, which overwrites the extension with the format's
            // standard one. Assigning it last restores the saved custom extension.
            _extensionTextBox.Text = Preferences.BatchMode.DefaultExtension;
            // This check box has no CheckedChanged handler, so it has no effect on other controls'
            // enabled states.
            _clearFileListCheckBox.Checked = Preferences.BatchMode.ClearListAfterBatchOperation;
        }

        #endregion

        #region "Event handlers and supporting procedures"

        /// <summary>
        /// Derives every Enabled flag only from the current check states and License.Validated and
        /// keeps no state of its own, so it can run any number of times and in any order relative
        /// to the handlers.
        /// </summary>
        private void EnableControls()
        {
            // Enable/disable general controls
            _sourceDirectoryTextBox.Enabled = _rememberSourceDirectoryCheckBox.Checked;
            _sourceDirectoryBrowseButton.Enabled = _rememberSourceDirectoryCheckBox.Checked;
            _outputDirectoryTextBox.Enabled = _rememberOutputDirectoryCheckBox.Checked;
            // Each folder box and its Browse button follow the same check box, so a user cannot
            // pick a folder for an option that is off.
            _outputDirectoryBrowseButton.Enabled = _rememberOutputDirectoryCheckBox.Checked;
            // Once the licence is validated the reminder option is locked, but its current value
            // is still saved.
            _activationReminderCheckBox.Enabled = !License.Validated;

            // Enable/disable standard mode controls
            _dimensionsRadioButton.Enabled = true;
            // The width, height and aspect-ratio inputs are editable only in dimensions mode.
            _xTextBox.Enabled = _dimensionsRadioButton.Checked;
            _yTextBox.Enabled = _dimensionsRadioButton.Checked;
            _aspectRatioCheckBox.Enabled = _dimensionsRadioButton.Checked;
            // Both radio buttons are enabled unconditionally so the user can always switch
            // standard-mode sizing.
            _percentageRadioButton.Enabled = true;
            // The percentage inputs are editable only in percentage mode.
            _scaleTrackBar.Enabled = _percentageRadioButton.Checked;
            _standardModeScaleTextBox.Enabled = _percentageRadioButton.Checked;

            // Enable/disable batch mode controls
            _batchModeScaleTextBox.Enabled = !_maxRadioButton.Checked;
            // Keyed on _maxRadioButton alone, so the scale box is enabled exactly when the two
            // max-size boxes are disabled.
            _maxWidthTextBox.Enabled = _maxRadioButton.Checked;
            _maxHeightTextBox.Enabled = _maxRadioButton.Checked;
            // Preserving the file name and format disables the naming and format fields. Their
            // values are still saved.
            _prefixTextBox.Enabled = !_preserveFileNameCheckBox.Checked;
            _suffixTextBox.Enabled = !_preserveFileNameCheckBox.Checked;
            _formatComboBox.Enabled = !_preserveFileNameCheckBox.Checked;
            _extensionTextBox.Enabled = !_preserveFileNameCheckBox.Checked;
        }

        /// <summary>
        /// Cancelling the dialog leaves the text box as it was.
        /// </summary>
        private void SourceDirectoryBrowseButtonClick(object sender, EventArgs e)
        {
            // Launch a folder browser dialog
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // The dialog opens at the saved folder, not at the text currently in the box.
            dialog.SelectedPath = Preferences.DefaultSourceDirectory;

            // If an item was selected, update the control's value
            if (dialog.ShowDialog(this) == DialogResult.OK)
                _sourceDirectoryTextBox.Text = dialog.SelectedPath;
            dialog.Dispose();
        }

        private void OutputDirectoryBrowseButtonClick(object sender, EventArgs e)
        {
            // Launch a folder browser dialog
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // As with the source folder, the dialog starts at the saved output folder rather than
            // the text now in the box.
            dialog.SelectedPath = Preferences.DefaultOutputDirectory;

            // If an item was selected, update the control's value
            if (dialog.ShowDialog(this) == DialogResult.OK)
                _outputDirectoryTextBox.Text = dialog.SelectedPath;
            dialog.Dispose();
        }

        /// <summary>
        /// Shared by the checkbox and radio CheckedChanged events so that each toggle re-evaluates
        /// every enabled state.
        /// </summary>
        private void ControlStateChanged(object sender, EventArgs e)
        {
            // Wired in InitializeComponent to the two remember check boxes, the preserve-file-name
            // check box and all four radio buttons.
            EnableControls();
        }

        /// <summary>
        /// Changing the format replaces any custom extension with the format's standard one.
        /// </summary>
        private void FormatComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Update the default extension value to reflect the selected format
            switch (_formatComboBox.SelectedIndex)
            {
                // These cases must follow the item order in InitializeComponent; a selection of -1
                // matches none and leaves the extension unchanged.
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

        /// <summary>
        /// Scroll is raised only when the user moves the slider, not when Value is assigned in
        /// code, so ProcessNewScaleTextValue setting the bar does not rewrite the text box.
        /// </summary>
        private void ScaleTrackBarScroll(object sender, EventArgs e)
        {
            // The text box mirrors the track bar, so each scroll step rewrites it.
            _standardModeScaleTextBox.Text = string.Format("{0}%", _scaleTrackBar.Value);
        }

        /// <summary>
        /// Enter commits the typed value at once instead of waiting for focus to leave the box.
        /// </summary>
        private void StandardModeScaleTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // See if the user entered a new value
            if (e.KeyChar == (char)Keys.Enter)
            {
                ProcessNewScaleTextValue();
                // Marking the key handled stops the text box from processing Enter itself.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Committing on focus loss means a typed value reaches the track bar without pressing
        /// Enter.
        /// </summary>
        private void StandardModeScaleTextBoxLeave(object sender, EventArgs e)
        {
            ProcessNewScaleTextValue();
        }

        /// <summary>
        /// Example: "45%" becomes "45", parses to 45 and moves the bar to 45. Because Scroll is not
        /// raised by that assignment, the box keeps the text "45%" as typed. Text such as "abc"
        /// fails to parse and changes nothing, so the box and bar disagree until the next scroll.
        /// </summary>
        private void ProcessNewScaleTextValue()
        {
            // Strip off the % and parse the number only
            string text = _standardModeScaleTextBox.Text.Replace("%", "");
            int selectedValue = 100;
            // int.TryParse with default settings accepts surrounding spaces and a sign, so " 30 "
            // is applied as 30, while "-5" parses but is dropped by the range test.
            if (int.TryParse(text, out selectedValue))
            {
                // See if the user changed the value
                if (selectedValue != _scaleTrackBar.Value)
                {
                    // Values outside 1 to 100 leave the track bar unchanged. Because the saved
                    // percentage is read from the track bar, typing "150%" saves the previous
                    // value.
                    if (selectedValue > 0 && selectedValue < 101)
                    {
                        // Assigning Value here raises no Scroll event, so the text box is not
                        // reformatted with a "%".
                        _scaleTrackBar.Value = selectedValue;
                    }
                }
            }
        }

        /// <summary>Saves the preferences that are currently in the user control.</summary>
        /// <returns>True if the preferences were saved, false otherwise.</returns>
        public bool SavePreferences()
        {
            // Every numeric field is checked before any preference is written, so one bad field
            // leaves all stored preferences unchanged.
            bool validFormat = true;

            // Integer values have validated
            int standardWidth = 0;
            // Any Int32 passes these checks, including zero and negative values. Only the batch
            // scale is range-checked.
            if (!int.TryParse(_xTextBox.Text, out standardWidth))
            {
                // A red label stays red until a later call to SavePreferences parses that box
                // successfully.
                _xLabel.ForeColor = Color.Red;
                validFormat = false;
            }
            else
                _xLabel.ForeColor = Color.Black;

            // Integer values have validated
            int standardHeight = 0;
            // Same check for height, with the same red and black marking on its label.
            if (!int.TryParse(_yTextBox.Text, out standardHeight))
            {
                _yLabel.ForeColor = Color.Red;
                validFormat = false;
            }
            else
                _yLabel.ForeColor = Color.Black;

            // Integer values have validated
            int batchMaxWidth = 0;
            // Disabled boxes are validated too: a non-numeric max width blocks saving even when
            // Scale is the selected batch option.
            if (!int.TryParse(_maxWidthTextBox.Text, out batchMaxWidth))
            {
                _maxWidthLabel.ForeColor = Color.Red;
                validFormat = false;
            }
            else
                _maxWidthLabel.ForeColor = Color.Black;

            // Integer values have validated
            int batchMaxHeight = 0;
            if (!int.TryParse(_maxHeightTextBox.Text, out batchMaxHeight))
            {
                _maxHeightLabel.ForeColor = Color.Red;
                validFormat = false;
            }
            else
                _maxHeightLabel.ForeColor = Color.Black;

            // Integer values have validated
            int batchScale = 0;
            // Accepts 1 to 100 with or without "%". For example, "75%" gives 75, while "0" and
            // "101" are rejected. The Scale radio button is coloured because this box has no label
            // of its own.
            if (!(int.TryParse(_batchModeScaleTextBox.Text.Replace("%",""), out batchScale) && (batchScale > 0 && batchScale < 101)))
            {
                // Red is set on every failure, so a scale of "0" and a scale of "abc" look the
                // same to the user.
                _scaleRadioButton.ForeColor = Color.Red;
                validFormat = false;
            }
            else
                _scaleRadioButton.ForeColor = Color.Black;

            // Returns before Preferences is touched, so the caller can leave the panel open for
            // correction.
            if (!validFormat)
            {
                // Shown modally with this control as owner, after every bad field has already been
                // coloured, so all errors are visible at once.
                MessageBox.Show(this, "Fields marked with red have invalid values", "Format error");
                return false;
            }

            // Default view
            if (_defaultViewComboBox.SelectedIndex == 0)
                Preferences.DefaultView = View.StandardMode;
            else
                Preferences.DefaultView = View.BatchMode;
            
            // General preferences
            Preferences.RememberSourceDirectory = _rememberSourceDirectoryCheckBox.Checked;
            // The folder text is saved even when remembering is off, because disabling the box
            // does not clear it.
            Preferences.DefaultSourceDirectory = _sourceDirectoryTextBox.Text;
            // Output folder values follow the same rules as the source folder above.
            Preferences.RememberOutputDirectory = _rememberOutputDirectoryCheckBox.Checked;
            Preferences.DefaultOutputDirectory = _outputDirectoryTextBox.Text;
            Preferences.ShowActivationReminder = _activationReminderCheckBox.Checked;

            // Standard mode preferences
            Preferences.StandardMode.UsePercentageByDefault = !_dimensionsRadioButton.Checked;
            // Width and height come from the values parsed during validation, not from re-reading
            // the text boxes.
            Preferences.StandardMode.DefaultHeight = standardHeight;
            Preferences.StandardMode.DefaultWidth = standardWidth;
            Preferences.StandardMode.PreserveAspectRatio = _aspectRatioCheckBox.Checked;
            // PopulateControls keeps exactly one of the pair checked, so this assignment agrees
            // with the one above it.
            Preferences.StandardMode.UsePercentageByDefault = _percentageRadioButton.Checked;
            // The percentage comes from the track bar, not the text box, so it is always within 1
            // to 100.
            Preferences.StandardMode.DefaultPercentage = _scaleTrackBar.Value;

            // Batch mode preferences
            Preferences.BatchMode.UseScaleByDefault = !_maxRadioButton.Checked;
            // The same holds for the batch pair: this value matches the one written from
            // _maxRadioButton.
            Preferences.BatchMode.UseScaleByDefault = _scaleRadioButton.Checked;
            Preferences.BatchMode.PreserveFileNameByDefault = _preserveFileNameCheckBox.Checked;
            // The parsed integer is stored, so "75%" saves 75 and reappears as "75" on the next
            // load.
            Preferences.BatchMode.DefaultScale = batchScale;
            Preferences.BatchMode.DefaultMaxWidth = batchMaxWidth;
            Preferences.BatchMode.DefaultMaxHeight = batchMaxHeight;
            Preferences.BatchMode.DefaultPrefix = _prefixTextBox.Text;
            Preferences.BatchMode.DefaultSuffix = _suffixTextBox.Text;
            // This mapping is the reverse of the switch in PopulateControls and must stay in step
            // with the combo's item order.
            switch (_formatComboBox.SelectedIndex)
            {
                case 0:
                    Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Bmp;
                    break;
                case 1:
                    Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Gif;
                    break;
                // Index 2 and an empty selection (-1) both store Jpeg.
                default:
                    Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Jpeg;
                    break;
                case 3:
                    Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Png;
                    break;
                case 4:
                    Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Tiff;
                    break;
            }
            // The extension is stored as typed and is not checked against the chosen format.
            Preferences.BatchMode.DefaultExtension = _extensionTextBox.Text;
            // Stored from the check box as shown, whether or not batch processing has run.
            Preferences.BatchMode.ClearListAfterBatchOperation = _clearFileListCheckBox.Checked;

            // Save the new preferences
            Preferences.Save();

            // Reaching this line means every numeric box parsed and Preferences.Save returned
            // without throwing.
            return true;
        }

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call releases the control's window handle and disposes the child controls
            // added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and wires every control: the remember check boxes, the
        /// preserve-file-name check box and all four radio buttons go to ControlStateChanged; the
        /// format combo, track bar, scale text box and Browse buttons get their own handlers.
        /// Designer values such as 1600, 1200, "100%" and 150 are replaced by PopulateControls. The
        /// 1 to 100 range set on the track bar is what ProcessNewScaleTextValue and SavePreferences
        /// rely on, and BeginInit/EndInit lets Minimum, Maximum and Value be set in any order.
        /// </summary>
        private void InitializeComponent()
        {
            _standardModeGroupBox = new GroupBox();
            _xTextBox = new TextBox();
            _aspectRatioCheckBox = new CheckBox();
            _yTextBox = new TextBox();
            _yLabel = new Label();
            _xLabel = new Label();
            _dimensionsRadioButton = new RadioButton();
            _percentageRadioButton = new RadioButton();
            _standardModeScaleTextBox = new TextBox();
            _scaleTrackBar = new TrackBar();
            _rememberSourceDirectoryCheckBox = new CheckBox();
            _sourceDirectoryTextBox = new TextBox();
            _sourceDirectoryBrowseButton = new Button();
            _outputDirectoryBrowseButton = new Button();
            _outputDirectoryTextBox = new TextBox();
            _rememberOutputDirectoryCheckBox = new CheckBox();
            _defaultViewLabel = new Label();
            _defaultViewComboBox = new ComboBox();
            _batchModeGroupBox = new GroupBox();
            _clearFileListCheckBox = new CheckBox();
            _preserveFileNameCheckBox = new CheckBox();
            _extensionTextBox = new TextBox();
            _extensionLabel = new Label();
            _formatComboBox = new ComboBox();
            _formatLabel = new Label();
            _batchModeScaleTextBox = new TextBox();
            _scaleRadioButton = new RadioButton();
            _maxRadioButton = new RadioButton();
            _maxHeightTextBox = new TextBox();
            _maxHeightLabel = new Label();
            _maxWidthTextBox = new TextBox();
            _maxWidthLabel = new Label();
            _suffixLabel = new Label();
            _suffixTextBox = new TextBox();
            _prefixTextBox = new TextBox();
            _prefixLabel = new Label();
            _activationReminderCheckBox = new CheckBox();
            _standardModeGroupBox.SuspendLayout();
            ((ISupportInitialize)(_scaleTrackBar)).BeginInit();
            _batchModeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _standardModeGroupBox
            // 
            _standardModeGroupBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            _standardModeGroupBox.Controls.Add(_xTextBox);
            _standardModeGroupBox.Controls.Add(_aspectRatioCheckBox);
            _standardModeGroupBox.Controls.Add(_yTextBox);
            _standardModeGroupBox.Controls.Add(_yLabel);
            _standardModeGroupBox.Controls.Add(_xLabel);
            _standardModeGroupBox.Controls.Add(_dimensionsRadioButton);
            _standardModeGroupBox.Controls.Add(_percentageRadioButton);
            _standardModeGroupBox.Controls.Add(_standardModeScaleTextBox);
            _standardModeGroupBox.Controls.Add(_scaleTrackBar);
            _standardModeGroupBox.Location = new Point(3, 209);
            _standardModeGroupBox.Name = "_standardModeGroupBox";
            _standardModeGroupBox.Size = new Size(284, 129);
            _standardModeGroupBox.TabIndex = 8;
            _standardModeGroupBox.TabStop = false;
            _standardModeGroupBox.Text = "Standard Mode Defaults";
            // 
            // _xTextBox
            // 
            _xTextBox.Location = new Point(40, 51);
            _xTextBox.Name = "_xTextBox";
            _xTextBox.Size = new Size(33, 20);
            _xTextBox.TabIndex = 2;
            _xTextBox.Text = "1600";
            // 
            // _aspectRatioCheckBox
            // 
            _aspectRatioCheckBox.AutoSize = true;
            _aspectRatioCheckBox.Checked = true;
            _aspectRatioCheckBox.CheckState = CheckState.Checked;
            _aspectRatioCheckBox.Location = new Point(148, 54);
            _aspectRatioCheckBox.Name = "_aspectRatioCheckBox";
            _aspectRatioCheckBox.Size = new Size(132, 17);
            _aspectRatioCheckBox.TabIndex = 5;
            _aspectRatioCheckBox.Text = "Preserve Aspect Ratio";
            _aspectRatioCheckBox.UseVisualStyleBackColor = true;
            // 
            // _yTextBox
            // 
            _yTextBox.Location = new Point(89, 51);
            _yTextBox.Name = "_yTextBox";
            _yTextBox.Size = new Size(33, 20);
            _yTextBox.TabIndex = 4;
            _yTextBox.Text = "1200";
            // 
            // _yLabel
            // 
            _yLabel.Location = new Point(86, 35);
            _yLabel.Name = "_yLabel";
            _yLabel.Size = new Size(44, 18);
            _yLabel.TabIndex = 3;
            _yLabel.Text = "Height";
            _yLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _xLabel
            // 
            _xLabel.Location = new Point(37, 35);
            _xLabel.Name = "_xLabel";
            _xLabel.Size = new Size(45, 18);
            _xLabel.TabIndex = 1;
            _xLabel.Text = "Width";
            _xLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _dimensionsRadioButton
            // 
            _dimensionsRadioButton.AutoSize = true;
            _dimensionsRadioButton.Location = new Point(9, 19);
            _dimensionsRadioButton.Name = "_dimensionsRadioButton";
            _dimensionsRadioButton.Size = new Size(79, 17);
            _dimensionsRadioButton.TabIndex = 0;
            _dimensionsRadioButton.TabStop = true;
            _dimensionsRadioButton.Text = "Dimensions";
            _dimensionsRadioButton.UseVisualStyleBackColor = true;
            _dimensionsRadioButton.CheckedChanged += new EventHandler(ControlStateChanged);
            // 
            // _percentageRadioButton
            // 
            _percentageRadioButton.AutoSize = true;
            _percentageRadioButton.Checked = true;
            _percentageRadioButton.Location = new Point(9, 80);
            _percentageRadioButton.Name = "_percentageRadioButton";
            _percentageRadioButton.Size = new Size(80, 17);
            _percentageRadioButton.TabIndex = 6;
            _percentageRadioButton.TabStop = true;
            _percentageRadioButton.Text = "Percentage";
            _percentageRadioButton.UseVisualStyleBackColor = true;
            _percentageRadioButton.CheckedChanged += new EventHandler(ControlStateChanged);
            // 
            // _standardModeScaleTextBox
            // 
            _standardModeScaleTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            _standardModeScaleTextBox.Location = new Point(242, 99);
            _standardModeScaleTextBox.Name = "_standardModeScaleTextBox";
            _standardModeScaleTextBox.Size = new Size(36, 20);
            _standardModeScaleTextBox.TabIndex = 8;
            _standardModeScaleTextBox.Text = "100%";
            _standardModeScaleTextBox.Leave += new EventHandler(StandardModeScaleTextBoxLeave);
            _standardModeScaleTextBox.KeyPress += new KeyPressEventHandler(StandardModeScaleTextBoxKeyPress);
            // 
            // _scaleTrackBar
            // 
            _scaleTrackBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            _scaleTrackBar.AutoSize = false;
            _scaleTrackBar.Location = new Point(29, 99);
            _scaleTrackBar.Maximum = 100;
            _scaleTrackBar.Minimum = 1;
            _scaleTrackBar.Name = "_scaleTrackBar";
            _scaleTrackBar.Size = new Size(207, 28);
            _scaleTrackBar.TabIndex = 7;
            _scaleTrackBar.TickStyle = TickStyle.None;
            _scaleTrackBar.Value = 100;
            _scaleTrackBar.Scroll += new EventHandler(ScaleTrackBarScroll);
            // 
            // _rememberSourceDirectoryCheckBox
            // 
            _rememberSourceDirectoryCheckBox.AutoSize = true;
            _rememberSourceDirectoryCheckBox.Location = new Point(3, 46);
            _rememberSourceDirectoryCheckBox.Name = "_rememberSourceDirectoryCheckBox";
            _rememberSourceDirectoryCheckBox.Size = new Size(159, 17);
            _rememberSourceDirectoryCheckBox.TabIndex = 2;
            _rememberSourceDirectoryCheckBox.Text = "Remember Source Directory";
            _rememberSourceDirectoryCheckBox.UseVisualStyleBackColor = true;
            _rememberSourceDirectoryCheckBox.CheckedChanged += new EventHandler(ControlStateChanged);
            // 
            // _sourceDirectoryTextBox
            // 
            _sourceDirectoryTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            _sourceDirectoryTextBox.Location = new Point(12, 66);
            _sourceDirectoryTextBox.Name = "_sourceDirectoryTextBox";
            _sourceDirectoryTextBox.Size = new Size(194, 20);
            _sourceDirectoryTextBox.TabIndex = 3;
            // 
            // _sourceDirectoryBrowseButton
            // 
            _sourceDirectoryBrowseButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            _sourceDirectoryBrowseButton.Location = new Point(212, 66);
            _sourceDirectoryBrowseButton.Name = "_sourceDirectoryBrowseButton";
            _sourceDirectoryBrowseButton.Size = new Size(75, 20);
            _sourceDirectoryBrowseButton.TabIndex = 4;
            _sourceDirectoryBrowseButton.Text = "Browse...";
            _sourceDirectoryBrowseButton.UseVisualStyleBackColor = true;
            _sourceDirectoryBrowseButton.Click += new EventHandler(SourceDirectoryBrowseButtonClick);
            // 
            // _outputDirectoryBrowseButton
            // 
            _outputDirectoryBrowseButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            _outputDirectoryBrowseButton.Location = new Point(212, 125);
            _outputDirectoryBrowseButton.Name = "_outputDirectoryBrowseButton";
            _outputDirectoryBrowseButton.Size = new Size(75, 20);
            _outputDirectoryBrowseButton.TabIndex = 7;
            _outputDirectoryBrowseButton.Text = "Browse...";
            _outputDirectoryBrowseButton.UseVisualStyleBackColor = true;
            _outputDirectoryBrowseButton.Click += new EventHandler(OutputDirectoryBrowseButtonClick);
            // 
            // _outputDirectoryTextBox
            // 
            _outputDirectoryTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            _outputDirectoryTextBox.Location = new Point(12, 125);
            _outputDirectoryTextBox.Name = "_outputDirectoryTextBox";
            _outputDirectoryTextBox.Size = new Size(194, 20);
            _outputDirectoryTextBox.TabIndex = 6;
            // 
            // _rememberOutputDirectoryCheckBox
            // 
            _rememberOutputDirectoryCheckBox.AutoSize = true;
            _rememberOutputDirectoryCheckBox.Location = new Point(3, 105);
            _rememberOutputDirectoryCheckBox.Name = "_rememberOutputDirectoryCheckBox";
            _rememberOutputDirectoryCheckBox.Size = new Size(157, 17);
            _rememberOutputDirectoryCheckBox.TabIndex = 5;
            _rememberOutputDirectoryCheckBox.Text = "Remember Output Directory";
            _rememberOutputDirectoryCheckBox.UseVisualStyleBackColor = true;
            _rememberOutputDirectoryCheckBox.CheckedChanged += new EventHandler(ControlStateChanged);
            // 
            // _defaultViewLabel
            // 
            _defaultViewLabel.Location = new Point(3, 4);
            _defaultViewLabel.Name = "_defaultViewLabel";
            _defaultViewLabel.Size = new Size(70, 21);
            _defaultViewLabel.TabIndex = 0;
            _defaultViewLabel.Text = "Default view:";
            _defaultViewLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _defaultViewComboBox
            // 
            _defaultViewComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _defaultViewComboBox.FormattingEnabled = true;
            _defaultViewComboBox.Items.AddRange(new object[] {
            "Standard",
            "Batch"});
            _defaultViewComboBox.Location = new Point(79, 4);
            _defaultViewComboBox.Name = "_defaultViewComboBox";
            _defaultViewComboBox.Size = new Size(121, 21);
            _defaultViewComboBox.TabIndex = 1;
            // 
            // _batchModeGroupBox
            // 
            _batchModeGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            _batchModeGroupBox.Controls.Add(_clearFileListCheckBox);
            _batchModeGroupBox.Controls.Add(_preserveFileNameCheckBox);
            _batchModeGroupBox.Controls.Add(_extensionTextBox);
            _batchModeGroupBox.Controls.Add(_extensionLabel);
            _batchModeGroupBox.Controls.Add(_formatComboBox);
            _batchModeGroupBox.Controls.Add(_formatLabel);
            _batchModeGroupBox.Controls.Add(_batchModeScaleTextBox);
            _batchModeGroupBox.Controls.Add(_scaleRadioButton);
            _batchModeGroupBox.Controls.Add(_maxRadioButton);
            _batchModeGroupBox.Controls.Add(_maxHeightTextBox);
            _batchModeGroupBox.Controls.Add(_maxHeightLabel);
            _batchModeGroupBox.Controls.Add(_maxWidthTextBox);
            _batchModeGroupBox.Controls.Add(_maxWidthLabel);
            _batchModeGroupBox.Controls.Add(_suffixLabel);
            _batchModeGroupBox.Controls.Add(_suffixTextBox);
            _batchModeGroupBox.Controls.Add(_prefixTextBox);
            _batchModeGroupBox.Controls.Add(_prefixLabel);
            _batchModeGroupBox.Location = new Point(3, 358);
            _batchModeGroupBox.Name = "_batchModeGroupBox";
            _batchModeGroupBox.Size = new Size(285, 170);
            _batchModeGroupBox.TabIndex = 9;
            _batchModeGroupBox.TabStop = false;
            _batchModeGroupBox.Text = "Batch Mode Defaults";
            // 
            // _clearFileListCheckBox
            // 
            _clearFileListCheckBox.AutoSize = true;
            _clearFileListCheckBox.Location = new Point(6, 141);
            _clearFileListCheckBox.Name = "_clearFileListCheckBox";
            _clearFileListCheckBox.Size = new Size(189, 17);
            _clearFileListCheckBox.TabIndex = 16;
            _clearFileListCheckBox.Text = "Clear file list after batch processing";
            _clearFileListCheckBox.UseVisualStyleBackColor = true;
            // 
            // _preserveFileNameCheckBox
            // 
            _preserveFileNameCheckBox.AutoSize = true;
            _preserveFileNameCheckBox.Location = new Point(6, 19);
            _preserveFileNameCheckBox.Name = "_preserveFileNameCheckBox";
            _preserveFileNameCheckBox.Size = new Size(174, 17);
            _preserveFileNameCheckBox.TabIndex = 0;
            _preserveFileNameCheckBox.Text = "Preserve File Name and Format";
            _preserveFileNameCheckBox.UseVisualStyleBackColor = true;
            _preserveFileNameCheckBox.CheckedChanged += new EventHandler(ControlStateChanged);
            // 
            // _extensionTextBox
            // 
            _extensionTextBox.Location = new Point(211, 55);
            _extensionTextBox.Name = "_extensionTextBox";
            _extensionTextBox.Size = new Size(60, 20);
            _extensionTextBox.TabIndex = 8;
            // 
            // _extensionLabel
            // 
            _extensionLabel.AutoSize = true;
            _extensionLabel.Location = new Point(208, 38);
            _extensionLabel.Name = "_extensionLabel";
            _extensionLabel.Size = new Size(53, 13);
            _extensionLabel.TabIndex = 7;
            _extensionLabel.Text = "Extension";
            // 
            // _formatComboBox
            // 
            _formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _formatComboBox.FormattingEnabled = true;
            _formatComboBox.Items.AddRange(new object[] {
            "BMP",
            "GIF",
            "JPEG",
            "PNG",
            "TIFF"});
            _formatComboBox.Location = new Point(139, 55);
            _formatComboBox.Name = "_formatComboBox";
            _formatComboBox.Size = new Size(60, 21);
            _formatComboBox.TabIndex = 6;
            _formatComboBox.SelectedIndexChanged += new EventHandler(FormatComboBoxSelectedIndexChanged);
            // 
            // _formatLabel
            // 
            _formatLabel.AutoSize = true;
            _formatLabel.Location = new Point(136, 39);
            _formatLabel.Name = "_formatLabel";
            _formatLabel.Size = new Size(39, 13);
            _formatLabel.TabIndex = 5;
            _formatLabel.Text = "Format";
            // 
            // _batchModeScaleTextBox
            // 
            _batchModeScaleTextBox.Location = new Point(206, 106);
            _batchModeScaleTextBox.Name = "_batchModeScaleTextBox";
            _batchModeScaleTextBox.Size = new Size(39, 20);
            _batchModeScaleTextBox.TabIndex = 15;
            _batchModeScaleTextBox.Text = "100%";
            // 
            // _scaleRadioButton
            // 
            _scaleRadioButton.AutoSize = true;
            _scaleRadioButton.Location = new Point(186, 88);
            _scaleRadioButton.Name = "_scaleRadioButton";
            _scaleRadioButton.Size = new Size(52, 17);
            _scaleRadioButton.TabIndex = 14;
            _scaleRadioButton.TabStop = true;
            _scaleRadioButton.Text = "Scale";
            _scaleRadioButton.UseVisualStyleBackColor = true;
            _scaleRadioButton.CheckedChanged += new EventHandler(ControlStateChanged);
            // 
            // _maxRadioButton
            // 
            _maxRadioButton.AutoSize = true;
            _maxRadioButton.Location = new Point(6, 90);
            _maxRadioButton.Name = "_maxRadioButton";
            _maxRadioButton.Size = new Size(14, 13);
            _maxRadioButton.TabIndex = 9;
            _maxRadioButton.TabStop = true;
            _maxRadioButton.UseVisualStyleBackColor = true;
            _maxRadioButton.CheckedChanged += new EventHandler(ControlStateChanged);
            // 
            // _maxHeightTextBox
            // 
            _maxHeightTextBox.Location = new Point(90, 106);
            _maxHeightTextBox.Name = "_maxHeightTextBox";
            _maxHeightTextBox.Size = new Size(58, 20);
            _maxHeightTextBox.TabIndex = 13;
            _maxHeightTextBox.Text = "150";
            // 
            // _maxHeightLabel
            // 
            _maxHeightLabel.AutoSize = true;
            _maxHeightLabel.Location = new Point(87, 90);
            _maxHeightLabel.Name = "_maxHeightLabel";
            _maxHeightLabel.Size = new Size(61, 13);
            _maxHeightLabel.TabIndex = 12;
            _maxHeightLabel.Text = "Max Height";
            // 
            // _maxWidthTextBox
            // 
            _maxWidthTextBox.Location = new Point(26, 106);
            _maxWidthTextBox.Name = "_maxWidthTextBox";
            _maxWidthTextBox.Size = new Size(58, 20);
            _maxWidthTextBox.TabIndex = 11;
            _maxWidthTextBox.Text = "150";
            // 
            // _maxWidthLabel
            // 
            _maxWidthLabel.AutoSize = true;
            _maxWidthLabel.Location = new Point(23, 90);
            _maxWidthLabel.Name = "_maxWidthLabel";
            _maxWidthLabel.Size = new Size(58, 13);
            _maxWidthLabel.TabIndex = 10;
            _maxWidthLabel.Text = "Max Width";
            // 
            // _suffixLabel
            // 
            _suffixLabel.AutoSize = true;
            _suffixLabel.Location = new Point(69, 39);
            _suffixLabel.Name = "_suffixLabel";
            _suffixLabel.Size = new Size(33, 13);
            _suffixLabel.TabIndex = 3;
            _suffixLabel.Text = "Suffix";
            // 
            // _suffixTextBox
            // 
            _suffixTextBox.Location = new Point(72, 55);
            _suffixTextBox.Name = "_suffixTextBox";
            _suffixTextBox.Size = new Size(60, 20);
            _suffixTextBox.TabIndex = 4;
            // 
            // _prefixTextBox
            // 
            _prefixTextBox.Location = new Point(6, 55);
            _prefixTextBox.Name = "_prefixTextBox";
            _prefixTextBox.Size = new Size(60, 20);
            _prefixTextBox.TabIndex = 2;
            // 
            // _prefixLabel
            // 
            _prefixLabel.AutoSize = true;
            _prefixLabel.Location = new Point(3, 39);
            _prefixLabel.Name = "_prefixLabel";
            _prefixLabel.Size = new Size(33, 13);
            _prefixLabel.TabIndex = 1;
            _prefixLabel.Text = "Prefix";
            // 
            // _activationReminderCheckBox
            // 
            _activationReminderCheckBox.AutoSize = true;
            _activationReminderCheckBox.Location = new Point(3, 169);
            _activationReminderCheckBox.Name = "_activationReminderCheckBox";
            _activationReminderCheckBox.Size = new Size(248, 17);
            _activationReminderCheckBox.TabIndex = 10;
            _activationReminderCheckBox.Text = "Show activation reminder when starting PiXpert";
            _activationReminderCheckBox.UseVisualStyleBackColor = true;
            // 
            // PreferencesUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(_activationReminderCheckBox);
            this.Controls.Add(_batchModeGroupBox);
            this.Controls.Add(_defaultViewComboBox);
            this.Controls.Add(_defaultViewLabel);
            this.Controls.Add(_outputDirectoryBrowseButton);
            this.Controls.Add(_outputDirectoryTextBox);
            this.Controls.Add(_rememberOutputDirectoryCheckBox);
            this.Controls.Add(_sourceDirectoryBrowseButton);
            this.Controls.Add(_standardModeGroupBox);
            this.Controls.Add(_sourceDirectoryTextBox);
            this.Controls.Add(_rememberSourceDirectoryCheckBox);
            this.MinimumSize = new Size(291, 500);
            this.Name = "PreferencesUserControl";
            this.Size = new Size(291, 531);
            _standardModeGroupBox.ResumeLayout(false);
            _standardModeGroupBox.PerformLayout();
            ((ISupportInitialize)(_scaleTrackBar)).EndInit();
            _batchModeGroupBox.ResumeLayout(false);
            _batchModeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
