/*
 * Adds nothing to ImportObjectConverter beyond its own type, Guid and description resource, so all
 * of its conversion behaviour comes from the base class.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [Guid("9A7DF76C-2C38-440E-A374-14437EA39C58"), ClassDescription(typeof(OperatorImportConverter), "OperatorImportConverterDescription"), DataContract(Namespace="LanneDex.CrossFire.Common.Objects")]
    public class OperatorImportConverter : ImportObjectConverter
    {
        public OperatorImportConverter()
        {
        }
    }
}
