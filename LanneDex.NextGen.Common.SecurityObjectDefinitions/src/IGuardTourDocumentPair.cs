namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    #region Using Directives

    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using System;
    using System.Runtime.InteropServices;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    #endregion

    /// <summary>
    /// GuardTourDomumentPair interface
    /// </summary>
    [Guid("162BD827-D131-475F-811D-5755F8F4941F")]
    [ComVisible(true)]
    public interface IGuardTourDocumentPair : IObject, IDataServiceObject, IImportable
    {
        /// <summary>
        /// Gets or sets the tour id for this object.
        /// </summary>
        int TourID { get; set; }

        /// <summary>
        /// Gets or sets the document id 
        /// </summary>
        int DocumentID { get; set; }

        /// <summary>
        /// Gets the Document Type.
        /// </summary>
        Type DocumentType { get; }

        /// <summary>
        /// Gets or sets the document object key.
        /// </summary>
        ObjectKey DocumentKey { get; set; }

        /// <summary>
        /// Gets the document object.
        /// </summary>
        IDocuments Document { get; }
    }
}
