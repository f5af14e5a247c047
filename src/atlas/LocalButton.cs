/*
 * A Windows Forms button that sets a bold 8.25-point Microsoft Sans Serif font and takes its back
 * and fore colours from EnhancedForm's button constants, all once at construction. Its components
 * container stays null, so Dispose only passes through to Button.
 */
using System.ComponentModel;
using System.Drawing;

namespace atlas {
    public class LocalButton : System.Windows.Forms.Button {
        private IContainer components = null;

        public LocalButton () {
            InitializeComponent ();
        }

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent () {
            this.SuspendLayout();

            this.Font = new Font ("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.BackColor = EnhancedForm.BUTTON_BACK_COLOR;
            this.ForeColor = EnhancedForm.BUTTON_FORE_COLOR;

            this.ResumeLayout(false);
        }

    }
}
