/*
 * Answers IDebugger calls without keeping any state: memory reads return zero-filled buffers of
 * the requested length, writes are dropped, status registers come back as three zero bytes,
 * breakpoints are never stored and the PC always reads as zero.
 */
using emulare.Log;

namespace emulare.DebugServer
{
    class StubDebugger : IDebugger
    {
        public void Reset()
        {
        }

        public byte[] ReadMemory(int address, int count)
        {
            return new byte[count];
        }

        public void WriteMemory(int address, int count, byte[] buf)
        {
        }

        public void SetPC(uint address)
        {
        }

        public byte[] GetCPUStatusRegisters()
        {
            return new byte[3];
        }

        public void ClearAllBreakPoints()
        {
        }

        public void AddBreakPoint(uint PC)
        {
        }

        public void RemoveBreakPoint(uint PC)
        {
        }

        public bool HasBreakPoint(uint PC)
        {
            return false;
        }

        public void SingleStep()
        {
            // Single stepping only halts the shared BoardCrystal instance, and StopSingleStep does
            // nothing to undo it.
            BoardCrystal.Instance().halt();
        }

        public void StopSingleStep()
        {
        }

        public uint GetPC()
        {
            return 0;
        }
    }
}
