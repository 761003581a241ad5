/*
 * Defines ReportIdentification, a key for a report made of a descriptor GUID and a main table
 * name, with equality and hashing based on both parts. It also defines RunningReportEventArgs,
 * whose settable Stop flag carries a handler's answer back to whoever raised the event.
 */
using System;

using DataDynamics.ActiveReports;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    public sealed class ReportIdentification
    {
        #region Fields
        private System.Guid _descriptorGuid;
        private string _tableName;
        #endregion

        #region Properties
        public Guid DescriptorGuid
        {
            get { return _descriptorGuid; }
            set { _descriptorGuid = value; }
        }

        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        #endregion

        #region Constructors
        public ReportIdentification()
        {
            _descriptorGuid = System.Guid.Empty;
            _tableName = "";
        }

        public ReportIdentification(System.Guid descriptorGuid, string tableName)
        {
            _descriptorGuid = descriptorGuid;
            _tableName = tableName;
        }

        /// <summary>
        /// Throws NullReferenceException if descriptor is null, because its members are read before
        /// the body runs.
        /// </summary>
        public ReportIdentification(DataDescriptor descriptor)
            : this(descriptor.DescriptorGuid, descriptor.MainTable)
        {
        }

        #endregion

        #region Equals
        //See the full list of guidelines at
        //   http://go.microsoft.com/fwlink/?LinkID=85237  
        //and also the guidance for operator== at
        //   http://go.microsoft.com/fwlink/?LinkId=85238
        public override bool Equals(object obj)
        {
            bool res = false;

            ReportIdentification ri = obj as ReportIdentification;
            if (ri != null)
            {
                // The table names are compared ordinally and case-sensitively; a null table name
                // set through the property throws here.
                res = _descriptorGuid.Equals(ri._descriptorGuid) &&
                      _tableName.Equals(ri._tableName);
            }

            return res;
        }
        #endregion
        #region GetHashCode
        public override int GetHashCode()
        {
            // Concatenates the GUID text and table name, so equal identifications hash alike; a
            // null table name throws on ToString.
            return (_descriptorGuid.ToString() + _tableName.ToString()).GetHashCode();
        }
        #endregion
    }

    public class RunningReportEventArgs : EventArgs
    {
        private bool _stop;
        public bool Stop
        {
            get { return _stop; }
            set { _stop = value; }
        }
    }

}
