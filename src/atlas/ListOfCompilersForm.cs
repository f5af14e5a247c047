/*
 * Lists compiler names in a read-only rich-text box inside a small dialog that closes with OK.
 * displaycompilers builds one RTF paragraph per CompilerDetails entry, and the constructor calls
 * it once.
 */
using System.Text;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace atlas {
    public class ListOfCompilersForm : EnhancedForm {
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.RichTextBox CompilerListRichTextBox;
        private System.ComponentModel.IContainer components = null;

        public ListOfCompilersForm(ArrayList compiler_names) {
            Partial_registry_key = "compilerlist\\";
            base.InitializeComponent();
            InitializeComponent();
            displaycompilers(compiler_names);
        }
        private void OKButton_Click(object sender, EventArgs e) {
            this.Close();
        }
        public void displaycompilers(ArrayList compiler_names) {
            StringBuilder compilernames = new StringBuilder(@"{\rtf1\ansi\deff0 {\fonttbl {\f0\fmodern\fcharset0\fprq1 Courier New;}}" + @"\f0 \fs16 {\colortbl;\red192\green192\blue192;}");
            foreach (CompilerDetails s in compiler_names) {
                string tab = s.Text;
                // A name containing a dot uses colour 1, grey (192,192,192), from the table above.
                // Other names use colour 0, the default text colour. Names are inserted unescaped,
                // so a backslash or brace in Text would be read as RTF.
                compilernames.Append(@"{\pard \cf" + (tab.Contains(".") ? "1" : "0") + " " + tab + @"\par}");
            }
            compilernames.Append("}");
            CompilerListRichTextBox.Rtf = compilernames.ToString();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.OKButton = new System.Windows.Forms.Button();
            this.CompilerListRichTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(197, 229);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CompilerListRichTextBox
            // 
            this.CompilerListRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CompilerListRichTextBox.Location = new System.Drawing.Point(12, 12);
            this.CompilerListRichTextBox.Name = "CompilerListRichTextBox";
            this.CompilerListRichTextBox.Size = new System.Drawing.Size(260, 208);
            this.CompilerListRichTextBox.TabIndex = 1;
            this.CompilerListRichTextBox.Text = "";
            // 
            // ListOfCompilersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.CompilerListRichTextBox);
            this.Controls.Add(this.OKButton);
            this.Name = "ListOfCompilersForm";
            this.Text = "List of Compilers";
            this.ResumeLayout(false);
        }
    }
}
