/*
 * Holds the settings for a viewer action that targets one object by type and id; Execute does
 * nothing here, and the work is left to the handler named by GetClientHandlerType. TargetType and
 * TargetId are aliases that read and write the same fields as ObjectType and ObjectID. IsTargeted
 * limits feedback viewers to the target workstation when one is given.
 */
using System;
using System.Runtime.Serialization;


using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Actions.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ReportServiceLayer;

#region namespace LanneDex.CrossFire.Common.Actions
namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class DisplayViewer : ITargetAction, IActionExecutor, IFeedbackAction
    {
        #region constructor
        public DisplayViewer()
            : base()
        {
            this.ConfigurationType = "LanneDex.CrossFire.Client.Actions.DisplayViewer";
            _displayAsFeedback = false;
        }
        #endregion constructor

        #region IActionExecutor Members

        public void Execute()
        {
            // This is done in the client.
        }


        /// <summary>
        /// Sets the default values.
        /// </summary>
        /// <param name="c">The c.</param>
        [OnDeserializing]
        private void SetDefaultValues(StreamingContext c)
        {
            // Runs before stored fields are applied, giving the flag a false default when the
            // stream predates it; a stored value then replaces it.
            if (c.GetType().GetProperty("_displayAsFeedback") == null)
            {
                this._displayAsFeedback = false;
            }
        }
        #endregion

        #region Public Properties
        private string _configurationType;
        public string ConfigurationType
        {
            get
            {
                return _configurationType;
            }
            set
            {
                _configurationType = value;
            }
        }

        /// <summary>
        /// Shares _objectType with ObjectType, so setting either name changes both.
        /// </summary>
        public string TargetType
        {
            get { return ObjectType; }
            set { ObjectType = value; }
        }

        public int TargetId
        {
            get { return ObjectID; }
            set { ObjectID = value; }
        }
        #endregion

        #region ITargetAction Members

        /// <summary>
        /// Starts at -1 until a target id is assigned.
        /// </summary>
        private int _objectId = -1;

        public int ObjectID
        {
            get
            {
                return _objectId;
            }
            set
            {
                _objectId = value;
            }
        }

        private string _objectType;

        public string ObjectType
        {
            get
            {
                return _objectType;
            }
            set
            {
                _objectType = value;
            }
        }
        #endregion

        /// <summary>
        /// Optional so streams saved without this flag still deserialize.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private Boolean _displayAsFeedback;

        public Boolean DisplayAsFeedback
        {
            get
            {
                return _displayAsFeedback;
            }
            set
            {
                _displayAsFeedback = value;
            }
        }

        #region IWorkstationAction Members

        /// <summary>
        /// Returns false only when DisplayAsFeedback is set, a target key is given and it differs
        /// from this workstation's key; every other case returns true.
        /// </summary>
        public bool IsTargeted(ObjectKey workstationKey, ObjectKey targetWorkstationKey)
        {
            if (this.DisplayAsFeedback)
            {
                if (targetWorkstationKey != null)
                {
                    if (workstationKey != targetWorkstationKey) return false;
                }
            }
            return true;
        }
        #endregion
       /// <summary>
       /// GetClientHandlerType.
       /// </summary>
        public string GetClientHandlerType()
        {
            // Returned as a type name only; nothing in this class loads or creates it.
            return "LanneDex.CrossFire.Client.Actions.DisplayViewerHandler";
        }
    }
}
#endregion
