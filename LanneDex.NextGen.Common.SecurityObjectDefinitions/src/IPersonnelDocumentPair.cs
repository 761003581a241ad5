/*
 * Declares a COM-visible, importable link between a person and a document. Both sides are held as
 * integer IDs, and the document is also exposed as a key and as an IDocuments object.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("A42441B9-BF90-47e8-8A53-5CBC4D373148")]
	[ComVisible(true)]
	public interface IPersonnelDocumentPair : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        int PersonnelID { get; set; }
        int DocumentID { get; set; }
        /// <summary>
        /// DocumentType and Document are getters only; DocumentKey can be set as well as read.
        /// </summary>
        System.Type DocumentType { get; }
        ObjectKey DocumentKey { get; set; }
        IDocuments Document { get; }
    }
}
