/*
 * Lists the broad value categories for ODBC columns; Unknown comes first, so it is the default
 * (zero) value.
 */
using System;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Objects.OdbcImportConfig
{
    public enum ODBCDatatype
    {
        Unknown,
        String,
        Integer,
        Binary,
        DateTime,
        Boolean,
        UnknownAsString
    }
}
