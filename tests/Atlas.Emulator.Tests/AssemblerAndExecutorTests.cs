using System.IO;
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
    }
}
