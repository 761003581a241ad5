/*
 * Event data for a change to one property's cause list: whether it was removed, how many entries
 * remain and when the change happened. As a data contract, its private fields travel with it when
 * serialized.
 */
namespace LanneDex.CrossFire.Common.EventServer
{
    using System;
    using System.Runtime.Serialization;
    using System.Diagnostics.CodeAnalysis;

    [DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.EventServer")]
    public sealed class CauseListChangedEventArgs : EventArgs 
    {
        [DataMemberAttribute]
        private string _property;
        [DataMemberAttribute]
        private bool _removed;
        [DataMemberAttribute]
        private int _count;
        [DataMemberAttribute]
        private DateTime _time;

        /// <summary>
        /// Count starts at -1 unless removed is true, in which case it is 0. Time stays at
        /// DateTime's default value.
        /// </summary>
        public CauseListChangedEventArgs(string property, bool removed) : base()
        {
            this._property = property;
            this._removed = removed;
            this._count = -1;
            if(this._removed)
            {
                this._count = 0;
            }
        }

        /// <summary>
        /// Removed comes from count rather than being passed in. Count 0 gives Removed true, while
        /// count 3 gives Removed false with Count 3. These assignments override what the chained
        /// constructor set.
        /// </summary>
        public CauseListChangedEventArgs(string property, DateTime dateTimeUTC, int count) : this(property, false)
        {
            this._count = count;
            this._removed = count == 0;
            this._time = dateTimeUTC;
        }

        [SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads",
        Justification = "This tuns off a type conversion warning for struct, don't know what is wrong")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings",
        Justification = "This tuns off a type conversion warning for struct, don't know what is wrong")]
        public string Property
        {
            get 
            {
                return this._property;
            }
        }

        public bool Removed
        {
            get 
            {
                return this._removed;
            }
        }

        public int Count
        {
            get 
            {
                return this._count;
            }
        }

        public System.DateTime Time
        {
            get { return this._time; }
        }
    }
    
}
