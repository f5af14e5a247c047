using System;
using System.Windows.Forms;
using System.Drawing;

namespace atlas
{
  public partial class InputWindow
  {
    private System.ComponentModel.IContainer components = null;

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
      this.input_text_box = new TextBox();
      this.please_type_label = new Label();
      this.previous_record_label = new Label();
      this.previous_input_text_box = new TextBox();
      this.key_return_label = new Label();
      this.the_7_8_Z_button = new Button();
      this.signifies_input_ended_label = new Label();
      this.cr_asleep_label = new Label();
      this.input_ended_label = new Label();
      this.variable_headings_panel = new Panel();
      this.variable_headings_panel.SuspendLayout();
      this.SuspendLayout();
      // 
      // input_text_box
      // 
      this.input_text_box.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.input_text_box.BackColor = Color.White;
      this.input_text_box.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.input_text_box.ForeColor = Color.Black;
      this.input_text_box.Location = new Point(6, 96);
      this.input_text_box.Name = "input_text_box";
      this.input_text_box.Size = new Size(828, 37);
      this.input_text_box.TabIndex = 0;
      this.input_text_box.KeyPress += new KeyPressEventHandler(this.input_text_box_KeyPress);
      // 
      // please_type_label
      // 
      this.please_type_label.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.please_type_label.AutoSize = true;
      this.please_type_label.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.please_type_label.Location = new Point(23, 8);
      this.please_type_label.Name = "please_type_label";
      this.please_type_label.Size = new Size(741, 31);
      this.please_type_label.TabIndex = 1;
      this.please_type_label.Text = "Please type the next input record into the text box below\r\n";
      this.please_type_label.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // previous_record_label
      // 
      this.previous_record_label.AutoSize = true;
      this.previous_record_label.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.previous_record_label.Location = new Point(0, 136);
      this.previous_record_label.Name = "previous_record_label";
      this.previous_record_label.Size = new Size(200, 31);
      this.previous_record_label.TabIndex = 2;
      this.previous_record_label.Text = "Previous input";
      // 
      // previous_input_text_box
      // 
      this.previous_input_text_box.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
      this.previous_input_text_box.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.previous_input_text_box.Location = new Point(12, 186);
      this.previous_input_text_box.Multiline = true;
      this.previous_input_text_box.Name = "previous_input_text_box";
      this.previous_input_text_box.Size = new Size(822, 599);
      this.previous_input_text_box.TabIndex = 3;
      this.previous_input_text_box.WordWrap = false;
      // 
      // key_return_label
      // 
      this.key_return_label.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.key_return_label.AutoSize = true;
      this.key_return_label.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.key_return_label.Location = new Point(0, 54);
      this.key_return_label.Name = "key_return_label";
      this.key_return_label.Size = new Size(355, 31);
      this.key_return_label.TabIndex = 4;
      this.key_return_label.Text = "then key \"return\", or press";
      this.key_return_label.TextAlign = ContentAlignment.MiddleRight;
      // 
      // the_7_8_Z_button
      // 
      this.the_7_8_Z_button.BackColor = Color.DeepSkyBlue;
      this.the_7_8_Z_button.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.the_7_8_Z_button.ForeColor = Color.White;
      this.the_7_8_Z_button.Location = new Point(352, 51);
      this.the_7_8_Z_button.Name = "the_7_8_Z_button";
      this.the_7_8_Z_button.Size = new Size(101, 36);
      this.the_7_8_Z_button.TabIndex = 5;
      this.the_7_8_Z_button.Text = "⅞   Z";
      this.the_7_8_Z_button.UseVisualStyleBackColor = false;
      this.the_7_8_Z_button.Click += new EventHandler(this.the_7_8_Z_button_Click);
      // 
      // signifies_input_ended_label
      // 
      this.signifies_input_ended_label.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.signifies_input_ended_label.AutoSize = true;
      this.signifies_input_ended_label.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.signifies_input_ended_label.Location = new Point(449, 54);
      this.signifies_input_ended_label.Name = "signifies_input_ended_label";
      this.signifies_input_ended_label.Size = new Size(368, 31);
      this.signifies_input_ended_label.TabIndex = 6;
      this.signifies_input_ended_label.Text = "to signify \"INPUT ENDED\".";
      this.signifies_input_ended_label.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // cr_asleep_label
      // 
      this.cr_asleep_label.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.cr_asleep_label.AutoSize = true;
      this.cr_asleep_label.Font = new Font("Microsoft Sans Serif", 11.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.cr_asleep_label.Location = new Point(103, 33);
      this.cr_asleep_label.Name = "cr_asleep_label";
      this.cr_asleep_label.Size = new Size(552, 31);
      this.cr_asleep_label.TabIndex = 8;
      this.cr_asleep_label.Text = "Card reader waiting to be asked for input.";
      this.cr_asleep_label.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // input_ended_label
      // 
      this.input_ended_label.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.input_ended_label.AutoSize = true;
      this.input_ended_label.Font = new Font("Microsoft Sans Serif", 14.14286F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.input_ended_label.ForeColor = Color.Red;
      this.input_ended_label.Location = new Point(246, 33);
      this.input_ended_label.Name = "input_ended_label";
      this.input_ended_label.Size = new Size(272, 39);
      this.input_ended_label.TabIndex = 9;
      this.input_ended_label.Text = "INPUT ENDED!";
      this.input_ended_label.TextAlign = ContentAlignment.MiddleCenter;
      this.input_ended_label.Visible = false;
      // 
      // variable_headings_panel
      // 
      this.variable_headings_panel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.variable_headings_panel.Controls.Add(this.cr_asleep_label);
      this.variable_headings_panel.Controls.Add(this.input_ended_label);
      this.variable_headings_panel.Controls.Add(this.key_return_label);
      this.variable_headings_panel.Controls.Add(this.please_type_label);
      this.variable_headings_panel.Controls.Add(this.signifies_input_ended_label);
      this.variable_headings_panel.Controls.Add(this.the_7_8_Z_button);
      this.variable_headings_panel.Location = new Point(12, 1);
      this.variable_headings_panel.Name = "variable_headings_panel";
      this.variable_headings_panel.Size = new Size(822, 89);
      this.variable_headings_panel.TabIndex = 10;
      // 
      // InputWindow
      // 
      this.AutoScaleDimensions = new SizeF(11F, 24F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Azure;
      this.ClientSize = new Size(846, 797);
      this.Controls.Add(this.variable_headings_panel);
      this.Controls.Add(this.previous_input_text_box);
      this.Controls.Add(this.previous_record_label);
      this.Controls.Add(this.input_text_box);
      this.MinimumSize = new Size(850, 344);
      this.Name = "InputWindow";
      this.FormClosing += new FormClosingEventHandler(this.InputWindow_FormClosing);
      this.KeyUp += new KeyEventHandler(this.InputWindow_KeyUp);
      this.variable_headings_panel.ResumeLayout(false);
      this.variable_headings_panel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private TextBox input_text_box;
    private Label please_type_label;
    private Label previous_record_label;
    private TextBox previous_input_text_box;
    private Label key_return_label;
    private Button the_7_8_Z_button;
    private Label signifies_input_ended_label;
    private Label cr_asleep_label;
    private Label input_ended_label;
    private Panel variable_headings_panel;
  }
}
