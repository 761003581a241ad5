/*
 * Shared configuration for actions that change a property on one target object chosen in a
 * SetPropertyControl. The derived class supplies a SetProperty action through ActionObject. Editor
 * then builds the control once, copying in the where-clause filters, group option and local/global
 * flags held here. The where-clause setters also forward new values to an existing control. Saving
 * checks that a target was picked, and Details turns the chosen target into display text, adding
 * the partition name on partitioned systems.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.Actions.Properties;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;



namespace LanneDex.CrossFire.Client.Actions
{
    /// <summary>
    /// base configuration for actions that set a property of a target object.
    /// it holds the action object and the editor control used to select the target.
    /// </summary>
    public class SetPropertyActionBase : IDisposable, IActionConfigurationConstraint, IActionConfigurationRestriction
    {

        private LanneDex.CrossFire.Common.Actions.SetProperty _action;
        private SetPropertyControl _setPropertyControl;
        private string _whereClause;
        private object[] _whereClauseArgs;
        private string _groupWhereClause;
        private object[] _groupWhereClauseArgs;


        public IActionExecutor ActionObject
        {
            get
            {
                return _action;
            }

            set
            {
                // Any value that is not a SetProperty leaves _action null, which makes Editor
                // return null and Details return an empty string.
                _action = value as LanneDex.CrossFire.Common.Actions.SetProperty;
            }

        }

        public string Details
        {
            get
            {
                string ret = string.Empty;
                // Nothing is looked up until a target is set: TargetId -1 or an empty TargetType
                // gives an empty string. When a target is set but the lookup finds nothing, the
                // NoPrivilege resource string is returned instead of a name.
                if (_action != null && _action.TargetId != -1 && _action.TargetType != string.Empty)
                {
                    IDataServiceObject target = ClientServerConnection.Instance.FindObject(
                        new ObjectKey(TypeManager.Instance[_action.TargetType], _action.TargetId)) as IDataServiceObject;
                    if (target != null)
                    {
                        // On a partitioned system, a target with a PartitionID shows both its own
                        // name and its partition's name through the NameAndPartition format. If
                        // the partition cannot be found, only the target name is shown.
                        if (Utility.IsPartitionedSystem() && target.Property.Contains("PartitionID"))
                        {
                            int partitionID = (int)target.Property["PartitionID"];
                            Partition partitionObject = ClientServerConnection.Instance.FindObject(typeof(Partition), partitionID, false) as Partition;

                            if (partitionObject != null)
                            {
                                ret = string.Format(Resources.NameAndPartition, target.ToString(), partitionObject.Name);
                            }
                            else
                            {
                                ret = target.ToString();
                            }
                        }
                        else
                        {
                            ret = target.ToString();
                        }
                    }
                    else
                        ret = Resources.NoPrivilege;
                }
                return ret;
            }
        }

        public string WhereClause
        {
            get { return _whereClause; }
            set 
            { 
                // The value is stored for a control not yet built and passed straight on to one
                // that already exists. The other three filter setters follow the same pattern.
                _whereClause = value;

                // if we have a control update the where clause
                if (_setPropertyControl != null)
                    _setPropertyControl.WhereClause = value;
            }
        }

        public object[] WhereClauseArgs
        {
            get { return _whereClauseArgs; }
            set 
            { 
                _whereClauseArgs = value;

                // if we have a control update the where clause
                if (_setPropertyControl != null)
                    _setPropertyControl.WhereClauseArgs = value;
            }
        }

        public string GroupWhereClause
        {
            get { return _groupWhereClause; }
            set 
            { 
                _groupWhereClause = value;

                // if we have a control update the where clause
                if (_setPropertyControl != null)
                    _setPropertyControl.GroupWhereClause = value;
            }
        }

        public object[] GroupWhereClauseArgs
        {
            get { return _groupWhereClauseArgs; }
            set 
            { 
                _groupWhereClauseArgs = value;

                // if we have a control update the where clause
                if (_setPropertyControl != null)
                    _setPropertyControl.GroupWhereClauseArgs = value;
            }
        }

        private bool _bshowGroupsInEditor = true;

        /// <summary>
        /// Read only when Editor first builds the control; changing it later does not reach an
        /// existing control.
        /// </summary>
        public bool ShowGroupsInEditor
        {
            get { return _bshowGroupsInEditor; }
            set { _bshowGroupsInEditor = value; }
        }

        

        /// <summary>
        /// setproperty control
        /// </summary>
        public virtual Control Editor
        {
            
            get
            {
                if (_action == null)
                    return null;

                if (_setPropertyControl != null)
                    return _setPropertyControl;

                // "Template != 1" is the default filter. A non-null WhereClause replaces it
                // entirely instead of being combined with it.
                _setPropertyControl = new SetPropertyControl(_action);
                _setPropertyControl.WhereClause = "Template != 1";

                if (_whereClause != null)
                    _setPropertyControl.WhereClause = _whereClause;

                if (_whereClauseArgs != null)
                    _setPropertyControl.WhereClauseArgs = _whereClauseArgs;

                if (_groupWhereClause != null)
                    _setPropertyControl.GroupWhereClause = _groupWhereClause;

                if (_groupWhereClauseArgs != null)
                    _setPropertyControl.GroupWhereClauseArgs = _groupWhereClauseArgs;

                _setPropertyControl.ShowGroupsInSelectionControl = _bshowGroupsInEditor;

                // LocalOnly and GlobalOnlyOverride, like ShowGroupsInEditor, are copied into the
                // control only at this point.
                _setPropertyControl.LocalOnly = this.LocalOnly;
                _setPropertyControl.GlobalOnlyOverride = this.GlobalOnlyOverride;

                return _setPropertyControl;
            }
        }

        /// <summary>
        /// setting the property. this is a callback which the dialog box for the action control calls before saving
        /// </summary>
        public bool Saving()
        {
            // Throws with the DetailsRequired message when no target is chosen or the first key
            // value is 0, which blocks the save. If the editor was never opened there is nothing
            // to check, and true is returned.
            if(_setPropertyControl != null)
            {
                ObjectKey target = _setPropertyControl.Target;
                // The first key value is cast to int, so the target key must hold an integer ID in
                // its first position.
                if(target == null || (int)target.Values[0] == 0)
                    throw new Exception(Resources.DetailsRequired);

            }
            return true;
        }
        public void Dispose()
        {
            if (_setPropertyControl != null)
            {
                _setPropertyControl.Dispose();
            }
        }

        private bool _localOnly;
        private bool _globalOnlyOverride;

        public bool LocalOnly          
        {
            get { return _localOnly; }
            set 
            { 
                _localOnly = value;
            }
        }
        public bool GlobalOnlyOverride
        {
            get { return _globalOnlyOverride; }
            set
            {
                _globalOnlyOverride = value;
            }
        }
    }
}
