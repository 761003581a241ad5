using System;
using System.Data;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Implements a filtered collection.
    /// This class is to be used to filter the group member list.
    /// 
    /// When a user asks for a group with a timezone group member in its list, the user will be shown the time zone number 1-5
    /// instead of the time zone's name. This class simply replaces the timezone here with its name.
    /// </summary>
    public class GroupDataQueryEnumerator : FilteredCollectionEnumerator
    {
        #region Local Constants
        /// <summary>
        /// Column in the GroupMember table that holds a time zone number, which the filter replaces
        /// with the zone name.
        /// </summary>
        private const string TimeZoneNameColumnName = "TimeZoneName";
        private const string GroupMemberTableName = "LanneDex.CrossFire.Common.Objects.GroupMember";
        #endregion

        private QueryExpression _originalQuery = null;
        /// <summary>
        /// GroupCollectionEnumerator constructor.
        /// </summary>
        public GroupDataQueryEnumerator(IDataCollectionEnumerator collectionEnumerator, QueryExpression query)
            : base(collectionEnumerator)
        {
            _originalQuery = query;
        }

        /// <summary>
        /// Replaces the time zone numbers of the group members in the given page by their names.
        /// </summary>
        /// <param name="currentPage">The current page to be filtered</param>
        protected override DataTable ApplyFilter(DataTable currentPage)
        {
            //Get the dataTable from the dataset
            DataSet set = currentPage.DataSet;
            DataTableCollection collection = set.Tables;

            if (collection.Contains(GroupMemberTableName))
            {
                DataTable target = collection[GroupMemberTableName];
                if (target != null)
                {
                    if (target.Columns.Contains(TimeZoneNameColumnName))
                    {
                        foreach (DataRow row in target.Rows)
                        {
                            // A criterion that names TimeZoneName causes conversion; with no
                            // criterion on it, a row keeps its number.
                            bool timeZoneSearch = false;
                            // Without an original query, every row is converted unconditionally in
                            // the else branch.
                            if (_originalQuery != null)
                            {
                                // The criteria are scanned again for every row, but the result is
                                // the same for all rows on the page.
                                foreach (CriteriaExpression criteria in _originalQuery.Criteria)
                                {
                                    //We should only convert the timeZone number to its name if it is used in the criteria
                                    if (criteria.FieldName == TimeZoneNameColumnName)
                                    {
                                        timeZoneSearch = true;
                                        break;
                                    }
                                }

                                if (timeZoneSearch)
                                {
                                    //1- Replace the timeZone number by its name
                                    String timeZoneNumberString = (String)row[TimeZoneNameColumnName];
                                    Int32 timeZoneNumber = 0;
                                    try
                                    {
                                        // Text that is not a number is swallowed and leaves the
                                        // number at 0.
                                        timeZoneNumber = Convert.ToInt32(timeZoneNumberString);
                                    }
                                    catch
                                    {
                                        ///Group member can be in other tables (ie. readers) yet 
                                        ///have the field TimeZoneName present and set to 'None'
                                        ///which is empty. So just swallow the exception.
                                    }
                                    String timeZoneName = String.Empty;
                                    // A 0 from empty or unparseable text leaves the cell as it
                                    // was; 3, for example, is replaced by the name of zone 3.
                                    if (timeZoneNumber != 0)
                                    {
                                        timeZoneName = TimeZone.GetTimeZoneName(timeZoneNumber);
                                        row[TimeZoneNameColumnName] = timeZoneName;
                                    }
                                }     
                            }
                            else
                            {
                                //1- Replace the timeZone number by its name
                                String timeZoneNumberString = (String)row[TimeZoneNameColumnName];
                                Int32 timeZoneNumber = 0;
                                try
                                {
                                    timeZoneNumber = Convert.ToInt32(timeZoneNumberString);
                                }
                                catch
                                {
                                   ///Group member can be in other tables (ie. readers) yet 
                                   ///have the field TimeZoneName present and set to 'None'
                                   ///which is empty. So just swallow the exception.
                                }
                                String timeZoneName = String.Empty;
                                if (timeZoneNumber != 0)
                                {
                                    timeZoneName = TimeZone.GetTimeZoneName(timeZoneNumber);
                                    row[TimeZoneNameColumnName] = timeZoneName;
                                }                                
                            }
                        }
                    }
                }
            }

            // The rows are edited in place inside the page's DataSet, so the same table is
            // returned.
            return currentPage;
        }
    }
}
