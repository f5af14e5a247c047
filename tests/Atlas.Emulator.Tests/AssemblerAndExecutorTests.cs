using System.IO;
using System.Windows.Forms;
using atlas;
using Xunit;

namespace Atlas.Emulator.Tests
{
    public class AssemblerAndExecutorTests
    {
        // B1 counts the passes of a loop that B2 counts down from 10: 11 passes.
        private const string Loop =
            "T\n" +
            "LOOP TEST\n" +
            "1)121,1,0,0        | B1 := 0\n" +
            "121,2,0,10         | B2 := 10\n" +
            "3)124,1,0,1        | B1 := B1 + 1\n" +
            "203,127,2,A3       | while B2 was not zero, B2 := B2 - 1 and back to 3)\n" +
            "1117,0,0,0         | end of program\n" +
            "EA1\n";

        [Fact]
        public void Loop_program_is_compiled_into_store_and_run_to_its_end()
        {
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "loop.abl", Loop), f.Messages);
                // First instruction at block 1, word 0: 121 1 0 0.
                Assert.Equal(new HalfWord("121", "1", "0").Integer, BaseForm.store.getWord(0x1000).half_word[0].Integer);
                Assert.Equal(0x1000, f.reg.BRegisters[127]);

                f.Continue_requested();

                Assert.Equal(11 << 3, f.reg.BRegisters[1]);
                Assert.Equal(0, f.reg.BRegisters[2]);
                Assert.Equal(AppPhase.READY_TO_START, f.Phase);
                Assert.Contains("Program ended.", f.Messages);
                return 0;
            });
        }

        [Fact]
        public void Single_shot_obeys_one_instruction_and_a_breakpoint_stops_the_run()
        {
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "loop.abl", Loop), f.Messages);
                f.Oneshot_requested();
                f.Oneshot_requested();
                Assert.Equal(0x1010, f.reg.BRegisters[127]);
                Assert.Equal(10 << 3, f.reg.BRegisters[2]);

                // A breakpoint on word 3 (the count-down) stops the run before it, after one pass.
                BaseForm.store.get_extant_block(1).change_debug_status(3);
                f.Continue_requested();
                Assert.Equal(0x1018, f.reg.BRegisters[127]);
                Assert.Equal(1 << 3, f.reg.BRegisters[1]);
                Assert.Equal(AppPhase.RUNNING, f.Phase);
                return 0;
            });
        }

        [Fact]
        public void Floating_point_constants_are_added_and_stored()
        {
            const string source =
                "T\n" +
                "FLOATING POINT\n" +
                "1)324,0,0,A2       | acc := 1.5\n" +
                "320,0,0,A3         | acc := acc + 2.25 (rounded)\n" +
                "356,0,0,A4         | store acc\n" +
                "1117,0,0,0\n" +
                "2)F1.5\n" +
                "3)F2.25\n" +
                "4)F0\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "float.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Equal(3.75, f.reg.Accumulator.acc.Double, 6);
                // A4 is the word after the two constants, which follow the four instructions.
                Assert.Equal(3.75, new floating(BaseForm.store.getWord(0x1000 + 6 * 8)).Double, 6);
                return 0;
            });
        }

        [Fact]
        public void Input_stream_is_read_and_copied_to_an_output_stream()
        {
            const string source =
                "T\n" +
                "COPY INPUT TO OUTPUT\n" +
                "1)1050,0,0,1       | select input stream 1\n" +
                "1072,0,0,0         | define output stream 0 as the line printer\n" +
                "1060,0,0,0         | select output stream 0\n" +
                "2)1054,3,0,A3      | B3 := next character; at the end to 3)\n" +
                "172,3,0,8          | compare it with a new line (64)\n" +
                "224,127,0,A4       | new line: to 4)\n" +
                "1064,0,3,0         | write the character\n" +
                "121,127,0,A2       | and on to the next\n" +
                "4)1065,0,0,0       | end the line\n" +
                "121,127,0,A2\n" +
                "3)1117,0,0,0\n" +
                "EA1\n";
            string data = Path.Combine(Machine.Directory_, "data.txt");
            File.WriteAllText(data, "HELLO ATLAS\nSecond line 1962\n");
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "copy.abl", source), f.Messages);
                f.reg.Inputoutput.inputstream[1] = new Input(data, DeviceType.CARDS, f.reg, 1);
                f.Continue_requested();
                Assert.Contains("Program ended.", f.Messages);
                Assert.Equal("HELLO ATLAS\r\nSecond line 1962\r\n", f.reg.Inputoutput.outputstream[0].Text);
                return 0;
            });
        }

        [Fact]
        public void Wrong_source_is_reported_line_by_line_and_nothing_is_left_to_run()
        {
            const string source =
                "T\n" +
                "WRONG\n" +
                "1)121,1,0,0\n" +
                "9121,1,0,0         | no such function\n" +
                "121,200,0,0        | no B-line 200\n" +
                "121,127,0,A7       | A7 is never set\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.False(Machine.Compile(f, "wrong.abl", source));
                Assert.Contains("Error in line 4 '9121,1,0,0'.  Illegal function '9121'.", f.Messages);
                Assert.Contains("Error in line 5 '121,200,0,0'.  Ba too big.", f.Messages);
                Assert.Contains("Error in line 6 '121,127,0,A7'.  Label A7/0L0 not set.", f.Messages);
                Assert.Contains("3 source code errors have been encountered.", f.Messages);
                Assert.Equal(AppPhase.COMPILE_FAILED, f.Phase);
                f.Continue_requested();
                Assert.Contains("Nothing to run", f.Messages);
                return 0;
            });
        }

        [Fact]
        public void Illegal_instruction_stops_the_program_with_its_error()
        {
            const string source =
                "T\n" +
                "ILLEGAL\n" +
                "1)121,1,0,5\n" +
                "0,0,0,0            | function 0 is not an instruction\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "illegal.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Contains("ILLEGAL INSTRUCTION", f.reg.error_report);
                Assert.Equal(5 << 3, f.reg.BRegisters[1]);
                Assert.Equal(AppPhase.READY_TO_START, f.Phase);
                return 0;
            });
        }

        [Fact]
        public void Bracketed_comment_leaves_the_address_before_it_whole()
        {
            const string source =
                "T\n" +
                "COMMENT\n" +
                "1)121,1,0,10[B1 := 10]\n" +
                "1117,0,0,0\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "comment.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Equal(10 << 3, f.reg.BRegisters[1]);
                return 0;
            });
        }

        [Fact]
        public void Unsetting_one_preset_keeps_the_others()
        {
            const string source =
                "T\n" +
                "PRESETS\n" +
                "P1=5\n" +
                "P2=7\n" +
                "U2\n" +
                "1)121,1,0,P1\n" +
                "1117,0,0,0\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "presets.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Equal(5 << 3, f.reg.BRegisters[1]);
                return 0;
            });
        }

        [Fact]
        public void Division_by_zero_in_an_address_is_reported_as_a_source_error()
        {
            const string source =
                "T\n" +
                "DIVIDE\n" +
                "1)121,1,0,4q0\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.False(Machine.Compile(f, "divide.abl", source));
                Assert.Contains("Division by zero in address.", f.Messages);
                return 0;
            });
        }

        [Fact]
        public void Block_written_to_a_free_tape_reads_back_into_another_block()
        {
            const string source =
                "T\n" +
                "TAPE\n" +
                "1)121,1,0,77       | B1 := 77\n" +
                "113,1,0,2:0        | the half word at 2:0 := B1\n" +
                "1011,5,0,0         | mount a free tape on channel 5\n" +
                "1004,5,0,2:0       | write block 2 on it\n" +
                "1001,5,0,1         | back to its block 1\n" +
                "1002,5,0,3:0       | and read that into block 3\n" +
                "101,2,0,3:0        | B2 := the half word at 3:0\n" +
                "1117,0,0,0\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "tape.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Contains("Program ended.", f.Messages);
                Assert.Equal(77 << 3, f.reg.BRegisters[2]);
                Assert.Equal(1, f.reg.Inputoutput.oneinchtape[5].Length);
                return 0;
            });
        }

        [Fact]
        public void Extracode_enters_its_fixed_store_routine_and_returns_to_the_program()
        {
            // Extracode 1300 is entered at J4 + block 1, word 256 under B126; the routine adds
            // 100 to B1 and its last order (function 0567) hands control back to B127.
            const string fixedStore =
                "T\n" +
                "FIXED STORE\n" +
                "*=2049:256\n" +
                "124,1,0,100\n" +
                "567,0,0,0\n";
            const string program =
                "T\n" +
                "EXTRACODE\n" +
                "1)121,1,0,5\n" +
                "1300,0,0,0         | extracode 1300\n" +
                "124,1,0,1\n" +
                "1117,0,0,0\n" +
                "EA1\n";
            File.WriteAllText(Path.Combine(Machine.Directory_, "fixed.abl"), fixedStore);
            Machine.Run(f =>
            {
                Assert.True(f.compile_file(Path.Combine(Machine.Directory_, "fixed.abl"), true), f.Messages);
                Assert.True(Machine.Compile(f, "extracode.abl", program), f.Messages);
                f.Continue_requested();
                Assert.Contains("Program ended.", f.Messages);
                Assert.Equal(106 << 3, f.reg.BRegisters[1]);
                Assert.Equal(127, f.reg.controlregisternumber);
                return 0;
            });
        }

        [Fact]
        public void Compiler_defined_on_the_supervisor_tape_is_loaded_and_entered_when_called()
        {
            const string define =
                "T\n" +
                "DEFINE\n" +
                "1)121,1,0,A2       | B1 := the compiler's entry\n" +
                "1141,1,0,A3        | the program in store becomes compiler CP\n" +
                "1117,0,0,0\n" +
                "2)121,2,0,42       | the compiler itself: B2 := 42\n" +
                "1117,0,0,0\n" +
                "3)C CP\n" +
                "EA1\n";
            const string call =
                "T\n" +
                "CALL\n" +
                "1)1147,0,0,A2      | call compiler CP\n" +
                "1117,0,0,0\n" +
                "2)C CP\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "define.abl", define), f.Messages);
                f.Continue_requested();
                Assert.Contains("Program ended.", f.Messages);

                Assert.True(Machine.Compile(f, "call.abl", call), f.Messages);
                f.Continue_requested();
                Assert.Equal(42 << 3, f.reg.BRegisters[2]);
                Assert.Equal(AppPhase.READY_TO_START, f.Phase);
                return 0;
            });
        }

        [Fact]
        public void Library_asked_for_by_L_is_compiled_at_E_and_its_routine_is_called()
        {
            const string libraries =
                "L3\n" +
                "ADD ONE\n" +
                "1)124,1,0,1        | B1 := B1 + 1\n" +
                "121,127,90,0       | back to the link in B90\n" +
                "ZL\n";
            const string program =
                "T\n" +
                "LIBRARY CALL\n" +
                "L3\n" +
                "1)121,1,0,5\n" +
                "121,90,127,1       | link: B90 := the word after the jump\n" +
                "121,127,0,A1/0L3   | to label 1 of library 3\n" +
                "1117,0,0,0\n" +
                "EA1\n";
            File.WriteAllText(Path.Combine(Machine.Directory_, ABL_BasicSourceToken.LIBRARY_FILE), libraries);
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "library.abl", program), f.Messages);
                Assert.Contains("Compiling library L3 named 'ADD ONE'.", f.Messages);
                f.Continue_requested();
                Assert.Contains("Program ended.", f.Messages);
                Assert.Equal(6 << 3, f.reg.BRegisters[1]);
                return 0;
            });
        }

        [Fact]
        public void Floating_point_sign_and_exponent_overflow_are_seen()
        {
            const string source =
                "T\n" +
                "SIGN AND OVERFLOW\n" +
                "1)324,0,0,A2       | acc := -1.5\n" +
                "237,1,0,5          | acc negative: B1 := 5\n" +
                "324,0,0,A3         | acc := 1e60\n" +
                "342,0,0,A3         | acc := acc * 1e60, past the largest exponent\n" +
                "341,0,0,0          | check the exponent\n" +
                "1117,0,0,0\n" +
                "2)F-1.5\n" +
                "3)F1e60\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "overflow.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Equal(5 << 3, f.reg.BRegisters[1]);
                Assert.Contains("Exponent overflow", f.reg.error_report);
                return 0;
            });
        }

        [Fact]
        public void Load_negative_unstandardised_negates_the_number_loaded()
        {
            const string source =
                "T\n" +
                "LOAD NEGATIVE\n" +
                "1)315,0,0,A2       | acc := -1.5\n" +
                "1117,0,0,0\n" +
                "2)F1.5\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "negative.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Equal(-1.5, f.reg.Accumulator.acc.Double, 6);
                return 0;
            });
        }

        [Fact]
        public void Local_time_limit_set_by_extracode_1123_stops_the_program()
        {
            const string source =
                "T\n" +
                "LOCAL TIME LIMIT\n" +
                "1)1123,0,0,1       | local time limit: one unit\n" +
                "121,2,0,100000     | B2 := 100000\n" +
                "2)203,127,2,A2     | count B2 down to zero\n" +
                "1117,0,0,0\n" +
                "EA1\n";
            Machine.Run(f =>
            {
                Assert.True(Machine.Compile(f, "timelimit.abl", source), f.Messages);
                f.Continue_requested();
                Assert.Contains("COMPUTING TIME EXCEEDED", f.reg.error_report);
                Assert.NotEqual(0, f.reg.BRegisters[2]);
                return 0;
            });
        }

        [Fact]
        public void Store_sizes_that_OK_returns_are_the_ones_shown()
        {
            Machine.Run(f =>
            {
                using (ConfigureHardwareForm d = new ConfigureHardwareForm(100, 1100, 0))
                {
                    d.Show();
                    Application.DoEvents();
                    Button ok = (Button)d.Controls["OKButton"];
                    // Core 1000 with drum 1100 exceeds 2048 blocks; drum 1900 still does with core 1000.
                    d.Controls["CoreStoreSizeTextBox"].Text = "1000";
                    Assert.False(ok.Visible);
                    d.Controls["DrumStoreSizeTextBox"].Text = "1900";
                    Assert.False(ok.Visible);
                    d.Controls["DrumStoreSizeTextBox"].Text = "1000";
                    ok.PerformClick();
                    Assert.Equal(DialogResult.OK, d.DialogResult);
                    Assert.Equal(1000, d.CoreLimit);
                    Assert.Equal(1000, d.DrumLimit);
                }
                return 0;
            });
        }

        [Fact]
        public void Supervisor_tape_checked_when_none_is_stored_is_chosen()
        {
            Machine.Run(f =>
            {
                RegistryAccess.delete("Supervisor Filename");
                using (OneInchTapeOrDiscSelectionDialogue d = new OneInchTapeOrDiscSelectionDialogue(
                    new string[][] { new string[] { "first", "second" }, new string[0] }, f.reg))
                {
                    d.Show();
                    Application.DoEvents();
                    d.One_inch_tape_list_control.SetItemChecked(0, true);
                    ((Button)d.Controls["OK_button"]).PerformClick();
                    Assert.Equal(DialogResult.OK, d.DialogResult);
                    Assert.Equal("io/tape/first.atlastape", RegistryAccess.getcurrent("Supervisor Filename", null));
                }
                return 0;
            });
        }
    }
}
