/*
 * Exposes ODBC schema lookups (tables, views, synonyms, fields, indexes, sample and preview data),
 * a connection check and DSN queries for an import source. Each public method wraps one
 * IODBCInformationService call in an ODBCConfigCall delegate and passes it to
 * ODBCConfigMethod.Execute together with the method's own name. Execute picks a path from the
 * client type. On the remote path it sends the name and config to the server as a service request.
 * On the local path it runs the delegate in process against a new ODBCParseSchema, first checking
 * the connection unless the delegate's method name contains "DSN".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ImportConfiguration = LanneDex.CrossFire.Common.Objects.OdbcImportConfig;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
namespace LanneDex.CrossFire.Common.Objects
{
    [LanneDex.CrossFire.Common.Core.ServiceRequestEnabled(AuthorizedCallers = LanneDex.CrossFire.Common.Core.CallerTypes.ClientOnly)]
    public class ImportODBCConfigurationService
    {
        public ImportODBCConfigurationService()
        {
        }

        /// <summary>
        /// A deferred call against an ODBC information service; the public methods capture their
        /// config in it so Execute can run it locally, or leave it unused and go remote.
        /// </summary>
        internal delegate ReturnT ODBCConfigCall<ReturnT>(ImportConfiguration.IODBCInformationService odbcService);

        public DataTable GetExternalTables(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<DataTable> odbcConfig = (ODBCConfigCall<DataTable>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    // The lambda reads config.ODBCConfig.Connection only when it is run, so on the
                    // remote path it is never invoked and the whole config is sent instead.
                    return odbcService.GetExternalTables(config.ODBCConfig.Connection);
                };
            // The string is this method's own name; on the remote path it is sent with this
            // class's full type name as the request target, so it has to change if the method is
            // renamed.
            return ODBCConfigMethod.Execute<DataTable>("GetExternalTables", odbcConfig, cultureInfo, config);
        }
        public DataTable GetExternalViews(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<DataTable> odbcConfig = (ODBCConfigCall<DataTable>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    return odbcService.GetExternalViews(config.ODBCConfig.Connection);
                };
            return ODBCConfigMethod.Execute<DataTable>("GetExternalViews", odbcConfig, cultureInfo, config);
        }

        public IList<string> GetExternalSynonyms(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<IList<string>> odbcConfig = (ODBCConfigCall<IList<string>>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    return odbcService.GetExternalSynonyms(config.ODBCConfig.Connection);
                };
            return ODBCConfigMethod.Execute<IList<string>>("GetExternalSynonyms", odbcConfig, cultureInfo, config);
        }
        public DataTable GetExternalFields(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<DataTable> odbcConfig = (ODBCConfigCall<DataTable>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    return odbcService.GetExternalFields(config.ODBCConfig.Connection);
                };
            return ODBCConfigMethod.Execute<DataTable>("GetExternalFields", odbcConfig, cultureInfo, config);
        }

        public DataTable GetIndexes(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<DataTable> odbcConfig = (ODBCConfigCall<DataTable>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    return odbcService.GetIndexes(config.ODBCConfig.Connection);
                };
            return ODBCConfigMethod.Execute<DataTable>("GetIndexes", odbcConfig, cultureInfo, config);
        }

        public DataTable GetSampleData(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<DataTable> odbcConfig = (ODBCConfigCall<DataTable>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    return odbcService.GetSampleData(config.ODBCConfig.Connection);
                };
            return ODBCConfigMethod.Execute<DataTable>("GetSampleData", odbcConfig, cultureInfo, config);
        }
        public DataTable GetPreviewData(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<DataTable> odbcConfig = (ODBCConfigCall<DataTable>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    return odbcService.GetPreviewData(config.ODBCConfig.Connection);
                };
            return ODBCConfigMethod.Execute<DataTable>("GetPreviewData", odbcConfig, cultureInfo, config);
        }

        public bool CheckConnection(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<bool> odbcConfig = (ODBCConfigCall<bool>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    // Locally, ExecuteLocal has already called CheckConnection once with the same
                    // zero timeout before this delegate runs, so the connection is checked twice
                    // and the second result is returned.
                    return odbcService.CheckConnection(config.ODBCConfig.Connection, 0);
                };
            return ODBCConfigMethod.Execute<bool>("CheckConnection", odbcConfig, cultureInfo, config);
        }


        public SortedList GetServerDSNs(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<SortedList> dNameStack = (ODBCConfigCall<SortedList>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    // The DSN list needs no connection settings, but on the local path Execute
                    // still reads config.ODBCConfig.Connection, so config and its ODBCConfig must
                    // not be null.
                    return odbcService.GetServerDSNs();
                };

            return ODBCConfigMethod.Execute<SortedList>("GetServerDSNs", dNameStack, cultureInfo, config);
        }

        public string[] GetDSNAuthentication(CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
        {
            ODBCConfigCall<string[]> odbcConfig = (ODBCConfigCall<string[]>)
                delegate(ImportConfiguration.IODBCInformationService odbcService)
                {
                    // Only the DSN name is taken from the connection settings.
                    return odbcService.GetDSNAuthentication(config.ODBCConfig.Connection.DSNName);
                };
            return ODBCConfigMethod.Execute<string[]>("GetDSNAuthentication", odbcConfig, cultureInfo, config);
        }

        internal static class ODBCConfigMethod
        {
            internal static ReturnT ExecuteRemote<ReturnT>(string methodName, ImportODBCSource.ConfigInfo config)
            {
                // The culture sent is the calling thread's CurrentCulture; the cultureInfo given
                // to Execute is not passed on to this method.
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(
                            typeof(ImportODBCConfigurationService).FullName,
                            methodName,
                            new object[] { CultureInfo.CurrentCulture, config });

                // A server-side failure comes back as a fault rather than an exception and is
                // rethrown here as a CrossFireException.
                if (serverResult.Fault != null)
                {
                    throw new CrossFireException(serverResult.Fault);
                }
                // The result is cast to the caller's type: a different type throws
                // InvalidCastException, and a null result throws when ReturnT is a value type such
                // as bool.
                return (ReturnT)serverResult.OperationResult;
            }

            /// <summary>
            /// Runs the delegate in process against a new ODBCParseSchema; the cultureInfo argument
            /// is not used here.
            /// </summary>
            internal static ReturnT ExecuteLocal<ReturnT>(ODBCConfigCall<ReturnT> method, CultureInfo cultureInfo, ImportConfiguration.ConnectionConfiguration config, int timeout)
            {
                ImportConfiguration.IODBCInformationService odbcService = null;
                odbcService = new ImportConfiguration.ODBCParseSchema();
                // Unless the delegate's method name contains "DSN", CheckConnection runs first
                // with the given timeout; its bool result is discarded, so only an exception from
                // it stops the call.
                if (!method.Method.Name.Contains("DSN"))
                    odbcService.CheckConnection(config, timeout);
                return method(odbcService);
            }

            /// <summary>
            /// Every public method goes through here; the remote path ignores localMethod and
            /// cultureInfo, and the local path ignores remoteMethod and passes a timeout of zero.
            /// </summary>
            internal static ReturnT Execute<ReturnT>(string remoteMethod, ODBCConfigCall<ReturnT> localMethod, CultureInfo cultureInfo, ImportODBCSource.ConfigInfo config)
            {
                ReturnT returnValue = default(ReturnT);
                // A client of another server sends the ODBC calls to it. With None, or as the
                // server process itself (Local, the in-process connection), they run here.
                if(ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.None && ClientServerConnection.Instance.ClientInfo.ClientType != ClientType.Local)
                    returnValue = ODBCConfigMethod.ExecuteRemote<ReturnT>(remoteMethod, config);
                else
                    returnValue = ODBCConfigMethod.ExecuteLocal<ReturnT>(localMethod, cultureInfo, config.ODBCConfig.Connection, 0);
                return returnValue;
            }
        }
    }
}
