/*
 * Describes the operations for inspecting an external ODBC source. They list tables, views,
 * synonyms, fields and indexes, fetch sample or preview rows, and test a connection. Most of them
 * take a ConnectionConfiguration that names the target. DSN enumeration and DSN authentication
 * lookup take no configuration; the lookup takes only the DSN name.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    public interface IODBCInformationService
    {
        DataTable GetExternalTables(ConnectionConfiguration connectConf);
        DataTable GetExternalViews(ConnectionConfiguration connectConf);
        IList<string> GetExternalSynonyms(ConnectionConfiguration connectConf);
        DataTable GetExternalFields(ConnectionConfiguration connectConf);
        DataTable GetIndexes(ConnectionConfiguration connectConf);
        DataTable GetSampleData(ConnectionConfiguration connectConf);
        DataTable GetPreviewData(ConnectionConfiguration connectConf);
        /// <summary>
        /// Unlike the other calls, this one takes an explicit timeout along with the configuration.
        /// </summary>
        bool CheckConnection(ConnectionConfiguration connectConf, int timeout);
        SortedList GetServerDSNs();
        string[] GetDSNAuthentication(string DSNName);
    }
}
