/*
 * Applies the same cleanup to report results. Each report result returned for auto-delete set and
 * a delete-by time before today's midnight is flagged for deletion, persisted and disposed.
 */
using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Actions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Actions")]
    public class RemoveReportResultCommand : IServerAction
    {
        [DataMember]
        private string _configurationType;

        public RemoveReportResultCommand()
        {
        }

        #region IServerAction Members

        public void Execute()
        {
            // The type comes from TypeManager by full name. RunReportCommand sets DeleteByDateTime
            // to the run time plus KeepResultTimeSpan days. Example: a result created at 14:00 and
            // kept 7 days is due at 14:00 seven days later, and the first run on the following day
            // removes it.
            using (IDataServiceCollection collection =
                ClientServerConnection.Instance.FindCollection(TypeManager.Instance["LanneDex.CrossFire.Common.Objects.ReportResult"], "AllowAutoDelete = ? and DeleteByDateTime < ?", true, DateTime.Now.Date) as IDataServiceCollection)
            {
                if (collection != null)
                {
                    foreach (DataServiceObject obj in collection)
                    {
                        IReportResult reportResult = (IReportResult)obj;

                        // Setting MarkForDeletion and then persisting is how deletion is
                        // requested; the object is disposed afterwards.
                        reportResult.MarkForDeletion = true;
                        ClientServerConnection.Instance.PersistObject(reportResult, null);

                        reportResult.Dispose();
                    }
                }
            }
        }

        #endregion

        #region IBinaryConfigurable Members

        public string ConfigurationType
        {
            get
            {
                return this._configurationType;
            }
            set
            {
                this._configurationType = value;
            }
        }

        #endregion
    }
}
