using System;
using System.Collections.Generic;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using SP = LanneDex.CrossFire.Common.Objects.Properties.Resources;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    /// <summary>
    /// Resource provider that maps resource ids to localised strings for the ODBC import types.
    /// </summary>
    public class GetLocalResources : IResourceManagerExtension
    {
        public GetLocalResources() { }
        /// <summary>
        /// This method will be used to find the a translation for a resourceId.
        /// </summary>
        /// <param name="type">it should be of the supported types of the extention provider.</param>
        /// <param name="resourceId"></param>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public string GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo cultureInfo)
        {
            // Only the exact pairs of type and id below are translated. Anything else returns
            // null, so callers must handle a missing translation.
            if (type == typeof(ImportODBCSource) && resourceId == "ImportODBCSource")
            {
                return SP.ImportODBCSource;
            }
            if (type == typeof(ImportODBCSource) && resourceId == "ImportODBCSourceDescription")
            {
                return SP.ImportODBCSourceDescription;
            }
            if (type == typeof(ImportODBCSource) && resourceId == "ImportValidationODBCRequiresUpdate")
            {
                return SP.ImportValidationODBCRequiresUpdate;
            }
            if (type == typeof(ImportODBCSource) && resourceId == "ODBC_CONNECT_EXIST")
            {
                return SP.ODBC_CONNECT_EXIST;
            }
            // These two types are not in SupportedTypes, so they are reached only if the resource
            // manager calls this method without first filtering on that list.
            if (type == typeof(ImportFieldConverter) && resourceId == "ImportODBCSource")
            {
                return SP.ImportODBCSource;
            }
            if (type == typeof(ImportConverter) && resourceId == "ImportODBCSource")
            {
                return SP.ImportODBCSource;
            }
            return null;
        }

        /// <summary>
        /// To provide the Supported Types for the current provider.
        /// This will be internally user when GetTranslatedStringFromResourceId is called.
        /// </summary>
        IEnumerable<string> IResourceManagerExtension.SupportedTypes
        {
            get { return supportedTypes; }
        }

        /// <summary>
        /// Only ImportODBCSource is advertised, even though the method above also answers for
        /// ImportFieldConverter and ImportConverter.
        /// </summary>
        static string[] supportedTypes = new[]
            {
                typeof(ImportODBCSource).FullName                
            };
    }
}
