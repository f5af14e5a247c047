/*
 * Shows one 512-word store block as a read-only rich-text listing with up to five column formats
 * chosen by checkboxes, and lets the user toggle debug status or open a word display by clicking a
 * line. The constructor reads the checkbox pattern from the registry, and the closing handler
 * writes it back in the same order. Every checkbox change goes through
 * check_at_least_one_checkbox_checked, which either re-checks the box or rebuilds the listing.
 * displayblockcontents builds the RTF, keeps the scroll position across the rebuild, resizes the
 * form and asks BaseForm to refresh its store displays.
 */
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;
using static atlas.User32;

namespace atlas
{
    public class BlockForm : EnhancedForm
    {
        public Block bl;  // the block being displayed
        Register reg; // access to the register contents

        /// <summary>
        /// Holds the most recently opened word dialog; it is replaced on each double click.
        /// </summary>
        WordDisplayForm worddisplay;
        BaseForm baseform;
        /// <summary>
        /// The order here (octal, decimal, instruction, float, text) fixes the meaning of each
        /// character of the saved registry string and of each column_width entry.
        /// </summary>
        CheckBox[] display_type = new CheckBox[5]; // convenient mapping from numbers to checkboxes

        private System.Windows.Forms.RichTextBox blockcontentsdisplay;
        private System.Windows.Forms.GroupBox format;
        private System.Windows.Forms.CheckBox display_octal;
        private System.Windows.Forms.CheckBox display_decimal;
        private System.Windows.Forms.CheckBox display_text;
        private System.Windows.Forms.CheckBox display_instruction;
        private System.Windows.Forms.CheckBox display_float;
        private System.ComponentModel.IContainer components = null;

        public BlockForm(Block bl, BaseForm baseform)
        {
            Partial_registry_key = "dblocks\\" + bl.BlockNumber + "\\location\\";
            base.InitializeComponent();
            InitializeComponent();

            this.bl = bl;
            this.baseform = baseform;
            this.reg = this.baseform.reg;

            display_type[0] = display_octal;
            display_type[1] = display_decimal;
            display_type[2] = display_instruction;
            display_type[3] = display_float;
            display_type[4] = display_text;

            // The default "00100" checks only display_instruction, index 2. Each character
            // compared to '1' sets one box.
            string s = RegistryAccess.getcurrent("dblocks\\" + bl.BlockNumber+"\\display\\", "00100");
            for (int c = 0; c < 5; c++)
            {
                display_type[c].Checked = s[c] == '1';
            }
            set_form_width();
        }

        /// <summary>
        /// The number is cast to short, so it is shown as a signed 16-bit value.
        /// </summary>
        public void setHeader(int blocknumber, StringBuilder blocknumbertext)
        {
            this.Text = "Display of block " + ((short)blocknumber).ToString() + ": / J" + blocknumbertext.ToString();
        }

        /// <summary>
        /// Character widths per column, indexed in the same order as display_type.
        /// </summary>
        int[] column_width = new int[] { 20, 22, 24, 17, 17 };
        /// <summary>
        /// The form gets a fixed width, since minimum and maximum are set equal. It is the larger
        /// of the text width and the Format group width. With only Instruction checked, chars is
        /// 7+24=31, and 31*7=217. Then oneline1 is 217+2*32+24=305 and oneline2 is 336+2*12+16=376,
        /// so the width is 376.
        /// </summary>
        private void set_form_width()
        {
            // enough room for the line number
            int chars = 7;
            for (int c = 0; c < 5; c++)
            {
                if (display_type[c].Checked) chars += this.column_width[c]; // characters per type
            }
            // 7 pixels per character width + enough room for a vertical scroll bar and sizing handle
            int blockwidth = chars * 7;
            int oneline1 = blockwidth + 2 * blockcontentsdisplay.Location.X + 24;
            int oneline2 = format.Width + 2 * format.Location.X + 16;
            blockwidth = oneline1 > oneline2 ? oneline1 : oneline2;
            this.MaximumSize = new System.Drawing.Size(blockwidth, 4096);
            this.MinimumSize = new System.Drawing.Size(blockwidth, 112);
            this.Width = blockwidth;
            baseform.invalidate_store_displays();
        }

        private void display_decimal_CheckStateChanged(object sender, EventArgs e)
        {
            check_at_least_one_checkbox_checked(display_decimal);
        }

        private void display_instruction_CheckStateChanged(object sender, EventArgs e)
        {
            check_at_least_one_checkbox_checked(display_instruction);
        }

