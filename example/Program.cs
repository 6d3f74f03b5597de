/*
 * Starts the shared clock with logging on, prints stub debugger readings, then shows the clock
 * state before and after one single step.
 */
using System;
using emulare;
using emulare.DebugServer;

ApplicationOptions.logAll = true;
BoardCrystal.Instance().start();
IDebugger debugger = new StubDebugger();

Console.WriteLine("Memory at 0x0000: " + BitConverter.ToString(debugger.ReadMemory(0x0000, 4)));
Console.WriteLine("PC: " + debugger.GetPC());
Console.WriteLine("Clock running: " + BoardCrystal.Instance().running);
debugger.SingleStep();
Console.WriteLine("Clock running: " + BoardCrystal.Instance().running);
