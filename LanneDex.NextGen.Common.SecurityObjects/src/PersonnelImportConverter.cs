namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    /// <summary>
    /// Partial description of PersonnelImportConverter
    /// </summary>
    [ClassDescription(typeof(PersonnelImportConverter), "PersonnelImportConverterDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("2852F045-9C1A-4D7D-BB39-C3C235B9DE83")]
    public class PersonnelImportConverter : ImportObjectConverter
    {
        /// <summary>
        /// Initializes a new instance of the PersonnelImportConverter class
        /// </summary>
        public PersonnelImportConverter()
        {}
    }
}
