/*
 * Carries picture bytes with an event; the array is kept as passed, not copied, and Picture can
 * replace it.
 */
using System;

namespace WeldeLix.CrossFire.FicamEnrollmentPlugIn.Client.Component
{
    public class CustomWPFPersonnelControlEventArgs : EventArgs
    {
        private byte[] _picture;
        public CustomWPFPersonnelControlEventArgs(byte[] picture)
        {
            _picture = picture;
        }
        public byte[] Picture
        {
            get { return _picture; }
            set { _picture = value; }
        }
    }
}
