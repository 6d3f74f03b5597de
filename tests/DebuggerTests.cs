/*
 * Checks a stub debugger: its queries return zero-filled results, its commands leave no trace, and
 * SingleStep halts the shared BoardCrystal. SingleStep logs the halt only while
 * ApplicationOptions.logAll is on. Tests that change process-wide state restore it afterwards.
 */
using System;
using System.IO;
using emulare.DebugServer;
using Xunit;

namespace emulare.Tests
{
    public class StubDebuggerTests
    {
        [Fact]
        public void QueriesAnswerZeroAndCommandsAreIgnored()
        {
            IDebugger debugger = new StubDebugger();
            Assert.Equal(new byte[4], debugger.ReadMemory(0x100, 4));
            // The test expects a count of -1 to throw OverflowException.
            Assert.Throws<OverflowException>(() => debugger.ReadMemory(0, -1));
            Assert.Equal(new byte[3], debugger.GetCPUStatusRegisters());
            debugger.SetPC(0x200);
            debugger.AddBreakPoint(0x200);
            // SetPC and AddBreakPoint are expected to have no effect: the PC still reads 0, and no
            // breakpoint is reported at 0x200.
            Assert.Equal(0u, debugger.GetPC());
            Assert.False(debugger.HasBreakPoint(0x200));
        }
    }

    /// Every test that touches the shared BoardCrystal or the console stays in this class.
    public class BoardCrystalTests
    {
        [Fact]
        public void SingleStepHaltsTheClock()
        {
            // The clock is started first, so the assertion shows that SingleStep is what cleared
            // the running flag.
            BoardCrystal.Instance().start();
            IDebugger debugger = new StubDebugger();
            debugger.SingleStep();
            Assert.False(BoardCrystal.Instance().running);
        }

        [Fact]
        public void HaltIsLoggedOnlyWhileLogAllIsOn()
        {
            // Console output and the logAll flag are process-wide, so both are saved here and
            // restored in the finally block even when an assertion fails.
            TextWriter console = Console.Out;
            bool logAll = ApplicationOptions.logAll;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetOut(output);
                IDebugger debugger = new StubDebugger();
                ApplicationOptions.logAll = true;
                debugger.SingleStep();
                Assert.Equal("Board clock halted" + Environment.NewLine, output.ToString());
                // Clearing the captured text lets the next assertion see only what the second step
                // writes.
                output.GetStringBuilder().Clear();
                ApplicationOptions.logAll = false;
                debugger.SingleStep();
                Assert.Equal("", output.ToString());
            }
            finally
            {
                Console.SetOut(console);
                ApplicationOptions.logAll = logAll;
            }
        }
    }
}
