/*
 * Takes a snapshot of an action object as serializable data. The constructors check the action's
 * runtime type to pick a category. For property-setting actions they also copy out the code,
 * property, value and target key. The fields hold plain values, an ObjectKey and the type's full
 * name rather than a Type, and that name is turned back into a Type through TypeManager whenever
 * ActionType is read. Priority is the only value that can change after construction.
 */
namespace LanneDex.CrossFire.Common.EventServer
{
    using System;                    

    using System.Globalization;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Permissions;

    using System.Runtime.Serialization;
    
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Actions;

    /// <summary>
    /// Every private field is a DataMember, so the data-contract serializer carries the state
    /// directly, and the properties below only expose it.
    /// </summary>
    [DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.EventServer")]
    public class ActionConfigInfo : IEventServerActionObject
    {
        #region Private fields
        [DataMemberAttribute]
        private ObjectKey _targetKey;
        [DataMemberAttribute]
        private string _targetProperty;
        [DataMemberAttribute]
        private string _targetValue;
        [DataMemberAttribute]
        private int _actionCode;
        [DataMemberAttribute]
        private bool _hasTarget;
        [DataMemberAttribute]
        private ActionCategory _actionCategory;
        /// <summary>
        /// This is the full name of the action's runtime type. It is kept as a string so it
        /// serializes, and ActionType resolves it back into a Type.
        /// </summary>
        [DataMemberAttribute]
        private string _actionType;
        [DataMemberAttribute]
        private int _priority;
        [DataMemberAttribute]
        private int _scheduleID;
        #endregion

        #region Constructor

        /// <summary>
        /// A null actionObj throws at GetType. The interface checks run in order, so an object that
        /// implements both ICauseListAction and IRecordCameraAction is classed as a cause-list
        /// action.
        /// </summary>
        public ActionConfigInfo(object actionObj, int priority, int scheduleID)
        {
            this._priority = priority;
            this._scheduleID = scheduleID;
            this._actionType = actionObj.GetType().FullName;

            if(actionObj is ICauseListAction)
            {
                this._actionCategory = ActionCategory.CauseListAction;
                // Only SetProperty actions fill the code, property and value. Any other cause-list
                // action leaves them at 0, null and null.
                SetProperty setProp = actionObj as SetProperty;
                if (setProp != null)
                {
                    this._actionCode = setProp.ActionCode;
                    this._targetProperty = setProp.Property;
                    this._targetValue = setProp.Value.ToString();
                    // A TargetId of zero or below means no target, so the key stays at its default
                    // and HasTarget stays false. For example, TargetId 12 builds a key from the
                    // type TypeManager yields for TargetType together with 12.
                    if(setProp.TargetId > 0)
                    {
                        this._targetKey = new ObjectKey( TypeManager.Instance[setProp.TargetType], setProp.TargetId);
                        this._hasTarget = true;
                    }
                }
            }
            else if (actionObj is IRecordCameraAction)
            {
                this._actionCategory = ActionCategory.RecordCameraAction;
                IRecordCameraAction recordCameraAct = actionObj as IRecordCameraAction;
                if(recordCameraAct == null)
                {
                    return;
                }

                // Camera actions record a target key when TargetId is positive, but they leave the
                // action code, property and value unset.
                if(recordCameraAct.TargetId > 0)
                {
                    this._targetKey = new ObjectKey( TypeManager.Instance[recordCameraAct.TargetType], recordCameraAct.TargetId);
                }
            }
            else if ( actionObj is IServerAction)
            {
                this._actionCategory = ActionCategory.ServerAction;
            }
            else
            {
                // Unknown actions keep only the priority, the schedule id and the type name.
                this._actionCategory = ActionCategory.Unknown;
            }
        }

        /// <summary>
        /// Classifies the action the same way as the first constructor. The only difference is that
        /// the stored value is the caller's targetValue instead of the action's Value.ToString().
        /// </summary>
        public ActionConfigInfo(object actionObj, int priority, int scheduleID, string targetValue)
        {
            this._priority = priority;
            this._scheduleID = scheduleID;
            this._actionType = actionObj.GetType().FullName;

            if (actionObj is ICauseListAction)
            {
                this._actionCategory = ActionCategory.CauseListAction;
                SetProperty setProp = actionObj as SetProperty;
                if (setProp != null)
                {
                    this._actionCode = setProp.ActionCode;
                    this._targetProperty = setProp.Property;
                    this._targetValue = targetValue;
                    if (setProp.TargetId > 0)
                    {
                        this._targetKey = new ObjectKey(TypeManager.Instance[setProp.TargetType], setProp.TargetId);
                        this._hasTarget = true;
                    }
                }
            }
            else if (actionObj is IRecordCameraAction)
            {
                this._actionCategory = ActionCategory.RecordCameraAction;
                IRecordCameraAction recordCameraAct = actionObj as IRecordCameraAction;
                if (recordCameraAct == null)
                {
                    return;
                }

                if (recordCameraAct.TargetId > 0)
                {
                    this._targetKey = new ObjectKey(TypeManager.Instance[recordCameraAct.TargetType], recordCameraAct.TargetId);
                }
            }
            else if (actionObj is IServerAction)
            {
                this._actionCategory = ActionCategory.ServerAction;
            }
            else
            {
                this._actionCategory = ActionCategory.Unknown;
            }
        }

        /// <summary>
        /// Builds a cause-list entry from stored parts without an action object. HasTarget is set
        /// to true whatever targetKey holds, and actionType is kept as given and resolved only when
        /// ActionType is read.
        /// </summary>
        public ActionConfigInfo(ObjectKey targetKey, int priority, int scheduleID, string targetValue, string targetProperty, int actionCode, string actionType)
        {
            this._priority = priority;
            this._scheduleID = scheduleID;

            this._actionCode = actionCode;
            this._actionType = actionType;
            this._actionCategory = ActionCategory.CauseListAction;
            this._targetProperty = targetProperty;
            this._targetValue =targetValue;
            this._targetKey = targetKey;
            this._hasTarget = true;
        }

        #endregion

        #region public methods & properties
        /// <summary>
        /// Formats with the resolved ActionType rather than the stored name, so every call goes
        /// through TypeManager.
        /// </summary>
        public override string ToString()
        {
            return String.Format(CultureInfo.CurrentCulture, 
                "ActionType: {0}, targetProperty {1},  targetValue {2} - actionCode:{3}",
                    ActionType, TargetProperty, TargetValue, ActionCode);
        }

        public ObjectKey TargetKey
        {
            get
            {
                return this._targetKey;
            }
        }

        public string TargetProperty
        {
            get
            {
                return this._targetProperty;
            }
        }

        public string TargetValue
        {
            get
            {
                return this._targetValue;
            }
        }

        public string ActionTypeName
        {
            get
            {
                return this._actionType;
            }
        }

        /// <summary>
        /// Looks the stored name up through TypeManager on every read. ActionTypeName returns the
        /// raw string without that lookup.
        /// </summary>
        public Type ActionType
        {
            get
            {
                return TypeManager.Instance[this._actionType];
            }
        }

        public int ActionCode
        {
            get
            {
                return this._actionCode;
            }
        }

        /// <summary>
        /// This is the only writable member, so a caller can change an entry's priority after it is
        /// built.
        /// </summary>
        public int Priority
        {
            get
            {
                return this._priority;
            }

            set
            {
                this._priority = value;
            }
        }

        public bool HasTarget
        {
            get
            {
                return this._hasTarget;
            }
        }

        public ActionCategory Category
        {
            get
            {
                return this._actionCategory;
            }
        }

        public int ScheduleID
        {
            get
            {
                return this._scheduleID;
            }
        }
        #endregion
    }
}
