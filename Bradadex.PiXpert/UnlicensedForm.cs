/*
 * A dialog for unlicensed installations that offers activation, a link to the vendor site, or
 * continuing without a license. Continue stores the inverse of the checkbox as the reminder
 * preference, saves it and closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Bradadex.PiXpert {
    /// <summary>
    /// Summary description for UnlicensedForm.
    /// </summary>
    public class UnlicensedForm : Form {
        private IContainer components = null;
        private Button _activateButton;
        private Button _continueButton;
        private LinkLabel _bradadexLinkLabel;
        private CheckBox _dontShowAgainCheckBox;

        public UnlicensedForm() {
            InitializeComponent();
        }

        private void ActivateButtonClick(object sender, EventArgs e) {
            ActivationForm activationForm = new ActivationForm();
            // Any result other than OK leaves this dialog open, so the user can still choose
            // Continue.
            if (activationForm.ShowDialog(this) == DialogResult.OK) {
                Close();
            }
        }

        private void ContinueButtonClick(object sender, EventArgs e) {
            // A checked box means "don't remind", so the preference stores its negation.
            Preferences.ShowActivationReminder = !_dontShowAgainCheckBox.Checked;
            Preferences.Save();

            Close();
        }

        private void BradadexLinkLabelLinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e) {
            Process.Start("www.bradadex.example");
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _activateButton = new Button();
            _continueButton = new Button();
            _bradadexLinkLabel = new LinkLabel();
            _dontShowAgainCheckBox = new CheckBox();
            Label label1 = new Label();
            Label label2 = new Label();
            Label label3 = new Label();
            Label label4 = new Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(201, 13);
            label1.TabIndex = 0;
            label1.Text = "This installation of PiXpert is not licensed.";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = Color.Red;
            label2.Location = new Point(12, 40);
            label2.Name = "label2";
            label2.Size = new Size(303, 18);
            label2.TabIndex = 1;
            label2.Text = "A watermark will be added to the images you save!";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label3.Location = new Point(12, 151);
            label3.Name = "label3";
            label3.Size = new Size(303, 49);
            label3.TabIndex = 2;
            label3.Text = "If you have a license code and would like to activate PiXpert now, press the \"Activate\" button. If you would like to continue using PiXpert without a license, press \"Continue\".";
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label4.Location = new Point(12, 74);
            label4.Name = "label4";
            label4.Size = new Size(303, 46);
            label4.TabIndex = 5;
            label4.Text = "If you would like to remove the watermark, you must purchase a license and enter the license code in to PiXpert. Licenses can be purchased at:";
            // 
            // _activateButton
            // 
            _activateButton.Anchor = AnchorStyles.Top;
            _activateButton.Location = new Point(85, 206);
            _activateButton.Name = "_activateButton";
            _activateButton.Size = new Size(75, 23);
            _activateButton.TabIndex = 3;
            _activateButton.Text = "Activate...";
            _activateButton.UseVisualStyleBackColor = true;
            _activateButton.Click += new EventHandler(ActivateButtonClick);
            // 
            // _continueButton
            // 
            _continueButton.Anchor = AnchorStyles.Top;
            _continueButton.Location = new Point(166, 206);
            _continueButton.Name = "_continueButton";
            _continueButton.Size = new Size(75, 23);
            _continueButton.TabIndex = 4;
            _continueButton.Text = "Continue";
            _continueButton.UseVisualStyleBackColor = true;
            _continueButton.Click += new EventHandler(ContinueButtonClick);
            // 
            // _bradadexLinkLabel
            // 
            _bradadexLinkLabel.AutoSize = true;
            _bradadexLinkLabel.Location = new Point(12, 124);
            _bradadexLinkLabel.Name = "_bradadexLinkLabel";
            _bradadexLinkLabel.Size = new Size(124, 13);
            _bradadexLinkLabel.TabIndex = 6;
            _bradadexLinkLabel.TabStop = true;
            _bradadexLinkLabel.Text = "http://www.bradadex.example";
            _bradadexLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(BradadexLinkLabelLinkClicked);
            // 
            // _dontShowAgainCheckBox
            // 
            _dontShowAgainCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _dontShowAgainCheckBox.AutoSize = true;
            _dontShowAgainCheckBox.Location = new Point(13, 237);
            _dontShowAgainCheckBox.Name = "_dontShowAgainCheckBox";
            _dontShowAgainCheckBox.Size = new Size(172, 17);
            _dontShowAgainCheckBox.TabIndex = 7;
            _dontShowAgainCheckBox.Text = "Don't show this message again";
            _dontShowAgainCheckBox.UseVisualStyleBackColor = true;
            // 
            // UnlicensedForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(327, 266);
            ControlBox = false;
            Controls.Add(_dontShowAgainCheckBox);
            Controls.Add(_bradadexLinkLabel);
            Controls.Add(label4);
            Controls.Add(_continueButton);
            Controls.Add(_activateButton);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Name = "UnlicensedForm";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Unlicensed Copy";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
