/*
 * Persists a communication port record with an IP address and a node address, and enforces the
 * rules for creating, editing and deleting it. Initialize gives new ports a node address, drawing
 * from the unused-address list exposed by AvailableAddresses, and loads the ActionItem objects
 * tied to existing ports into the container. Validate runs the environment checks first
 * (local-only, default partition, master server, Oracle) and then the property checks for the
 * object's state. Delete detaches every ISCController that refers to this port before the base
 * delete runs. All persistent properties read and write the base indexer by column name and
 * substitute a fixed default when the stored value is null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Text;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.UserDefined, ExistInDefaultPartitionOnly = true, ExistOnMAS = false)]
    [Guid("56775dd2-d175-4223-9fee-fc89f5c6cdd9")]
    [PersistentClass("CommPort", false)]
    [ClassDescription(typeof(CommPort), "CommPortDescription")]
    [UserSelectable(UserSelectableParams.Selectable)]
    public class CommPort : DataServiceObject, ICommPort
    {
        #region Members

        /// <summary>
        /// Filled on the first read of AvailableAddresses and kept for the life of the object, so
        /// later reads do not see addresses freed or taken after that point.
        /// </summary>
        private List<int> _availableAddresses;
        
        #endregion Members

        public int[] AvailableAddresses
        {
            get
            {
                // Lazy load: ISCController.UnusedAddresses is queried only once per instance.
                if (_availableAddresses == null)
                {
                    _availableAddresses = ISCController.UnusedAddresses();
                }
                // ToArray returns a new array on each read, so callers can change the result
                // without touching the cached list.
                return _availableAddresses.ToArray();
            }
        }

        /// <summary>
        /// Copies only Description and IPAddress; Name, NodeAddress, the flags and the keys are
        /// left as the target already has them.
        /// </summary>
        public override void CopyTo(IDataServiceObject newObject)
        {
            ICommPort newComm = newObject as ICommPort;
            // Any target that does not implement ICommPort is rejected with an ArgumentException
            // before anything is written.
            if (newComm == null)
            {
                throw new ArgumentException("CopyTo of CommPort Object did not get an ICommPort Object passed in.");
            }

            newComm.Description = Description;
            newComm.IPAddress = IPAddress;
        }

        protected override void Initialize(bool loadContainer)
        {
            XFTrace(TraceLevel.Verbose, "In CommPort.Initialize");
            // A template that is still new gets NodeAddress 0, which is outside the 257 to 999
            // range that Validate checks. Validate skips those checks for templates. A template
            // returns here in either state, so base.Initialize is not reached for templates.
            if (Template)
            {
                if (State == ObjectState.New)
                {
                    NodeAddress = 0;
                }
                return;
            }
            if (State == ObjectState.New)
            {
                // Takes the first unused address, so two new ports created from the same cached
                // list would be offered the same value. An empty list makes this index throw
                // IndexOutOfRangeException.
                NodeAddress = AvailableAddresses[0];
            }
            else if (loadContainer)
            {
                try
                {
                    // Matches ActionItem rows whose source is this object: the first key value as
                    // the ID and the class's full type name as the type, bound in the order of the
                    // two placeholders.
                    string predicate = "SourceID = ? and SourceType = ?";

                    object[] parameters = { (int)ObjectKey.Values[0], ObjectKey.ClassType.FullName };

                    IDataServiceCollection container = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), predicate, parameters) as IDataServiceCollection;

                    if (container != null)
                    {
                        // Set before the foreach so that enumerating the found collection does not
                        // start its own container load.
                        container.LoadContainerOnEnumeration = false;

                        foreach (ActionItem actionItem in container)
                        {
                            Container.Add(actionItem);
                        }

                        // Dispose is only reached when enumeration completes. An exception thrown
                        // while adding items leaves the collection undisposed.
                        container.Dispose();
                    }
                }
                catch (ArgumentException)
                {
                }
                catch (DataServiceException)
                {
                    // A data service failure during the lookup returns at once, so base.Initialize
                    // does not run for this call. An ArgumentException is swallowed, and
                    // initialization continues without the action items.
                    return;
                }
            }

            base.Initialize(loadContainer);
        }

        public override string ToString()
        {
            return Name;
        }

        protected override void Delete()
        {
            int sourceID = ObjectID;
            // The lookup matches controllers whose CommPortID equals this port's ObjectID, which
            // is passed as the single parameter.
            IDataServiceCollection containingISCControllers = (IDataServiceCollection)ClientServerConnection.Instance.FindCollection(typeof(ISCController), "CommPortID = ?", ObjectID);

            if (containingISCControllers != null && containingISCControllers.Count > 0)
            {
                // The names and values are paired by position: CommPortID is set to 0 and
                // CommPortKey to null on each controller, so no controller still points at the
                // port once it is gone.
                string[] propNames = { "CommPortID", "CommPortKey" };
                object[] propValues = { 0, null };
                foreach (ISCController element in containingISCControllers)
                {
                    ClientServerConnection.Instance.UpdateObject(element.ObjectKey, propNames, propValues);
                }
            }
            // Disposed even when the collection is empty; the null check only guards against a
            // failed lookup.
            if (containingISCControllers != null)
            {
                containingISCControllers.Dispose();
            }

            // The base delete runs only after every linked controller has been updated. A failing
            // UpdateObject throws before this line, and the port is left in place.
            base.Delete();
        }

        protected override void Validate()
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In CommPort.Validate");
            // A port in the New state is always rejected here with a validation error, before any
            // of the later checks run.
            if (State == ObjectState.New)
            {
                try
                {
                    DataServiceException newCommPortNotAllowed = new DataServiceException("NoNewISC", typeof(CommPort))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                    };
                    throw newCommPortNotAllowed;
                }
                catch (DataServiceException)
                {
                    throw;
                }
            }

            // The two helper checks run for every non-new state before the server and database
            // checks.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);
            AppServerValidationHelper.ValidateExistInDefaultPartitionOnlyObject(this);

            // Applies only when multi-server use is authorized and the responsible server is the
            // master.
            if ((ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized) && 
                (State == ObjectState.New) && 
                (RouterUtilities.ResponsibleApplicationServer.IsMasterApplicationServer))
            {
                throw new DataServiceException("ExistOnMASKeypadCommandErrorMsg", ClassType);
            }
            // Rejects the object whenever the database is Oracle, whatever its state.
            ValidateOracle();

            if (State == ObjectState.New)
            {
                if (Template || !Enabled)
                {
                    return;
                }

                // Both bounds are inclusive: 257 and 999 pass, while 256 or 1000 throw
                // NodeAddressOutOfRange.
                if (NodeAddress < 257 || NodeAddress > 999)
                {
                    DataServiceException nodeOutOfRangeAddress = new DataServiceException("NodeAddressOutOfRange", typeof(CommPort))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                    };
                    throw nodeOutOfRangeAddress;
                }

                if (!Validation.VerifyIPAddress(IPAddress))
                {
                    DataServiceException invalidIPAddress = new DataServiceException("InvalidIPAddress", typeof(CommPort))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                    };
                    throw invalidIPAddress;
                }
                // ObjectID is passed so that the uniqueness check can exclude this port's own
                // record.
                if (!Validation.VerifyNodeAddressUnique(NodeAddress, ObjectID))
                {
                    DataServiceException nodeNotUniqueAddress = new DataServiceException("NodeAddressNotUnique", typeof(CommPort))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                    };
                    throw nodeNotUniqueAddress;
                }
            }
            else if (State == ObjectState.Modified)
            {
                // Templates and disabled ports skip the property checks, so an invalid address can
                // be saved while Enabled is false and is only checked on a later edit.
                if (Template || !Enabled)
                {
                    return;
                }

                // Only the properties recorded as changed are checked. A port whose IP address was
                // bad before this edit passes as long as IPAddress itself is not changed.
                foreach (PropertyChangedEventArgs prop in ChangedProperties)
                {
                    switch (prop.Property)
                    {
                        // Template changes need no check. continue inside a switch moves on to the
                        // next changed property.
                        case "Template": continue;

                        case "IPAddress":
                            // The empty case is tested first so that it reports
                            // IPAddressCannotBeEmpty instead of the general InvalidIPAddress
                            // error.
                            if (IPAddress.Length == 0)
                            {
                                DataServiceException addressLengthIsZero = new DataServiceException("IPAddressCannotBeEmpty", typeof(CommPort))
                                {
                                    ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                                };
                                throw addressLengthIsZero;
                            }
                            if (!Validation.VerifyIPAddress(IPAddress))
                            {
                                DataServiceException invalidIPAddress = new DataServiceException("InvalidIPAddress", typeof(CommPort))
                                {
                                    ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                                };
                                throw invalidIPAddress;
                            }

                            // Uniqueness is tested last, after the format is known to be valid,
                            // and it leaves this port's own record out of the comparison.
                            if (!Validation.VerifyIPAddressUnique(IPAddress, ObjectID))
                            {
                                DataServiceException ipAddressNotUnique = new DataServiceException("IPAddressNotUnique", typeof(CommPort))
                                {
                                    ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                                };
                                throw ipAddressNotUnique;
                            }

                            break;

                        case "NodeAddress":
                            // Same inclusive 257 to 999 range as the new-object branch; for
                            // example, changing NodeAddress to 300 passes this test and then goes
                            // on to the uniqueness check.
                            if (NodeAddress < 257 || NodeAddress > 999)
                            {
                                DataServiceException nodeAddressOutOfRange = new DataServiceException("NodeAddressOutOfRange", typeof(CommPort))
                                {
                                    ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                                };
                                throw nodeAddressOutOfRange;
                            }
                            if (!Validation.VerifyNodeAddressUnique(NodeAddress, ObjectID))
                            {
                                DataServiceException nodeNotUnique = new DataServiceException("NodeAddressNotUnique", typeof(CommPort))
                                {
                                    ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                                };
                                throw nodeNotUnique;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Throws whenever Utility.IsOracle reports true; otherwise it returns without effect.
        /// </summary>
        private void ValidateOracle()
        {
            if (Utility.IsOracle())
            {
                DataServiceException newCommPortNotAllowed = new DataServiceException("HardwareNotSupportedInOracle", typeof(ApcController))
                {
                    ReasonCode = DataServiceLayerExceptionCode.DSEValidationError
                };
                throw newCommPortNotAllowed;
            }
        }

        /// <summary>
        /// Shared by every instance and by both trace helpers. The level each helper prints at
        /// follows this switch's configured level.
        /// </summary>
        static TraceSwitch _traceSwitch = new TraceSwitch("CommPort", "CommPort Trace Switch");

        /// <summary>
        /// Prints only when the switch allows the given level. TraceLevel.Off and any value not
        /// listed leave outputLevel false, so nothing is written.
        /// </summary>
        public void XFFormattedTrace(TraceLevel level, string format, params object[] args)
        {
            bool outputLevel = false;
            switch (level)
            {
                case TraceLevel.Info:
                    outputLevel = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    outputLevel = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    outputLevel = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    outputLevel = _traceSwitch.TraceVerbose;
                    break;
            }

            if (outputLevel)
            {
                // Formatting happens only after the level check passes, so a filtered call does
                // not pay for string.Format. A format whose placeholders exceed args throws
                // FormatException.
                string msg = string.Format(format, args);
                Trace.WriteLine(msg);
            }
        }

        /// <summary>
        /// Joins the string forms of all items with no separator. For example, the items "A", 1 and
        /// "B" give the line A1B.
        /// </summary>
        public void XFTrace(TraceLevel level, params object[] source)
        {
            bool outputLevel = false;
            switch (level)
            {
                case TraceLevel.Info:
                    outputLevel = _traceSwitch.TraceInfo;
                    break;
                case TraceLevel.Warning:
                    outputLevel = _traceSwitch.TraceWarning;
                    break;
                case TraceLevel.Error:
                    outputLevel = _traceSwitch.TraceError;
                    break;
                case TraceLevel.Verbose:
                    outputLevel = _traceSwitch.TraceVerbose;
                    break;
            }

            if (outputLevel)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var item in source)
                {
                    // A null item makes ToString throw NullReferenceException, but only when the
                    // level is enabled.
                    sb.Append(item.ToString());
                }
                Trace.WriteLine(sb.ToString());
            }
        }


        #region Constructor
        public CommPort()
            : base()
        {
        }
        #endregion

        #region Persistent Properties
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(CommPort), "CommPortObjectIDToolTipText")]
        [Configurable(ConfigurableParams.Excluded)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID
        {
            get
            {
                // Returns int.MinValue while no value is stored. ObjectID has no setter because
                // the data layer generates it.
                object ret = this["ObjectID"];
                return (ret == null ? int.MinValue : (int)ret);
            }
        }

        [PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(CommPort), "CommPortDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string Description
        {
            get
            {
                object ret = this["Description"];
                // Returns an empty string in place of null, so callers never receive null.
                return (ret == null ? "" : (string)ret);
            }
            set
            {
                this["Description"] = value;
            }
        }

        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(CommPort), "CommPortGUIDToolTipText")]
        public virtual Guid GUID
        {
            get
            {
                object ret = this["GUID"];
                return (ret == null ? new Guid("00000000000000000000000000000000") : (Guid)ret);
            }
            set
            {
                this["GUID"] = value;
            }
        }

        [PersistentProperty("IPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false, DefaultValue = "")]
        [ToolTipText(typeof(CommPort), "CommPortIPAddressToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string IPAddress
        {
            get
            {
                object ret = this["IPAddress"];
                // Null is read as an empty string. This is why Validate tests Length == 0 instead
                // of null.
                return (ret == null ? "" : (string)ret);
            }
            set
            {
                this["IPAddress"] = value;
            }
        }

        [PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(CommPort), "CommPortLastModifiedByIDToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeS | NoAuditDetailAttributeOptions.ExcludeV)]
        [Configurable(ConfigurableParams.Excluded)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int LastModifiedByID
        {
            get
            {
                object ret = this["LastModifiedByID"];
                // int.MinValue marks an unset value, which lies outside the range 1 to
                // Int32.MaxValue that the attribute allows.
                return (ret == null ? int.MinValue : (int)ret);
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        [PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(CommPort), "CommPortLastModifiedTimeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ExcludeS | NoAuditDetailAttributeOptions.ExcludeV)]
        [Configurable(ConfigurableParams.Excluded)]
        [DynamicView(typeof(CommPort), DynamicViewColumnType.DateTime, DateTimeKind = DateTimeKind.Local)]
        public virtual DateTime LastModifiedTime
        {
            get
            {
                object ret = this["LastModifiedTime"];
                // PlatformValues.MinDate stands in for a missing timestamp.
                return (ret == null ? PlatformValues.MinDate : (DateTime)ret);
            }
            set
            {
                // Stored as UTC. A value whose Kind is Utc is kept as it is, while Local and
                // Unspecified values are treated as local time and converted.
                value = value.ToUniversalTime();
                this["LastModifiedTime"] = value;
            }
        }

        [PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
        [ToolTipText(typeof(CommPort), "CommPortNameToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public virtual string Name
        {
            get
            {
                object ret = this["Name"];
                // Name is not nullable in storage, but the getter still maps null to an empty
                // string, for example before the value is loaded.
                return (ret == null ? "" : (string)ret);
            }
            set
            {
                this["Name"] = value;
            }
        }

        [PersistentProperty("NodeAddress", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 257)]
        [ToolTipText(typeof(CommPort), "CommPortNodeAddressToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(257, 999)]
        public virtual int NodeAddress
        {
            get
            {
                object ret = this["NodeAddress"];
                // int.MinValue marks an unset value, outside the 257 to 999 range that Validate
                // enforces.
                return (ret == null ? int.MinValue : (int)ret);
            }
            set
            {
                this["NodeAddress"] = value;
            }
        }

        [PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CommPort), "CommPortProtectedToolTipText")]
        [Configurable(ConfigurableParams.Excluded)]
        public virtual bool Protected
        {
            get
            {
                object ret = this["Protected"];
                // A missing value reads as false.
                return (ret == null ? false : (bool)ret);
            }
            set
            {
                this["Protected"] = value;
            }
        }

        [PersistentProperty("Template", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(CommPort), "CommPortTemplateToolTipText")]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Template
        {
            get
            {
                object ret = this["Template"];
                // A missing value reads as false, so Initialize and Validate treat such a port as
                // a normal port and not a template.
                return (ret == null ? false : (bool)ret);
            }
            set
            {
                this["Template"] = value;
            }
        }

        [PersistentProperty("Enabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = true)]
        [ToolTipText(typeof(CommPort), "CommPortEnabledToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Enabled
        {
            get
            {
                object ret = this["Enabled"];
                // A missing value reads as false even though the stored default is true, so an
                // unloaded port counts as disabled and skips the Validate property checks.
                return (ret == null ? false : (bool)ret);
            }
            set
            {
                this["Enabled"] = value;
            }
        }

        [PersistentProperty("ConnectionType", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 1)]
        [ToolTipText(typeof(CommPort), "CommPortConnectionTypeToolTipText")]
        public virtual ConnectionTypes ConnectionType
        {
            get
            {
                object ret = this["ConnectionType"];
                // A missing value reads as Persistent; a stored value is cast straight back to the
                // enum.
                return (ret == null ? ConnectionTypes.Persistent : (ConnectionTypes)ret);
            }
            set
            {
                // Written as an int to match the Int32 column, and read back by cast in the
                // getter.
                this["ConnectionType"] = (int)value;
            }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
        [ToolTipText(typeof(CommPort), "CommPortPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.Excluded)]
        [ControlIntegerRangeValidation(1, Int32.MaxValue)]
        public virtual int PartitionID
        {
            get
            {
                object ret = this["PartitionID"];
                // int.MinValue marks an unset partition, outside the range that the attribute
                // allows.
                return (ret == null ? int.MinValue : (int)ret);
            }
            set
            {
                this["PartitionID"] = value;
            }
        }
        #endregion
    }
}
