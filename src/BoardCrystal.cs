using emulare.Log;

namespace emulare
{
    /// <summary>
    /// The board's clock: the emulation advances only while it runs.
    /// </summary>
    class BoardCrystal
    {
        #region Variables

        private static readonly BoardCrystal _instance = new BoardCrystal();
        /// <summary>
        /// Shared lock object for the running state.
        /// </summary>
        private static object sem = new object();
        private bool _running = false;

        #endregion

        #region Methods

        /// Returns the board's one crystal.
        internal static BoardCrystal Instance()
        {
            return _instance;
        }

        /// True between start() and halt().
        internal bool running
        {
            get
            {
                lock (sem)
                {
                    return _running;
                }
            }
        }

        /// Sets the clock running.
        internal void start()
        {
            lock (sem)
            {
                _running = true;
            }
        }

        /// Stops the clock.
        internal void halt()
        {
            lock (sem)
            {
                _running = false;
            }
            Logger.log("Board clock halted");
        }

        #endregion
    }
}
