/*
 * OK calls PreferencesUserControl.SavePreferences and closes with DialogResult.OK only when that
 * returns true. Cancel closes through the button's preset DialogResult.Cancel without touching the
 * control, and Enter and Escape reach the two buttons through AcceptButton and CancelButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bradadex.PiXpert {
    /// <summary>
    /// Dialog around PreferencesUserControl. OK closes only once the values are saved; Cancel
    /// closes and leaves the stored preferences as they were.
    /// </summary>
    public class PreferencesForm : Form {
        private IContainer components = null;
        private PreferencesUserControl _preferencesUserControl;
        private Button _okButton;
        private Button _cancelButton;

        public PreferencesForm() {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, EventArgs e) {
            // SavePreferences marks invalid fields and returns false, keeping the dialog open.
            if (_preferencesUserControl.SavePreferences()) {
                // Setting DialogResult on a modal form already ends ShowDialog; Close follows it.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _preferencesUserControl = new PreferencesUserControl();
            _okButton = new Button();
            _cancelButton = new Button();
            SuspendLayout();
            // 
            // _preferencesUserControl
            // 
            _preferencesUserControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _preferencesUserControl.Location = new Point(12, 12);
            _preferencesUserControl.Name = "_preferencesUserControl";
            _preferencesUserControl.Size = new Size(320, 590);
            _preferencesUserControl.TabIndex = 0;
            // 
            // _okButton
            // 
            _okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _okButton.Location = new Point(176, 608);
            _okButton.Name = "_okButton";
            _okButton.Size = new Size(75, 23);
            _okButton.TabIndex = 1;
            _okButton.Text = "OK";
            _okButton.UseVisualStyleBackColor = true;
            _okButton.Click += new EventHandler(OkButtonClick);
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Location = new Point(257, 608);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new Size(75, 23);
            _cancelButton.TabIndex = 2;
            _cancelButton.Text = "Cancel";
            _cancelButton.UseVisualStyleBackColor = true;
            // 
            // PreferencesForm
            // 
            AcceptButton = _okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _cancelButton;
            ClientSize = new Size(344, 643);
            Controls.Add(_cancelButton);
            Controls.Add(_okButton);
            Controls.Add(_preferencesUserControl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PreferencesForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Preferences";
            ResumeLayout(false);
        }
    }
}
