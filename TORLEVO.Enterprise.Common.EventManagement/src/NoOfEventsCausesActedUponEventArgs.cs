/*
 * Reports how many items were acted upon, together with a page number and an EventHandledState
 * value, as serializable event arguments. Its contract namespace differs from its C# namespace.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
 
 
namespace TORLEVO.Enterprise.Common.EventManagement
{
    [DataContract(Namespace = "TORLEVO.Enterprise.Client.Core.Event")]
    public class NoOfEventsCausesActedUponEventArgs : EventArgs
    {
        [DataMember]
        private int _noOfItemsActedUpon;
        [DataMember]
        private EventHandledState _dataGridType;
        /// <summary>
        /// No range is enforced here or in NoOfItemsActedUpon, so zero or negative values are
        /// stored as given.
        /// </summary>
        [DataMember]
        private int _pageNumber;

        
        public int NoOfItemsActedUpon
        {
            get { return _noOfItemsActedUpon; }
            set { this._noOfItemsActedUpon = value; }
        }

        public EventHandledState DataGridType
        {
            get { return _dataGridType; }
            set { _dataGridType = value; }
        }

        public int PageNumber
        {
            get { return _pageNumber; }
            set { _pageNumber = value; }
        }
    }
}
