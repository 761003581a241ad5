/*
 * A persistent data-service object that stores a named bidirectional action with its description,
 * outgoing message, acknowledgement message, partition and audit fields. Each property reads and
 * writes a column through the base class's string indexer, and every getter returns a default
 * (empty string, int.MinValue, false, a minimum date) when the column has no value, so the string
 * properties never hand back null. CopyTo copies the message fields before handing over to the
 * base class. Delete first removes each BiDirectionalCommand action item whose XML configuration
 * refers to this ObjectID, then runs the base deletion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    #region BiDirectionalAction Definition
    /// <summary>
    /// This class is a model of the real thing(s).
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.GeneralPurposeInterface.Objects")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [Guid("c224a044-9675-49b7-b0df-b9bd9de2a161")]
    [PersistentClass("BiDirectionalAction", false)]
    [ClassDescription(typeof(BiDirectionalAction), "BiDirectionalActionDescription")]
    [UserSelectable(UserSelectableParams.False)]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.Any, ExistOnMAS = false)]
    public class BiDirectionalAction : DataServiceObject, IBiDirectionalAction
    {
        #region Object Model
        #region Identifier Properties

        /// <summary>
        /// Gets the display text.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Name returns "" when unset, so the display text is never null.
            return Name;
        }

        #endregion Identifier Properties

        #region Clone

        /// <summary>
        /// Copies to.
        /// </summary>
        /// <param name="newObject">The new object.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            //get a reference to the appropriate object
            IBiDirectionalAction _action = newObject as IBiDirectionalAction;
            // as yields null both for a null argument and for an object of another type, so both
            // cases throw here.
            if (_action == null)
            {
                throw new System.ArgumentException("CopyTo of BiDirectionalAction Object did not get an IBiDirectionalAction Object passed in.");
            }

            //copy the object's properties into a new object
            _action.Description = this.Description;
            // Only the description and the two message texts are copied here; base.CopyTo runs
            // last and handles whatever the base class copies.
            _action.OutgoingMessage = this.OutgoingMessage;
            _action.AcknowledgementMessage = this.AcknowledgementMessage;
            base.CopyTo(newObject);
        }

        #endregion Clone

        #region Delete

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        protected override void Delete()
        {            
            // Action items are matched on the full type name of the command class, so only items
            // created for BiDirectionalCommand are examined.
            string actionTypeName = typeof(BiDirectionalCommand).FullName;

            // The "?" placeholder is filled with actionTypeName; the result is cast with as, so a
            // null or non-collection result skips the cleanup.
            IDataServiceCollection _actionItems = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), "ActionType=?", actionTypeName) as IDataServiceCollection;
            if ((_actionItems != null) && (_actionItems.Count > 0))
            {
 	            foreach (ActionItem _action in _actionItems)
	            {
                    XmlDocument actionConfiguration = new XmlDocument();
                    // Each item's configuration is parsed as XML; malformed configuration makes
                    // LoadXml throw, which stops the delete before base.Delete runs.
                    actionConfiguration.LoadXml(_action.ActionConfig);
                    // Only direct children of the root element are checked, looking for an
                    // "_actionId" element whose number equals this action's ObjectID.
                    foreach (XmlNode node in actionConfiguration.DocumentElement.ChildNodes)
                    {
                        // Convert.ToInt32 parses the element text, so non-numeric text throws.
                        if ((node.Name == "_actionId") && Convert.ToInt32(node.InnerText) == this.ObjectID)
                        {
                            // The whole action item is deleted, so no command pointing at this
                            // action is left behind.
                            ServerResult objectsDeletionResult = ClientServerConnection.Instance.DeleteObject(new ObjectKey(_action.ObjectKey));
                            if ((objectsDeletionResult != null) && (objectsDeletionResult.Fault != null))
                            {
                                // A server fault is reported to the user in a message box, and the
                                // loop carries on with the remaining items.
                                MessageBox.Show(objectsDeletionResult.Fault.Message,
                                        Properties.Resources.ErrorDelete, MessageBoxButtons.OK, MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                            }
                        }
                    }
	            } 
            }
            // The action itself is deleted after the referencing items, even if some of those
            // deletions reported faults.
            base.Delete();
        }
        #endregion Delete

        #region Properties

        /// <summary>
        /// Gets or sets the partition.
        /// </summary>
        /// <value>The partition.</value>
        [PropertyCacheEnabled("PartitionID")]
        [ToolTipText(typeof(BiDirectionalAction), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoLogging)]
        [UserSelectable(UserSelectableParams.AllowForAllQueryColumn)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.DontPublishProperty)]
        public ObjectKey PartitionKey
        {
            get
            {
                // An unset PartitionID reads as int.MinValue, so it and any value below 1 produce
                // a partition key with ID 0.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set
            {
                // A null key, or one without a first value, falls back to partition 1, matching
                // the column's DefaultValue.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    this.PartitionID = 1;
                }
                else
                {
                    // The first key value must be a boxed int, otherwise the cast throws.
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        /// <summary>
        /// Object Identifier
        /// Gets the object I D.
        /// </summary>
	    /// <value>The object I D.</value>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.Allow | UserSelectableParams.Display)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                object _value = this["ObjectID"];
                if (_value == null)
                {
                    // int.MinValue marks a missing ID and lies outside the 1 to int.MaxValue range
                    // the validation attribute allows.
                    return int.MinValue;
                }
                return (int)(_value);
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
	    /// <value>The name.</value>
        [PersistentProperty("Name", DbType.String, Size=150, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionNameToolTipText")]
	    [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
	    {
            get
		    {  
                object _value = this["Name"];
                if (_value == null)
                {
                    // Empty string rather than null when no name is stored.
                    return "";
                }
                return (string)(_value);
            }
            set
            {
                // Stored as given; the 150-character size is declared only on the attribute, not
                // checked here.
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
	    /// <value>The description.</value>
        [PersistentProperty("Description", DbType.String, Size=500, Nullable=true, IsIndex=false)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionDescriptionToolTipText")]
	    [UserSelectable(UserSelectableParams.False)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Description
	    {
            get
		    {  
                object _value = this["Description"];
                if (_value == null)
                {
                    return "";
                }
                return (string)(_value);
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
	    /// <value>The GUID.</value>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionGUIDToolTipText")]
        [UserSelectable(UserSelectableParams.Allow | UserSelectableParams.Display)]
        public virtual Guid GUID
	    {
            get
		    {  
                object _value = this["GUID"];
                if (_value == null)
                {
                    return new Guid("00000000000000000000000000000000");
                }
                return (Guid)(_value);
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the partition ID.
        /// </summary>
	    /// <value>The partition ID.</value>
        [PersistentProperty("PartitionID", DbType.Int32, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalDevicePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.DataConfiguration)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID
	    {
            get
		    {  
                object _value = this["PartitionID"];
                if (_value == null)
                {
                    // Unset PartitionID reads as int.MinValue, which PartitionKey turns into a key
                    // with ID 0.
                    return int.MinValue;
                }
                return (int)(_value);
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the last modified time.
        /// </summary>
	    /// <value>The last modified time.</value>
        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable=true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionLastModifiedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.Allow | UserSelectableParams.Display)]
        public virtual DateTime LastModifiedTime
	    {
            get
		    {  
                object _value = this["LastModifiedTime"];
                if (_value == null)
                {
                    // An unset time reads as PlatformValues.MinDate rather than failing on the
                    // cast.
                    return PlatformValues.MinDate;
                }
                return (DateTime)(_value);
            }
            set
            {
                // Converted to UTC before storing to match the column's DateTimeKind.Utc; a value
                // whose Kind is Unspecified is treated as local time by ToUniversalTime.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the last modified by ID.
        /// </summary>
	    /// <value>The last modified by ID.</value>
        [PersistentProperty("LastModifiedByID", DbType.Int32, IsIndex = false)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionLastModifiedByIDToolTipText")]
        [UserSelectable(UserSelectableParams.Allow | UserSelectableParams.Display)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int LastModifiedByID
	    {
            get
		    {  
                object _value = this["LastModifiedByID"];
                if (_value == null)
                {
                    // int.MinValue when no modifier ID is stored, outside the range the validation
                    // attribute allows.
                    return int.MinValue;
                }
                return (int)(_value);
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is a template.
        /// </summary>
	    /// <value><c>true</c> if this is a template; otherwise, <c>false</c>.</value>
        [PersistentProperty("Template", DbType.Boolean, Nullable=true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionTemplateToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
	    [UserSelectable(UserSelectableParams.False)]
        public virtual bool Template
	    {
            get
		    {  
                object _value = this["Template"];
                if (_value == null)
                {
                    // An unset template flag reads as false, matching the column default.
                    return false;
                }
                return (bool)(_value);
            }
            set
            {
                this["Template"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the outgoing message.
        /// </summary>
	    /// <value>The outgoing message.</value>
        [PersistentProperty("OutgoingMessage", DbType.String, Size=2000, Nullable=true, IsIndex=false)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionOutgoingMessageToolTipText")]
	    [UserSelectable(UserSelectableParams.DoNotAllowForQuery)]
        public virtual string OutgoingMessage
	    {
            get
		    {  
                object _value = this["OutgoingMessage"];
                if (_value == null)
                {
                    // Empty string when no outgoing message is stored.
                    return "";
                }
                return (string)(_value);
            }
            set
            {
                // Stored as given; the 2000-character limit appears only on the attribute.
                this["OutgoingMessage"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the acknowledgement message.
        /// </summary>
	    /// <value>The acknowledgement message.</value>
        [PersistentProperty("AcknowledgementMessage", DbType.String, Size=2000, Nullable=true, IsIndex=false)]
        [ToolTipText(typeof(BiDirectionalAction), "BiDirectionalActionAcknowledgementMessageToolTipText")]
	    [UserSelectable(UserSelectableParams.DoNotAllowForQuery)]
        public virtual string AcknowledgementMessage
	    {
            get
		    {  
                object _value = this["AcknowledgementMessage"];
                if (_value == null)
                {
                    // Empty string when no acknowledgement message is stored.
                    return "";
                }
                return (string)(_value);
            }
            set
            {
                // Stored as given; the 2000-character limit appears only on the attribute.
                this["AcknowledgementMessage"] = value;
            }
        }

        #endregion Properties

        #endregion Object Model
    }
    #endregion BiDirectionalAction Definition
}
