namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;
    using System.Linq;
    using LanneDex.CrossFire.Common.Core;

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientResources;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// PropertySet verb.
    /// </summary>
    public class PropertySetExecutor : OptimizedMultiselectionProgressExecutor, IContextExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered and run: its full type name.
        /// </summary>
        public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor";

        /// <summary>
        /// The verb's name, as the navigation callers give it (the same as MenuID).
        /// </summary>
        public const string Name = MenuID;

        private static TraceSwitch _trace = new TraceSwitch("PropertySet executor", "PropertySet executor Trace switch");

        private object _propertyValue = null;

        private string _propertyName = string.Empty;

        private string _displayablePropertyName = string.Empty;

        private string _displayablePropertyValue = string.Empty;

        private IClientComponent _component;

        private bool _loadContainer;

        /// <summary>
        /// The where clause dictionary:  this is used if the object has hash lookup view (i.e.: DatabaseObjectMarkup)
        /// </summary>
        private Dictionary<string, string> _whereClauseDictionary = null;

        /// <summary>
        /// Custom context that will be used to perform the setting property action - this allows the setting of a single property through ViewRecordDetails in the NWA client
        /// </summary>
        private ISelectedObjectContext _context;

        /// <summary>
        /// A special instance here - the property is nullable and we don't want to set any values if the user is trying to make
        /// a special property protected and there are no protected objects
        /// </summary>
        private bool _doCheckForSpecialEditingRequired;

        /// <summary>
        /// Creates an instance of the PropertySetExecutor class.
        /// </summary>
        public PropertySetExecutor()
        {
            this._context = ContextManager.GetActiveContext<ISelectedObjectContext>();
        }

        /// <summary>
        /// Gets a collection of partitions ids which will be changed by this command - commands overidding that propery will changed protection from local to global
        /// </summary>
        protected IList<int> LocalToGlobalPartitionIds {get; set;}

        /// <summary>
        /// Gets the name of the client command to be displayed in the shortcut menu.
        /// </summary>
        /// <value>Display name of client command</value>
        public override string DisplayName
        {
            get { return Resources.PropertySetVerbDisplayName; }
        }

        /// <summary>
        /// Gets the icon of the client command to be displayed in the shortcut menu.
        /// </summary>
        /// <value>Icon of the client command</value>
        public override Icon DisplayIcon
        {
            get { return Resources.PropertySetIcon; }
        }

        /// <summary>
        /// Client component associated with this executor.
        /// </summary>
        public override IClientComponent ClientComponent
        {
            get
            {
                return this._component;
            }

            set
            {
                this._component = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to load the container for the people with photos for each person as they are conditionally updated
        /// </summary>
        public bool LoadContainer
        {
            get
            {
                return this._loadContainer;
            }

            set
            {
                this._loadContainer = value;
            }
        }

        /// <summary>
        /// If the required properties "SpecialEditingRequired" and "Protected" exist we need special behavior
        /// </summary>
        /// <param name="dataObject">Object that we will check for the above conditions.</param>
        /// <returns>true if both properties exist and they are both true.</returns>
        /// <param name="propertyName">Property of this object that is being set.</param>
        public virtual bool IsProtectedAndSpecial(IDataServiceObject dataObject, string propertyName)
        {
            bool isProtectedAndSpecial = false;
            if (dataObject != null)
            {
                var isSetPropertyGood = dataObject.Property.Contains("SpecialEditingRequired") && dataObject.Property.Contains("Protected");
                if (isSetPropertyGood && ((bool)dataObject.Property["SpecialEditingRequired"] && (bool)dataObject.Property["Protected"]))
                {
                    isProtectedAndSpecial = true;
                }
            }

            return isProtectedAndSpecial;
        }

        /// <summary>Gets Value that indicates whether there are any settable properties.</summary>
        /// <value>
        /// The settable properties.
        /// </value>
        protected virtual bool SettableProperties
        {
            get
            {
                foreach (var prop in this._component.ObjectClass.GetProperties())
                {
                    if (prop.CanWrite)
                    {
                        foreach (var attrib in prop.GetCustomAttributes(false))
                        {
                            var userSettable = attrib as UserSelectableAttribute;
                            if (userSettable != null && userSettable.UserSelectableParam == UserSelectableParams.UserSelect)
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not to show this command in the shortcut menu
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                if (this._component.DataObjectKeys == null || this._component.DataObjectKeys.Count == 0)
                {
                    return false;
                }

                var types = (this._component.DataObjectKeys[0] as ObjectKey).ClassType;

                // are the items all of a specific type
                foreach (ObjectKey objKey in this._component.DataObjectKeys)
                {
                    if (objKey.ClassType != types)
                    {
                        return false;
                    }
                }

                if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(this.ClientComponent.DataObjectKeys))
                {
                    return false;
                }
             
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not to separate this command from all other commands with preceding line
        /// </summary>
        public override bool Separator
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a collection of objects containing fully qualified where clause name as a string and friendly name as a string
        /// </summary>
        protected virtual Dictionary<string, string> WhereClauseDictionary
        {
            get { return this._whereClauseDictionary; }
            set { this._whereClauseDictionary = value; }
        }

        /// <summary>
        /// Gets or sets the name of the property to be set
        /// </summary>
        protected virtual string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                this._propertyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property to be set
        /// </summary>
        /// <value>The property value.</value>
        internal object PropertyValue
        {
            get
            {
                return this._propertyValue;
            }

            set
            {
                this._propertyValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the displayable name of the property to be set
        /// </summary>
        protected virtual string DisplayablePropertyName
        {
            get
            {
                return this._displayablePropertyName;
            }

            set
            {
                this._displayablePropertyName = value;
            }
        }

        /// <summary>
        /// Gets or sets the displayable value of the property to be set
        /// </summary>
        protected virtual string DisplayablePropertyValue
        {
            get
            {
                return this._displayablePropertyValue;
            }

            set
            {
                this._displayablePropertyValue = value;
            }
        }

        /// <summary>
        /// Gets the context
        /// </summary>
        [System.CLSCompliant(false)]
        public virtual ISelectedObjectContext CustomContext
        {
            get
            {
                ISelectedObjectContext context = this._context;
                if (this._component != null)
                {
                    if (this._component.DataObjects != null && this._component.DataObjects.Count == 1)
                    {
                        context = new SelectedObjectContext((IDataServiceObject)this._component.DataObjects[0], ObjectSelectionOperation.EditOperation);
                    }
                    else if (this._component.DataObjectKeys != null && this._component.DataObjectKeys.Count == 1)
                    {
                        context = new SelectedObjectContext((ObjectKey)this._component.DataObjectKeys[0], ObjectSelectionOperation.EditOperation);
                    }
                }

                return context ?? SelectedObjectContext.CloneActiveContext();
            }
        }
        /// <summary>
        /// Gets the parameters for the perform set proccess.
        /// </summary>
        /// <param name="parentForm">The parent form.</param>
        /// <returns>A boolean value that is true or false depending on the user input.</returns>
        protected override bool ShowParametersDialog(Form parentForm)
        {
            if (!SettableProperties)
            {
                MessageBox.Show(Resources.NoPropertiesToSet, Resources.PropertySetFailed);
                return false;
            }

            object value = null;
            bool returnValue = false;

            PropertyValueSelector control = new PropertyValueSelector(this._component.ObjectClass);
            control.PropertyName = this.PropertyName;
            control.DisplayablePropertyName = this.DisplayablePropertyName;
            control.WhereClauseDictionary = this.WhereClauseDictionary;
            control.ShowDialog();

            if (control.DialogResult == DialogResult.OK)
            {
                value = control.Value;

                // A match search uses object keys and may lack a displayable property name, in this case just display the keystring.
                if (value is ObjectKey)
                {
                    if (control.DisplayablePropertyName == null)
                    {
                        this.DisplayablePropertyValue = value.ToString();
                    }
                    else
                    {
                        this.DisplayablePropertyValue = control.DisplayableValue;
                    }
                }
                else
                {
                    this.DisplayablePropertyValue = control.DisplayableValue;
                }

                // Convert value to string if it is UdfRuntime enumeration.
                if (value is UdfRuntimeEnum)
                {
                    value = value.ToString();
                }

                this.PropertyValue = value;
                this.PropertyName = control.PropertyName;
                this.DisplayablePropertyName = control.DisplayablePropertyName;
                control.Dispose();

                returnValue = true;

                if (this.LocalToGlobalPartitionIds != null && this.LocalToGlobalPartitionIds.Count() > 0)
                {
                    var partitionKey = value as ObjectKey;
                    if (partitionKey == null)
                    {
                        return false;
                    }

                    int partitionId = (int)partitionKey.Values.Cast<Object>().ToArray()[0];
                    if (this.LocalToGlobalPartitionIds.Contains(partitionId))
                    {
                        var message = string.Format(CultureInfo.CurrentCulture, Resources.ChangePartitionFromLocalToGlobalWarning);
                        var caption = string.Format(CultureInfo.CurrentCulture, Resources.ChangePartitionFromLocalToGlobalWarningTitle);
                        DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo);
                        if (result == DialogResult.No)
                        {
                            returnValue = false;
                        }
                    }
                }
            }

            var getObjectClass = ClientServerConnection.Instance.CreateObject(this._component.ObjectClass) as IDataServiceObject;
            this.DoCheckForSpecialEditingRequired = getObjectClass.Property.Contains("SpecialEditingRequired") && getObjectClass.Property.Contains("Protected");
            getObjectClass.Dispose();
            return returnValue;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to check for special editing.
        /// </summary>
        /// <value>True if we are checking for special editing; false otherwise.</value>
        internal bool DoCheckForSpecialEditingRequired
        {
            get
            {
                return this._doCheckForSpecialEditingRequired;
            }

            set
            {
                this._doCheckForSpecialEditingRequired = value;
            }
        }

        /// <summary>
        /// Performs the set operation.
        /// </summary>
        /// <param name="objectIndex">Index of the current object from the set upon which the action is to be performed.</param>
        /// <param name="objectKey">Object identifier.</param>
        /// <returns>A server result.</returns>
        protected override ServerResult Execute(int objectIndex, ObjectKey objectKey)
        {
            ServerResult serverResult = null;

            if (this.DoCheckForSpecialEditingRequired)
            {
                var selectedObject = ClientServerConnection.Instance.FindObject(objectKey, false) as IDataServiceObject;
                if (this.IsProtectedAndSpecial(selectedObject, this.PropertyName))
                {
                    serverResult = new ServerResult(new CrossFireServiceFault(GetType(), Resources.PropertySetProtected));
                }
            }
            
            if (serverResult == null)
            {
                var context = ContextManager.GetActiveContext<ISelectedObjectContext>();
                ContextManager.ActivateContext(context);

                serverResult = ClientServerConnection.Instance.ServiceRequest(
                    typeof(IDataServiceEngine).FullName, 
                    "UpdateObject", 
                    new object[]
                    {
                        objectKey,
                        new string[] { this.PropertyName },
                        new object[] { this.PropertyValue },
                        this.LoadContainer
                    });
            }

            if (serverResult != null && serverResult.Fault != null)
            {
                var sObjectName = string.Empty;
                if (objectKey.ContainsProperty<string>("Name"))
                {
                    sObjectName = (string)objectKey.Tag["Name"];
                }
                else if (objectKey.Values != null)
                {
                    sObjectName = string.Format(Resources.NameNotThere, objectKey.ClassType.Name, objectKey.Values[0]);
                }
                else
                {
                    sObjectName = objectKey.ClassType.Name;
                }

                var errorMessageFormat = string.Format(Resources.PropertySetFailedFormat, sObjectName);
                errorMessageFormat += ":   {0}";
                this.ErrorMessageFormat = errorMessageFormat;
            }

            return serverResult;
        }

        /// <summary>
        /// Gets the message used for the progress title.
        /// </summary>
        protected override string ProgressTitle
        {
            get
            {
                return string.Format(Resources.PropertySetProgressTitle, DateTime.Now);
            }
        }

        /// <summary>
        /// Returns the progress message for a progress node
        /// </summary>
        /// <param name="objectKey">The object key for the object.</param>
        /// <param name="afterCompletion">Indicates whether it is a message which is logged before or after the command has completed for the current item.</param>
        /// <returns>A string used in a message to describe the current item being processed.</returns>
        protected override string ProgressMessage(ObjectKey objectKey, bool afterCompletion)
        {
            string format = Resources.PropertySetFor;
            if (!afterCompletion)
            {
                format = Resources.PropertySettingFor;
            }

            return string.Format(format, MultiselectionProgressExecutor.GetObjectName(objectKey));
        }

        /// <summary>
        /// Gets the message used to describe the success node
        /// </summary>
        protected override string SuccessNodeTitle
        {
            get
            {
                string format = Resources.SuccessNodeTitleFormat;
                return string.Format(format, this.DisplayablePropertyName, this.DisplayablePropertyValue, this.SuccessCount);
            }
        }

        /// <summary>
        /// Gets the message used to describe the failure node
        /// </summary>
        protected override string FailureNodeTitle
        {
            get
            {
                string format = Resources.FailureNodeTitleFormat;
                return string.Format(format, this.DisplayablePropertyName, this.DisplayablePropertyValue, this.ErrorCount);
            }
        }

        /// <summary>
        /// Gets the message used to describe the success node
        /// </summary>
        protected override string CompletionMessage
        {
            get
            {
                return string.Format(Resources.SetPropertyCompleteDebug, this.SuccessCount, DateTime.Now);
            }
        }

        /// <summary>
        /// Event arguments indicating whether the property set transaction is to be delayed.
        /// </summary>
        public class SetPropertyDelayTransactionEventArgs : EventArgs
        {
            private bool _bDelayTransaction;

            /// <summary>
            /// Creates an instance of the SetPropertyDelayTransactionEventArgs class.
            /// </summary>
            /// <param name="bDelayTransaction">Whether to delay the transaction.</param>
            public SetPropertyDelayTransactionEventArgs(bool bDelayTransaction)
            {
                this._bDelayTransaction = bDelayTransaction;
            }

            /// <summary>
            /// Gets or sets a value indicating whether to delay the transaction.
            /// </summary>
            public bool DelayTransaction
            {
                get
                {
                    return this._bDelayTransaction;
                }

                set
                {
                    this._bDelayTransaction = value;
                }
            }
        }
    }
}
