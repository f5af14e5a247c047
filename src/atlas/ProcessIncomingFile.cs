using System;
using System.IO;
using System.Windows.Forms;

namespace atlas {
    /// <summary>
    /// The constructor does all the work: it splits the current input file into spooled documents
    /// in the well directory, then builds a job description from each of them.
    /// </summary>
    class ProcessIncomingFile {
        private BaseForm baseform;
        private Input input_stream;
        private StreamGroup outstream_group;
        private string next_line;
        private string filename_extension;
        private string well_directory;
        private int document_serial_number;
        private bool is_in_error;

        public ProcessIncomingFile (BaseForm baseform) {
            this.baseform = baseform;
            document_serial_number = 0;
            well_directory = "io/spool/";

            // destroy any recently constructed job descriptions in situ as they
            // will be re-constructed from the input files shortly
            string[] files = System.IO.Directory.GetFiles (well_directory);
            foreach (string f in files)
                File.Delete (f);

            // The next line starts an input stream on the usual reader - sadly no easy way to say what type of
            // device we are expecting

            input_stream = new Input (0, baseform.reg, baseform.reg.Strict_io_mode);

            string filename = input_stream.FileName;
            // If the input file name has no dot, LastIndexOf returns -1 and the extension is empty.
            int extpoint = filename.LastIndexOf ('.');
            filename_extension = extpoint < 0 ? "" : filename.Substring (extpoint);

            create_new_output_file ();

            // From hereon is a loop that is repeated for each 
            // document in the input file. If an attempt to read off 
            // the end of the input file is made, the user is asked 
            // whether to continue with another file, terminate the 
            // document, or abandon the input.

            while (true) {
                // In all cases of problems we should be reacting to the
                // ⅞?, ⅞t,  or ⅞a found in the doc by repeatedly 
                // returning to this point unless there is some serious 
                // unexpected error
                Terminator_Result t_res;
                try {
                    // Reads one line at a time; running off the end raises InputEndedException
                    // rather than returning null.
                    next_line = input_stream.read_iso_line (false);
                    // look for ***? ⅞t & ⅞a as terminators
                    t_res = search_for_terminator (next_line);
                } catch (InputEndedException) {
                    DialogResult r = MessageBox.Show (baseform,
                        "Your selected input file has no terminator (***? or \u215E?).\n\n" +
                        "What would you like to do?\n\n" +
                        "Select \"Yes\" to continue with another file,\n\n" +
                        "\"No\" to terminate the document," +
                        "or \"Cancel\" to abandon the input altogether.",
                        "Document Unterminated",
                        MessageBoxButtons.YesNoCancel);
                    // Clears the line so the Write calls made for 'T' and 'Z' never write text
                    // left over from the previous read.
                    next_line = "";
                    // Yes maps to 'T' (ask for another file), No to 'Z' (close the document),
                    // Cancel to 'A' (discard everything); any other result is treated as an
                    // ordinary line.
                    t_res = r == DialogResult.Yes ?
                        new Terminator_Result ('T', "", "") : r == DialogResult.No ?
                        new Terminator_Result ('Z', "", "") : r == DialogResult.Cancel ?
                        new Terminator_Result ('A', "", "") : new Terminator_Result ();
                }
                // True keeps reading. False means either the input ended normally or it was
                // abandoned, and both fall through to the scan of the spool directory.
                if (react_to_terminator (t_res))
                    continue;
                // At this point we've either generated an error message or we should be 
                // finished. Process the well directory looking for NEW input 
                // files describing yet un-run jobs.
                files = System.IO.Directory.GetFiles (well_directory);
                foreach (string f in files) {
                    Input job_input_stream = new Input (f, DeviceType.CARDS, baseform.reg, 0);
                    JobDescription jd = new JobDescription (this.baseform, job_input_stream,
                        JDPhase.INITIAL_INPUT, baseform.reg.Strict_io_mode);
                    // Any file with errors sets Is_In_Error; a later clean document does not
                    // clear it.
                    if (jd.Error_Count != 0) {
                        is_in_error = true;
                        job_input_stream.Close ();
                        job_input_stream = null;
                    }
                }
                return;
            }
        }

        public bool Is_In_Error {
            get {
                return is_in_error;
            }
        }

