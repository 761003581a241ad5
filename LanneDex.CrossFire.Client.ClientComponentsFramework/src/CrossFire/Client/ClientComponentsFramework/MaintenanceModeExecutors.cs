/*
 * Handles the context-menu command that switches a selected object into maintenance mode.
 * MaintenanceModeOnExecutor decides whether the item appears, showing it only for a single
 * selected object that has a MaintenanceMode tag and is currently not in that mode. Executing it
 * passes the single selected key to the maintenance-mode client component and opens that
 * component's edit form. The utility class also holds helpers that write the property with a
 * progress dialog and find child objects that support maintenance mode, either through
 * child-collection attributes or through MonitorLookUpIdAttribute on types implementing
 * IMaintenanceMode.
 */
using System;
using System.Collections;
using System.Linq;
using LanneDex.CrossFire.Client.Core;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using System.Reflection;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    public class MaintinanceModeExecutorUtility
    {
        /// <summary>
        /// Found once, when the class is first used, and reused by
        /// AnyChildTypeSupportsMaintenanceMode.
        /// </summary>
        private static readonly Type[] MaintenanceModeTypes = TypeManager.Instance.FindTypesByInterface(typeof(IMaintenanceMode));

        /// <summary>
        /// Acts only when exactly one key is selected and returns the edit form's result.
        /// ArgumentException and DataServiceException are traced and the method returns null; other
        /// exceptions propagate. The cursor is reset in every case.
        /// </summary>
        public static object ExecuteMaintenanceModeSetting(string propertyName, bool propertyValue, IExecutor callingExecutor, EventArgs args)
        {
            ObjectKey objectToUpdateKey = null;
            DataServiceObject selectedDso = null;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                TraceSwitch _trace = new TraceSwitch("MaintenanceMode Executor", "MaintenanceMode executor Trace switch");
                ServerResult result = null;

                //Do not allow multi select maintenance mode.
                if (callingExecutor.ClientComponent.DataObjectKeys.Count == 1)
                {
                    objectToUpdateKey = (ObjectKey)callingExecutor.ClientComponent.DataObjectKeys[0];

                    if (objectToUpdateKey != null)
                    {
                        try
                        {
                            // The key is added to the named maintenance-mode component, so that
                            // component's edit form opens for the selected object.
                            IClientComponent clientComponent = ClientComponentsManager.GetComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_MaintenanceMode");
                            clientComponent.DataObjectKeys.Add(objectToUpdateKey);                            

                            return FormTemplate.DisplayEditForm(clientComponent, args);                            
                        }
                        catch (System.ArgumentException)
                        {
                            if (_trace.TraceError)
                                Trace.WriteLine("The" + callingExecutor.ClientComponent.GetType().ToString() + "is invalid");
                        }
                        catch (DataServiceException dsex)
                        {
                            if (_trace.TraceError)
                                Trace.WriteLine(dsex + (dsex.InnerException == null ? string.Empty : dsex.InnerException.ToString()));
                        }
                    }
                }

                // Reached only when the form was not shown, so the value is null here.
                return result;
            }
            finally
            {
                if (objectToUpdateKey != null)
                    objectToUpdateKey = null;

                if (selectedDso != null)
                    selectedDso = null;

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes one boolean property on the object and reports the outcome in a dialog. Its
        /// buttons stay disabled until the update returns, then OK is enabled. The dialog is owned
        /// by the first open form, so at least one form must be open.
        /// </summary>
        private static ServerResult PersistMaintenanceModeForDso(string propertyName, bool propertyValue, ObjectKey keyToSet)
        {
            Form parent = Application.OpenForms[0];

            MultipleErrorDialog dlg = new MultipleErrorDialog();
            dlg.EnableOKButton = false;
            dlg.EnablePrintButton = false;
            dlg.EnableEmailButton = false;
            dlg.EnableCancelButton = false;
            dlg.Show(parent);
            dlg.ItemCount = 1;
            dlg.Text = CoreUtilities.GetTranslatedNameFromType(keyToSet.ClassType);

            ServerResult result = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.UpdateObject(keyToSet, new string[] { propertyName }, new object[] { propertyValue });
            // When both are set, the exception message is shown instead of the fault message.
            if (result.Fault != null || result.Exception != null)
            {
                String msg = String.Format(Properties.Resources.FailureNodeTitleFormat, Properties.Resources.MaintenanceMode, (propertyValue ? Properties.Resources.On : Properties.Resources.Off), String.Empty);

                if (result.Exception != null)
                {
                    dlg.AddError(msg, result.Exception.Message);
                }
                else if (result.Fault != null)
                {
                    dlg.AddError(msg, result.Fault.Message);
                }
            }
            else
            {
                String msg = String.Format(Properties.Resources.SuccessNodeTitleFormat, Properties.Resources.MaintenanceMode, (propertyValue ? Properties.Resources.On : Properties.Resources.Off), String.Empty);

                // Success is added through the same error API with no detail, then recolored black
                // so it reads as a success entry.
                TreeNode pass = dlg.AddError(msg, null);
                pass.ForeColor = Color.Black;
            }

            dlg.EnableOKButton = true;

            return result;
        }

        /// <summary>
        /// Returns true on the first match. It first checks the child collections declared on the
        /// type or its bases, where a child type that supports maintenance mode or is ActionItem
        /// counts. It then checks the maintenance-mode types whose MonitorLookUpIdAttribute names
        /// this type as parent, directly or as a derived type when IncludeParentDerivations is set.
        /// </summary>
        private static bool AnyChildTypeSupportsMaintenanceMode(Type dsoType)
        {
            Attribute[] attributes = dsoType.GetCustomAttributes(typeof(ChildCollectionAttribute), true) as Attribute[];
            if (attributes != null)
            {
                foreach (ChildCollectionAttribute attribute in attributes.OfType<ChildCollectionAttribute>())
                {
                    string childObjectType = attribute.ChildObjectType;
                    Type objectType = TypeManager.Instance[childObjectType];
                    if (objectType != null &&
                        (DataUtilities.IsMaintenanceModeSupported(objectType) ||
                         objectType == typeof(LanneDex.CrossFire.Common.Objects.ActionItem)))
                    {
                        attributes = null;
                        objectType = null;
                        return true;
                    }

                    objectType = null;
                }

                attributes = null;
            }

            foreach (Type t in MaintenanceModeTypes)
            {
                MonitorLookUpIdAttribute[] monitorAttributes = Attribute.GetCustomAttributes(t, typeof(MonitorLookUpIdAttribute)) as MonitorLookUpIdAttribute[];
                if (monitorAttributes != null)
                {
                    foreach (MonitorLookUpIdAttribute monitorAttribute in monitorAttributes)
                    {
                        if ((monitorAttribute.ParentObjectType == dsoType) ||
                             (monitorAttribute.IncludeParentDerivations && TypeManager.Instance.FindTypesByBase(monitorAttribute.ParentObjectType).Contains(dsoType)))
                        {
                            if (t != null && DataUtilities.IsMaintenanceModeSupported(t))
                            {
                                monitorAttributes = null;
                                return true;
                            }
                        }
                    }

                    monitorAttributes = null;
                }
            }

            return false;
        }

        /// <summary>
        /// Mutates dso.Container: children are added, then entries that are not data service
        /// objects or do not support maintenance mode are removed. It returns whether any entry
        /// remains.
        /// </summary>
        private static bool HasChildren(DataServiceObject dso)
        {
            AddChildrenToContainerByInterface(dso);
            // Walks backward, so RemoveAt does not shift entries that have not been visited yet.
            for (int i = dso.Container.Count - 1; i >= 0; i--)
            {
                DataServiceObject container = dso.Container[i] as DataServiceObject;
                if (container == null)
                {
                    dso.Container.RemoveAt(i);
                    continue;
                }

                if (!DataUtilities.IsMaintenanceModeSupported(container.ClassType))
                {
                    dso.Container.RemoveAt(i);
                }

                container = null;
            }

            return dso.Container.Any<IDataServiceObject>();
        }

        /// <summary>
        /// Looks up the IMaintenanceMode types again on each call. For each monitor attribute that
        /// names this object's type as parent, it queries children with the attribute's where
        /// clause.
        /// </summary>
        private static void AddChildrenToContainerByInterface(DataServiceObject dso)
        {
            Type[] mainteneceTypes = TypeManager.Instance.FindTypesByInterface(typeof(IMaintenanceMode));
            if (mainteneceTypes != null)
            {
                foreach (Type t in mainteneceTypes)
                {
                    Attribute[] attributes = Attribute.GetCustomAttributes(t, typeof(MonitorLookUpIdAttribute));
                    if (attributes != null)
                    {
                        foreach (Attribute attribute in attributes)
                        {
                            MonitorLookUpIdAttribute monitorAttribute = (MonitorLookUpIdAttribute)attribute;
                            if ((monitorAttribute.ParentObjectType == dso.ClassType) ||
                                (monitorAttribute.IncludeParentDerivations && TypeManager.Instance.FindTypesByBase(monitorAttribute.ParentObjectType).Contains(dso.ClassType)))
                            {
                                IDataServiceCollection dsc = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(t, monitorAttribute.GetWhereClause(dso)) as IDataServiceCollection;
                                if (dsc != null)
                                {
                                    foreach (DataServiceObject child in dsc)
                                    {
                                        // The Contains check prevents duplicates when several
                                        // attributes return the same child.
                                        if (!dso.Container.Contains(child) && DataUtilities.IsMaintenanceModeSupported(child.ClassType))
                                        {
                                            dso.Container.Add(child);
                                        }
                                    }
                                }

                                dsc = null;
                            }
                        }
                    }
                }
            }
        }
    }

    public class MaintenanceModeOnExecutor : IExecutor
    {
        public static readonly string MenuID = typeof(MaintenanceModeOnExecutor).FullName;
        IClientComponent _component;

        public string DisplayName
        {
            get
            {
                return Properties.Resources.MaintenanceModeOnDisplayName;
            }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Show separator on every context menu item
        /// </summary>
        public bool Separator
        {
            get { return true; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }

            // The value is stored before the check, so assigning null leaves the field null and
            // then throws.
            set
            {
                _component = value;
                if (_component == null)
                    throw new System.ArgumentException("ClientComponent");
            }
        }

        public object Execute(EventArgs args)
        {
            bool propertyValue = true;
            // Always requests the on state, using the fixed property name "MaintenanceMode".
            return MaintinanceModeExecutorUtility.ExecuteMaintenanceModeSetting("MaintenanceMode", propertyValue, this, args);
        }

        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Shown only for a single selection. An Elevator whose ControllerClassType tag names
        /// ISCController is excluded. Otherwise, a key with a MaintenanceMode tag shows the item
        /// only if a count finds the object with MaintenanceMode false, that is, not already in
        /// that mode. Every other case hides it.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                if (ClientComponent.DataObjectKeys == null || ClientComponent.DataObjectKeys.Count != 1)
                    return false;

                if (ClientComponent.DataObjectKeys != null)
                {
                    ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
                    // Type.ToString gives the full type name, so the comparison is against the
                    // namespace-qualified name.
                    if (string.Compare(key.ClassType.ToString(), "LanneDex.NextGen.Common.SecurityObjects.Elevator") == 0)
                    {
                        string classNname = key.Tag["ControllerClassType"] as string;
                        if (string.Compare(classNname, "LanneDex.NextGen.Common.SecurityObjects.ISCController") == 0)
                            return false;
                    }

                    if (key.Tag.ContainsKey("MaintenanceMode"))
                    {
                        int objCnt = DataUtilities.CountObjects(key.ClassType, "MaintenanceMode = ? and ObjectId = ?", new object[] { false, key.Values[0] });
                        return objCnt >= 1;
                    }
                }

                return false;
            }
        }

    }

}
