/*
 * Shows one output stream as read-only text, with Courier New as the font. A hidden menu carries
 * keyboard shortcuts: F5 and F11 pass continue and one-shot requests to the BaseForm, and Ctrl+C
 * copies the stream. Closing the window calls erasewindow on the Output that created it. The
 * registry key is built from the stream number, so each stream has its own key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace atlas
{
    /// <summary>
    /// A read-only window showing one output stream.
    /// </summary>
    public class OutputStreamWindow : EnhancedForm
    {
        private System.ComponentModel.IContainer components = null;
        Output parent;
        /// <summary>
        /// The menu exists only to hold the shortcut keys. Its one top-level item is hidden, so no
        /// menu entry shows, yet F5, F11 and Ctrl+C still fire.
        /// </summary>
        private MainMenu dummymenu;
        private MenuItem menuItem1;
        private MenuItem f5;
        private MenuItem f11;
        private MenuItem menuItem2;
        BaseForm baseform;

        /// <summary>
        /// The new modifier hides a member of the same name in EnhancedForm, so code holding this
        /// window as an EnhancedForm reaches that member, not this box.
        /// </summary>
        public new RichTextBox outputStreamRichTextBox;

        int selectedoutputstreamnumber;

        public OutputStreamWindow(Output parent, BaseForm baseform, string text, int selectedoutputstreamnumber)
        {
            // The base form's components are set up before this form's own controls are added.
            base.InitializeComponent();
            InitializeComponent();
            // The caption is set after InitializeComponent, because that method assigns its own
            // default Text, which would otherwise replace the caption passed in.
            this.Text = text;
            this.parent = parent;
            this.baseform = baseform;
            this.selectedoutputstreamnumber = selectedoutputstreamnumber;
            // The key is built from the stream number. For example, stream 2 gives
            // output\2\location\.
            Partial_registry_key = "output\\" + this.selectedoutputstreamnumber + "\\location\\";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dummymenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.f5 = new System.Windows.Forms.MenuItem();
            this.f11 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.outputStreamRichTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // dummymenu
            // 
            this.dummymenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.f5,
            this.f11,
            this.menuItem2});
            this.menuItem1.Text = "dummy";
            this.menuItem1.Visible = false;
            // 
            // f5
            // 
            this.f5.Index = 0;
            this.f5.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.f5.Text = "f5";
            this.f5.Click += new System.EventHandler(this.f5_Click);
            // 
            // f11
            // 
            this.f11.Index = 1;
            this.f11.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.f11.Text = "f10";
            this.f11.Click += new System.EventHandler(this.f11_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.menuItem2.Text = "ctrlC";
            this.menuItem2.Click += new System.EventHandler(this.ctrlC_Click);
            // 
            // outputStreamRichTextBox
            // 
            this.outputStreamRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputStreamRichTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.outputStreamRichTextBox.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputStreamRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.outputStreamRichTextBox.Name = "outputStreamRichTextBox";
            this.outputStreamRichTextBox.ReadOnly = true;
            this.outputStreamRichTextBox.Size = new System.Drawing.Size(728, 533);
            this.outputStreamRichTextBox.TabIndex = 1;
            this.outputStreamRichTextBox.Text = "";
            // 
            // OutputStreamWindow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 557);
            this.Controls.Add(this.outputStreamRichTextBox);
            this.Menu = this.dummymenu;
            this.Name = "OutputStreamWindow";
            this.Text = "OutputStreamWindow";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OutputStreamWindow_FormClosed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OutputStreamWindow_Closing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This handler never sets e.Cancel, so erasewindow is called and the window closes on
        /// every close attempt.
        /// </summary>
        private void OutputStreamWindow_Closing(object sender,
                                      System.ComponentModel.CancelEventArgs e)
        {
            parent.erasewindow();
        }

        private void PrintDoc(string strDocPath)
        {
            PrintDialog PDlg = new PrintDialog();
            System.Drawing.Printing.PrinterSettings PSettings = new System.Drawing.Printing.PrinterSettings();
            System.Diagnostics.Process proc = new System.Diagnostics.Process();

            //Set the PrinterSettings
            PDlg.PrinterSettings = PSettings;

            //Popup the PrintDialog
            DialogResult result = PDlg.ShowDialog();

            if (result == DialogResult.OK)
            {
                proc.StartInfo.FileName = strDocPath;
                proc.StartInfo.Verb = "PrintTo";
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.Arguments = PDlg.PrinterSettings.PrinterName.ToString() + "\"";
                proc.StartInfo.UseShellExecute = true;
                proc.Start();
            }
        }

        private void f11_Click(object sender, EventArgs e)
        {
            baseform.Oneshot_requested();
            // Focus is taken back after the request so the shortcuts keep reaching this window.
            this.Focus();
        }

        private void f5_Click(object sender, EventArgs e)
        {
            baseform.Continue_requested();
            this.Focus();
        }

        private void ctrlC_Click(object sender, EventArgs e)
        {
            // Copies the whole stream text, not just the selection.
            Clipboard.SetDataObject(outputStreamRichTextBox.Text);
        }

        private void OutputStreamWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
