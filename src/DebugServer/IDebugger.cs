/*
 * Declares what a debug server needs from the board's debugger: reset, memory reads and writes,
 * program-counter access, a register dump, breakpoint management and single stepping.
 */
namespace emulare.DebugServer
{
    /// <summary>
    /// What the debug server asks of the board's debugger.
    /// </summary>
    interface IDebugger
    {
        void Reset();

        byte[] ReadMemory(int address, int count);

        void WriteMemory(int address, int count, byte[] buf);

        void SetPC(uint address);

        byte[] GetCPUStatusRegisters();

        void ClearAllBreakPoints();

        void AddBreakPoint(uint PC);

        void RemoveBreakPoint(uint PC);

        bool HasBreakPoint(uint PC);

        void SingleStep();

        void StopSingleStep();

        uint GetPC();
    }
}
