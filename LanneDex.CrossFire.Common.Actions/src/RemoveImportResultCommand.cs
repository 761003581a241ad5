/*
 * Deletes import results whose auto-delete flag is set and whose delete-by time has passed. It
 * marks each one for deletion and persists it through the client-server connection. The only
 * serialized state is the configuration type string.
 */
using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using System.Security.Principal;

namespace LanneDex.CrossFire.Common.Actions
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Actions")]
    public class RemoveImportResultCommand : IServerAction
    {
        /// <summary>
        /// The type is resolved by name at run time through DataUtilities, not referenced directly.
        /// </summary>
        private const string ImportResultTypeName = "LanneDex.CrossFire.Common.Objects.ImportResult";
        [DataMember]
        private string _configurationType;

        public RemoveImportResultCommand()
        {
        }

        #region IServerAction Members

        public void Execute()
        {
            Type t = DataUtilities.FindTypeByName(ImportResultTypeName);

            // The query passes today's date at midnight. A result due at any time before today
            // qualifies, while one due at 03:00 today stays until the first run tomorrow.
            using (IDataServiceCollection collection =
                ClientServerConnection.Instance.FindCollection(t, "AllowAutoDelete = ? and DeleteByDateTime < ?", true, DateTime.Now.Date) as IDataServiceCollection)
            {
                // The as-cast gives null if the returned collection is not an
                // IDataServiceCollection, and then nothing is deleted.
                if (collection != null)
                {
                    foreach (DataServiceObject obj in collection)
                    {
                        IImportResult importResult = (IImportResult)obj;

                        // Deletion is requested by setting the flag and persisting the object with
                        // a null second argument, where RunReportCommand passes the operator.
                        importResult.MarkForDeletion = true;
                        ClientServerConnection.Instance.PersistObject(importResult, null);

                        // Each object is disposed right after it is persisted; the using block
                        // disposes the collection itself.
                        importResult.Dispose();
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
