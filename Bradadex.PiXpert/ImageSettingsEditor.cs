/*
 * A Windows Forms panel that edits an ImageSettings object's quarter-turn rotation, horizontal and
 * vertical flips, and output size. Assigning Settings pushes the panel's flip, mode and size
 * choices into the object and then enables the controls. From then on, each edit goes through one
 * path: the width and height boxes in Dimensions mode, the scale track bar and scale box in
 * Percentage mode, or the rotate and flip controls. Each path writes the result into the shared
 * _settings and raises SettingsChanged. The stored Size always stays in unrotated orientation. At
 * 90 or 270 degrees, only the text shown in the width and height boxes is swapped.
 */
namespace Bradadex.PiXpert
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class ImageSettingsEditor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Its range of 1 to 100 and start value of 100 are set in InitializeComponent. Its Value
		/// is the percentage that the scale box falls back to when its text is rejected.
		/// </summary>
		private System.Windows.Forms.TrackBar _scaleTrackBar;
		private System.Windows.Forms.TextBox _scaleTextBox;
		private System.Windows.Forms.RadioButton _percentageRadioButton;
		private System.Windows.Forms.RadioButton _dimensionsRadioButton;
		/// <summary>
		/// The text of this box, not _settings, is what ProcessNewXValue reads on commit. At 90 or
		/// 270 degrees it shows the stored height.
		/// </summary>
		private System.Windows.Forms.TextBox _xTextBox;
		private System.Windows.Forms.Label _xLabel;
		private System.Windows.Forms.Label _yLabel;
		/// <summary>
		/// At 90 or 270 degrees this box shows the stored width, so its committed value goes into
		/// Size.Width.
		/// </summary>
		private System.Windows.Forms.TextBox _yTextBox;
		private System.Windows.Forms.CheckBox _aspectRatioCheckBox;
		private System.Windows.Forms.Button _rotateLeftButton;
		private System.Windows.Forms.Button _rotateRightButton;
		private System.Windows.Forms.Label _rotationLabel;
		private System.Windows.Forms.CheckBox _flipXCheckBox;
		private System.Windows.Forms.CheckBox _flipYCheckBox;
		private System.Windows.Forms.Label _flipLabel;
        
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Null means nothing is being edited. EnableControls then disables every input, so the
        /// handlers that skip the null check are not reachable from the user.
        /// </summary>
        private ImageSettings _settings;

		public ImageSettingsEditor()
		{
			// Must come first, because the Settings setter reads and writes the controls this call
			// creates.
			InitializeComponent();
            // Starts with no settings, leaving all controls disabled.
            Settings = null;
		}

        /// <summary>
        /// Pushes the panel's current mode into newly assigned settings. Setting the flip boxes
        /// runs their change handlers, which write the same values back.
        /// </summary>
        private void AdjustNewSettings()
        {
            if (_settings != null)
            {
                _flipXCheckBox.Checked = _settings.FlipX;
                _flipYCheckBox.Checked = _settings.FlipY;

                // In Dimensions mode the new settings take their size from the text already in the
                // boxes. If the width box does not parse, ProcessNewXValue instead rewrites that
                // box from the new settings' size.
                if (_dimensionsRadioButton.Checked)
                {
                    // With the ratio kept, the height follows from the width, so only the width is
                    // processed.
                    if (_aspectRatioCheckBox.Checked) ProcessNewXValue();
                    else
                    {
                        ProcessNewXValue();
                        ProcessNewYValue();
                    }
                }
                else
                {
                    ProcessNewScaleTrackBarValue();
                }
                // The flip handlers and the Process methods above may already have raised
                // SettingsChanged, so one assignment can reach listeners several times.
                OnSettingsChanged(new EventArgs());
            }
            // Runs even for null settings so that every control is disabled.
            EnableControls();
        }

        private void EnableControls()
        {
            if (_settings == null)
            {
                _rotateLeftButton.Enabled = false;
                _rotateRightButton.Enabled = false;
                _flipXCheckBox.Enabled = false;
                _flipYCheckBox.Enabled = false ;
                _dimensionsRadioButton.Enabled = false;
                _xTextBox.Enabled = false;
                _yTextBox.Enabled = false;
                _aspectRatioCheckBox.Enabled = false;
                _percentageRadioButton.Enabled = false;
                _scaleTrackBar.Enabled = false;
                _scaleTextBox.Enabled = false;
            }
            else
            {
                _rotateLeftButton.Enabled = true;
                _rotateRightButton.Enabled = true;
                _flipXCheckBox.Enabled = true;
                _flipYCheckBox.Enabled = true;
                _dimensionsRadioButton.Enabled = true;
                // The dimension inputs and the scale inputs each follow their own radio button.
                // With settings present, the rotate, flip and mode controls stay enabled.
                if (_dimensionsRadioButton.Checked)
                {
                    _xTextBox.Enabled = true;
                    _yTextBox.Enabled = true;
                    _aspectRatioCheckBox.Enabled = true;
                }
                else
                {
                    _xTextBox.Enabled = false;
                    _yTextBox.Enabled = false;
                    _aspectRatioCheckBox.Enabled = false;
                }
                _percentageRadioButton.Enabled = true;
                if (_percentageRadioButton.Checked)
                {
                    _scaleTrackBar.Enabled = true;
                    _scaleTextBox.Enabled = true;
                }
                else
                {
                    _scaleTrackBar.Enabled = false;
                    _scaleTextBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only reachable with settings set, because EnableControls disables this button while
        /// settings are null. Steps the rotation a quarter turn left: 0 to 270 to 180 to 90 to 0.
        /// An in-between value snaps down, so 200 becomes 180.
        /// </summary>
        private void RotateLeftButtonClick(object sender, EventArgs e)
        {
            // adjust rotation value in setting object.
            if (_settings.Rotation > 180) _settings.Rotation = 180;
            else if (_settings.Rotation > 90) _settings.Rotation = 90;
            else if (_settings.Rotation > 0) _settings.Rotation = 0;
            else _settings.Rotation = 270;

            // swap text in adjustment controls.
            string holdValue = _yTextBox.Text;
            // A quarter turn exchanges width and height, so the two boxes trade their text.
            _yTextBox.Text = _xTextBox.Text;
            _xTextBox.Text = holdValue;

            // Rotation leaves _settings.Size alone. With 1600x1200 stored, turning from 0 to 270
            // changes the boxes to 1200 and 1600 while the stored size stays 1600x1200.
            OnSettingsChanged(new EventArgs());
        }

        /// <summary>
        /// Steps a quarter turn right: 0 to 90 to 180 to 270 to 0. An in-between value snaps up, so
        /// 100 becomes 180.
        /// </summary>
        private void RotateRightButtonClick(object sender, EventArgs e)
        {
            if (_settings.Rotation < 90) _settings.Rotation = 90;
            else if (_settings.Rotation < 180) _settings.Rotation = 180;
            else if (_settings.Rotation < 270) _settings.Rotation = 270;
            else _settings.Rotation = 0;

            // swap text in adjustment controls.
            string holdValue = _yTextBox.Text;
            _yTextBox.Text = _xTextBox.Text;
            _xTextBox.Text = holdValue;

            // As with the left turn, only the box text is swapped. A later commit reads that
            // swapped text back through the rotation-aware paths, so the stored size is unchanged.
            OnSettingsChanged(new EventArgs());
        }

        private void FlipXCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Without settings, a change to the box is neither stored nor announced.
            if (_settings != null)
            {
                _settings.FlipX = _flipXCheckBox.Checked;
                OnSettingsChanged(new EventArgs());
            }
        }

        private void FlipYCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (_settings != null)
            {
                _settings.FlipY = _flipYCheckBox.Checked;
                OnSettingsChanged(new EventArgs());
            }
        }

        /// <summary>
        /// CheckedChanged runs on both checking and unchecking, so one mode switch can run this
        /// handler and the percentage handler. The size that stays is the one written by whichever
        /// runs last.
        /// </summary>
        private void DimensionsRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            ProcessNewXValue();
        }

        private void AspectRatioCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // Checking the box recalculates the height from the current width. Unchecking keeps
            // the current size.
            if (_aspectRatioCheckBox.Checked) ProcessNewXValue();
        }

        /// <summary>
        /// Recomputes the size from the track bar even when the button becomes unchecked. This
        /// mirrors the dimensions handler.
        /// </summary>
        private void PercentageRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
            ProcessNewScaleTrackBarValue();
        }

        private Size AdjustScale(Size originalSize, int percent)
        {
            // Both sides are scaled from the original size. 50 percent of 1600x1200 gives 800x600.
            // Math.Round sends halves to the even number, so 50 percent of 5 gives 2.
            int newWidth = (int)Math.Round(originalSize.Width * (percent / 100.0));
            int newHeight = (int)Math.Round(originalSize.Height * (percent / 100.0));
            // Unlike the dimension paths, this result has no lower bound of 1. With 1 percent, a
            // 50-pixel side gives Math.Round(0.5), which is 0.
            return new Size(newWidth, newHeight);
        }

        /// <summary>
        /// Scroll comes from the user moving the bar. Setting Value from code does not raise it.
        /// </summary>
        private void ScaleTrackBarScroll(object sender, EventArgs e)
        {
            ProcessNewScaleTrackBarValue();
        }

        private void ProcessNewScaleTrackBarValue()
        {
            if (_settings != null)
            {
                // The size is rebuilt from OriginalSize each time, not scaled from the current
                // Size, so moving the bar back to 100 restores the original dimensions.
                _settings.Size = AdjustScale(_settings.OriginalSize, _scaleTrackBar.Value);
                _scaleTextBox.Text = String.Format("{0}%", _scaleTrackBar.Value);
                // When turned, the width box shows the stored height and the height box the width.
                bool turned = _settings.Rotation == 90 || _settings.Rotation == 270;
                _xTextBox.Text = (turned ? _settings.Size.Height : _settings.Size.Width).ToString();
                _yTextBox.Text = (turned ? _settings.Size.Width : _settings.Size.Height).ToString();
                OnSettingsChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Raised after any edit that writes to the settings, with this control as sender.
        /// </summary>
        public event EventHandler SettingsChanged;

        protected void OnSettingsChanged(EventArgs e)
        {
            if (SettingsChanged != null) SettingsChanged(this, e);
        }

        private void XTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter commits. Other keys just edit the text, and leaving the box commits
            // through XTextBoxLeave.
            if (e.KeyChar == '\r')
            {
                ProcessNewXValue();
                // Keeps the Enter key from being processed further by the box.
                e.Handled = true;
            }
        }

        private void XTextBoxLeave(object sender, EventArgs e)
        {
            int val;
            if (_settings != null &&
                Int32.TryParse(_xTextBox.Text, out val))
            {
                // Skips the update when the value is unchanged, so no extra change event is
                // raised. When turned, the box shows the stored height.
                int shown = _settings.Rotation == 90 || _settings.Rotation == 270 ?
                    _settings.Size.Height : _settings.Size.Width;
                if (val != shown) ProcessNewXValue();
            }
        }

        private void ProcessNewXValue()
        {
            if (_settings != null)
            {
                int xValue = 0;
                // A committed width box value is sent to the stored dimension it currently shows.
                if (Int32.TryParse(_xTextBox.Text, out xValue))
                {
                    // using twisted logic here to compensate for rotation.
                    if (_settings.Rotation == 90 || _settings.Rotation == 270)
                    {
                        // At 90 or 270 the width box shows the stored height, so its value becomes
                        // the new height.
                        ProcessNewYValue(xValue);
                    }
                    else
                    {
                        ProcessNewXValue(xValue);
                    }
                }
                else
                {
                    // Text that does not parse, such as "abc", is replaced by the current stored
                    // value for this box. At rotation 0 with 1600x1200 that is 1600. No change
                    // event is raised.
                    _xTextBox.Text = (_settings.Rotation == 90 || _settings.Rotation == 270 ?
                        _settings.Size.Height : _settings.Size.Width).ToString();
                }
            }
        }
        
        /// <summary>
        /// newWidth is in stored, unrotated orientation. It reaches here from the width box at 0 or
        /// 180 degrees, or from the height box at 90 or 270 degrees.
        /// </summary>
        private void ProcessNewXValue(int newWidth)
        {
            if (_aspectRatioCheckBox.Checked)
            {
                // The ratio always comes from the original size, so repeated edits do not drift.
                // With 1600x1200 the ratio is 1.333, and a width of 800 gives a height of 600.
                double aspectRatio = _settings.OriginalSize.Width/(double)_settings.OriginalSize.Height;
                int newHeight = (int)Math.Round(newWidth/aspectRatio);
                // A small width can round the height to 0, which is raised to 1.
                if (newHeight < 1) newHeight = 1;
                // When turned, the box showing the stored height is the width box.
                if (_settings.Rotation == 90 || _settings.Rotation == 270)
                {
                    // Turned trace with a 1600x1200 original at 90 degrees: typing 800 in the
                    // height box calls this method with 800. The new height of 600 goes into the
                    // width box, which is the one showing height.
                    _xTextBox.Text = newHeight.ToString();
                }
                else
                {
                    _yTextBox.Text = newHeight.ToString();
                }
                _settings.Size = new Size(newWidth, newHeight);
            }
            else
            {
                // Without the ratio, the stored height and the other box's text are left as they
                // are.
                _settings.Size = new Size(newWidth, _settings.Size.Height);
            }
            // Raised on both branches, even when the new width equals the old one.
            OnSettingsChanged(new EventArgs());
        }

        private void YTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ProcessNewYValue();
                e.Handled = true;
            }
        }

        private void YTextBoxLeave(object sender, EventArgs e)
        {
            int val;
            if (_settings != null &&
                Int32.TryParse(_yTextBox.Text, out val))
            {
                // When turned, the box shows the stored width.
                int shown = _settings.Rotation == 90 || _settings.Rotation == 270 ?
                    _settings.Size.Width : _settings.Size.Height;
                if (val != shown) ProcessNewYValue();
            }
        }

        private void ProcessNewYValue()
        {
            if (_settings != null)
            {
                int yValue = 0;
                if (Int32.TryParse(_yTextBox.Text, out yValue))
                {
                    // using twisted logic here to compensate for rotation.
                    if (_settings.Rotation == 90 || _settings.Rotation == 270)
                    {
                        // At 90 or 270 the height box shows the stored width, so its value becomes
                        // the new width.
                        ProcessNewXValue(yValue);
                    }
                    else
                    {
                        ProcessNewYValue(yValue);
                    }
                }
                else
                {
                    _yTextBox.Text = (_settings.Rotation == 90 || _settings.Rotation == 270 ?
                        _settings.Size.Width : _settings.Size.Height).ToString();
                }
            }
        }

        /// <summary>
        /// newHeight is in stored orientation. It comes from the height box at 0 or 180 degrees, or
        /// from the width box at 90 or 270 degrees.
        /// </summary>
        private void ProcessNewYValue(int newHeight)
        {
            if (_aspectRatioCheckBox.Checked)
            {
                double aspectRatio = _settings.OriginalSize.Width/(double)_settings.OriginalSize.Height;
                // With 1600x1200, a height of 600 gives a width of 800. The width is never below
                // 1.
                int newWidth = (int)Math.Round(newHeight*aspectRatio);
                if (newWidth < 1) newWidth = 1;
                if (_settings.Rotation == 90 || _settings.Rotation == 270)
                {
                    // Turned trace at 90 degrees with a 1600x1200 original: typing 600 in the
                    // width box gives a width of 800, which is written into the height box.
                    _yTextBox.Text = newWidth.ToString();
                }
                else
                {
                    _xTextBox.Text = newWidth.ToString();
                }
                _settings.Size = new Size(newWidth, newHeight);
            }
            else
            {
                // Without the ratio, only the height changes and the width box keeps its text.
                _settings.Size = new Size(_settings.Size.Width, newHeight);
            }
            OnSettingsChanged(new EventArgs());
        }
        
        private void ScaleTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ProcessNewScaleValue();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Unlike the size boxes, Leave always commits. An unchanged value takes the else branch,
        /// which only rewrites the text.
        /// </summary>
        private void ScaleTextBoxLeave(object sender, EventArgs e)
        {
            ProcessNewScaleValue();
        }

        private void ProcessNewScaleValue()
        {
            // Removing every percent sign lets "50%" and "50" both parse as 50.
            string newScale = _scaleTextBox.Text.Replace("%","");
            int scale = 100;
            // Accepts 1 to 100, the track bar's range, with or without a percent sign. An invalid
            // or unchanged value puts the track bar's value back in the box.
            if (Int32.TryParse(newScale, out scale) && 
                scale != _scaleTrackBar.Value && 
                scale > 0 && scale < 101)
            {
                // Setting Value from code does not raise Scroll, so this method computes the size
                // itself instead of going through ProcessNewScaleTrackBarValue.
                _scaleTrackBar.Value = scale;
                _settings.Size = AdjustScale(_settings.OriginalSize, scale);
                bool turned = _settings.Rotation == 90 || _settings.Rotation == 270;
                _xTextBox.Text = (turned ? _settings.Size.Height : _settings.Size.Width).ToString();
                _yTextBox.Text = (turned ? _settings.Size.Width : _settings.Size.Height).ToString();
                OnSettingsChanged(new EventArgs());
            }
            else
            {
                // Covers text that does not parse, the current value, and anything outside 1 to
                // 100. "150%" goes back to the track bar's value, for example "100%".
                _scaleTextBox.Text = String.Format("{0}%", _scaleTrackBar.Value);
            }
        }

        // settings have been changed programmatically.
        public Bradadex.PiXpert.ImageSettings Settings
        {
            // Returns the live object the panel edits, not a copy made by this control.
            get { return _settings; }
            set
            {
                _settings = value;
                // Assigning settings applies the current flip, size and scale choices to them and
                // raises SettingsChanged when they are not null.
                AdjustNewSettings();
            }
        }

        public bool PreserveAspectRatio
        {
            get { return _aspectRatioCheckBox.Checked; }
            // When the value actually changes, CheckedChanged runs
            // AspectRatioCheckBoxCheckedChanged. Turning the ratio on therefore recomputes the
            // height from the width box, and raises SettingsChanged when settings are assigned.
            set { _aspectRatioCheckBox.Checked = value; }
        }

        public void UsePercentage(bool usePercentage)
        {
            // Both buttons are set so that the panel's mode does not depend on the buttons sharing
            // a container.
            _percentageRadioButton.Checked = usePercentage;
            // Each Checked change that alters the state runs that button's CheckedChanged handler.
            // So this call also updates enabled states and recomputes the size for the chosen
            // mode.
            _dimensionsRadioButton.Checked = !usePercentage;
        }

        public void SetNewScaleValue(int newScale)
        {
            // The range matches the track bar's 1 to 100, whose Value setter rejects values
            // outside it. Setting Value from code does not raise Scroll, so the settings size is
            // left unchanged.
            if (newScale > 0 && newScale <= 100)
            {
                _scaleTrackBar.Value = newScale;
                // Produces the same "N%" text that the other scale paths write, so a later
                // ProcessNewScaleValue parses it back to the same value.
                _scaleTextBox.Text = String.Format("{0}%",newScale.ToString());
            }
        }

        public void SetNewWidthAndHeight(int width, int height)
        {
            // Changes only the text. The settings and the change event are left alone until the
            // boxes are committed.
            _xTextBox.Text = width.ToString();
            _yTextBox.Text = height.ToString();
        }

        protected override void Dispose( bool disposing )
		{
			// Only the designer components container is disposed here. Child controls in Controls
			// are disposed by the base Control.Dispose.
			if( disposing )
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
        this._scaleTrackBar = new System.Windows.Forms.TrackBar();
        this._scaleTextBox = new System.Windows.Forms.TextBox();
        this._percentageRadioButton = new System.Windows.Forms.RadioButton();
        this._dimensionsRadioButton = new System.Windows.Forms.RadioButton();
        this._xTextBox = new System.Windows.Forms.TextBox();
        this._xLabel = new System.Windows.Forms.Label();
        this._yLabel = new System.Windows.Forms.Label();
        this._yTextBox = new System.Windows.Forms.TextBox();
        this._aspectRatioCheckBox = new System.Windows.Forms.CheckBox();
        this._rotateLeftButton = new System.Windows.Forms.Button();
        this._rotateRightButton = new System.Windows.Forms.Button();
        this._rotationLabel = new System.Windows.Forms.Label();
        this._flipXCheckBox = new System.Windows.Forms.CheckBox();
        this._flipYCheckBox = new System.Windows.Forms.CheckBox();
        this._flipLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this._scaleTrackBar)).BeginInit();
        this.SuspendLayout();
        // 
        // _scaleTrackBar
        // 
        this._scaleTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right)));
        this._scaleTrackBar.Location = new System.Drawing.Point(20, 136);
        this._scaleTrackBar.Maximum = 100;
        this._scaleTrackBar.Minimum = 1;
        this._scaleTrackBar.Name = "_scaleTrackBar";
        this._scaleTrackBar.Size = new System.Drawing.Size(206, 45);
        this._scaleTrackBar.TabIndex = 7;
        this._scaleTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this._scaleTrackBar.Value = 100;
        this._scaleTrackBar.Scroll += new System.EventHandler(this.ScaleTrackBarScroll);
        // 
        // _scaleTextBox
        // 
        this._scaleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this._scaleTextBox.Location = new System.Drawing.Point(232, 136);
        this._scaleTextBox.Name = "_scaleTextBox";
        this._scaleTextBox.Size = new System.Drawing.Size(36, 20);
        this._scaleTextBox.TabIndex = 8;
        this._scaleTextBox.Text = "100%";
        this._scaleTextBox.Leave += new System.EventHandler(this.ScaleTextBoxLeave);
        this._scaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ScaleTextBoxKeyPress);
        // 
        // _percentageRadioButton
        // 
        this._percentageRadioButton.AutoSize = true;
        this._percentageRadioButton.Checked = true;
        this._percentageRadioButton.Location = new System.Drawing.Point(0, 117);
        this._percentageRadioButton.Name = "_percentageRadioButton";
        this._percentageRadioButton.Size = new System.Drawing.Size(80, 17);
        this._percentageRadioButton.TabIndex = 14;
        this._percentageRadioButton.TabStop = true;
        this._percentageRadioButton.Text = "Percentage";
        this._percentageRadioButton.UseVisualStyleBackColor = true;
        this._percentageRadioButton.CheckedChanged += new System.EventHandler(this.PercentageRadioButtonCheckedChanged);
        // 
        // _dimensionsRadioButton
        // 
        this._dimensionsRadioButton.AutoSize = true;
        this._dimensionsRadioButton.Location = new System.Drawing.Point(0, 53);
        this._dimensionsRadioButton.Name = "_dimensionsRadioButton";
        this._dimensionsRadioButton.Size = new System.Drawing.Size(79, 17);
        this._dimensionsRadioButton.TabIndex = 11;
        this._dimensionsRadioButton.TabStop = true;
        this._dimensionsRadioButton.Text = "Dimensions";
        this._dimensionsRadioButton.UseVisualStyleBackColor = true;
        this._dimensionsRadioButton.CheckedChanged += new System.EventHandler(this.DimensionsRadioButtonCheckedChanged);
        // 
        // _xTextBox
        // 
        this._xTextBox.Location = new System.Drawing.Point(31, 86);
        this._xTextBox.Name = "_xTextBox";
        this._xTextBox.Size = new System.Drawing.Size(33, 20);
        this._xTextBox.TabIndex = 4;
        this._xTextBox.Text = "1600";
        this._xTextBox.Leave += new System.EventHandler(this.XTextBoxLeave);
        this._xTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.XTextBoxKeyPress);
        // 
        // _xLabel
        // 
        this._xLabel.Location = new System.Drawing.Point(28, 71);
        this._xLabel.Name = "_xLabel";
        this._xLabel.Size = new System.Drawing.Size(36, 13);
        this._xLabel.TabIndex = 12;
        this._xLabel.Text = "Width";
        this._xLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _yLabel
        // 
        this._yLabel.Location = new System.Drawing.Point(79, 71);
        this._yLabel.Name = "_yLabel";
        this._yLabel.Size = new System.Drawing.Size(46, 13);
        this._yLabel.TabIndex = 13;
        this._yLabel.Text = "Height";
        this._yLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // _yTextBox
        // 
        this._yTextBox.Location = new System.Drawing.Point(82, 86);
        this._yTextBox.Name = "_yTextBox";
        this._yTextBox.Size = new System.Drawing.Size(33, 20);
        this._yTextBox.TabIndex = 5;
        this._yTextBox.Text = "1200";
        this._yTextBox.Leave += new System.EventHandler(this.YTextBoxLeave);
        this._yTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.YTextBoxKeyPress);
        // 
        // _aspectRatioCheckBox
        // 
        this._aspectRatioCheckBox.AutoSize = true;
        this._aspectRatioCheckBox.Checked = true;
        this._aspectRatioCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this._aspectRatioCheckBox.Location = new System.Drawing.Point(139, 89);
        this._aspectRatioCheckBox.Name = "_aspectRatioCheckBox";
        this._aspectRatioCheckBox.Size = new System.Drawing.Size(132, 17);
        this._aspectRatioCheckBox.TabIndex = 6;
        this._aspectRatioCheckBox.Text = "Preserve Aspect Ratio";
        this._aspectRatioCheckBox.UseVisualStyleBackColor = true;
        this._aspectRatioCheckBox.CheckedChanged += new System.EventHandler(this.AspectRatioCheckBoxCheckedChanged);
        // 
        // _rotateLeftButton
        // 
        this._rotateLeftButton.Location = new System.Drawing.Point(0, 16);
        this._rotateLeftButton.Name = "_rotateLeftButton";
        this._rotateLeftButton.Size = new System.Drawing.Size(51, 23);
        this._rotateLeftButton.TabIndex = 0;
        this._rotateLeftButton.Text = "Left";
        this._rotateLeftButton.UseVisualStyleBackColor = true;
        this._rotateLeftButton.Click += new System.EventHandler(this.RotateLeftButtonClick);
        // 
        // _rotateRightButton
        // 
        this._rotateRightButton.Location = new System.Drawing.Point(57, 16);
        this._rotateRightButton.Name = "_rotateRightButton";
        this._rotateRightButton.Size = new System.Drawing.Size(51, 23);
        this._rotateRightButton.TabIndex = 1;
        this._rotateRightButton.Text = "Right";
        this._rotateRightButton.UseVisualStyleBackColor = true;
        this._rotateRightButton.Click += new System.EventHandler(this.RotateRightButtonClick);
        // 
        // _rotationLabel
        // 
        this._rotationLabel.AutoSize = true;
        this._rotationLabel.Location = new System.Drawing.Point(-3, 0);
        this._rotationLabel.Name = "_rotationLabel";
        this._rotationLabel.Size = new System.Drawing.Size(47, 13);
        this._rotationLabel.TabIndex = 9;
        this._rotationLabel.Text = "Rotation";
        // 
        // _flipXCheckBox
        // 
        this._flipXCheckBox.AutoSize = true;
        this._flipXCheckBox.Location = new System.Drawing.Point(132, 20);
        this._flipXCheckBox.Name = "_flipXCheckBox";
        this._flipXCheckBox.Size = new System.Drawing.Size(73, 17);
        this._flipXCheckBox.TabIndex = 2;
        this._flipXCheckBox.Text = "Horizontal";
        this._flipXCheckBox.UseVisualStyleBackColor = true;
        this._flipXCheckBox.CheckedChanged += new System.EventHandler(this.FlipXCheckBoxCheckedChanged);
        // 
        // _flipYCheckBox
        // 
        this._flipYCheckBox.AutoSize = true;
        this._flipYCheckBox.Location = new System.Drawing.Point(211, 20);
        this._flipYCheckBox.Name = "_flipYCheckBox";
        this._flipYCheckBox.Size = new System.Drawing.Size(61, 17);
        this._flipYCheckBox.TabIndex = 3;
        this._flipYCheckBox.Text = "Vertical";
        this._flipYCheckBox.UseVisualStyleBackColor = true;
        this._flipYCheckBox.CheckedChanged += new System.EventHandler(this.FlipYCheckBoxCheckedChanged);
        // 
        // _flipLabel
        // 
        this._flipLabel.AutoSize = true;
        this._flipLabel.Location = new System.Drawing.Point(129, 0);
        this._flipLabel.Name = "_flipLabel";
        this._flipLabel.Size = new System.Drawing.Size(23, 13);
        this._flipLabel.TabIndex = 10;
        this._flipLabel.Text = "Flip";
        // 
        // ImageSettingsEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this._flipLabel);
        this.Controls.Add(this._flipYCheckBox);
        this.Controls.Add(this._flipXCheckBox);
        this.Controls.Add(this._rotationLabel);
        this.Controls.Add(this._rotateRightButton);
        this.Controls.Add(this._rotateLeftButton);
        this.Controls.Add(this._aspectRatioCheckBox);
        this.Controls.Add(this._yTextBox);
        this.Controls.Add(this._yLabel);
        this.Controls.Add(this._xLabel);
        this.Controls.Add(this._xTextBox);
        this.Controls.Add(this._dimensionsRadioButton);
        this.Controls.Add(this._percentageRadioButton);
        this.Controls.Add(this._scaleTextBox);
        this.Controls.Add(this._scaleTrackBar);
        this.Name = "ImageSettingsEditor";
        this.Size = new System.Drawing.Size(270, 163);
        ((System.ComponentModel.ISupportInitialize)(this._scaleTrackBar)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
        #endregion
	}
}
