/*
 * Event data holding one key code as a 16-bit signed short, set by the constructor and exposed
 * read-only with no range check.
 */
using System;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    public class VectorKeyboardInputArgs : EventArgs
    {
        private short _keycode;

        public VectorKeyboardInputArgs(short keycode)
        {
            _keycode = keycode;
        }

        public short KeyCode
        {
            get { return _keycode; }
        }
    }
}