        private void display_octal_CheckStateChanged(object sender, EventArgs e)
        {
            check_at_least_one_checkbox_checked(display_octal);
        }

        private void display_float_CheckStateChanged(object sender, EventArgs e)
        {
            check_at_least_one_checkbox_checked(display_float);
        }

        private void display_text_CheckStateChanged(object sender, EventArgs e)
        {
            check_at_least_one_checkbox_checked(display_text);
        }

        /// <summary>
        /// Setting which.Checked back to true raises CheckStateChanged again. That second pass
        /// finds a box checked and redraws, so the listing is never built with no columns.
        /// </summary>
        private void check_at_least_one_checkbox_checked(CheckBox which)
        {
            bool any_at_all = false;
            for (int c = 0; c < 5; c++)
            {
                any_at_all |= display_type[c].Checked;
            }
            if (!any_at_all) which.Checked = true; // if unchecking this one left none checked, recheck it
            else displayblockcontents();
        }

        private static Word unused = new Word((Random)null);

        /// <summary>
        /// Decides whether word i may be collapsed under the store display mode chosen on BaseForm.
        /// Repeated-word mode compares with the previous word of the block, so word 0 is never
        /// omitted. Zero mode compares against the shared unused word with ==.
        /// </summary>
        private bool omitthisword(Word w, int i)
        {
            switch (baseform.Store_Display_Mode)
            {
                case STOREDISPLAYMODE.SHOW_ALL_WORDS:
                    return false;

                case STOREDISPLAYMODE.OMIT_REPEATED_WORDS:
                    return i != 0 && w == bl.full_word[i - 1];

                case STOREDISPLAYMODE.OMIT_FLOATING_POINT_ZEROS:
                    return w == unused;

                default:
                    return false;
            }
        }

        // (re)write the contents of the block information display 

        int b127offset;
        int b126offset;
        public void displayblockcontents()
        {
            bool lastomitted = false;
            StringBuilder bc = new StringBuilder("{\\rtf1\\ansi\\deff0 {\\fonttbl {\\f0\\fmodern\\fcharset0\\fprq1 Courier New;}}" + @"\f0 \fs16 {\colortbl;\red0\green0\blue0;\red255\green0\blue255;\red255\green0\blue0;\red255\green255\blue0;\red0\green0\blue255;}");

            int line_to_update = 1;
            // The register's bits above 12 give a block number and bits 3 to 11 a word index. For
            // example, 0x5018 means block 5, word (0x018)>>3 = 3. The value is -1 when the
            // register points into another block, so no line matches.
            b127offset = reg.B127.Integer >> 12 == this.bl.BlockNumber ? (reg.B127.Integer & 0xFF8) >> 3 : -1;
            // B126 is marked only while the control register number is 126.
            b126offset = reg.BRegisters.B126.Integer >> 12 == this.bl.BlockNumber && reg.controlregisternumber == 126 ? (reg.BRegisters.B126.Integer & 0xFF8) >> 3 : -1;
            for (int i = 0; i < 512; i++)
            {
                Word w = bl.full_word[i];
                // Breakpoint lines and the lines the two registers point at are always shown, even
                // when the display mode would omit them.
                if (!omitthisword(w, i) || bl.is_break_point(i) >= 0 || i == b127offset || i == b126offset)
                {
                    lastomitted = false;
                    StringBuilder blocklines = new StringBuilder(@"{\pard");
                    // The colour numbers refer to the colour table above: highlight 4 is yellow,
                    // cf3 is red and cf5 is blue.
                    if (bl.is_break_point(i) >= 0) blocklines.Append(@"\highlight4");
                    if (i == b127offset) blocklines.Append(@"\cf3 \b");
                    else
                        if (i == b126offset) blocklines.Append(@"\cf5 \b");
                    // Each line starts with the word index padded to four characters.
                    // clicked_word_number parses this prefix.
                    blocklines.AppendFormat("{0,4:D} ", i);
                    if (display_octal.Checked) blocklines.Append(w.ToString() + ' ');
                    if (display_decimal.Checked) blocklines.Append(w.decimals());
                    if (display_instruction.Checked) blocklines.Append(w.Instruction());
                    if (display_text.Checked)
                    {
                        string t = w.text();
                        // in openoffice the tab character (09) has a fixed width 
                        // of 8 (or something) spaces wide regardless of anything
                        // else.  This messes things up as it destroys the
                        // column layout.  Tabs can legitimately occur in
                        // code, though not in text exactly.
                        t = t.Replace('\t', 'Ŧ'); // a visible stand-in character that is not a tab
                        blocklines.Append(" " + t);
                    }
                    if (display_float.Checked) blocklines.Append(w.floater());
                    line_to_update++;
                    blocklines.Append(@"\par}");
                    bc.Append(blocklines.ToString());
                }
                else
                {
                    // A run of omitted words collapses to a single empty paragraph, and
                    // lastomitted resets on the next shown line.
                    if (!lastomitted)
                    {
                        bc.Append(@"{\pard\par}");
                        lastomitted = true;
                    }
                }
            }
            bc.Append("}");
            // Assigning Rtf resets the view, so the vertical scroll position (bar 1) is read
            // first.
            int p = GetScrollPos(blockcontentsdisplay.Handle, 1);
            this.blockcontentsdisplay.Rtf = bc.ToString();
            SetScrollPos(blockcontentsdisplay.Handle, 1, p, true);
            // SetScrollPos only moves the thumb. Posting WM_VSCROLL with SB_THUMBPOSITION (4) and
            // the position in the high word makes the text box scroll to it.
            PostMessage(blockcontentsdisplay.Handle, 0x115, 4 + (p * 0x10000), 0);
            set_form_width();
            bl.LastWrite = bl.LastHalt - 1; // make sure this display gets redrawn
            baseform.invalidate_store_displays();
        }

