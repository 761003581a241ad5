/*
 * Opens a modeless window listing the personnel in one selected area or group of areas, or the
 * carpool members of a carpool area. Execute reads the single key held by the assigned client
 * component and builds a text filter on area IDs. It fills a DynamicView created through the
 * client-server connection with the object type, filter and columns, then hosts it in a
 * DynamicViewControl on a new 800x600 form. The two-argument Execute runs that flow and then
 * disposes and clears the component, so ClientComponent must be set again before the next use.
 * ShowOnContextMenu uses the same single-key check and also hides the item for groups whose first
 * key value is below 5000 and for area templates.
 */
using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    public class DisplayPersonnelExecutor : IExecutor, IPromptExecutor
    {
        /// <summary>
        /// Supplies the selected object through its DataObjectKeys; it is read by Execute and
        /// ShowOnContextMenu and disposed by Execute(object, EventArgs).
        /// </summary>
        private IClientComponent _component;

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        public string DisplayName
        {
            get { return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DisplayPersonnelExecutor; }
        }

        /// <summary>
        /// The selection comes only from the component's single data key.
        /// </summary>
        public object Execute(EventArgs args)
        {
            // Only a selection of exactly one key is handled; anything else, including no
            // component, returns null without showing a window.
            if (_component == null || _component.DataObjectKeys == null || _component.DataObjectKeys.Count != 1)
            {
                return null;
            }
            string whereClause = string.Empty;
            ObjectKey componentObjectKey = (ObjectKey)(ClientComponent.DataObjectKeys[0]);
            bool carpoolArea = false;
            // The CarpoolArea entry is read only when present, so keys without it are treated as
            // ordinary areas; the entry must hold a boxed bool or the cast throws.
            if (componentObjectKey.Tag.ContainsKey("CarpoolArea") && (bool)componentObjectKey.Tag["CarpoolArea"])
            {
                    carpoolArea = true;
            }
            try
            {
                if (componentObjectKey.ClassType == typeof(Group))
                {
                    // For a group, the filter ORs together its members' area IDs; an empty result
                    // means the user has already been warned by GetGroupWhereClause, so no window
                    // is opened.
                    whereClause = this.GetGroupWhereClause(componentObjectKey);                                       
                    if (whereClause.Equals(string.Empty))
                    {
                        return null;
                    }
                }
                else if (componentObjectKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Area) || componentObjectKey.ClassType.BaseType == typeof(LanneDex.NextGen.Common.SecurityObjects.Area))
                {
                           // Area keys and types whose direct base type is Area use the first key
                           // value as the area ID, so a value of 12 gives "AreaID = 12"; the value
                           // must be a boxed int.
                           whereClause = "AreaID = " + (int)((componentObjectKey).Values[0]);
                }
                else
                {
                        System.Windows.Forms.MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Error);
                }

                // If the created object is not a DynamicView, the as cast yields null and the
                // type, filter and columns are left unset.
                DynamicView dynamicViewObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
                   
                if (dynamicViewObject != null)
                {
                    // In carpool mode the area filter built above is not used;
                    // SetupCarpoolItemList builds its own filter on CarpoolAreaID.
                    if (carpoolArea)
                    {
                        this.SetupCarpoolItemList(componentObjectKey, dynamicViewObject);
  
                    }
                    else
                    {
                        dynamicViewObject.ViewObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName;
                        dynamicViewObject.WhereClause = whereClause;
                        dynamicViewObject.WhereArgs = new object[0];
                        // Personnel rows get two columns, Name and AreaKey, which the width code
                        // below indexes as columns 0 and 1.
                        List<SelectionColumn> columns = new List<SelectionColumn>();
                        SelectionColumn scNewPersonnel = new SelectionColumn(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "Name");
                        columns.Add(scNewPersonnel);
                        scNewPersonnel = new SelectionColumn(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), "AreaKey");
                        columns.Add(scNewPersonnel);
                        dynamicViewObject.SelectionColumns = columns.ToArray();
                    }
                }

                DynamicViewControl dynamicViewControl = new DynamicViewControl();
                dynamicViewControl.SubstituteDefaultView = false;
                dynamicViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
                dynamicViewControl.AutoSize = true;
                dynamicViewControl.EnablePrintButton = true;
                dynamicViewControl.EnableRefreshButton = true;
                dynamicViewControl.EnableFilterByButton = true;
                dynamicViewControl.EnableViewButton = true;
                dynamicViewControl.EnableGroupByButton = false;
                dynamicViewControl.EnableCardViewButton = false;
                dynamicViewControl.EnableRecallQueryButton = false;
                dynamicViewControl.EnableExportToExcel = false;
            
                // Column widths are set only after this assignment, by indexing the control's
                // Columns as SelectionColumn entries.
                dynamicViewControl.DataObject = dynamicViewObject;
               

                Form displayPersonnelInAreaForm = new Form();
                displayPersonnelInAreaForm.Size = new System.Drawing.Size(800, 600);
                displayPersonnelInAreaForm.MinimumSize = new System.Drawing.Size(50, 50);
                // In the personnel view each of the two columns gets a third of the form width,
                // 800 / 3 = 266 pixels with integer division.
                if (!carpoolArea)
                {
                    ((SelectionColumn)dynamicViewControl.Columns[0]).Width = displayPersonnelInAreaForm.Width / 3;
                    ((SelectionColumn)dynamicViewControl.Columns[1]).Width = displayPersonnelInAreaForm.Width / 3;
                }
                else
                {
                    // In the carpool view the four selection columns make the loop run for i = 0
                    // and 1, giving each 800 / 4 = 200 pixels; the last two columns keep their
                    // default widths.
                    for (int i = 0; i < dynamicViewObject.SelectionColumns.Length - 2; i++)
                    {
                        ((SelectionColumn)dynamicViewControl.Columns[i]).Width = (displayPersonnelInAreaForm.Width / dynamicViewObject.SelectionColumns.Length);
                    }
                }
                displayPersonnelInAreaForm.Text = carpoolArea ? LanneDex.NextGen.Client.ClientComponents.Properties.Resources.CarpoolMembersInArea : LanneDex.NextGen.Client.ClientComponents.Properties.Resources.PersonnelInArea;

                displayPersonnelInAreaForm.Controls.Add(dynamicViewControl);

                // The Personnel component is fetched only to borrow its icon for the window and is
                // disposed right after.
                IClientComponent personnelComponent = ClientComponentsManager.GetComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), false);
                if (personnelComponent != null)
                {
                    System.Drawing.Icon componentDisplayIcon = personnelComponent.DisplayIcon;
                    if (componentDisplayIcon != null)
                    {
                        displayPersonnelInAreaForm.Icon = componentDisplayIcon;
                    }
                    personnelComponent.Dispose();
                }

                 Form parentForm = null;
                if (Application.OpenForms.Count > 0)
                {
                    // use one of the top level forms as a parent
                    parentForm = Application.OpenForms[0];
                }
                // Show is modeless, so Execute returns at once; with no open forms the owner is
                // null and the window has no owner.
                displayPersonnelInAreaForm.Show(parentForm);
                
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException)
            {
            }
            
            // Every path returns null, so callers get no result object.
            return null;

        }

        private void SetupCarpoolItemList(ObjectKey componentObjectKey, DynamicView dynamicViewObject)
        {
            // The first key value is cast to int and built into the text, so 7 gives
            // "CarpoolAreaID = 7", and WhereArgs stays empty.
            string whereClause = "CarpoolAreaID = " + (int)(componentObjectKey.Values[0]);
            dynamicViewObject.ViewObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.CarpoolAreaItem).FullName;
            dynamicViewObject.WhereClause = whereClause;
            dynamicViewObject.WhereArgs = new object[0];
            List<SelectionColumn> columns = new List<SelectionColumn>();
            // Four columns are added in this order, and Execute sizes all but the last two.
            SelectionColumn scNewPersonnel = new SelectionColumn(typeof(LanneDex.NextGen.Common.SecurityObjects.CarpoolAreaItem), "PersonnelKey");
            columns.Add(scNewPersonnel);
            scNewPersonnel = new SelectionColumn(typeof(LanneDex.NextGen.Common.SecurityObjects.CarpoolAreaItem), "CarpoolGroupKey");
            columns.Add(scNewPersonnel);
            scNewPersonnel = new SelectionColumn(typeof(LanneDex.NextGen.Common.SecurityObjects.CarpoolAreaItem), "CarpoolDriverDisplay");
            columns.Add(scNewPersonnel);
            scNewPersonnel = new SelectionColumn(typeof(LanneDex.NextGen.Common.SecurityObjects.CarpoolAreaItem), "CarpoolAreaKey");
            columns.Add(scNewPersonnel);
            dynamicViewObject.SelectionColumns = columns.ToArray();
        }

        /// <summary>
        /// After running, this disposes and nulls the component, so ShowOnContextMenu returns false
        /// and Execute does nothing until a new component is assigned.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
            if (_component != null)
            {
                _component.Dispose();
            }
            _component = null;
        }

        public bool Separator
        {
            get { return true; }
        }

        public bool ShowOnContextMenu
        {
            get
            {
                // Uses the same single-key rule as Execute, so the item is hidden whenever Execute
                // would return at once.
                if (_component == null || _component.DataObjectKeys == null || _component.DataObjectKeys.Count != 1)
                {
                    return false;
                }
                ObjectKey componentObjectKey = (ObjectKey)(ClientComponent.DataObjectKeys[0]);

                //Don't show menu item when right click on a standard Group or an area template
                if (componentObjectKey.ClassType == typeof(Group) && ((int)componentObjectKey.Values[0] < 5000))//Standard Group
                {
                    return false;
                }
                // Area templates are detected through the Template tag property; groups whose
                // first key value is 5000 or above, and non-template areas, fall through to true.
                if (componentObjectKey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Area) || componentObjectKey.ClassType.BaseType == typeof(LanneDex.NextGen.Common.SecurityObjects.Area))
                {
                    if (componentObjectKey.GetTagProperty<bool>("Template"))
                    {
                        return false;
                    }
                }
                // Any other class type also shows the item.
                return true;
            }
        }

        public bool ShowElipsis
        {
            get { return true; }
        }


        /// <summary>
        /// Builds an OR chain of the group members' area IDs and warns the user when the chain
        /// comes out empty.
        /// </summary>
        private string GetGroupWhereClause(ObjectKey key)
        {
            string whereClause = string.Empty;
            // Passes true as FindObject's second argument; a result that is not a Group leaves the
            // clause empty.
            Group groupObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(key, true) as Group;
            if (groupObject != null)
            {
                foreach (LanneDex.CrossFire.Common.ObjectDefinitions.IGroupMember groupMember in groupObject.Container)
                {
                    // The first member starts the clause and later ones append " OR AreaID = n",
                    // so members 3 and 8 give "AreaID = 3 OR AreaID = 8".
                    if (whereClause == string.Empty)
                    {
                        whereClause = "AreaID = " + groupMember.TargetObjectID.ToString();
                    }
                    else
                    {
                        whereClause = whereClause + " OR AreaID = " + groupMember.TargetObjectID.ToString();
                    }
                }
            }
            if (whereClause.Equals(string.Empty))
            {
                // The EmptyGroup resource serves as both text and caption, and right-to-left
                // reading is used when the current culture is right-to-left.
                MessageBox.Show(LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EmptyGroup, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.EmptyGroup, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? MessageBoxOptions.RtlReading : 0);
            }
            // Returns the empty string when the group is missing or has no members, which makes
            // Execute stop without opening a window.
            return whereClause;
        }   
    }
}
