/*
 * A dialog that parses the typed text as a GUID, passes it to LicenseAdmin.GetLicenseKey with
 * Program's GUID as product ID, and on Success re-runs License.Validate before closing with OK.
 * Cancel closes through the button's preset DialogResult without calling the licensing library,
 * and Enter reaches OkButtonClick through AcceptButton.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bradadex.Licensing;

namespace Bradadex.PiXpert {
    /// <summary>
    /// Takes a purchased licence code and activates PiXpert with it through the licensing
    /// library. Closes with OK only after a successful activation.
    /// </summary>
    public class ActivationForm : Form {
        private IContainer components = null;
        private Label _licenseCodeLabel;
        private TextBox _licenseCodeTextBox;
        private Button _okButton;
        private Button _cancelButton;

        public ActivationForm() {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, EventArgs e) {
            // A code that is not a GUID is refused before the activation server is asked.
            Guid licenseCode;
            // Trim drops spaces around a pasted code; Guid.TryParse also accepts braced and
            // hyphen-free forms, so the message shows only one of the layouts that pass.
            if (!Guid.TryParse(_licenseCodeTextBox.Text.Trim(), out licenseCode)) {
                MessageBox.Show(this,
                    "The license code must have the form " +
                    "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.",
                    "Activation");
                return;
            }

            // typeof(Program).GUID is the value of Program's Guid attribute, the product ID the
            // key is stored under.
            LicenseAdminResult result = LicenseAdmin.GetLicenseKey(
                typeof(Program).GUID, licenseCode);

            // Any other result leaves the dialog open so the code can be corrected.
            if (result != LicenseAdminResult.Success) {
                MessageBox.Show(this,
                    String.Format("Activation failed: {0}", result),
                    "Activation");
                return;
            }

            // Validate runs again, as in Program.Main at startup, so the key just stored is
            // checked in this session.
            License.Validate();
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _licenseCodeLabel = new Label();
            _licenseCodeTextBox = new TextBox();
            _okButton = new Button();
            _cancelButton = new Button();
            SuspendLayout();
            // 
            // _licenseCodeLabel
            // 
            _licenseCodeLabel.AutoSize = true;
            _licenseCodeLabel.Location = new Point(12, 9);
            _licenseCodeLabel.Name = "_licenseCodeLabel";
            _licenseCodeLabel.Size = new Size(71, 13);
            _licenseCodeLabel.TabIndex = 0;
            _licenseCodeLabel.Text = "License Code";
            // 
            // _licenseCodeTextBox
            // 
            _licenseCodeTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _licenseCodeTextBox.Location = new Point(12, 25);
            _licenseCodeTextBox.Name = "_licenseCodeTextBox";
            _licenseCodeTextBox.Size = new Size(303, 20);
            _licenseCodeTextBox.TabIndex = 1;
            // 
            // _okButton
            // 
            _okButton.Anchor = AnchorStyles.Top;
            _okButton.Location = new Point(85, 56);
            _okButton.Name = "_okButton";
            _okButton.Size = new Size(75, 23);
            _okButton.TabIndex = 2;
            _okButton.Text = "OK";
            _okButton.UseVisualStyleBackColor = true;
            _okButton.Click += new EventHandler(OkButtonClick);
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = AnchorStyles.Top;
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.Location = new Point(166, 56);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new Size(75, 23);
            _cancelButton.TabIndex = 3;
            _cancelButton.Text = "Cancel";
            _cancelButton.UseVisualStyleBackColor = true;
            // 
            // ActivationForm
            // 
            AcceptButton = _okButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = _cancelButton;
            ClientSize = new Size(327, 91);
            Controls.Add(_cancelButton);
            Controls.Add(_okButton);
            Controls.Add(_licenseCodeTextBox);
            Controls.Add(_licenseCodeLabel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivationForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Activate PiXpert";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