        /// <summary>
        /// The string is written in display_type order, so the constructor reads it back the same
        /// way.
        /// </summary>
        private void BlockForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string s = "";
            for (int c = 0; c < 5; c++)
            {
                s = s + (display_type[c].Checked ? '1' : '0');
            }
            RegistryAccess.setcurrent("dblocks\\" + bl.BlockNumber + "\\display\\", s);
            bl.remove_block_display();
            BaseForm.store.display_current_blocks();
        }

        /// <summary>
        /// A click on a numbered line toggles that word's debug status. The block is then redrawn
        /// so breakpoint highlighting updates.
        /// </summary>
        private void blockcontentsdisplay_Click(object sender, EventArgs e)
        {
            int wordlocn = clicked_word_number(e);
            if (wordlocn >= 0) bl.change_debug_status(wordlocn);
            displayblockcontents();
            this.Invalidate();
            BaseForm.store.display_current_blocks();
        }

        private void blockcontentsdisplay_DoubleClick(object sender, EventArgs e)
        {
            int wordlocn = this.clicked_word_number(e);
            if (wordlocn >= 0)
            {
                baseform.invalidate_store_displays();

                // Builds the address with the same layout the register offsets decode. Block 5,
                // word 3 gives (5<<12)|(3<<3) = 0x5018.
                worddisplay = new WordDisplayForm(bl, (bl.BlockNumber << 12) | (wordlocn << 3)); // address of block is BLN00, word BLNww0

                worddisplay.Text = "Display of word " + bl.BlockNumber + ":" + wordlocn;
                // This is modal: change_debug_status below runs only after the word dialog closes.
                worddisplay.ShowDialog();
                bl.change_debug_status(wordlocn);
            }
        }

        private int clicked_word_number(EventArgs e)
        {
            int contentsoffset = blockcontentsdisplay.GetCharIndexFromPosition((e as MouseEventArgs).Location); // this is affected by the horizontal scrollbar unless it's disabled
            int linenumber = blockcontentsdisplay.GetLineFromCharIndex(contentsoffset);
            string[] lines = blockcontentsdisplay.Lines;
            // Returns -1 when the click falls outside the text, or on a line shorter than three
            // characters, such as the empty paragraph marking omitted words.
            if (linenumber < 0 || linenumber >= lines.Length || lines[linenumber].Length < 3) return -1;
            string wordnumber = lines[linenumber].Substring(0, 3);
            int res;
            if (Int32.TryParse(wordnumber, out res)) return res;
            else return -1;
        }

