/*
 * Reports high activity, meaning the number of simultaneously running service requests reached a
 * limit. It carries the count, limit, start time, a window in minutes and a write flag, all
 * read-only after construction. Converting it to a web-service notification sends only the
 * sender's notification key and this type's full name, not the activity figures.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Xml.Serialization;

    /// <summary>
    /// When a high thread activity is detected the caller receives a copy of this.
    /// High thread-usage indications are raised if a specified number of service requests are running simultaneously.
    /// </summary>
    [Serializable]   
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
    [XmlRoot(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class HighActivityEventArgs : CrossFireEventArgs, IWSNotification
    {
        /// <summary>
        /// DataMember sits on the fields rather than the get-only properties, so data-contract
        /// serialization writes and restores the fields directly.
        /// </summary>
        [DataMember]
        private int _count;
        [DataMember]
        private int _limit;
        [DataMember]
        private DateTime _start;
        [DataMember]
        private int _minutes;
        [DataMember]
        private bool _writes;

        public int Count
        {
            get
            {
                return _count;
            }
        }

        public int Limit
        {
            get
            {
                return _limit;
            }
        }

        public DateTime Start
        {
            get
            {
                return _start;
            }
        }

        /// <summary>
        /// Exposes the minutes value passed to the constructor under a different name.
        /// </summary>
        public int TimeLimit
        {
            get
            {
                return _minutes;
            }
        }

        /// <summary>
        /// Exposes the writes flag passed to the constructor.
        /// </summary>
        public bool Write
        {
            get
            {
                return _writes;
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public HighActivityEventArgs(Guid contextId, int count, int limit, DateTime start, int minutes, bool writes)
            : base(contextId)
        {
            _count = count;
            _limit = limit;
            _start = start;
            _minutes = minutes;
            _writes = writes;
        }

        public WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture)
        {
            return new WSNotification(sender.NotificationKey, this.GetType().FullName);
        }
    }
}
