/*
 * A progress dialog that runs caller-supplied work on the UI thread once it is on screen. The
 * Shown handler passes the form itself to the delegate, so the work can set the range, position
 * and status text. Each setter calls Application.DoEvents, which lets the window repaint and the
 * Cancel click be handled while the work is running. The work must poll CancelPressed to stop
 * early, and the form closes itself when the delegate returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bradadex.PiXpert {
    public class ProgressForm : Form {
        /// <summary>
        /// The work receives the form so it can report progress and check CancelPressed through it.
        /// </summary>
        public delegate void BeginProcessing(ProgressForm caller);

        /// <summary>
        /// Only the Cancel button sets this and nothing resets it, so once true it stays true for
        /// this form.
        /// </summary>
        private bool _cancelPressed = false;

        private BeginProcessing _processingDelegate = null;

        private IContainer components = null;
        private Label _label;
        private ProgressBar _progressBar;
        private Button _cancelButton;

        public int ProgressMin {
            get { return _progressBar.Minimum; }
            set { 
                _progressBar.Minimum = value; 
                Application.DoEvents();
            }
        }

        public int ProgressMax {
            get { return _progressBar.Maximum; }
            set { 
                _progressBar.Maximum = value;
                Application.DoEvents();
            }
        }

        public int ProgressPosition {
            get { return _progressBar.Value; }
            set {
                // ProgressBar throws if the value lies outside Minimum..Maximum, so set the range
                // before the position.
                _progressBar.Value = value;
                Application.DoEvents();
            }
        }

        public string StatusText {
            get { return _label.Text; }
            set {
                _label.Text = value;
                Application.DoEvents();
            }
        }

        public bool CancelPressed {
            get { return _cancelPressed; }
        }

        public ProgressForm(BeginProcessing processingDelegate) :
            this (processingDelegate, null) {
        }

        public ProgressForm(BeginProcessing processingDelegate, object tag) {
            InitializeComponent();

            _processingDelegate = processingDelegate;

            // Tag carries any caller object to the work, which can read it from the form it is
            // given.
            Tag = tag;
        }

        private void CancelButtonClick(object sender, EventArgs e) {
            _cancelPressed = true;
        }

        private void ProgressForm_Shown(object sender, EventArgs e) {
            if (_processingDelegate != null) {
                _processingDelegate(this);
            }

            // Close in the shown event to post the event to
            // the windows message queue so the form can be
            // shown onscreen
            Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _label = new Label();
            _progressBar = new ProgressBar();
            _cancelButton = new Button();
            SuspendLayout();
            // 
            // _label
            // 
            _label.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _label.Location = new Point(13, 13);
            _label.Name = "_label";
            _label.Size = new Size(267, 14);
            _label.TabIndex = 0;
            _label.Text = "Label";
            // 
            // _progressBar
            // 
            _progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _progressBar.Location = new Point(16, 30);
            _progressBar.Name = "_progressBar";
            _progressBar.Size = new Size(264, 26);
            _progressBar.TabIndex = 1;
            _progressBar.Value = 50;
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = AnchorStyles.Bottom;
            _cancelButton.Location = new Point(109, 70);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Size = new Size(75, 23);
            _cancelButton.TabIndex = 2;
            _cancelButton.Text = "Cancel";
            _cancelButton.UseVisualStyleBackColor = true;
            _cancelButton.Click += new EventHandler(CancelButtonClick);
            // 
            // ProgressForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 105);
            ControlBox = false;
            Controls.Add(_cancelButton);
            Controls.Add(_progressBar);
            Controls.Add(_label);
            Name = "ProgressForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ProgressForm";
            Shown += new EventHandler(ProgressForm_Shown);
            ResumeLayout(false);
        }
    }
}
