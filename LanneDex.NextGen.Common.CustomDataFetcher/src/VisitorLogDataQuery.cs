/*
 * Serves visitor-management journal data for two primary types, JournalLogBase and Personnel, on
 * top of the CustomDataQuery pipeline. CreateDefaultDescriptor takes the base descriptor and
 * attaches Personnel, Visit and VisitHostPair tables through AppendChildTable relations, with the
 * join direction set by which type is primary. It then sets query-editor adapters on the journal
 * table's name columns. FetchData forces the XmlMessage column whenever the journal table is
 * selected. The base FetchData runs the query expression through AdjustQueryExpression, which
 * limits journal-based queries to visitor-management messages.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Shared;

using System;
using System.Data;
using System.Globalization;
using System.Linq;
using CustomProperties = LanneDex.NextGen.Common.CustomDataFetcher.Properties;

namespace LanneDex.NextGen.Common.CustomDataFetcher
{
    /// <summary>
    /// Acts as its own fetcher, descriptor factory and query, so the label, supported types,
    /// descriptor shape and query filter below must agree on the same two primary types.
    /// </summary>
    [Serializable]
    [PersistentClass("VisitorLogDataQuery")]
    public class VisitorLogDataQuery : CustomDataQuery, IDataQuery, IDataFetcher, IDataDescriptorFactory, IDisposable
    {
        public override DataDescriptor CreateDefaultDescriptor(Type primaryObjectType)
        {
            // The base descriptor already has DataFetcherType set to this class's full name and an
            // empty DataFetcherTag.
            DataDescriptor descriptor = base.CreateDefaultDescriptor(primaryObjectType);

            // With the journal as main table, Personnel hangs off PrimaryObjectIdentity and Visit
            // off SecondaryObjectIdentity, both matched to GUID, and VisitHostPair sits under
            // Visit via ObjectID to VisitID.
            if (primaryObjectType == typeof(JournalLogBase))
            {
                // MainTable JournalLogBase
                // JournalLogBase datatable contains central server Personnel database which is defined by PersonnelGUID.
                ExtendedDataTable personnelTable = CreateTable(typeof(Personnel), null);

                ExtendedDataTable visitTable = CreateTable(typeof(Visit), null);
                ExtendedDataTable visitHostPairTable = CreateTable(typeof(VisitHostPair), null);

                AppendChildTable(descriptor, descriptor.MainTable, personnelTable, "PrimaryObjectIdentity", "GUID");
                AppendChildTable(descriptor, descriptor.MainTable, visitTable, "SecondaryObjectIdentity", "GUID");

                // The parent name is read from visitTable after the append, because
                // AppendChildTable qualifies a child's name with MakeTableQName when the schema
                // already holds a table of that name.
                AppendChildTable(descriptor, visitTable.Table.TableName, visitHostPairTable, "ObjectID", "VisitID");

            }
            else if (primaryObjectType == typeof(Personnel))
            {
                // Main Table Personnel
                // Personnel table does not has VisitID but has GUID

                ExtendedDataTable priorJournalLogBaseTable = CreateTable(typeof(JournalLogBase), null);
                // For a Personnel main table the chain runs the other way: Personnel GUID to
                // journal PrimaryObjectIdentity, then journal SecondaryObjectIdentity to Visit
                // GUID.
                ExtendedDataTable visitTable = CreateTable(typeof(Visit), null);

                ExtendedDataTable visitHostPairTable = CreateTable(typeof(VisitHostPair), null);

                // These two datatable in personnel service are not definition editor controlled, so they can't be created. But we know their columns, therefore we enabled them by code.
                foreach ( var table in descriptor.GetTables(ChildCollectionAccess.All).Values.Where(tbl=> tbl.ClassTypeName == typeof(Visit).FullName))
                    table.AccessLevel = table.AccessLevel | ChildCollectionAccess.Read;

                // Visit-pair tables already present in the descriptor are flagged as bridges; the
                // VisitHostPair table appended below is a fresh one and is not touched by this
                // loop.
                foreach (var table in descriptor.GetTables(ChildCollectionAccess.All).Values.Where(tbl => tbl.ClassTypeName == typeof(VisitVisitorPair).FullName || tbl.ClassTypeName == typeof(VisitHostPair).FullName))
                    table.IsBridge = true;

                AppendChildTable(descriptor, descriptor.MainTable, priorJournalLogBaseTable, "GUID", "PrimaryObjectIdentity");
                AppendChildTable(descriptor, priorJournalLogBaseTable.Table.TableName, visitTable, "SecondaryObjectIdentity", "GUID");

                AppendChildTable(descriptor, visitTable.Table.TableName, visitHostPairTable, "ObjectID", "VisitID");

            }

            // Runs for every primary type, but only a table named exactly after JournalLogBase's
            // full name gets adapters.
            SetExtendedProperties(descriptor, typeof(JournalLogBase).FullName);
            return descriptor;
        }

        public override string GetFetcherLabel(IDataFetcherReference fetcherReference)
        {
            // Any primary type other than JournalLogBase, Personnel included, gets the VisitorLog
            // label.
            return fetcherReference.PrimaryObjectType == typeof(JournalLogBase).FullName ? CustomProperties.Resources.VisitsLog : CustomProperties.Resources.VisitorLog;
        }

        public override bool IsTypeSupported(Type primaryObjectType)
        {
            return (primaryObjectType == typeof(JournalLogBase) || primaryObjectType == typeof(Personnel));
        }

        public override DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options)
        {
            // Mutates the caller's descriptor, so the XmlMessage column stays selected after this
            // call returns.
            if (descriptor.IsTableSelected(typeof(JournalLogBase).FullName))
            {
                descriptor.SelectColumn(typeof(JournalLogBase).FullName, "XmlMessage");
            }

            return base.FetchData(descriptor, culture, query, options);
        }

        protected override QueryExpression AdjustQueryExpression(DataFetcherReference descriptor, QueryExpression expression)
        {
            // A missing filter is replaced with an empty expression built on the descriptor, so
            // the journal criterion below always has an expression to attach to.
            if (expression == null)
            {
                expression = new QueryExpression((DataDescriptor)descriptor, null);
            }

            if (descriptor.PrimaryObjectType == typeof(JournalLogBase).FullName)
            {
                // Only journal-based queries are filtered. A Personnel query keeps its expression
                // unchanged here, so its joined journal rows are not limited by MessageType.
                expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(JournalLogBase), "MessageType",
                    QueryOperator.Equals, "VisitorManagementActivity"), true);
                expression.ApplyCriteriaToChildTables = true;
            }

            return base.AdjustQueryExpression(descriptor, expression);
        }

        private void SetExtendedProperties(DataDescriptor descriptor, string journalTableName)
        {
            // Set the currect resourcess into the descriptor itself. The StandardQueryEditor does not utilize the
            // *QueryBase.ConfigureDescriptor() implementations, so all has to be done right here.
            foreach (DataTable table in descriptor.DataSchema.Tables)
            {
                if (table.TableName == journalTableName)
                {
                    // One wrapper, first built on column 0, is repointed at each matching column
                    // before its adapter is set. The table must have at least one column, and
                    // SecondaryObjectName is deliberately left without an adapter.
                    ExtendedDataColumn customEditedColumn = new ExtendedDataColumn(table.Columns[0]);
                    foreach (DataColumn column in table.Columns)
                    {
                        if (column.ColumnName == "PrimaryObjectName")
                        {
                            customEditedColumn.Column = column;
                            customEditedColumn.QueryEditorAdapter = "LanneDex.NextGen.Client.ClientComponents.Logs.PersonnelNameEditorAdapter";
                        }
                        else if (column.ColumnName == "SecondaryObjectName")
                        {
                            // nothing to do here, this was kept to show, that this column was accounted for.
                        }
                        else if (column.ColumnName == "ThirdObjectName")
                        {
                            customEditedColumn.Column = column;
                            customEditedColumn.QueryEditorAdapter = "LanneDex.NextGen.Client.ClientComponents.Logs.StationNameEditorAdapter";
                        }
                        else if (column.ColumnName == "FourthObjectName")
                        {
                            customEditedColumn.Column = column;
                            customEditedColumn.QueryEditorAdapter = "LanneDex.CrossFire.Client.ClientComponents.Logs.OperatorNameEditorAdapter";
                        }
                    }
                }
            }
        }
    }
}