        /// <summary>
        /// Names run document0, document1, ... with ".p" for paper tape and ".c" otherwise, for
        /// example "io\spool\document3.c.txt". The counter advances after each use.
        /// </summary>
        private void create_new_output_file () {
            string output_file_name = well_directory + "document" + (document_serial_number++) +
            '.' + (input_stream.DevType == DeviceType.PAPER_TAPE ? 'p' : 'c') + ".txt";
            outstream_group = FileObtain.getStream (output_file_name, OpeningMode.SLOW_OUTPUT, 0, DeviceType.CARDS);
        }
        /// <summary>
        /// Returns true when reading should continue and false when intake is over. For 'C', 'Z'
        /// and 'A' an output file must already be open, since each one closes it.
        /// </summary>
        private bool react_to_terminator (Terminator_Result t_res) {
            switch (t_res.type) {
                case '\0':
                    // no terminator
                    outstream_group.outtext.Write (next_line);
                    outstream_group.outtext.Write ("\r\n");
                    return true;
                // Closes the current document and opens the next one straight away. For paper
                // tape, text after the "***C" mark is not copied into the new document.
                case 'C':
                    // carry on
                    outstream_group.outtext.Write (t_res.before);
                    outstream_group.outtext.Close ();
                    outstream_group.outtext = null;
                    outstream_group = null;
                    create_new_output_file ();
                    return true;
                case 'T':
                    // new input stream
                    outstream_group.outtext.Write (t_res.before);
                    input_stream.Close ();
                    try {
                        // Reuses the device type of the closed stream, so the replacement file is
                        // read as the same kind of device.
                        input_stream = new Input (0, baseform.reg, input_stream.DevType, baseform.reg.Strict_io_mode);
                    } catch (AtlasRunTimeException) {
                        // When no replacement file can be opened, intake is abandoned exactly as
                        // if "***A" had been read.
                        react_to_terminator (new Terminator_Result ('A'));
                        return false;
                    }
                    // Keeps the register's stream 0 pointing at the live reader.
                    baseform.reg.Inputoutput.inputstream[0] = input_stream;
                    return true;
                case 'Z':
                    // finishing
                    outstream_group.outtext.Write (t_res.before);
                    outstream_group.outtext.Close ();
                    outstream_group.outtext = null;
                    outstream_group = null;
                    input_stream.Close ();
                    input_stream = null;
                    // Clears the register slot as well, so no closed stream stays reachable
                    // through it.
                    baseform.reg.Inputoutput.inputstream[0] = null;
                    return false;
                case 'A':
                    // abandoning!
                    outstream_group.outtext.Close ();
                    outstream_group.outtext = null;
                    outstream_group = null;
                    input_stream.Close ();
                    input_stream = null;
                    baseform.reg.Inputoutput.inputstream[0] = null;
                    // destroy any recently constructed job descriptions in situ as they
                    // will be re-constructed from the input files shortly
                    string[] files = System.IO.Directory.GetFiles (well_directory);
                    foreach (string f in files)
                        File.Delete (f);
                    baseform.activityreport.Text = "Input document abandoned.";
                    return false;
            }
            // should be not reached.
            return false;
        }
        private Terminator_Result search_for_terminator (string text) {
            int text_length;
            int abc_pos;
            char type_letter;
            switch (input_stream.DevType) {
                case DeviceType.PAPER_TAPE:
                    /* look for '***' followed by { C | T | A | Z } */
                    text_length = text.Length;
                    // Four characters is the shortest possible mark, such as "***Z".
                    if (text_length < 4)
                        return new Terminator_Result ();
                    if ((abc_pos = text.IndexOf ("***")) < 0)
                        return new Terminator_Result ();
                    // A line ending in "***" has no type letter, so it is taken as plain text.
                    if (abc_pos + 3 == text_length)
                        return new Terminator_Result ();
                    switch ((type_letter = (text[abc_pos + 3]))) {
                        case 'z':
                        case 'Z':
                            /* relocate text, C | T | A | Z, text */
                            return new Terminator_Result (
                            'Z',
                            text.Substring (0, abc_pos),
                            "");
                        case 't':
                        case 'T':
                            /* relocate text, C | T | A | Z, text */
                            return new Terminator_Result (
                            'T',
                            text.Substring (0, abc_pos),
                            "");
                        case 'c':
                        case 'C':
                            /* step page, relocate text, C | T | A | Z, text */
                            return new Terminator_Result (
                            'C',
                            text.Substring (0, abc_pos),
                            text.Substring (abc_pos + 4));
                        case 'a':
                        case 'A':
                            /* act on C | T | A | Z, aborting text*/
                            return new Terminator_Result ('A');
                        default:
                            return new Terminator_Result ();
                    }
                case DeviceType.CARDS:
                    /* look for '⅞' at the beginning and C | T | A | Z at the end of the text */
                    text_length = text.Length;
                    // For cards a line that starts with the mark but ends in any other letter
                    // still counts as 'Z'. Text on the card is dropped.
                    if (text_length < 2)
                        return new Terminator_Result ();
                    if (text[0] != '\u215E')
                        return new Terminator_Result ();
                    switch ((type_letter = (text[text_length - 1]))) {
                        case 'z':
                        case 'Z':
                            /*relocate text leaving out both '⅞?, 
                             C | T | A | Z, text */
                            return new Terminator_Result ('Z');
                        case 't':
                        case 'T':
                            /*relocate text leaving out both '⅞?, 
                             C | T | A | Z, text */
                            return new Terminator_Result ('T');
                        case 'c':
                        case 'C':
                            /*step page, relocate text leaving out both '⅞? 
                             C | T | A | Z, text */
                            return new Terminator_Result ('C');
                        case 'a':
                        case 'A':
                            /*act on C | T | A | Z, aborting text*/
                            return new Terminator_Result ('A');
                        default:
                            return new Terminator_Result ('Z');
                    }
                default:
                    /* syserr*/
                    return null;
            }
        }
    }
}
