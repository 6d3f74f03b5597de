using System;

namespace emulare.Log
{
    /// <summary>
    /// Writes messages to standard output while ApplicationOptions.logAll is on.
    /// </summary>
    static class Logger
    {
        /// Writes the message as one line, or nothing while logging is off.
        internal static void log(string message)
        {
            if (ApplicationOptions.logAll)
            {
                Console.WriteLine(message);
            }
        }
    }
}
