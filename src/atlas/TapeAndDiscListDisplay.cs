/*
 * Shows a window listing the files in four media directories, each under a header, with a size
 * column filled only for discs. Each rebuild makes four Magnetic_file_Section objects that put
 * their entries on consecutive lines and supply matching RTF for the name box and the size box, so
 * a clicked line number maps back to one section and one file. Clicking an entry highlights it and
 * shows Delete and Rename, which change that file on disk and then rebuild the whole list. The
 * window's height and width follow the line count and the longest name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace atlas {
    /// <summary>
    /// All displayed state is rebuilt from the directories after every selection, delete or rename;
    /// only the fields below carry the selection across rebuilds.
    /// </summary>
    public class TapeAndDiscListDisplay : EnhancedForm {
        /// <summary>
        /// Line index in tapeRichTextBox of the clicked entry, or -1 for none; each section gets it
        /// so it can draw that line highlighted.
        /// </summary>
        private int global_entry_number;
        /// <summary>
        /// Position of the clicked file inside its section, or -1; set by the click handler.
        /// </summary>
        private int selected_file_no_in_section;
        /// <summary>
        /// The four sections from the latest rebuild, in display order.
        /// </summary>
        private Magnetic_file_Section[] magnetic_file_section;
        /// <summary>
        /// Section holding the clicked file, or null. It is the object that existed when the click
        /// was resolved, so its file list and file_number stay as they were then, even after the
        /// rebuild replaces the array. Delete and Rename read it without a null check, which is why
        /// they are hidden while it is null.
        /// </summary>
        private Magnetic_file_Section selected_magnetic_file_section;
        /// <summary>
        /// Total lines shown, headers included; sets the form height.
        /// </summary>
        private int line_count;
        private Register reg;


        private LocalButton OKButton;
        private LocalButton DeleteButton;
        private LocalButton RenameButton;
        private RichTextBox tapeRichTextBox;
        private RichTextBox sizeRichTextBox;

        private Label sizeLabel;
        private Label nameLabel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both designer setups must run first, because display_list_of_tapes_and_discs writes to
        /// the rich text boxes and buttons they create. Starting at -1 and null means nothing is
        /// highlighted and Delete and Rename start hidden.
        /// </summary>
        public TapeAndDiscListDisplay (Register reg) {
            base.InitializeComponent ();
            InitializeComponent ();
            Partial_registry_key = @"tapeslist\location\";
            global_entry_number = -1;
            selected_file_no_in_section = -1;
            selected_magnetic_file_section = null;
            this.reg = reg;
            magnetic_file_section = new Magnetic_file_Section[4];
            display_list_of_tapes_and_discs ();
        }

        /// <summary>
        /// Rereads all four directories and rewrites both boxes from scratch; every click, delete
        /// and rename ends here.
        /// </summary>
        private void display_list_of_tapes_and_discs () {
            string[] header = {
                "Atlas Tapes",
                "Discs",
                "IBM Tapes",
                "Orion Tapes"
            };
            // Relative paths, resolved against the process's current directory.
            string[] magnetic_file_directory = {
                "io/tape",
                "io/disc",
                "io/ibm",
                "io/orion"
            };
            // The font table selects Courier New at fs16, 8 points. In the colour table entry 0 is
            // auto and entries 1 and 2 are red and yellow; the sections use them for headers (cf1)
            // and for the highlight (highlight2).
            StringBuilder sb = new StringBuilder (
            @"{\rtf1\ansi\deff0 {\fonttbl {\f0\fmodern\fcharset0\fprq1 Courier New;}}\f0 \fs16 {\colortbl;\red255\green0\blue0;\red255\green255\blue0;}");
            // Same font setup without a colour table, since the size column uses no colour.
            StringBuilder size_sb = new StringBuilder (
            @"{\rtf1\ansi\deff0 {\fonttbl {\f0\fmodern\fcharset0\fprq1 Courier New;}}\f0 \fs16 ");
            line_count = 0;
            for (int i = 0; i < 4; i++) {
                // Only index 1, the disc directory, gets sizes.
                magnetic_file_section[i] = new Magnetic_file_Section (
                magnetic_file_directory[i], header[i],
                line_count, global_entry_number, i == 1, reg);
                line_count = magnetic_file_section[i].Upper + 1;
                sb.Append (magnetic_file_section[i].Section_Text);
                size_sb.Append (magnetic_file_section[i].Size_Text);
            }
            // Closes the opening brace of each RTF document.
            sb.Append (@"}");
            size_sb.Append (@"}");
            tapeRichTextBox.Rtf = sb.ToString ();
            string size_text = size_sb.ToString ();
            sizeRichTextBox.Rtf = size_sb.ToString ();
            // Delete and Rename show only while a file is selected.
            RenameButton.Visible = DeleteButton.Visible = !(selected_magnetic_file_section == null);
            resize ();
            // Mono does not move hidden anchored controls when the form is resized, so the two
            // buttons are put back in line with OK.
            RenameButton.Top = DeleteButton.Top = OKButton.Top;
        }

        /// <summary>
        /// Height is a fixed 120 plus 14 per line, and width is 36 plus 7 per character of the
        /// longest header or name across all sections. For example, 12 lines and a longest name of
        /// 20 characters give a height of 288 and a width of 176.
        /// </summary>
        private void resize () {
            this.Height = 120 + 14 * line_count;

            this.Width = 36 + 7 * (Math.Max (Math.Max (
            magnetic_file_section[0].Max_Line_Length,
            magnetic_file_section[1].Max_Line_Length),
            Math.Max (magnetic_file_section[2].Max_Line_Length,
            magnetic_file_section[3].Max_Line_Length)));

            // compensate for the correction probably to be made by our_form
            // Ideally all dimensions should the specified in some alternative units

            this.Height += 30;
            this.Width += 30;
            this.Height -= 30;
            this.Width -= 30;
        }

        /// <summary>
        /// resize runs after EnhancedForm_Shown, so the size worked out from the lists is the one
        /// applied last.
        /// </summary>
        private void TapeListDisplay_Shown (object sender, EventArgs e) {
            EnhancedForm_Shown (sender, e);
            // Required to override anomalydue to default settings in programme module
            resize ();
        }

        private void OKButton_Click (object sender, EventArgs e) {
            Close ();
        }

        /// <summary>
        /// Takes the full path from the selected section and refuses if it equals the file name of
        /// the tape in slot 0x7F of reg.Inputoutput.oneinchtape. After a confirmed delete the
        /// selection is cleared before the rebuild, because the old line numbers no longer match
        /// the listing.
        /// </summary>
        private void DeleteButton_Click (object sender, EventArgs e) {
            string file_path_name, file_name;
            file_path_name = selected_magnetic_file_section.Selected_File_Name;
            // Only the bare name is shown in the prompt.
            file_name = Magnetic_file_Section.undecorated_filename (file_path_name);
            if (file_path_name != reg.Inputoutput.oneinchtape[0x7F].File_Name) {
                DialogResult r = MessageBox.Show ("Are you Sure you want to delete\n“" + file_name + "”?", "Confirm", MessageBoxButtons.YesNo);
                if (r == DialogResult.Yes) {
                    // An exception from File.Delete leaves this handler before the selection is
                    // cleared or the list is redrawn.
                    File.Delete (file_path_name);
                    selected_magnetic_file_section = null;
                    global_entry_number = -1;
                    display_list_of_tapes_and_discs ();
                }
            } else {
                MessageBox.Show ("Deleting the Supervisor tape/disc is a bad idea.", "Not Allowed", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Prompts with the current bare name, then moves the file to the new name in the same
        /// directory and keeps the extension from the last dot. For example, io/disc/work.atlasdisc
        /// renamed to play becomes io/disc/play.atlasdisc.
        /// </summary>
        private void RenameButton_Click (object sender, EventArgs e) {
            string original_file_path_name = selected_magnetic_file_section.Selected_File_Name;
            string original_file_name = Magnetic_file_Section.undecorated_filename (original_file_path_name);
            int extpoint = original_file_path_name.LastIndexOf ('.');
            // Keeps the original extension so the renamed file stays in the same kind of media; a
            // name with no dot has none.
            string file_name_extension = extpoint < 0 ? "" : original_file_path_name.Substring (extpoint);
            string new_name = original_file_name;
            // InputBox edits new_name in place; any result other than OK cancels the rename.
            if (InputWellListForm.InputBox (
                "Change " + selected_magnetic_file_section.Type + " Name",
                "New name:",
                ref new_name) == DialogResult.OK) {
                // Case-sensitive comparison, so a change of letter case alone counts as a new
                // name.
                if (new_name == original_file_name) {
                    MessageBox.Show ("No change made.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } else {
                    string destination_path_name = selected_magnetic_file_section.Magnetic_File_Directory +
                    "/" + new_name + file_name_extension;
                    // unique checks against the full paths the section read when it was built, not
                    // against the directory as it is now.
                    if (!selected_magnetic_file_section.unique (destination_path_name)) {
                        MessageBox.Show ("A " + selected_magnetic_file_section.Type + " of that name already exists",
                        "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } else {
                        // The selection is dropped and the lists are reread, so the renamed file
                        // appears wherever the new directory listing puts it.
                        File.Move (original_file_path_name, destination_path_name);
                        selected_magnetic_file_section = null;
                        global_entry_number = -1;
                        display_list_of_tapes_and_discs ();
                    }
                }
            }
        }

        /// <summary>
        /// Turns the caret position into a line number, then asks each section in turn whether that
        /// line is one of its entries. section_index also records the position in the section,
        /// which Selected_File_Name needs later. A click on a header, on a None Present line or
        /// past the end matches no section and clears the selection.
        /// </summary>
        private void tapeAndDiscRichTextBox_Click (object sender, EventArgs e) {
            global_entry_number = tapeRichTextBox.GetLineFromCharIndex (tapeRichTextBox.SelectionStart);
            for (int i = 0; i < magnetic_file_section.Length; i++) {
                selected_file_no_in_section = magnetic_file_section[i].section_index (global_entry_number);
                if (selected_file_no_in_section >= 0) {
                    selected_magnetic_file_section = magnetic_file_section[i];
                    // The rebuild draws the clicked line highlighted and shows the buttons.
                    display_list_of_tapes_and_discs ();
                    return;
                }
            }
            selected_file_no_in_section = -1;
            selected_magnetic_file_section = null;
            global_entry_number = -1;
            display_list_of_tapes_and_discs ();
        }

        /// <summary>
        /// Wired to both the list box and the form. The Visible check makes the key do nothing when
        /// no file is selected.
        /// </summary>
        private void tapeAndDiscListDisplay_KeyUp (object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete && DeleteButton.Visible)
                DeleteButton_Click (sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            // Positions and the client size here are only starting values. resize replaces the
            // form size once the list is built, and the anchors then move the buttons and stretch
            // the list box.
            OKButton = new LocalButton ();
            DeleteButton = new LocalButton ();
            RenameButton = new LocalButton ();
            tapeRichTextBox = new System.Windows.Forms.RichTextBox ();
            sizeRichTextBox = new System.Windows.Forms.RichTextBox ();
            sizeLabel = new System.Windows.Forms.Label ();
            nameLabel = new System.Windows.Forms.Label ();
            this.SuspendLayout ();
            // 
            // OKButton
            // 
            OKButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            OKButton.BackColor = System.Drawing.Color.DeepSkyBlue;
            OKButton.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            OKButton.ForeColor = System.Drawing.Color.White;
            // OK is anchored bottom-right while Delete and Rename are anchored bottom-left, so a
            // resize moves OK sideways but keeps all three on the same row.
            OKButton.Location = new System.Drawing.Point (428, 416);
            OKButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            OKButton.Name = "OKButton";
            OKButton.Size = new System.Drawing.Size (112, 35);
            OKButton.TabIndex = 0;
            OKButton.Text = "OK";
            OKButton.UseVisualStyleBackColor = true;
            OKButton.Click += new System.EventHandler (this.OKButton_Click);
            // 
            // DeleteButton
            // 
            DeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            DeleteButton.BackColor = System.Drawing.Color.DeepSkyBlue;
            DeleteButton.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            DeleteButton.ForeColor = System.Drawing.Color.White;
            DeleteButton.Location = new System.Drawing.Point (4, 416);
            DeleteButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            DeleteButton.Name = "DeleteButton";
            DeleteButton.Size = new System.Drawing.Size (112, 35);
            DeleteButton.TabIndex = 1;
            DeleteButton.Text = "Delete";
            DeleteButton.UseVisualStyleBackColor = true;
            DeleteButton.Click += new System.EventHandler (this.DeleteButton_Click);
            // 
            // RenameButton
            // 
            RenameButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            RenameButton.BackColor = System.Drawing.Color.DeepSkyBlue;
            RenameButton.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            RenameButton.ForeColor = System.Drawing.Color.White;
            RenameButton.Location = new System.Drawing.Point (126, 416);
            RenameButton.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            RenameButton.Name = "RenameButton";
            RenameButton.Size = new System.Drawing.Size (112, 35);
            RenameButton.TabIndex = 2;
            RenameButton.Text = "Rename";
            RenameButton.UseVisualStyleBackColor = true;
            RenameButton.Click += new System.EventHandler (this.RenameButton_Click);
            // 
            // tapeRichTextBox
            // 
            tapeRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            tapeRichTextBox.BackColor = System.Drawing.Color.White;
            tapeRichTextBox.Location = new System.Drawing.Point (126, 45);
            tapeRichTextBox.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            tapeRichTextBox.Name = "tapeRichTextBox";
            // Read-only, so a click only moves the caret, and the Click handler reads the caret as
            // the chosen line.
            tapeRichTextBox.ReadOnly = true;
            tapeRichTextBox.Size = new System.Drawing.Size (413, 361);
            tapeRichTextBox.TabIndex = 4;
            tapeRichTextBox.Text = "";
            tapeRichTextBox.Click += new System.EventHandler (this.tapeAndDiscRichTextBox_Click);
            tapeRichTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler (this.tapeAndDiscListDisplay_KeyUp);
            // 
            // sizeRichTextBox
            // 
            sizeRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            // Borderless and in the control colour, so the size column blends into the form. It
            // shares the list's top and height, so its rows line up with the names.
            sizeRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            sizeRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            sizeRichTextBox.Location = new System.Drawing.Point (22, 45);
            sizeRichTextBox.Name = "sizeRichTextBox";
            sizeRichTextBox.Size = new System.Drawing.Size (94, 361);
            sizeRichTextBox.TabIndex = 5;
            sizeRichTextBox.Text = "";
            // 
            // sizeLabel
            // 
            sizeLabel.AutoSize = true;
            sizeLabel.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            sizeLabel.Location = new System.Drawing.Point (72, 9);
            sizeLabel.Name = "sizeLabel";
            sizeLabel.Size = new System.Drawing.Size (44, 20);
            sizeLabel.TabIndex = 6;
            sizeLabel.Text = "Size";
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            nameLabel.Location = new System.Drawing.Point (122, 9);
            nameLabel.Name = "nameLabel";
            nameLabel.Size = new System.Drawing.Size (55, 20);
            nameLabel.TabIndex = 7;
            nameLabel.Text = "Name";
            // 
            // TapeAndDiscListDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // resize replaces this size once the list is built.
            this.ClientSize = new System.Drawing.Size (552, 459);
            this.Controls.Add (nameLabel);
            this.Controls.Add (sizeLabel);
            this.Controls.Add (sizeRichTextBox);
            this.Controls.Add (tapeRichTextBox);
            this.Controls.Add (RenameButton);
            this.Controls.Add (DeleteButton);
            this.Controls.Add (OKButton);
            this.Margin = new System.Windows.Forms.Padding (4, 5, 4, 5);
            // Sets a floor under the sizes that resize can apply.
            this.MinimumSize = new System.Drawing.Size (439, 127);
            this.Name = "TapeAndDiscListDisplay";
            this.Text = "List of Extant Tapes & Discs";
            // The Shown handler applies resize again, and the form-level KeyUp lets the Delete key
            // work when the list box lacks focus.
            this.Shown += new System.EventHandler (this.TapeListDisplay_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler (this.tapeAndDiscListDisplay_KeyUp);
            this.ResumeLayout (false);
            this.PerformLayout ();
        }
    }

    /// <summary>
    /// Builds the RTF for one directory's header, entries and size column. It also records which
    /// global lines its entries occupy, so a clicked line can be mapped back to a file.
    /// </summary>
    public class Magnetic_file_Section {
        // lower and upper hold the first and last line numbers
        // of this section's entries in the overall list.
        private int lower, upper;
        /// <summary>
        /// Name and size paragraphs are appended one for one, so both boxes get the same number of
        /// lines.
        /// </summary>
        private StringBuilder section_text;
        private StringBuilder size_text;
        private string[] file_names;
        /// <summary>
        /// Length in characters of the longest of the header, every bare name, or None Present;
        /// used for the form width.
        /// </summary>
        private int max_line_length;
        private string magnetic_file_directory;
        /// <summary>
        /// The header minus its last character, for example Discs gives Disc; used in the rename
        /// prompt and message.
        /// </summary>
        private string type;
        /// <summary>
        /// Index into file_names set by section_index; -1 when the last line checked was outside
        /// this section.
        /// </summary>
        private int file_number;

        /// <summary>
        /// line_count is the line where the header goes; selected_file_index is the global line to
        /// highlight, or -1 for none.
        /// </summary>
        public Magnetic_file_Section (string magnetic_file_directory, string header,
            int line_count, int selected_file_index, bool with_size, Register reg) {

            max_line_length = header.Length;
            this.magnetic_file_directory = magnetic_file_directory;
            // cf1 colours the header with colour table entry 1, red.
            section_text = new StringBuilder (@"{\pard \cf1 " + header + @"\par}");
            // Blank size line opposite the header.
            size_text = new StringBuilder (@"{\pard \par}");
            type = header.Substring (0, header.Length - 1);
            // Entries are listed in the order GetFiles returns, and each entry's position in this
            // array equals its position in the display, which section_index relies on.
            file_names = System.IO.Directory.GetFiles (magnetic_file_directory, "*");
            // With no files, None Present goes on the line after the header, and lower is set one
            // above upper, so section_index never matches this section.
            if (file_names.Length == 0) {
                upper = line_count + 1;
                lower = Upper + 1;
                section_text.Append (@"{\pard None Present\par}");
                size_text.Append (@"{\pard \par}");
                max_line_length = Math.Max (max_line_length, ("None Present").Length);
            } else {
                line_count++;
                lower = line_count;
                foreach (string file_name in file_names) {
                    string short_name = undecorated_filename (file_name);
                    string file_size_text = "";
                    if (with_size) {
                        int file_size;
                        try {
                            // The size comes from opening the disc under its bare name with a
                            // .atlasdisc extension, reading Length, then closing it.
                            OneInchTape file = new OneInchTape (0, magnetic_file_directory + "/" +
                            short_name + ".atlasdisc",
                            MagneticFileType.DISC, 0, reg);
                            file_size = file.Length;
                            file_size_text += file_size;
                            file.Close ();
                        } catch (IOException) {
                            // OK if the tape is still allocated in the present run
                            // and the file has not been written to yet
                            // Use the previous file size if any
                            file_size = 0;
                            for (int tape_index = 0; tape_index < 128; tape_index++) {
                                OneInchTape tape = reg.Inputoutput.oneinchtape[tape_index];
                                if (tape != null) {
                                    file_size = tape.Length;
                                    break;
                                }
                            }
                            // A fallback size of zero is shown as N/A.
                            file_size_text += file_size == 0 ? "N/A" : file_size.ToString ();
                        }
                    }

                    section_text.Append (@"{\pard ");
                    // highlight2 uses colour table entry 2, yellow.
                    if (selected_file_index == line_count) {
                        section_text.Append (@"{\highlight2 " + short_name + @"}");
                    } else {
                        section_text.Append (short_name);
                    }
                    section_text.Append (@"\par}");
                    if (with_size) {
                        size_text.Append (@"{\pard \qr");
                        // The size string is right-aligned in a field of five characters, so 42
                        // becomes three spaces then 42; \qr right-justifies the paragraph.
                        size_text.AppendFormat ("{0,5:D}", file_size_text);
                        size_text.Append (@"\par}");
                    } else {
                        // Sections without sizes still add one blank line per entry, which keeps
                        // the two columns level.
                        size_text.Append (@"{\pard \par}");
                    }
                    max_line_length = Math.Max (max_line_length, short_name.Length);
                    line_count++;
                }
                // The counter is one past the last entry after the loop, so upper is the last
                // entry's line.
                upper = line_count - 1;
            }
        }

        /// <summary>
        /// Strips the directory and everything from the first dot, for example
        /// "io/disc/work.a.atlasdisc" (either separator) gives "work".
        /// </summary>
        public static string undecorated_filename (string file_name) {
            // Returns -1 when there is no separator, so Substring(0) keeps the whole name.
            int backslash_point = file_name.LastIndexOfAny (new char[] { '\\', '/' });
            file_name = file_name.Substring (backslash_point + 1);
            int dot_point = file_name.IndexOf ('.');
            if (dot_point >= 0) {
                file_name = file_name.Substring (0, dot_point);
            }
            return file_name;
        }

        /// <summary>
        /// Exact, case-sensitive match against the paths read when the section was built; true when
        /// none of them is equal.
        /// </summary>
        public bool unique (string file_name) {
            foreach (string name in file_names)
                if (file_name == name)
                    return false;
            return true;
        }

        public StringBuilder Section_Text {
            get {
                return section_text;
            }
        }

        public StringBuilder Size_Text {
            get {
                return size_text;
            }
        }

        public int Max_Line_Length {
            get {
                return max_line_length;
            }
        }

        public string[] File_Names {
            get {
                return file_names;
            }
        }

        public int Upper {
            get {
                return upper;
            }
        }

        public string Magnetic_File_Directory {
            get {
                return magnetic_file_directory;
            }
        }

        /// <summary>
        /// Needs an earlier non-negative section_index call on this same object, because otherwise
        /// file_number is -1 or still its initial 0.
        /// </summary>
        public string Selected_File_Name {
            get {
                return file_names[file_number];
            }
        }

        public string Type {
            get {
                return type;
            }
        }

        public int section_index (int global_index) {
            // returns the position of an entry within this section if the
            // line in the overall list belongs to this section, otherwise -1
            if (lower <= global_index && global_index <= upper) {
                return file_number = global_index - lower;
            } else {
                return file_number = -1;
            }
        }
    }
}
