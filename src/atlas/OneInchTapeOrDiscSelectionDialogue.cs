namespace atlas
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;

  public class OneInchTapeOrDiscSelectionDialogue : EnhancedForm
  {
    private string[][] available_tapes_and_discs;
    private CheckedListBox[] tape_and_disc_checkbox; // address the two list boxes (tape and disc) as an array zero and one;
    private int[] supervisor_index_at_entry; // type and index prior to the new selection
    private CheckedListBox one_inch_tape_list_control;
    private LocalButton OK_button;
    private LocalButton run_without_button;
    private CheckedListBox disc_list_control;
    private Label discs_label;
    private Label tapes_label;

    private IContainer components = null;

    /// <summary>
    /// Form initialisation
    /// </summary>
    public OneInchTapeOrDiscSelectionDialogue(string[][] available_tapes_and_discs, atlas.Register reg)
    {
      base.InitializeComponent();
      // Required for Windows Form Designer support
      InitializeComponent();
      Partial_registry_key = "tape_selection_form_location";

      this.available_tapes_and_discs = available_tapes_and_discs;
      DialogResult = DialogResult.Cancel;

      // Index 0 is the tape list and 1 the disc list, matching the extension order in
      // Supervisor_Filename.
      tape_and_disc_checkbox = new CheckedListBox[2] { One_inch_tape_list_control, disc_list_control};
      supervisor_index_at_entry = new int[2] { -1, -1 };   
    }

    public CheckedListBox One_inch_tape_list_control
    {
      get { return one_inch_tape_list_control; }
    }

    /// <summary>
    /// Store selections in registry 
    /// set dialog result to be OK only if supervisor selection has changed;
    /// Close form.
    /// </summary>
    private void OK_button_Click(object sender, EventArgs e)
    {
      // Eiher zero or one CheckedListBox may have a checked item (list index) within it.
      int tape_or_disc_index = tape_and_disc_checkbox[0].CheckedIndices.Count == 1 ? 0 : 
                                  (tape_and_disc_checkbox[1].CheckedIndices.Count == 1 ? 1 : -1);

      if (tape_or_disc_index >= 0) // Tape or Disc selected.
      {
        int selection_index = tape_and_disc_checkbox[tape_or_disc_index].CheckedIndices[0];
        // Choosing the same list and line as on entry leaves the result Cancel so the supervisor
        // is not reloaded.
        if (tape_or_disc_index == supervisor_index_at_entry[0] && selection_index == supervisor_index_at_entry[1])
        {
          DialogResult = DialogResult.Cancel;
        }
        else
        {
          RegistryAccess.setcurrent("Supervisor Filename", Supervisor_Filename);
          DialogResult = DialogResult.OK; // supervisor has changed
        }
      }
      else  
      {
        // With nothing checked the stored choice is removed and the result is No, as with the
        // run-without button.
        RegistryAccess.delete("Supervisor Filename");
        DialogResult = DialogResult.No;
      }
      Close();
    }

    /// <summary>
    /// Check the supervisor tape or disc currently held in the registry and size the lists.
    /// </summary>
    private void One_inch_tape_selection_dialogue_Shown(object sender, EventArgs e)
    {
      EnhancedForm_Shown(sender, e);
      string file = "";
      string temp;
      int length;
      int supervisor_index = -1;
      temp = RegistryAccess.getcurrent("Supervisor Filename", null);
      if (temp != null)
      {
        length = temp.Length;
        // if the file name ends ".atlastape" the setting was a tape otherwise it should be a disc type.
        supervisor_index = temp.Substring(length - 9, 9) == "atlastape" ? 0 : 1;
        // Removes the eight-character directory prefix and the ten-character extension, leaving
        // the name as listed; "io/tape/x.atlastape" gives "x".
        file = temp.Substring(8, length - 18);
      }

      int[] tape_and_disc_width = new int[2];

      for (int d = 0; d < 2; d++)
      {
        string[] directory = available_tapes_and_discs[d]; // d = 0 => tape, d =1 => disc
        for (int i = 0; i < directory.Length; i++)
        {
          temp = directory[i];
          tape_and_disc_checkbox[d].Items.Add(temp, false);

          if (d == supervisor_index && temp == file)
          {
            int j = tape_and_disc_checkbox[d].Items.Count - 1;
            tape_and_disc_checkbox[d].SetItemChecked(j, true);
            supervisor_index_at_entry[0] = d; // Which list (tape or disc) 
            supervisor_index_at_entry[1] = j; // Line position within in list
          }

          // Tallies the list height required for the lines in the list.
          tape_and_disc_width[d] += 17;
        }
        tape_and_disc_checkbox[d].Height = Math.Max(tape_and_disc_width[d], 32);
      }

      // 106 pixels are added for the labels and buttons around the taller list.
      Height = Math.Max(tape_and_disc_checkbox[0].Height, tape_and_disc_checkbox[1].Height) + 100 + 6;
      Width = 300;
    }

    /// <summary>
    /// 1” tape or disc supervisor selection form list handlers 1.
    /// <para/>Allows one selection from either of the two check boxes for tape or disc selelction
    /// </summary>
    private void one_inch_tape_list_control_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      common_list_control_ItemCheck(e);
    }

    /// <summary>
    /// 1” tape or disc supervisor selection form list handlers 2.
    /// <para/>Allows one selection from either of the two check boxes for tape or disc selelction
    /// </summary>
    private void disc_list_control_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      common_list_control_ItemCheck(e);
    }

    private void common_list_control_ItemCheck(ItemCheckEventArgs e)
    {
      // If a CheckedListBox listing is checked uncheck any saved in the other list control.
      if (e.NewValue == CheckState.Checked)
      {
        // ItemCheck fires before the new check takes effect, so clearing every checked item here
        // leaves only the new one checked across both lists.
        for (int i = 0; i < 2; i++)
        {
          if (tape_and_disc_checkbox[i].CheckedIndices.Count > 0)
          {
            tape_and_disc_checkbox[i].SetItemChecked(tape_and_disc_checkbox[i].CheckedIndices[0], false);
          }
        }
      }
    }

    /// <summary>
    /// 1” tape or disc supervisor selection form list, close the form with no selection.
    /// <para/>Will cause no supervisor tape/disc to load.
    /// </summary>
    private void run_without_button_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.No;
      Close();
    }

    /// <summary>
    /// The file name of the checked tape or disc, or null if none is checked.
    /// </summary>
    public string Supervisor_Filename
    {
      get { 
        string[] extension = { "tape", "disc" };
        for (int i = 0; i < 2; i++)
        {
          if (tape_and_disc_checkbox[i].CheckedIndices.Count > 0)
          {
            int j = tape_and_disc_checkbox[i].CheckedIndices[0];
            // Builds the same path form the Shown handler parses, so the registry value
            // round-trips.
            return "io/" + extension[i] + "/" + tape_and_disc_checkbox[i].Items[j].ToString() + ".atlas" + extension[i];
          }
        }
        return null;
      }
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.one_inch_tape_list_control = new System.Windows.Forms.CheckedListBox();
      this.OK_button = new atlas.LocalButton();
      this.run_without_button = new atlas.LocalButton();
      this.disc_list_control = new System.Windows.Forms.CheckedListBox();
      this.discs_label = new System.Windows.Forms.Label();
      this.tapes_label = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // one_inch_tape_list_control
      // 
      this.one_inch_tape_list_control.CheckOnClick = true;
      this.one_inch_tape_list_control.FormattingEnabled = true;
      this.one_inch_tape_list_control.Location = new System.Drawing.Point(32, 44);
      this.one_inch_tape_list_control.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.one_inch_tape_list_control.Name = "one_inch_tape_list_control";
      this.one_inch_tape_list_control.Size = new System.Drawing.Size(385, 319);
      this.one_inch_tape_list_control.TabIndex = 0;
      this.one_inch_tape_list_control.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.one_inch_tape_list_control_ItemCheck);
      // 
      // OK_button
      // 
      this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.OK_button.BackColor = System.Drawing.Color.DeepSkyBlue;
      this.OK_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.OK_button.ForeColor = System.Drawing.Color.White;
      this.OK_button.Location = new System.Drawing.Point(716, 380);
      this.OK_button.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.OK_button.Name = "OK_button";
      this.OK_button.Size = new System.Drawing.Size(112, 35);
      this.OK_button.TabIndex = 1;
      this.OK_button.Text = "OK";
      this.OK_button.UseVisualStyleBackColor = true;
      this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
      // 
      // run_without_button
      // 
      this.run_without_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.run_without_button.BackColor = System.Drawing.Color.DeepSkyBlue;
      this.run_without_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.run_without_button.ForeColor = System.Drawing.Color.White;
      this.run_without_button.Location = new System.Drawing.Point(443, 380);
      this.run_without_button.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.run_without_button.Name = "run_without_button";
      this.run_without_button.Size = new System.Drawing.Size(243, 35);
      this.run_without_button.TabIndex = 2;
      this.run_without_button.Text = "Run Without Supervisor Tape";
      this.run_without_button.UseVisualStyleBackColor = true;
      this.run_without_button.Click += new System.EventHandler(this.run_without_button_Click);
      // 
      // disc_list_control
      // 
      this.disc_list_control.CheckOnClick = true;
      this.disc_list_control.FormattingEnabled = true;
      this.disc_list_control.Location = new System.Drawing.Point(443, 44);
      this.disc_list_control.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.disc_list_control.Name = "disc_list_control";
      this.disc_list_control.Size = new System.Drawing.Size(385, 319);
      this.disc_list_control.TabIndex = 3;
      this.disc_list_control.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.disc_list_control_ItemCheck);
      // 
      // discs_label
      // 
      this.discs_label.AutoSize = true;
      this.discs_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.discs_label.Location = new System.Drawing.Point(585, 9);
      this.discs_label.Name = "discs_label";
      this.discs_label.Size = new System.Drawing.Size(53, 20);
      this.discs_label.TabIndex = 4;
      this.discs_label.Text = "Discs";
      // 
      // tapes_label
      // 
      this.tapes_label.AutoSize = true;
      this.tapes_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tapes_label.Location = new System.Drawing.Point(169, 9);
      this.tapes_label.Name = "tapes_label";
      this.tapes_label.Size = new System.Drawing.Size(58, 20);
      this.tapes_label.TabIndex = 5;
      this.tapes_label.Text = "Tapes";
      // 
      // OneInchTapeSelectionDialogue
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(864, 429);
      this.Controls.Add(this.tapes_label);
      this.Controls.Add(this.discs_label);
      this.Controls.Add(this.disc_list_control);
      this.Controls.Add(this.run_without_button);
      this.Controls.Add(this.OK_button);
      this.Controls.Add(this.one_inch_tape_list_control);
      this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.MinimumSize = new System.Drawing.Size(886, 56);
      this.Name = "OneInchTapeSelectionDialogue";
      this.Text = "Select Tape/Disc";
      this.Shown += new System.EventHandler(this.One_inch_tape_selection_dialogue_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
