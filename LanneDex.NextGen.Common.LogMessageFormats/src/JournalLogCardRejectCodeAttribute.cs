namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Binds a reject code of JournalLogCardRejectCode to its format number
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class JournalLogCardRejectCodeAttribute : System.Attribute
    {
        /// <summary>
        /// The value is set only in the constructor.
        /// </summary>
        private int _format;

        /// <summary>
        /// Number of format
        /// </summary>
        public int Format
        {
            get { return _format; }
        }

        /// <summary>
        /// Constructor. Used from JournalLogCardrejectCode enumeration 
        /// for setting proper format.
        /// </summary>
        public JournalLogCardRejectCodeAttribute( int format )
        {
            // The value is stored without validation, so any int is accepted.
            _format = format;
        }
    }
}
