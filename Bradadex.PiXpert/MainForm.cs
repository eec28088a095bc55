/*
 * Builds the window from two docked user controls on tab pages and picks the starting tab from
 * Preferences.DefaultView, which Program.Main loads before this form is created. Once the form is
 * first shown, an unlicensed copy with the reminder preference on gets a modal UnlicensedForm. The
 * Preferences menu item opens a modal PreferencesForm and disposes it when it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bradadex.PiXpert {
    /// <summary>
    /// The main window: standard and batch mode on two tabs, the default view's tab selected at
    /// start, and the Preferences dialog.
    /// </summary>
    public class MainForm : Form {
        private IContainer components = null;
        private MenuStrip _menuStrip;
        private ToolStripMenuItem _preferencesMenuItem;
        private TabControl _tabControl;
        private TabPage _standardModeTabPage;
        private TabPage _batchModeTabPage;
        private StandardModeUserControl _standardModeUserControl;
        private BatchModeUserControl _batchModeUserControl;

        public MainForm() {
            InitializeComponent();

            // Any value other than StandardMode selects the batch tab.
            if (Preferences.DefaultView == View.StandardMode) {
                _tabControl.SelectedTab = _standardModeTabPage;
            }
            else {
                _tabControl.SelectedTab = _batchModeTabPage;
            }
        }

        private void MainFormShown(object sender, EventArgs e) {
            // The reminder waits until the window is on screen, so it opens over it.
            if (!License.Validated && Preferences.ShowActivationReminder) {
                UnlicensedForm unlicensedForm = new UnlicensedForm();
                unlicensedForm.ShowDialog(this);
            }
        }

        private void PreferencesMenuItemClick(object sender, EventArgs e) {
            PreferencesForm preferencesForm = new PreferencesForm();
            preferencesForm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns.
            preferencesForm.Dispose();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            _menuStrip = new MenuStrip();
            _preferencesMenuItem = new ToolStripMenuItem();
            _tabControl = new TabControl();
            _standardModeTabPage = new TabPage();
            _batchModeTabPage = new TabPage();
            _standardModeUserControl = new StandardModeUserControl();
            _batchModeUserControl = new BatchModeUserControl();
            _menuStrip.SuspendLayout();
            _tabControl.SuspendLayout();
            _standardModeTabPage.SuspendLayout();
            _batchModeTabPage.SuspendLayout();
            SuspendLayout();
            // 
            // _menuStrip
            // 
            _menuStrip.Items.AddRange(new ToolStripItem[] { _preferencesMenuItem });
            _menuStrip.Location = new Point(0, 0);
            _menuStrip.Name = "_menuStrip";
            _menuStrip.Size = new Size(784, 24);
            _menuStrip.TabIndex = 0;
            // 
            // _preferencesMenuItem
            // 
            _preferencesMenuItem.Name = "_preferencesMenuItem";
            _preferencesMenuItem.Size = new Size(89, 20);
            _preferencesMenuItem.Text = "&Preferences...";
            _preferencesMenuItem.Click += new EventHandler(PreferencesMenuItemClick);
            // 
            // _tabControl
            // 
            _tabControl.Controls.Add(_standardModeTabPage);
            _tabControl.Controls.Add(_batchModeTabPage);
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.Location = new Point(0, 24);
            _tabControl.Name = "_tabControl";
            _tabControl.SelectedIndex = 0;
            _tabControl.Size = new Size(784, 577);
            _tabControl.TabIndex = 1;
            // 
            // _standardModeTabPage
            // 
            _standardModeTabPage.Controls.Add(_standardModeUserControl);
            _standardModeTabPage.Location = new Point(4, 22);
            _standardModeTabPage.Name = "_standardModeTabPage";
            _standardModeTabPage.Padding = new Padding(3);
            _standardModeTabPage.Size = new Size(776, 551);
            _standardModeTabPage.TabIndex = 0;
            _standardModeTabPage.Text = "Standard Mode";
            _standardModeTabPage.UseVisualStyleBackColor = true;
            // 
            // _batchModeTabPage
            // 
            _batchModeTabPage.Controls.Add(_batchModeUserControl);
            _batchModeTabPage.Location = new Point(4, 22);
            _batchModeTabPage.Name = "_batchModeTabPage";
            _batchModeTabPage.Padding = new Padding(3);
            _batchModeTabPage.Size = new Size(776, 551);
            _batchModeTabPage.TabIndex = 1;
            _batchModeTabPage.Text = "Batch Mode";
            _batchModeTabPage.UseVisualStyleBackColor = true;
            // 
            // _standardModeUserControl
            // 
            _standardModeUserControl.Dock = DockStyle.Fill;
            _standardModeUserControl.Location = new Point(3, 3);
            _standardModeUserControl.Name = "_standardModeUserControl";
            _standardModeUserControl.Size = new Size(770, 545);
            _standardModeUserControl.TabIndex = 0;
            // 
            // _batchModeUserControl
            // 
            _batchModeUserControl.Dock = DockStyle.Fill;
            _batchModeUserControl.Location = new Point(3, 3);
            _batchModeUserControl.Name = "_batchModeUserControl";
            _batchModeUserControl.Size = new Size(770, 545);
            _batchModeUserControl.TabIndex = 0;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(784, 601);
            Controls.Add(_tabControl);
            Controls.Add(_menuStrip);
            MainMenuStrip = _menuStrip;
            MinimumSize = new Size(640, 480);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "PiXpert";
            Shown += new EventHandler(MainFormShown);
            _menuStrip.ResumeLayout(false);
            _menuStrip.PerformLayout();
            _tabControl.ResumeLayout(false);
            _standardModeTabPage.ResumeLayout(false);
            _batchModeTabPage.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
