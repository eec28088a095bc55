namespace Bradadex.PiXpert
{
    partial class BatchModeUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._removeAllButton = new System.Windows.Forms.Button();
            this._addButton = new System.Windows.Forms.Button();
            this._fileListListBox = new System.Windows.Forms.ListBox();
            this._fileListLabel = new System.Windows.Forms.Label();
            this._removeButton = new System.Windows.Forms.Button();
            this._thumbGroupBox = new System.Windows.Forms.GroupBox();
            this._preserveFileNameCheckBox = new System.Windows.Forms.CheckBox();
            this._extensionTextBox = new System.Windows.Forms.TextBox();
            this._extensionLabel = new System.Windows.Forms.Label();
            this._formatComboBox = new System.Windows.Forms.ComboBox();
            this._formatLabel = new System.Windows.Forms.Label();
            this._scaleTextBox = new System.Windows.Forms.TextBox();
            this._scaleRadioButton = new System.Windows.Forms.RadioButton();
            this._maxRadioButton = new System.Windows.Forms.RadioButton();
            this._maxHeightTextBox = new System.Windows.Forms.TextBox();
            this._maxHeightLabel = new System.Windows.Forms.Label();
            this._maxWidthTextBox = new System.Windows.Forms.TextBox();
            this._maxWidthLabel = new System.Windows.Forms.Label();
            this._createButton = new System.Windows.Forms.Button();
            this._browseButton = new System.Windows.Forms.Button();
            this._outputDirectoryTextBox = new System.Windows.Forms.TextBox();
            this._outputDirectoryLabel = new System.Windows.Forms.Label();
            this._suffixLabel = new System.Windows.Forms.Label();
            this._suffixTextBox = new System.Windows.Forms.TextBox();
            this._prefixTextBox = new System.Windows.Forms.TextBox();
            this._prefixLabel = new System.Windows.Forms.Label();
            this._flipVerticalCheckBox = new System.Windows.Forms.CheckBox();
            this._flipHorizontalCheckBox = new System.Windows.Forms.CheckBox();
            this._rotateRightButton = new System.Windows.Forms.Button();
            this._rotateLeftButton = new System.Windows.Forms.Button();
            this._selectedFilesLabel = new System.Windows.Forms.Label();
            this._imagePreviewUserControl = new Bradadex.PiXpert.ImagePreviewUserControl();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._thumbGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainer
            // 
            this._splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.Location = new System.Drawing.Point(0, 0);
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.AutoScroll = true;
            this._splitContainer.Panel1.AutoScrollMinSize = new System.Drawing.Size(284, 306);
            this._splitContainer.Panel1.Controls.Add(this._selectedFilesLabel);
            this._splitContainer.Panel1.Controls.Add(this._removeAllButton);
            this._splitContainer.Panel1.Controls.Add(this._addButton);
            this._splitContainer.Panel1.Controls.Add(this._fileListListBox);
            this._splitContainer.Panel1.Controls.Add(this._fileListLabel);
            this._splitContainer.Panel1.Controls.Add(this._removeButton);
            this._splitContainer.Panel1.Controls.Add(this._thumbGroupBox);
            this._splitContainer.Panel1MinSize = 288;
            // 
            // _splitContainer.Panel2
            // 
            this._splitContainer.Panel2.Controls.Add(this._imagePreviewUserControl);
            this._splitContainer.Panel2.Controls.Add(this._flipVerticalCheckBox);
            this._splitContainer.Panel2.Controls.Add(this._flipHorizontalCheckBox);
            this._splitContainer.Panel2.Controls.Add(this._rotateRightButton);
            this._splitContainer.Panel2.Controls.Add(this._rotateLeftButton);
            this._splitContainer.Size = new System.Drawing.Size(762, 540);
            this._splitContainer.SplitterDistance = 288;
            this._splitContainer.TabIndex = 1;
            // 
            // _removeAllButton
            // 
            this._removeAllButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._removeAllButton.Location = new System.Drawing.Point(184, 287);
            this._removeAllButton.Name = "_removeAllButton";
            this._removeAllButton.Size = new System.Drawing.Size(75, 23);
            this._removeAllButton.TabIndex = 16;
            this._removeAllButton.Text = "Remove All";
            this._removeAllButton.UseVisualStyleBackColor = true;
            this._removeAllButton.Click += new System.EventHandler(this.RemoveAllButtonClick);
            // 
            // _addButton
            // 
            this._addButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._addButton.Location = new System.Drawing.Point(25, 287);
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(75, 23);
            this._addButton.TabIndex = 13;
            this._addButton.Text = "Add...";
            this._addButton.UseVisualStyleBackColor = true;
            this._addButton.Click += new System.EventHandler(this.AddButtonClick);
            // 
            // _fileListListBox
            // 
            this._fileListListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._fileListListBox.FormattingEnabled = true;
            this._fileListListBox.HorizontalScrollbar = true;
            this._fileListListBox.IntegralHeight = false;
            this._fileListListBox.Location = new System.Drawing.Point(3, 19);
            this._fileListListBox.Name = "_fileListListBox";
            this._fileListListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this._fileListListBox.Size = new System.Drawing.Size(278, 244);
            this._fileListListBox.TabIndex = 12;
            this._fileListListBox.SelectedIndexChanged += new System.EventHandler(this.FileListListBoxSelectedIndexChanged);
            // 
            // _fileListLabel
            // 
            this._fileListLabel.AutoSize = true;
            this._fileListLabel.Location = new System.Drawing.Point(3, 3);
            this._fileListLabel.Name = "_fileListLabel";
            this._fileListLabel.Size = new System.Drawing.Size(78, 13);
            this._fileListLabel.TabIndex = 11;
            this._fileListLabel.Text = "Source Images";
            // 
            // _removeButton
            // 
            this._removeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this._removeButton.Location = new System.Drawing.Point(103, 287);
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new System.Drawing.Size(75, 23);
            this._removeButton.TabIndex = 14;
            this._removeButton.Text = "Remove";
            this._removeButton.UseVisualStyleBackColor = true;
            this._removeButton.Click += new System.EventHandler(this.RemoveButtonClick);
            // 
            // _thumbGroupBox
            // 
            this._thumbGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._thumbGroupBox.Controls.Add(this._preserveFileNameCheckBox);
            this._thumbGroupBox.Controls.Add(this._extensionTextBox);
            this._thumbGroupBox.Controls.Add(this._extensionLabel);
            this._thumbGroupBox.Controls.Add(this._formatComboBox);
            this._thumbGroupBox.Controls.Add(this._formatLabel);
            this._thumbGroupBox.Controls.Add(this._scaleTextBox);
            this._thumbGroupBox.Controls.Add(this._scaleRadioButton);
            this._thumbGroupBox.Controls.Add(this._maxRadioButton);
            this._thumbGroupBox.Controls.Add(this._maxHeightTextBox);
            this._thumbGroupBox.Controls.Add(this._maxHeightLabel);
            this._thumbGroupBox.Controls.Add(this._maxWidthTextBox);
            this._thumbGroupBox.Controls.Add(this._maxWidthLabel);
            this._thumbGroupBox.Controls.Add(this._createButton);
            this._thumbGroupBox.Controls.Add(this._browseButton);
            this._thumbGroupBox.Controls.Add(this._outputDirectoryTextBox);
            this._thumbGroupBox.Controls.Add(this._outputDirectoryLabel);
            this._thumbGroupBox.Controls.Add(this._suffixLabel);
            this._thumbGroupBox.Controls.Add(this._suffixTextBox);
            this._thumbGroupBox.Controls.Add(this._prefixTextBox);
            this._thumbGroupBox.Controls.Add(this._prefixLabel);
            this._thumbGroupBox.Location = new System.Drawing.Point(3, 322);
            this._thumbGroupBox.Name = "_thumbGroupBox";
            this._thumbGroupBox.Size = new System.Drawing.Size(278, 208);
            this._thumbGroupBox.TabIndex = 15;
            this._thumbGroupBox.TabStop = false;
            this._thumbGroupBox.Text = "Image Creation";
            // 
            // _preserveFileNameCheckBox
            // 
            this._preserveFileNameCheckBox.AutoSize = true;
            this._preserveFileNameCheckBox.Location = new System.Drawing.Point(6, 20);
            this._preserveFileNameCheckBox.Name = "_preserveFileNameCheckBox";
            this._preserveFileNameCheckBox.Size = new System.Drawing.Size(174, 17);
            this._preserveFileNameCheckBox.TabIndex = 19;
            this._preserveFileNameCheckBox.Text = "Preserve File Name and Format";
            this._preserveFileNameCheckBox.UseVisualStyleBackColor = true;
            this._preserveFileNameCheckBox.CheckedChanged += new System.EventHandler(this.PreserveFileNameCheckBoxCheckedChanged);
            // 
            // _extensionTextBox
            // 
            this._extensionTextBox.Location = new System.Drawing.Point(211, 56);
            this._extensionTextBox.Name = "_extensionTextBox";
            this._extensionTextBox.Size = new System.Drawing.Size(60, 20);
            this._extensionTextBox.TabIndex = 18;
            // 
            // _extensionLabel
            // 
            this._extensionLabel.AutoSize = true;
            this._extensionLabel.Location = new System.Drawing.Point(208, 39);
            this._extensionLabel.Name = "_extensionLabel";
            this._extensionLabel.Size = new System.Drawing.Size(53, 13);
            this._extensionLabel.TabIndex = 17;
            this._extensionLabel.Text = "Extension";
            // 
            // _formatComboBox
            // 
            this._formatComboBox.FormattingEnabled = true;
            this._formatComboBox.Location = new System.Drawing.Point(139, 56);
            this._formatComboBox.Name = "_formatComboBox";
            this._formatComboBox.Size = new System.Drawing.Size(60, 21);
            this._formatComboBox.TabIndex = 16;
            this._formatComboBox.SelectedIndexChanged += new System.EventHandler(this.FormatComboBoxSelectedIndexChanged);
            // 
            // _formatLabel
            // 
            this._formatLabel.AutoSize = true;
            this._formatLabel.Location = new System.Drawing.Point(136, 40);
            this._formatLabel.Name = "_formatLabel";
            this._formatLabel.Size = new System.Drawing.Size(39, 13);
            this._formatLabel.TabIndex = 15;
            this._formatLabel.Text = "Format";
            // 
            // _scaleTextBox
            // 
            this._scaleTextBox.Location = new System.Drawing.Point(206, 107);
            this._scaleTextBox.Name = "_scaleTextBox";
            this._scaleTextBox.Size = new System.Drawing.Size(39, 20);
            this._scaleTextBox.TabIndex = 14;
            this._scaleTextBox.Text = "100%";
            this._scaleTextBox.Leave += new System.EventHandler(this.ScaleTextBoxLeave);
            this._scaleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ScaleTextBoxKeyPress);
            // 
            // _scaleRadioButton
            // 
            this._scaleRadioButton.AutoSize = true;
            this._scaleRadioButton.Location = new System.Drawing.Point(186, 89);
            this._scaleRadioButton.Name = "_scaleRadioButton";
            this._scaleRadioButton.Size = new System.Drawing.Size(52, 17);
            this._scaleRadioButton.TabIndex = 13;
            this._scaleRadioButton.TabStop = true;
            this._scaleRadioButton.Text = "Scale";
            this._scaleRadioButton.UseVisualStyleBackColor = true;
            this._scaleRadioButton.CheckedChanged += new System.EventHandler(this.ScaleRadioButtonCheckedChanged);
            // 
            // _maxRadioButton
            // 
            this._maxRadioButton.AutoSize = true;
            this._maxRadioButton.Location = new System.Drawing.Point(6, 91);
            this._maxRadioButton.Name = "_maxRadioButton";
            this._maxRadioButton.Size = new System.Drawing.Size(14, 13);
            this._maxRadioButton.TabIndex = 12;
            this._maxRadioButton.TabStop = true;
            this._maxRadioButton.UseVisualStyleBackColor = true;
            this._maxRadioButton.CheckedChanged += new System.EventHandler(this.MaxRadioButtonCheckedChanged);
            // 
            // _maxHeightTextBox
            // 
            this._maxHeightTextBox.Location = new System.Drawing.Point(90, 107);
            this._maxHeightTextBox.Name = "_maxHeightTextBox";
            this._maxHeightTextBox.Size = new System.Drawing.Size(58, 20);
            this._maxHeightTextBox.TabIndex = 11;
            this._maxHeightTextBox.Text = "150";
            this._maxHeightTextBox.Leave += new System.EventHandler(this.MaxHeightTextBoxLeave);
            this._maxHeightTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxHeightTextBoxKeyPress);
            // 
            // _maxHeightLabel
            // 
            this._maxHeightLabel.AutoSize = true;
            this._maxHeightLabel.Location = new System.Drawing.Point(87, 91);
            this._maxHeightLabel.Name = "_maxHeightLabel";
            this._maxHeightLabel.Size = new System.Drawing.Size(61, 13);
            this._maxHeightLabel.TabIndex = 10;
            this._maxHeightLabel.Text = "Max Height";
            // 
            // _maxWidthTextBox
            // 
            this._maxWidthTextBox.Location = new System.Drawing.Point(26, 107);
            this._maxWidthTextBox.Name = "_maxWidthTextBox";
            this._maxWidthTextBox.Size = new System.Drawing.Size(58, 20);
            this._maxWidthTextBox.TabIndex = 9;
            this._maxWidthTextBox.Text = "150";
            this._maxWidthTextBox.Leave += new System.EventHandler(this.MaxWidthTextBoxLeave);
            this._maxWidthTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MaxWidthTextBoxKeyPress);
            // 
            // _maxWidthLabel
            // 
            this._maxWidthLabel.AutoSize = true;
            this._maxWidthLabel.Location = new System.Drawing.Point(23, 91);
            this._maxWidthLabel.Name = "_maxWidthLabel";
            this._maxWidthLabel.Size = new System.Drawing.Size(58, 13);
            this._maxWidthLabel.TabIndex = 8;
            this._maxWidthLabel.Text = "Max Width";
            // 
            // _createButton
            // 
            this._createButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this._createButton.Location = new System.Drawing.Point(83, 179);
            this._createButton.Name = "_createButton";
            this._createButton.Size = new System.Drawing.Size(113, 23);
            this._createButton.TabIndex = 7;
            this._createButton.Text = "Create Images";
            this._createButton.UseVisualStyleBackColor = true;
            this._createButton.Click += new System.EventHandler(this.CreateButtonClick);
            // 
            // _browseButton
            // 
            this._browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._browseButton.Location = new System.Drawing.Point(197, 151);
            this._browseButton.Name = "_browseButton";
            this._browseButton.Size = new System.Drawing.Size(75, 23);
            this._browseButton.TabIndex = 6;
            this._browseButton.Text = "Browse...";
            this._browseButton.UseVisualStyleBackColor = true;
            this._browseButton.Click += new System.EventHandler(this.BrowseButtonClick);
            // 
            // _outputDirectoryTextBox
            // 
            this._outputDirectoryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._outputDirectoryTextBox.Location = new System.Drawing.Point(6, 153);
            this._outputDirectoryTextBox.Name = "_outputDirectoryTextBox";
            this._outputDirectoryTextBox.Size = new System.Drawing.Size(185, 20);
            this._outputDirectoryTextBox.TabIndex = 5;
            // 
            // _outputDirectoryLabel
            // 
            this._outputDirectoryLabel.AutoSize = true;
            this._outputDirectoryLabel.Location = new System.Drawing.Point(3, 137);
            this._outputDirectoryLabel.Name = "_outputDirectoryLabel";
            this._outputDirectoryLabel.Size = new System.Drawing.Size(84, 13);
            this._outputDirectoryLabel.TabIndex = 4;
            this._outputDirectoryLabel.Text = "Output Directory";
            // 
            // _suffixLabel
            // 
            this._suffixLabel.AutoSize = true;
            this._suffixLabel.Location = new System.Drawing.Point(69, 40);
            this._suffixLabel.Name = "_suffixLabel";
            this._suffixLabel.Size = new System.Drawing.Size(33, 13);
            this._suffixLabel.TabIndex = 3;
            this._suffixLabel.Text = "Suffix";
            // 
            // _suffixTextBox
            // 
            this._suffixTextBox.Location = new System.Drawing.Point(72, 56);
            this._suffixTextBox.Name = "_suffixTextBox";
            this._suffixTextBox.Size = new System.Drawing.Size(60, 20);
            this._suffixTextBox.TabIndex = 2;
            // 
            // _prefixTextBox
            // 
            this._prefixTextBox.Location = new System.Drawing.Point(6, 56);
            this._prefixTextBox.Name = "_prefixTextBox";
            this._prefixTextBox.Size = new System.Drawing.Size(60, 20);
            this._prefixTextBox.TabIndex = 1;
            // 
            // _prefixLabel
            // 
            this._prefixLabel.AutoSize = true;
            this._prefixLabel.Location = new System.Drawing.Point(3, 40);
            this._prefixLabel.Name = "_prefixLabel";
            this._prefixLabel.Size = new System.Drawing.Size(33, 13);
            this._prefixLabel.TabIndex = 0;
            this._prefixLabel.Text = "Prefix";
            // 
            // _flipVerticalCheckBox
            // 
            this._flipVerticalCheckBox.AutoSize = true;
            this._flipVerticalCheckBox.Location = new System.Drawing.Point(267, 9);
            this._flipVerticalCheckBox.Name = "_flipVerticalCheckBox";
            this._flipVerticalCheckBox.Size = new System.Drawing.Size(80, 17);
            this._flipVerticalCheckBox.TabIndex = 3;
            this._flipVerticalCheckBox.Text = "Flip Vertical";
            this._flipVerticalCheckBox.UseVisualStyleBackColor = true;
            this._flipVerticalCheckBox.CheckedChanged += new System.EventHandler(this.FlipVerticalCheckBoxCheckedChanged);
            // 
            // _flipHorizontalCheckBox
            // 
            this._flipHorizontalCheckBox.AutoSize = true;
            this._flipHorizontalCheckBox.Location = new System.Drawing.Point(168, 9);
            this._flipHorizontalCheckBox.Name = "_flipHorizontalCheckBox";
            this._flipHorizontalCheckBox.Size = new System.Drawing.Size(92, 17);
            this._flipHorizontalCheckBox.TabIndex = 2;
            this._flipHorizontalCheckBox.Text = "Flip Horizontal";
            this._flipHorizontalCheckBox.UseVisualStyleBackColor = true;
            this._flipHorizontalCheckBox.CheckedChanged += new System.EventHandler(this.FlipHorizontalCheckBoxCheckedChanged);
            // 
            // _rotateRightButton
            // 
            this._rotateRightButton.Location = new System.Drawing.Point(86, 4);
            this._rotateRightButton.Name = "_rotateRightButton";
            this._rotateRightButton.Size = new System.Drawing.Size(75, 23);
            this._rotateRightButton.TabIndex = 1;
            this._rotateRightButton.Text = "Rotate Right";
            this._rotateRightButton.UseVisualStyleBackColor = true;
            this._rotateRightButton.Click += new System.EventHandler(this.RotateRightButtonClick);
            // 
            // _rotateLeftButton
            // 
            this._rotateLeftButton.Location = new System.Drawing.Point(4, 4);
            this._rotateLeftButton.Name = "_rotateLeftButton";
            this._rotateLeftButton.Size = new System.Drawing.Size(75, 23);
            this._rotateLeftButton.TabIndex = 0;
            this._rotateLeftButton.Text = "Rotate Left";
            this._rotateLeftButton.UseVisualStyleBackColor = true;
            this._rotateLeftButton.Click += new System.EventHandler(this.RotateLeftButtonClick);
            // 
            // _selectedFilesLabel
            // 
            this._selectedFilesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._selectedFilesLabel.AutoSize = true;
            this._selectedFilesLabel.Location = new System.Drawing.Point(0, 266);
            this._selectedFilesLabel.Name = "_selectedFilesLabel";
            this._selectedFilesLabel.Size = new System.Drawing.Size(100, 13);
            this._selectedFilesLabel.TabIndex = 17;
            this._selectedFilesLabel.Text = "Selected 0 of 0 files";
            // 
            // _imagePreviewUserControl
            // 
            this._imagePreviewUserControl.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this._imagePreviewUserControl.AutoScroll = true;
            this._imagePreviewUserControl.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this._imagePreviewUserControl.Location = new System.Drawing.Point(4, 34);
            this._imagePreviewUserControl.Name = "_imagePreviewUserControl";
            this._imagePreviewUserControl.Size = new System.Drawing.Size(459, 499);
            this._imagePreviewUserControl.TabIndex = 4;
            // 
            // BatchModeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._splitContainer);
            this.Name = "BatchModeUserControl";
            this.Size = new System.Drawing.Size(762, 540);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel1.PerformLayout();
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.Panel2.PerformLayout();
            this._splitContainer.ResumeLayout(false);
            this._thumbGroupBox.ResumeLayout(false);
            this._thumbGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer _splitContainer;
        private System.Windows.Forms.Button _addButton;
        private System.Windows.Forms.ListBox _fileListListBox;
        private System.Windows.Forms.Label _fileListLabel;
        private System.Windows.Forms.Button _removeButton;
        private System.Windows.Forms.GroupBox _thumbGroupBox;
        private System.Windows.Forms.TextBox _extensionTextBox;
        private System.Windows.Forms.Label _extensionLabel;
        private System.Windows.Forms.ComboBox _formatComboBox;
        private System.Windows.Forms.Label _formatLabel;
        private System.Windows.Forms.TextBox _scaleTextBox;
        private System.Windows.Forms.RadioButton _scaleRadioButton;
        private System.Windows.Forms.RadioButton _maxRadioButton;
        private System.Windows.Forms.TextBox _maxHeightTextBox;
        private System.Windows.Forms.Label _maxHeightLabel;
        private System.Windows.Forms.TextBox _maxWidthTextBox;
        private System.Windows.Forms.Label _maxWidthLabel;
        private System.Windows.Forms.Button _createButton;
        private System.Windows.Forms.Button _browseButton;
        private System.Windows.Forms.TextBox _outputDirectoryTextBox;
        private System.Windows.Forms.Label _outputDirectoryLabel;
        private System.Windows.Forms.Label _suffixLabel;
        private System.Windows.Forms.TextBox _suffixTextBox;
        private System.Windows.Forms.TextBox _prefixTextBox;
        private System.Windows.Forms.Label _prefixLabel;
        private System.Windows.Forms.CheckBox _preserveFileNameCheckBox;
        private ImagePreviewUserControl _imagePreviewUserControl;
        private System.Windows.Forms.CheckBox _flipVerticalCheckBox;
        private System.Windows.Forms.CheckBox _flipHorizontalCheckBox;
        private System.Windows.Forms.Button _rotateRightButton;
        private System.Windows.Forms.Button _rotateLeftButton;
        private System.Windows.Forms.Button _removeAllButton;
        private System.Windows.Forms.Label _selectedFilesLabel;
    }
}
