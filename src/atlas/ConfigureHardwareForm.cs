/*
 * Edits the core and drum store sizes, in blocks, through two text boxes that are checked again on
 * every change. Each box's TextChanged handler first parses its own text through
 * generic_TextChanged. It then stores the value in its field and checks the sum with the other
 * field against 2048 and lower_size_limit, showing the OK button only when the checks pass. The
 * constructor fills both fields and boxes, which runs these handlers once. Callers read the
 * outcome through DialogResult and the three limit properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace atlas
{
    /// <summary>
    /// Dialog for core and drum sizes in blocks. The combined size must lie between
    /// lower_size_limit and 2048.
    /// </summary>
    public class ConfigureHardwareForm : EnhancedForm
    {
        /// <summary>
        /// Hold the last value each box accepted; a box whose text fails to parse or is below its
        /// minimum leaves its field unchanged.
        /// </summary>
        private int core_store_size;
        private int drum_store_size;
        /// <summary>
        /// Smallest combined size accepted, fixed at construction.
        /// </summary>
        private int lower_size_limit;

        private LocalButton OKButton;
        private LocalButton CancelButton;
        private System.Windows.Forms.Label DrumStoreSizeLabel;
        private System.Windows.Forms.Label CoreStoreSizeLabel;
        private System.Windows.Forms.TextBox CoreStoreSizeTextBox;
        private System.Windows.Forms.TextBox DrumStoreSizeTextBox;
        private System.Windows.Forms.Label errorMessage;
        private System.Windows.Forms.Label coreKwLabel;
        private System.Windows.Forms.Label drumKwLabel;
        private System.ComponentModel.IContainer components = null;

        public ConfigureHardwareForm(int core_store_size, int drum_store_size, int lower_size_limit)
        {
            InitializeComponent();
            base.InitializeComponent(); Partial_registry_key = "configurehardware\\location\\";
            // Any close except OK leaves the result as Cancel.
            DialogResult = DialogResult.Cancel;
            this.core_store_size = core_store_size;
            this.drum_store_size = drum_store_size;
            this.lower_size_limit = lower_size_limit;
            // The fields are set first because setting Text runs the TextChanged checks, which
            // read them.
            CoreStoreSizeTextBox.Text = core_store_size.ToString();
            // Core is checked first against the drum size passed in, then drum against the core
            // value just accepted; these first checks replace the designer text "error" in
            // errorMessage.
            DrumStoreSizeTextBox.Text = drum_store_size.ToString();
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// These limits clamp the accepted sizes: 1024 each for core and drum, and 2048 for store
        /// blocks.
        /// </summary>
        public int CoreLimit { get { return Math.Min(core_store_size, 1024); } }

        public int DrumLimit { get { return Math.Min(drum_store_size, 1024); } }

        /// <summary>
        /// For example, core 1500 and drum 300 pass the text checks, giving CoreLimit 1024,
        /// DrumLimit 300 and StoreBlocksLimit 1800.
        /// </summary>
        public int StoreBlocksLimit { get { return Math.Min(core_store_size + drum_store_size, 2048); } }

        /// <summary>
        /// Returns the parsed value, or -1 when the text is not a number (including empty text) or
        /// is below the minimum. The OK button is hidden while the entry is invalid.
        /// </summary>
        private int generic_TextChanged(TextBox hostControl, int minimum, string type)
        {
            try
            {
                // Convert.ToInt32 throws FormatException for empty or non-numeric text and
                // OverflowException beyond the int range; both are caught below and their messages
                // are shown.
                int value = Convert.ToInt32(hostControl.Text.Trim());
                // A value below the minimum gets its own message, then falls through to the red
                // text and hidden OK below.
                if (value < minimum) errorMessage.Text = type + " store size below minimum of " + minimum.ToString() + ".";
                else
                {
                    errorMessage.Text = "";
                    hostControl.ForeColor = Color.Black;
                    // OK is shown here on this box's own check; the caller's total check may hide
                    // it again.
                    OKButton.Visible = true;
                    return value;
                }
            }
            catch (FormatException f) { errorMessage.Text = f.Message; }
            catch (OverflowException f) { errorMessage.Text = f.Message; }
            hostControl.ForeColor = Color.Red;
            OKButton.Visible = false;
            return -1;
        }

        private void CoreStoreSizeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Core needs at least 2 blocks and drum at least 3.
            int value = generic_TextChanged(CoreStoreSizeTextBox, 2, "Core");
            if (value >= 0)
            {
                // Each box is checked against the size shown in the other. For example, core 1000
                // with drum 1100 makes 2100, which is rejected until one of the two is lowered.
                core_store_size = value;
                if (drum_store_size + value > 2048)
                {
                    errorMessage.Text = "Total requested store size limit exceeds 2048 blocks.";
                    DrumStoreSizeTextBox.ForeColor = Color.Red;
                    OKButton.Visible = false;
                }
                else if (drum_store_size + value < lower_size_limit)
                {
                    // The lower limit uses the same sum; with lower_size_limit 100, core 40 and
                    // drum 50 give 90 and are rejected.
                    errorMessage.Text = "Current usage exceeds requested store size limit.";
                    DrumStoreSizeTextBox.ForeColor = Color.Red;
                    OKButton.Visible = false;
                }
                else
                {
                    errorMessage.Text = "";
                    OKButton.Visible = true;
                }
            }
        }

        private void DrumStoreSizeTextBox_TextChanged(object sender, EventArgs e)
        {
            int value = generic_TextChanged(DrumStoreSizeTextBox, 3, "Drum");
            if (value >= 0)
            {
                // The field takes the value before the total check, so a rejected total is still
                // remembered and used when the core box is next checked.
                drum_store_size = value;
                if (value + core_store_size > 2048)
                {
                    errorMessage.Text = "Total requested store size limit exceeds 2048 blocks.";
                    DrumStoreSizeTextBox.ForeColor = Color.Red;
                    OKButton.Visible = false;
                }
                else if (value + core_store_size < lower_size_limit)
                {
                    errorMessage.Text = "Current usage exceeds requested store size limit.";
                    DrumStoreSizeTextBox.ForeColor = Color.Red;
                    OKButton.Visible = false;
                }
                else
                {
                    errorMessage.Text = "";
                    OKButton.Visible = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only when disposing managed resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; equal minimum and maximum sizes keep the dialog at a fixed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.OKButton = new LocalButton();
            this.CancelButton = new LocalButton();
            this.CoreStoreSizeLabel = new System.Windows.Forms.Label();
            this.DrumStoreSizeLabel = new System.Windows.Forms.Label();
            this.CoreStoreSizeTextBox = new System.Windows.Forms.TextBox();
            this.DrumStoreSizeTextBox = new System.Windows.Forms.TextBox();
            this.errorMessage = new System.Windows.Forms.Label();
            this.coreKwLabel = new System.Windows.Forms.Label();
            this.drumKwLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.OKButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.ForeColor = System.Drawing.Color.White;
            this.OKButton.Location = new System.Drawing.Point(282, 225);
            this.OKButton.Margin = new System.Windows.Forms.Padding(6);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(138, 42);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.ForeColor = System.Drawing.Color.White;
            this.CancelButton.Location = new System.Drawing.Point(33, 225);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(6);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(138, 42);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CoreStoreSizeLabel
            // 
            this.CoreStoreSizeLabel.AutoSize = true;
            this.CoreStoreSizeLabel.Location = new System.Drawing.Point(28, 35);
            this.CoreStoreSizeLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.CoreStoreSizeLabel.Name = "CoreStoreSizeLabel";
            this.CoreStoreSizeLabel.Size = new System.Drawing.Size(151, 25);
            this.CoreStoreSizeLabel.TabIndex = 3;
            this.CoreStoreSizeLabel.Text = "Core Store Size";
            // 
            // DrumStoreSizeLabel
            // 
            this.DrumStoreSizeLabel.AutoSize = true;
            this.DrumStoreSizeLabel.Location = new System.Drawing.Point(28, 124);
            this.DrumStoreSizeLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.DrumStoreSizeLabel.Name = "DrumStoreSizeLabel";
            this.DrumStoreSizeLabel.Size = new System.Drawing.Size(155, 25);
            this.DrumStoreSizeLabel.TabIndex = 4;
            this.DrumStoreSizeLabel.Text = "Drum Store Size";
            // 
            // CoreStoreSizeTextBox
            // 
            this.CoreStoreSizeTextBox.Location = new System.Drawing.Point(248, 30);
            this.CoreStoreSizeTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.CoreStoreSizeTextBox.MaxLength = 9999;
            this.CoreStoreSizeTextBox.Name = "CoreStoreSizeTextBox";
            this.CoreStoreSizeTextBox.Size = new System.Drawing.Size(107, 29);
            this.CoreStoreSizeTextBox.TabIndex = 5;
            this.CoreStoreSizeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CoreStoreSizeTextBox.WordWrap = false;
            this.CoreStoreSizeTextBox.TextChanged += new System.EventHandler(this.CoreStoreSizeTextBox_TextChanged);
            // 
            // DrumStoreSizeTextBox
            // 
            this.DrumStoreSizeTextBox.AcceptsReturn = true;
            this.DrumStoreSizeTextBox.Location = new System.Drawing.Point(248, 118);
            this.DrumStoreSizeTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.DrumStoreSizeTextBox.Name = "DrumStoreSizeTextBox";
            this.DrumStoreSizeTextBox.Size = new System.Drawing.Size(107, 29);
            this.DrumStoreSizeTextBox.TabIndex = 6;
            this.DrumStoreSizeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.DrumStoreSizeTextBox.TextChanged += new System.EventHandler(this.DrumStoreSizeTextBox_TextChanged);
            // 
            // errorMessage
            // 
            this.errorMessage.AutoSize = true;
            this.errorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorMessage.ForeColor = System.Drawing.Color.Red;
            this.errorMessage.Location = new System.Drawing.Point(22, 175);
            this.errorMessage.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.errorMessage.Name = "errorMessage";
            this.errorMessage.Size = new System.Drawing.Size(57, 25);
            this.errorMessage.TabIndex = 7;
            this.errorMessage.Text = "error";
            // 
            // coreKwLabel
            // 
            this.coreKwLabel.AutoSize = true;
            this.coreKwLabel.Location = new System.Drawing.Point(369, 35);
            this.coreKwLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.coreKwLabel.Name = "coreKwLabel";
            this.coreKwLabel.Size = new System.Drawing.Size(78, 25);
            this.coreKwLabel.TabIndex = 8;
            this.coreKwLabel.Text = "Kwords";
            // 
            // drumKwLabel
            // 
            this.drumKwLabel.AutoSize = true;
            this.drumKwLabel.Location = new System.Drawing.Point(369, 124);
            this.drumKwLabel.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.drumKwLabel.Name = "drumKwLabel";
            this.drumKwLabel.Size = new System.Drawing.Size(78, 25);
            this.drumKwLabel.TabIndex = 9;
            this.drumKwLabel.Text = "Kwords";
            // 
            // ConfigureHardwareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 301);
            this.Controls.Add(this.drumKwLabel);
            this.Controls.Add(this.coreKwLabel);
            this.Controls.Add(this.errorMessage);
            this.Controls.Add(this.DrumStoreSizeLabel);
            this.Controls.Add(this.CoreStoreSizeTextBox);
            this.Controls.Add(this.DrumStoreSizeTextBox);
            this.Controls.Add(this.CoreStoreSizeLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximumSize = new System.Drawing.Size(488, 365);
            this.MinimumSize = new System.Drawing.Size(488, 365);
            this.Name = "ConfigureHardwareForm";
            this.Text = "Configure Hardware";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
