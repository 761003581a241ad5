/*
 * Stands for a failed connection in place of real import data. Every identifying interface member
 * throws NotSupportedException, and IsConnectionError always reports true. Callers must check
 * IsConnectionError before touching anything else.
 */
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract]
    public class ImportErrorReference : IImportDataReference
    {
        bool IImportDataReference.IsManualImport
        {
            get { throw new NotSupportedException(); }
        }

        Guid IImportDataReference.ImportSourceGUID
        {
            get { throw new NotSupportedException(); }
        }

        Guid IImportDataReference.DataGUID
        {
            get { throw new NotSupportedException(); }
        }

        string IImportDataReference.DataTag
        {
            get { throw new NotSupportedException(); }
        }

        object IImportDataReference.Parameters
        {
            get { throw new NotSupportedException(); }
        }

        bool IImportDataReference.IsConnectionError
        {
            get { return true; }
            // Assignments are ignored, so the flag stays true.
            set { }
        }
    }
}
