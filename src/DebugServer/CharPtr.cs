namespace emulare.DebugServer
{
    /// In C#, there is no reference to an element of an array. This structure is
    /// used as a substitute. The weird °Clone()° method is due to the structure mutability.
    internal struct CharPtr
    {
        #region Variables

        /// <summary>
        /// Zero-based position in _buffer; the indexer adds its argument to it, so [0] is the
        /// current char and [-1] the one before.
        /// </summary>
        internal int index;
        internal char[] _buffer;

        #endregion

        #region Constructors

        /// Initializes a new instance of the structure 
        /// referencing the specified array.
        internal CharPtr(char[] buffer)
        {
            index = 0;
            _buffer = buffer;
        }

        #endregion

        #region Methods

        /// Gets or sets the char at the specified index 
        /// relative to the current index.
        internal char this[int i]
        {
            get
            {
                // Throws IndexOutOfRangeException when index + i falls outside _buffer; nothing
                // else checks the range.
                return _buffer[index + i];
            }
            set
            {
                _buffer[index + i] = value;
            }
        }

        ///Post-increment the current index
        public static CharPtr operator ++(CharPtr p)
        {
            // p is a copy of the caller's struct, so this changes only the returned value; the
            // caller's variable moves only when the result is assigned back, as p++ does.
            p.index = p.index + 1;
            return p;
        }

        ///Add a positive integer
        public static CharPtr operator +(CharPtr p, int offset)
        {
            p.index = p.index + offset;
            return p;
        }

        /// Returns a copy of this structure.
        internal CharPtr Clone()
        {
            // The copy shares _buffer, so writes through either one are seen by both; only the
            // position is independent.
            return new CharPtr(_buffer) { index = index };
        }

        #endregion
    }
}
