/*
 * File reference whose tag is the file name and whose data GUID is always Guid.Empty, so
 * references from one source to the same file are equal.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract]
    public class ImportFileReference : ImportDataReference
    {
        public ImportFileReference(IImportSource importSource, string fileName) 
            : base(importSource.GUID, Guid.Empty, fileName)
        {
 
        }
    }
}
