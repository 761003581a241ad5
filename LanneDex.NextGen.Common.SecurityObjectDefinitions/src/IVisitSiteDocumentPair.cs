namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;


    /// <summary>
    /// Represents interface to manipulate underlying <see cref=
    /// "VisitSiteDocumentPairView"/> class instance.
    /// </summary>
    public interface IVisitSiteDocumentPair : 
        IObject,
        IDataServiceObject
    {
        /// <summary>
        /// Gets or sets visit site identifier.
        /// </summary>
        int VisitSiteID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets id of the associated document.
        /// </summary>
        int DocumentID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets document CLR type. </summary>
        Type DocumentType
        {
            // Read-only; the CLR type tells callers which document class DocumentID refers to.
            get;
        }

        /// <summary>
        /// Gets or sets document key.
        /// </summary>
        ObjectKey DocumentKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets associated document.
        /// </summary>
        IDocuments Document
        {
            // Read-only; change it through DocumentID or DocumentKey.
            get;
        }
    }
}
