namespace emulare.DebugServer
{
    /// No pointers-to-pointers in C#, let's create our own.
    class CharPtrPtr
    {
        #region Variables

        private int index;
        private char[] _buffer;

        #endregion

        #region Constructors

        /// Initializes a new instance of the class 
        /// referencing the specified array.
        internal CharPtrPtr(char[] buffer)
        {
            index = 0;
            _buffer = buffer;
        }

        /// Initializes a new instance of the class 
        /// initialized with the specified Ptr.
        internal CharPtrPtr(CharPtr ptr)
        {
            // Copies the position once; later moves of the CharPtr and of this instance do not
            // affect each other.
            index = ptr.index;
            _buffer = ptr._buffer;
        }

        #endregion

        #region Methods

        internal char this[int i]
        {
            get
            {
                return _buffer[index + i];
            }
            set
            {
                _buffer[index + i] = value;
            }
        }

        ///Post-increment the current index
        public static CharPtrPtr operator ++(CharPtrPtr p)
        {
            // Being a class, this moves the instance itself, so every holder of the reference sees
            // the new position.
            p.index++;
            return p;
        }

        ///Add a positive integer
        public static CharPtrPtr operator +(CharPtrPtr p, int offset)
        {
            // Moves the operand itself and returns the same object, so q = p + 1 also advances p.
            p.index += offset;
            return p;
        }

        /// Returns a copy of this instance.
        internal CharPtrPtr Clone()
        {
            // Separate position over the shared buffer, so moving the copy leaves this instance
            // where it is.
            return new CharPtrPtr(_buffer) { index = index };
        }

        /// Returns a pointer at the same position in the same buffer.
        internal CharPtr GetPtr()
        {
            // Setting both fields makes c definitely assigned without running a constructor.
            CharPtr c;
            c.index = index;
            c._buffer = _buffer;
            return c;
        }

        #endregion
    }
}
