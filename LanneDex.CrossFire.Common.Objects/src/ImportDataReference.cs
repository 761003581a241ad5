/*
 * Identifies one item of import data by its source GUID, its data GUID and a tag, and serializes
 * these fields through a data contract. Equality compares these three values with any
 * IImportDataReference. The hash is taken from ToString, which joins the same three values, so
 * equal references hash alike. Parameters and IsConnectionError can be changed and play no part in
 * identity.
 */
using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract]
    public class ImportDataReference : IImportDataReference
    {
        [DataMember]
        private Guid _importSourceGuid;
        [DataMember]
        private Guid _dataGuid;
        [DataMember]
        private string _dataTag;
        [DataMember]
        private object _parameters;
        [DataMember]
        private bool _isConnectionError;

        public ImportDataReference(Guid importSourceGuid, Guid dataGuid, string dataTag)
        {
            _importSourceGuid = importSourceGuid;
            _dataGuid = dataGuid;
            _dataTag = dataTag;
        }

        /// <summary>
        /// Each call makes a new random data GUID, so two references built this way for the same
        /// source and tag are never equal.
        /// </summary>
        public ImportDataReference(IImportSource importSource, string dataTag)
            : this(importSource.GUID, Guid.NewGuid(), dataTag)
        {
        }

        /// <summary>
        /// Always false here; derived classes may override it.
        /// </summary>
        public virtual bool IsManualImport
        {
            get { return false; }
        }

        #region IImportDataReference Members

        public Guid ImportSourceGUID
        {
            get { return _importSourceGuid; }
        }

        public Guid DataGUID
        {
            get { return _dataGuid; }
        }

        public string DataTag
        {
            get { return _dataTag; }
        }

        public object Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public bool IsConnectionError
        {
            get { return _isConnectionError; }
            set { _isConnectionError = value; }
        }

        #endregion

        public override bool Equals(object obj)
        {
            bool eq = false;
            IImportDataReference otherReference = obj as IImportDataReference;
            if (otherReference != null)
            {
                // Reads the other object only through the interface, so comparing with an
                // ImportErrorReference throws NotSupportedException from its getters.
                eq = (_importSourceGuid == otherReference.ImportSourceGUID && 
                        _dataGuid == otherReference.DataGUID && 
                        _dataTag == otherReference.DataTag);
            }
            return eq;
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        public override string ToString()
        {
            // Joins the values with no separator.
            return _importSourceGuid.ToString() + _dataGuid.ToString() + _dataTag;
        }

    }
}
