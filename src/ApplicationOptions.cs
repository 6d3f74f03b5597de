/*
 * Holds a process-wide logAll flag, and every read or write of it takes a lock on one shared
 * static object.
 */
namespace emulare
{
    public class ApplicationOptions
    {
        private static bool _logAll = false;
        /// <summary>
        /// Lock object used by both accessors of logAll.
        /// </summary>
        private static object sem = new object();

        public static bool logAll
        {
            get
            {
                lock (sem)
                {
                    return _logAll;
                }
            }
            set
            {
                lock (sem)
                {
                    _logAll = value;
                }
            }
        }

    }
}
