/*
 * Declares the shared shape of a link between a personnel record and a clearance: the person by ID
 * and object, the clearance by ID, source and target ObjectKeys, and bookkeeping for processing
 * order, the number of changes in the current transaction and whether the parent was deleted.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;


namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("BBBDA7CC-84E8-4153-8D29-498EB82D0546")]
	[ComVisible(true)]
    public interface IPersonnelClearancePairBase : IObject, IDataServiceObject
    {
        int PersonnelID { get; set; }
        /// <summary>
        /// Personnel is settable, while Parent returns an IPersonnel with no setter.
        /// </summary>
        IPersonnel Personnel { get; set; }
        int ClearanceID { get; set; }
        IPersonnel Parent { get; }
        bool IsValidated { get; set; }

        /// <summary>
        /// Gets or sets the name of the personnel.
        /// </summary>
        /// <value>The name of the personnel.</value>
        string PersonnelName { get; set; }
        
        ObjectKey SourceKey { get; set; }
        ObjectKey TargetKey { get; set; }

        int ProcessingOrder { get; set; }
        int NumberOfChangesThisTransaction { get; set; }
        bool ParentIsDeleted { get; set; }
    }
}
