using System;
using System.Collections.Generic;
using System.Data;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ObjectMonitors
{
    public class ObjectCollectionMonitor : Monitor
    {
        private DataServiceCollection _dataCollection = null;

        public ObjectCollectionMonitor(QueryExpression queryExpression, bool monitorActivity = false, SimplePropertyBag extendedProperties = null)
            : this(BuildCollection(queryExpression), monitorActivity, extendedProperties)
        { }

        public ObjectCollectionMonitor(IDataServiceCollection dataCollection, bool monitorActivity = false, SimplePropertyBag extendedProperties = null)
            : base(extendedProperties)
        {

            // Set the monitor state access property.
            DataModel.MonitorState = true;

            // Declare whether we need to track the monitor's activity.
            DataModel.MonitorActivity = monitorActivity;

            // Any other IDataServiceCollection implementation leaves this null, so Initialize and
            // Dispose then do nothing and the monitor never goes live.
            _dataCollection = dataCollection as DataServiceCollection;

            // Make sure all events are wired.
            Initialize();
        }

        // Destructor.
        ~ObjectCollectionMonitor()
        {
            // Make sure all resources are relinquished.
            Dispose(false);
        }

        private static IDataServiceCollection BuildCollection(QueryExpression queryExpression)
        {
            IDataServiceCollection dataServiceCollection;

            // The query service is disposed once the fetch returns; the collection it returned
            // stays in use.
            using (DataQueryService dataQueryService = new DataQueryService())
            {
                dataServiceCollection = dataQueryService.FetchQueryData(queryExpression);
            }

            return dataServiceCollection;
        }

        // Wire-up
        private void Initialize()
        {
            if (_dataCollection != null)
            {
                // The initial list is loaded first and the handlers are attached before LiveData
                // is switched on, so a live notice is never raised before it has a handler.
                LoadData();

                _dataCollection.TableDeleteRow += OnTableDeleteRow;
                _dataCollection.TableLoadRow += OnTableLoadRow;
                _dataCollection.RowUpdate += OnTableUpdateRow;
                _dataCollection.LiveData = true;
            }
        }

        private void LoadData()
        {
            _dataCollection.LoadContainerOnEnumeration = false;

            DataModel.SetMonitorList(_dataCollection, false);
        }

        // Implement Dispose
        protected override void Dispose(bool disposing)
        {
            if (_dataCollection != null)
            {
                // Live data is switched off before the handlers are detached, so no new notices
                // start while the collection is being released.
                _dataCollection.LiveData = false;

                _dataCollection.TableDeleteRow -= OnTableDeleteRow;
                _dataCollection.TableLoadRow -= OnTableLoadRow;
                _dataCollection.RowUpdate -= OnTableUpdateRow;

                _dataCollection.Dispose();
            }

            base.Dispose(disposing);
        }

        // Update of record in the server cache (this comes in through a thread that is not the Application Message Thread). 
        // Queue the data up to be processed later in the client application thread.
        private void OnTableUpdateRow(object sender, EventArgs args)
        {
            try
            {
                MainLock.EnterWriteLock();

                DataServiceCollection.RowUpdateEventArgs arguments = args as DataServiceCollection.RowUpdateEventArgs;
                // BeginEdit and EndEdit apply all changes as one edit. A value that fails to
                // assign is skipped so the remaining changes still apply.
                arguments.Row.BeginEdit();

                foreach (KeyValuePair<string, object> changedValue in arguments.Changes)
                {
                    try
                    {
                        arguments.Row[changedValue.Key] = changedValue.Value;
                    }
                    catch {  }
                }

                arguments.Row.EndEdit();
                // The sender is the changed row, and it is converted only after the edit ends so
                // the queued object holds the new values.
                this.DataModel.QueueObjectChanged(this.ConvertRowToDSO(sender as DataRow));

            }
            finally
            {
                MainLock.ExitWriteLock();
            }
        }

        // Insert of new record in the server cache (this comes in through a thread that is not the Application Message Thread). 
        // Queue the data up to be processed later in the client application thread.
        private void OnTableLoadRow(object sender, EventArgs e)
        {
            try
            {
                MainLock.EnterWriteLock();

                // LoadDataRow updates the row with the same primary key or adds a new one, and
                // accepting changes leaves it unchanged.
                _dataCollection.DataTable.LoadDataRow(sender as object[], true);
                this.DataModel.QueueObjectChanged(this.ConvertRowToDSO(sender as object[]));
            }
            finally
            {
                MainLock.ExitWriteLock();
            }
        }

        // Delete of record in the server cache (this comes in through a thread that is not the Application Message Thread). 
        // Queue the data up to be processed later in the client application thread.
        private void OnTableDeleteRow(object sender, EventArgs e)
        {
            try
            {
                MainLock.EnterWriteLock();

                // The key is built from the raw values before the local row is removed.
                ObjectKey newKey = new ObjectKey(_dataCollection.ItemType, sender as object[]);

                // Find matches against the view's sort key, so the sender's values must line up
                // with the sort columns. A row missing locally is skipped, but its deletion is
                // still queued.
                int index = _dataCollection.DataView.Find((object[])sender);
                if (index != -1)
                {
                    _dataCollection.DataView.Delete(index);
                }

                this.DataModel.QueueObjectDeleted(newKey);
            }
            finally
            {
                MainLock.ExitWriteLock();
            }
        }

        // Convert a raw new table row to a DSO and then call the existing object-centric method.
        private CoreDSO ConvertRowToDSO(object[] values)
        {
            CoreDSO dso = null;

            if (values != null)
            {
                // _dataRow is one scratch dictionary shared by every conversion. The lock keeps
                // concurrent conversions from mixing values, and AdjustDSO reads it too, so the
                // DSO must be built inside the lock.
                lock (_dataRow)
                {
                    _dataRow.Clear();

                    for (int loop = 0; (loop < _dataCollection.DataTable.Columns.Count) && (loop < values.Length); loop++)
                    {
                        // A column may read its value from a source column's position. For
                        // example, a column mapped to a source at ordinal 3 takes values[3].
                        int ordinal = this.AdjustColumn(_dataCollection.DataTable.Columns[loop]).Ordinal;

                        if (ordinal < values.Length)
                        {
                            _dataRow[_dataCollection.DataTable.Columns[loop].ColumnName] = this.AdjustValue(values[ordinal]);
                        }
                        else
                        {
                            // A mapped ordinal beyond the supplied values means the notice is too
                            // short to build a full object.
                            throw new InvalidOperationException("Live Collection does not provide all the fields expected by the notification method.");
                        }
                    }

                    dso = this.AdjustDSO(new CoreDSO(_dataRow));
                }
            }

            return dso;
        }

        // Convert a raw changed table row to a DSO and then call the existing object-centric method.
        private CoreDSO ConvertRowToDSO(DataRow tableRow)
        {
            CoreDSO dso = null;

            if (tableRow != null)
            {
                lock (_dataRow)
                {
                    _dataRow.Clear();

                    foreach (DataColumn column in tableRow.Table.Columns)
                    {
                        _dataRow[column.ColumnName] = this.AdjustValue(tableRow[this.AdjustColumn(column).ColumnName]);
                    }

                    dso = this.AdjustDSO(new CoreDSO(_dataRow));
                }
            }

            return dso;
        }
        private Dictionary<string, object> _dataRow = new Dictionary<string, object>();

        // Just in case the data is DBNull
        private object AdjustValue(object value)
        {
            if (value is DBNull)
                value = null;
            return value;
        }

        // Find the source column if it is referenced in extended properties
        private DataColumn AdjustColumn(DataColumn column)
        {
            if (!string.IsNullOrEmpty(column.ExtendedProperties["OriginalColumnData"] as string))
                column = column.Table.Columns[column.ExtendedProperties["OriginalColumnData"] as string];
            return column;
        }

        // Reconcile the differences between collection providers.
        private CoreDSO AdjustDSO(CoreDSO dataObj)
        {
            dataObj.TypeFullName = _dataCollection.ItemType.FullName;

            // The identifier is set only when ObjectID holds an int.
            if (_dataRow["ObjectID"] is int)
                dataObj.ObjectIdentifier = new ObjectKey(_dataCollection.ItemType, (int)_dataRow["ObjectID"]);
            return dataObj;
        }
    }
}
