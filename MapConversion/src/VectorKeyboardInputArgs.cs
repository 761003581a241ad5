using System;

namespace MapConversion
{
    /// <summary>
    /// Arguments for vector keyboard input events
    /// </summary>
    public class VectorKeyboardInputArgs : EventArgs
    {
        /// <summary>
        /// The raw key code as a short, stored without conversion to Keys.
        /// </summary>
        private short _keycode;
        /// <summary>
        /// Constructor for the vector keyboard input event arguments
        /// </summary>
        public VectorKeyboardInputArgs(short keycode)
        {
            this._keycode = keycode;
        }
        /// <summary>
        /// Gets the key code
        /// </summary>
        public short KeyCode
        {
            get { return this._keycode; }
        }
    }
}
