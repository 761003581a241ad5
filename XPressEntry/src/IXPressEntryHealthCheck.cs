/*
 * Declares the health check contract, which inherits the common subscribe and ping operations and
 * names a one-way callback, NewHealthCheckActivity, that carries no data. The history and form
 * field queries return DataTables.
 */
using System;
using System.Data;
using System.ServiceModel;
using System.Collections.Generic;
using Ralvaria.Models;
using static Ralvaria.Models.modXPEModelDataTypes;

namespace XPressEntry
{
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IXPressEntryHealthCheckCallbacks), ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryHealthCheck : IXPressEntryCommonAPI
    {
        /// <summary>
        /// sErr comes before the required dates, and dtTo precedes dtFrom, so positional callers
        /// must keep that order. The six trailing filters default to -1 or false.
        /// </summary>
        [OperationContract()]
        DataTable GetHealthCheckHistory(List<int> lstActFormID, ref string sErr, DateTime dtTo, DateTime dtFrom, int iUserID = -1, int iCompanyID = -1, int iReaderID = -1, bool bAccessGrantedOnly = false, bool bShowDeleted = false);

        [OperationContract()]
        DataTable GetActivityFormFields(bool bRetrieveDeletedAtForms, ref string sErr);


    }

    [ServiceContract(SessionMode = SessionMode.Required, ProtectionLevel = System.Net.Security.ProtectionLevel.EncryptAndSign)]
    public interface IXPressEntryHealthCheckCallbacks
    {
        [OperationContract(IsOneWay = true)]
        void NewHealthCheckActivity();
    }
}
