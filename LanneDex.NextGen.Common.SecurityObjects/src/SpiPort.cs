/*
 * Defines a persistable data-service object whose only stored state is an integer index, kept in a
 * private field that the Index property reads and writes directly.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

    [ClassDescription(typeof(SpiPort), "SpiPortDescription"), Guid("9CE908AC-90FE-48C6-BF15-2D06084EE933"), ConfigurableClass(IsExportable=false), PersistentClass("SpiPort", true), UserSelectable(UserSelectableParams.Description), DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
    public class SpiPort : DataServiceObject
    {
        /// <summary>
        /// Only fields marked DataMember are serialized by the data contract, and the member name
        /// defaults to the field name, so renaming _index changes the serialized form.
        /// </summary>
        [DataMember]
        private int _index;
        [Configurable(ConfigurableParams.Label), NoAuditDetail(NoAuditDetailAttributeOptions.AuditDetail | NoAuditDetailAttributeOptions.TourPageVerifyContent), PropertyCacheEnabled("")]
        public int Index
        {
            get
            {
                return this._index;
            }
            set
            {
                this._index = value;
            }
        }

        /// <summary>
        /// Adds no checks beyond the base class, so Index is not range-checked here.
        /// </summary>
        protected override void Validate()
        {
            base.Validate();
        }
    }
}