        /// <summary>
        /// Bound to KeyUp with KeyPreview on. This sends F5 (continue) and F11 (one shot) to
        /// BaseForm from this window.
        /// </summary>
        private void KeyEvent(Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F5:
                    baseform.Continue_requested();
                    break;
                case Keys.F11:
                    baseform.Oneshot_requested();
                    break;
            }
            this.Focus(); // to enable these keystrokes once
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
            this.blockcontentsdisplay = new System.Windows.Forms.RichTextBox();
            this.format = new System.Windows.Forms.GroupBox();
            this.display_text = new System.Windows.Forms.CheckBox();
            this.display_instruction = new System.Windows.Forms.CheckBox();
            this.display_float = new System.Windows.Forms.CheckBox();
            this.display_decimal = new System.Windows.Forms.CheckBox();
            this.display_octal = new System.Windows.Forms.CheckBox();
            this.format.SuspendLayout();
            this.SuspendLayout();
            // 
            // blockcontentsdisplay
            // 
            this.blockcontentsdisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.blockcontentsdisplay.Location = new System.Drawing.Point(32, 45);
            this.blockcontentsdisplay.Name = "blockcontentsdisplay";
            this.blockcontentsdisplay.Size = new System.Drawing.Size(294, 325);
            this.blockcontentsdisplay.TabIndex = 0;
            this.blockcontentsdisplay.Text = "";
            this.blockcontentsdisplay.WordWrap = false;
            this.blockcontentsdisplay.Click += new System.EventHandler(this.blockcontentsdisplay_Click);
            this.blockcontentsdisplay.DoubleClick += new System.EventHandler(this.blockcontentsdisplay_DoubleClick);
            // 
            // format
            // 
            this.format.Controls.Add(this.display_text);
            this.format.Controls.Add(this.display_instruction);
            this.format.Controls.Add(this.display_float);
            this.format.Controls.Add(this.display_decimal);
            this.format.Controls.Add(this.display_octal);
            this.format.Location = new System.Drawing.Point(12, 5);
            this.format.Name = "format";
            this.format.Size = new System.Drawing.Size(336, 34);
            this.format.TabIndex = 1;
            this.format.TabStop = false;
            this.format.Text = "Format";
            // 
            // display_text
            // 
            this.display_text.AutoSize = true;
            this.display_text.Location = new System.Drawing.Point(189, 12);
            this.display_text.Name = "display_text";
            this.display_text.Size = new System.Drawing.Size(47, 17);
            this.display_text.TabIndex = 4;
            this.display_text.Text = "Text";
            this.display_text.UseVisualStyleBackColor = true;
            this.display_text.CheckStateChanged += new System.EventHandler(this.display_text_CheckStateChanged);
            // 
            // display_instruction
            // 
            this.display_instruction.AutoSize = true;
            this.display_instruction.Location = new System.Drawing.Point(118, 12);
            this.display_instruction.Name = "display_instruction";
            this.display_instruction.Size = new System.Drawing.Size(75, 17);
            this.display_instruction.TabIndex = 3;
            this.display_instruction.Text = "Instruction";
            this.display_instruction.UseVisualStyleBackColor = true;
            this.display_instruction.CheckStateChanged += new System.EventHandler(this.display_instruction_CheckStateChanged);
            // 
            // display_float
            // 
            this.display_float.AutoSize = true;
            this.display_float.Location = new System.Drawing.Point(240, 12);
            this.display_float.Name = "display_float";
            this.display_float.Size = new System.Drawing.Size(90, 17);
            this.display_float.TabIndex = 2;
            this.display_float.Text = "Floating Point";
            this.display_float.UseVisualStyleBackColor = true;
            this.display_float.CheckStateChanged += new System.EventHandler(this.display_float_CheckStateChanged);
            // 
            // display_decimal
            // 
            this.display_decimal.AutoSize = true;
            this.display_decimal.Location = new System.Drawing.Point(57, 12);
            this.display_decimal.Name = "display_decimal";
            this.display_decimal.Size = new System.Drawing.Size(64, 17);
            this.display_decimal.TabIndex = 1;
            this.display_decimal.Text = "Decimal";
            this.display_decimal.UseVisualStyleBackColor = true;
            this.display_decimal.CheckStateChanged += new System.EventHandler(this.display_decimal_CheckStateChanged);
            // 
            // display_octal
            // 
            this.display_octal.AutoSize = true;
            this.display_octal.Location = new System.Drawing.Point(8, 12);
            this.display_octal.Name = "display_octal";
            this.display_octal.Size = new System.Drawing.Size(51, 17);
            this.display_octal.TabIndex = 0;
            this.display_octal.Text = "Octal";
            this.display_octal.UseVisualStyleBackColor = true;
            this.display_octal.CheckStateChanged += new System.EventHandler(this.display_octal_CheckStateChanged);
            // 
            // BlockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 382);
            this.Controls.Add(this.format);
            this.Controls.Add(this.blockcontentsdisplay);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(369, 99);
            this.Name = "BlockForm";
            this.Text = "BlockForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BlockForm_FormClosing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KeyEvent);
            this.format.ResumeLayout(false);
            this.format.PerformLayout();
            this.ResumeLayout(false);
        }
    } // end of BlockForm class
} // end of atlas namespace
