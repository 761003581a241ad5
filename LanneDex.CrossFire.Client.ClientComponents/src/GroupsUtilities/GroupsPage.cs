/*
 * Fills a group box with a list of the groups an object belongs to, through two static entry
 * points that differ in whether one or two group types are matched and in whether the caption is
 * set. Each builds a complex query that starts from GroupMember rows, joins them to Group rows and
 * requests only Name and Description. The query runs through the shared ClientServerConnection,
 * and the first related collection is bound to a new DynamicViewControl with Name and Description
 * columns, docked to fill the box. Any exception is traced and rethrown.
 */
using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;

using System.Linq;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;
using GroupBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
namespace LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities
{
    /// <summary>
    /// Contains method for intializing groups in the form
    /// </summary>
    public sealed class GroupsPage
    {       

        //the initial width of the name column
        public const int DefaultNameColumnWidth = 200;

        #region Constructors
        /// <summary>
        /// Private so the class is never instantiated; callers use the static methods.
        /// </summary>
        private GroupsPage()
        {
        }
        #endregion

        #region Functions
        
        /// <summary>
        /// Method for intializing groups
        /// </summary>
        /// <param name="objectId">Id representing the object in question</param>
        /// <param name="groupBoxControl">the group control on the form todisplay the groups in</param>
        /// <param name="typeInQuestion">the type of groups to be extructed from the database.</param>
        public static void InitializeGroups(int objectId, GroupBox groupBoxControl, string typeInQuestion)
        {
            // Only the group box is checked; a null or empty typeInQuestion goes straight into the
            // query arguments.
            if (groupBoxControl == null)
            {
                throw new ArgumentNullException("groupBoxControl");
            }

            IDataServiceCollection DataCollection = null;
            
            //get rid of the loadingdata label
            if (groupBoxControl.Controls.Count == 1)
            {
                // Exactly one child is taken to be the loading label and cleared; with no children
                // or several nothing is removed, and a repeat call on a box holding a single
                // earlier list also clears that list.
                groupBoxControl.Controls.Clear();
            }

            try
            {
                //preform the query to get the groups that the object belongs to
                ComplexCollectionCriteria complexCriteria = new ComplexCollectionCriteria();
                // Joins each GroupMember to its Group by pairing the GroupID field list with the
                // ObjectID field list.
                complexCriteria.Mappings = new DataServiceCollectionMapping[]{new DataServiceCollectionMapping(typeof(GroupMember), typeof(Group),
                    new string[]{"GroupID"}, new string[]{"ObjectID"})};

                complexCriteria.CollectionCriteria = new CollectionCriteria();
                // Arguments fill the ? placeholders of the where clause by position: the group
                // type first, then the target object id.
                complexCriteria.CollectionCriteria.Arguments = new object[] { typeInQuestion, objectId };
                // Columns are qualified with GroupMember's full type name, so the filter applies
                // to the primary member rows.
                complexCriteria.CollectionCriteria.WhereClause = String.Format("{0}.GroupType = ? and  {0}.TargetObjectID = ?", typeof(GroupMember).FullName);
                complexCriteria.Types = new string[] { typeof(Group).FullName};
                // One property list per entry in Types; only Name and Description are fetched,
                // matching the two columns built below.
                complexCriteria.Properties = new string[][] {new string[] {"Name","Description"}};
                complexCriteria.PrimaryType = typeof(GroupMember).FullName;
                
                // First query, using the current thread's culture and the local time zone; the as
                // cast leaves dService null if the result is not a ComplexDataServiceCollection,
                // and then no list is shown.
                ComplexDataServiceCollection dService = ClientServerConnection.Instance.FindComplexCollection(complexCriteria, null, new LocalizationInfo(System.Threading.Thread.CurrentThread.CurrentCulture, System.TimeZone.CurrentTimeZone)) as ComplexDataServiceCollection;

                int totalRetrieved = 0;
                if (dService != null)
                {
                       // Repeats the query against the paging session of the first result,
                       // identified by its PagingGuid, with Cleanup set to None; the returned
                       // value is not kept, and the total primary row count is read afterwards
                       // from the first result.
                       complexCriteria.Cleanup = ComplexCollectionCleanup.None;
                       complexCriteria.PagingGuid = dService.PagingGuid;
                       ClientServerConnection.Instance.FindComplexCollection(complexCriteria, null, null);
                       totalRetrieved = dService.TotalPrimaryRows;
                }
                
                IComplexDataServiceCollection primaryCollection = dService;
                if (primaryCollection != null)
                {
                    // Index 0 is the collection for the first and only related type in Types, the
                    // Group rows.
                    DataCollection = primaryCollection[0];

                    //set the display caption of the groups control
                    int hiddenGroups = totalRetrieved - DataCollection.Count;
                    // The difference between the total member rows and the group rows held locally
                    // counts the hidden groups; for example 12 total with 10 loaded gives 2 and
                    // the hidden-groups caption, while 0 or less uses the plain caption.
                    if (hiddenGroups > 0)
                    {
                        groupBoxControl.Text = string.Format(Properties.Resources.GroupsWithHiddenGroups, hiddenGroups);
                    }
                    else
                    {
                        groupBoxControl.Text = string.Format(Properties.Resources.Groups, hiddenGroups);
                    }

                    if (DataCollection != null)
                    {
                        //create a new dynamic viewcontrol and assign it the necesssary attributes so it will render the
                        //groups assigned to the selected device.                    
                        DynamicViewControl dynamicViewControl = new DynamicViewControl();
                        if (dynamicViewControl != null)
                        {
                            //specify the groups selection columns (name and description)
                            SelectionColumn[] selectionColumns = new SelectionColumn[] {
                         new SelectionColumn(Properties.Resources.Name,"Name", DefaultNameColumnWidth, 2),
                         new SelectionColumn(Properties.Resources.Description,"Description", 1, 2)};

                            if (selectionColumns != null &&
                                   selectionColumns.Length > 0)
                            {
                                // Columns are added in array order, so Name shows first at the
                                // default width of 200 and Description second.
                                for (int index = 0; index < selectionColumns.Length; index++)
                                {
                                    dynamicViewControl.Columns.Add(selectionColumns[index]);
                                }
                            }

                            dynamicViewControl.DataCollection = DataCollection;
                            dynamicViewControl.Dock = DockStyle.Fill;
                            // Turns off the view, refresh and recall-query buttons, leaving only
                            // the rows fetched here on display.
                            dynamicViewControl.EnableViewButton = false;
                            dynamicViewControl.EnableRefreshButton = false;
                            dynamicViewControl.EnableRecallQueryButton = false;
                            //add the dynamicviewcontrol control to the group control
                            groupBoxControl.Controls.Add(dynamicViewControl);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The message is written to the trace output and the exception rethrown with its
                // stack intact; by then the loading label may already be gone.
                Trace.WriteLine("Exception  " + e.Message);
                throw;
            }
        }

        /// <summary>
        /// Method for intializing groups
        /// </summary>
        /// <param name="objectId">Id representing the object in question</param>
        /// <param name="groupBoxControl">the group control on the form todisplay the groups in</param>
        /// <param name="typeInQuestion">the type of groups to be extructed from the database.</param>
        /// <param name="alternateTypeIn">the alternate group type to find.</param>
        public static void InitializeGroups(int objectId, GroupBox groupBoxControl, string typeInQuestion, string alternateTypeIn)
        {
            // Same flow as the single-type overload, but matches either of two group types and
            // leaves the caption of the group box unchanged.
            if (groupBoxControl == null)
            {
                throw new ArgumentNullException("groupBoxControl");
            }

            IDataServiceCollection DataCollection = null;

            //get rid of the loadingdata label
            if (groupBoxControl.Controls.Count == 1)
            {
                groupBoxControl.Controls.Clear();
            }

            try
            {
                //preform the query to get the groups that the object belongs to
                ComplexCollectionCriteria complexCriteria = new ComplexCollectionCriteria();
                complexCriteria.Mappings =
                    new DataServiceCollectionMapping[]{new DataServiceCollectionMapping(typeof(GroupMember), typeof(Group),
                                                                                 new string[]{"GroupID"}, new string[]{"ObjectID"})};

                complexCriteria.CollectionCriteria = new CollectionCriteria();
                // Three arguments for three placeholders in order: typeInQuestion and
                // alternateTypeIn for the two GroupType tests, then objectId for TargetObjectID.
                complexCriteria.CollectionCriteria.Arguments = new object[] { typeInQuestion, alternateTypeIn, objectId};
                // The parentheses keep the or between the two group types from binding to the
                // TargetObjectID test; without them, rows of the first type would match for any
                // object.
                complexCriteria.CollectionCriteria.WhereClause = String.Format("( {0}.GroupType = ? or {0}.GroupType = ? ) and {0}.TargetObjectID = ?", typeof(GroupMember).FullName);
                complexCriteria.Types = new string[] { typeof(Group).FullName };
                complexCriteria.Properties = new string[][] { new string[] { "Name", "Description" } };
                complexCriteria.PrimaryType = typeof(GroupMember).FullName;


                ComplexDataServiceCollection dService = ClientServerConnection.Instance.FindComplexCollection(complexCriteria, null, new LocalizationInfo(System.Threading.Thread.CurrentThread.CurrentCulture, System.TimeZone.CurrentTimeZone)) as ComplexDataServiceCollection;

                int totalRetrieved = 0;
                if (dService != null)
                {
                    complexCriteria.Cleanup = ComplexCollectionCleanup.None;
                    complexCriteria.PagingGuid = dService.PagingGuid;
                    // Same follow-up call on the first result's paging session; the total row
                    // count it yields is not used for a caption in this overload.
                    ClientServerConnection.Instance.FindComplexCollection(complexCriteria, null, null);
                    totalRetrieved = dService.TotalPrimaryRows;
                }

                IComplexDataServiceCollection primaryCollection = dService;
                    if (primaryCollection != null)
                    {
                        // Group rows from the single related type; if absent, the group box is
                        // left empty.
                        DataCollection = primaryCollection[0];
                        if (DataCollection != null)
                        {
                            //create a new dynamic viewcontrol and assign it the necesssary attributes so it will render the
                            //groups assigned to the selected device.                    
                            DynamicViewControl dynamicViewControl = new DynamicViewControl();
                            if (dynamicViewControl != null)
                            {
                                //specify the groups selection columns (name and description)
                                SelectionColumn[] selectionColumns = new SelectionColumn[] {
                             new SelectionColumn(Properties.Resources.Name,"Name", DefaultNameColumnWidth,2),
                             new SelectionColumn(Properties.Resources.Description,"Description", 1, 2)};

                                if (selectionColumns != null &&
                                       selectionColumns.Length > 0)
                                {
                                    for (int index = 0; index < selectionColumns.Length; index++)
                                    {
                                        dynamicViewControl.Columns.Add(selectionColumns[index]);
                                    }
                                }

                                dynamicViewControl.DataCollection = DataCollection;
                                dynamicViewControl.Dock = DockStyle.Fill;
                                dynamicViewControl.EnableViewButton = false;
                                dynamicViewControl.EnableRefreshButton = false;
                                dynamicViewControl.EnableRecallQueryButton = false;
                                //add the dynamicviewcontrol control to the group control
                                groupBoxControl.Controls.Add(dynamicViewControl);
                            }
                        }
                }
            }
            catch (Exception e)
            {
                // Traced and rethrown as in the first overload.
                Trace.WriteLine("Exception  " + e.Message);
                throw;
            }
        }

        #endregion
    }
}
