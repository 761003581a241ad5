/*
 * Builds one fixed array of types in the constructor and hands it out through the IKnownTypes
 * contract. The list covers the data service object and its list, the collection and criteria
 * classes, a result dictionary keyed by ObjectIdentifier, and an array of update commands.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Schema;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class DataServiceLayerKnownTypes : IKnownTypes
    {
        private Type[] _knownTypes;

        public DataServiceLayerKnownTypes()
        {
            _knownTypes = new Type[] {
                typeof(CoreDSO),
                typeof(List<CoreDSO>),
                typeof(ObservableDSOCollection),
                typeof(ObservableCollectionCriteria),
                typeof(CollectionCriteria),
                typeof(InStatementInfo),
                typeof(Dictionary<ObjectIdentifier, ServerResult>),
                typeof(SynchronizationVerification),
                typeof(UpdateObjectCommand[])
            };
        }

        #region IKnownTypes Members

        /// <summary>
        /// Returns the same array instance on every read, so any change to an element is seen by
        /// every later caller.
        /// </summary>
        public Type[] GetKnownTypes
        {
            get { return _knownTypes; }
        }

        #endregion
    }
}
