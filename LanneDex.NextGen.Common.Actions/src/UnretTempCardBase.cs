/*
 * Finds non-template credentials with status 1 or 2 issued before a cutoff set UnreturnedDays days
 * back, pages through them and runs ExecuteRow on each row's key. The default ExecuteRow updates
 * the single field named by FieldToUpdate to NewValue, so derived classes either supply both of
 * those or replace ExecuteRow. The constructor seeds ConfigurationType from GetConfigurationType.
 * A row that throws is traced without stopping the rows after it.
 */
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Data;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    public abstract class UnretTempCardBase : IServerAction
    {
        protected abstract string GetConfigurationType();

        string _configurationType = string.Empty;

        /// <summary>
        /// GetConfigurationType is a virtual call made before any derived constructor body runs, so
        /// overrides must return a value without relying on derived instance state.
        /// </summary>
        public UnretTempCardBase()
        {
            ConfigurationType = GetConfigurationType();
        }

        public string ConfigurationType
        {
            get { return _configurationType; }
            set { _configurationType = value; }
        }

        /// <summary>
        /// Whole days subtracted from the current local time to form the cutoff. The default of 0
        /// puts the cutoff at the moment Execute runs, and a negative value moves it into the
        /// future.
        /// </summary>
        public int UnreturnedDays
        {
            get;
            set;
        }

        /// <summary>
        /// The base getters of FieldToUpdate and NewValue both throw, so the base ExecuteRow works
        /// only when a derived class overrides both.
        /// </summary>
        protected virtual string FieldToUpdate
        {
            get { throw new NotImplementedException(); }
        }

        protected virtual object NewValue
        {
            get { throw new NotImplementedException(); }
        }

        public virtual void ExecuteRow(ObjectKey key)
        {
            ClientServerConnection.Instance.UpdateObject(key, new string[] {FieldToUpdate}, new object[] {NewValue});
        }

        public void Execute()
        {
            // Local DateTime.Now is passed to the query as a parameter, not as culture-formatted text.
            CollectionCriteria criteria = new CollectionCriteria(typeof(Credential).FullName, "Template = 0 and (Status = 1 or Status = 2) and issueDate < ?", new object[] { DateTime.Now.Subtract(new TimeSpan(UnreturnedDays, 0, 0, 0)) }, new string[] { "ObjectID" }); //status = 1 is Issued; 2 is Returned
            // Pages hold up to 5000 rows. totalPages starts at 1 so page 1 is always requested,
            // and is then replaced by page 1's TotalPages; if that reports 3, pages 2 and 3
            // follow, and if it reports 0, the loop ends.
            criteria.PageSize = 5000;
            int totalPages = 1;
            int disabledCount = 0;
            for (int i = 1; i <= totalPages; i++)
            {
                criteria.PageNumber = i;

                var collection = ClientServerConnection.Instance.FindCollection(criteria) as DataServiceCollection;
                // A result that is not a DataServiceCollection, including null, ends the whole run
                // rather than just the current page.
                if (collection == null)
                {
                    break;
                }

                var outputTable = collection.DataTable;
                if (i == 1)
                {
                    totalPages = collection.TotalPages;
                }

                for (int row = 0; row < outputTable.Rows.Count; row++)
                {
                    try
                    {
                        DataRow rowValues = outputTable.Rows[row];

                        // The (int) cast unboxes and throws InvalidCastException unless the column
                        // holds an Int32. That failure, like any other in this row, goes to the
                        // catch below.
                        ObjectKey key = new ObjectKey(typeof(Credential), (int)rowValues["ObjectID"]);

                        ExecuteRow(key);

                        disabledCount++;
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(string.Format("UnretTempCardBase.Execute encountered a problem:  {0}", ex.ToString()));
                    }
                }
            }
        }
    }
}
