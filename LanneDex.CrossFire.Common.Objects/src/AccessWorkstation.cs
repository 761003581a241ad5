/*
 * Extends the Workstation data object with readable display properties and a static way to reach
 * the calling workstation as an AccessWorkstation. Current chooses where that workstation comes
 * from by client type. In configuration data service mode it asks a server-side client interface
 * engine for the workstation of the current WCF session; that engine is found by reflection and
 * cached in a static field. Otherwise it uses Workstation.Current, and it re-fetches the object as
 * an AccessWorkstation when the result is only the base type. ConnectedClients and the audit hook
 * both turn the XML held in ClientVersion into readable lines through ParseClients.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Text;
using System.ServiceModel;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;

namespace LanneDex.CrossFire.Common.Objects
{
    [ForceUpcastFromBaseType(SuppressUpcastOnFind = true, BaseTypeToUpcast = "LanneDex.CrossFire.Common.DataServiceLayer.Workstation")]
    [ClassDescription(typeof(AccessWorkstation), "AccessWorkstationDescription")]
    [ConfigurableClass(IsExportable = false)]
    [UserSelectable(UserSelectableParams.Editable, CrossAudit = true)]
    [CLSCompliant(false)]
    [Guid("C8AD18BE-4C25-4991-AA0A-1CFF7DBB4992")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [DefaultSelectionColumns("Name, Enabled, Description, LoggedInOperatorName, ConnectedClients,InternalName")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    public class AccessWorkstation : Workstation
    {
        /// <summary>
        /// Cache for the engine resolved by ClientEngine; it stays null until a lookup succeeds, so
        /// a failed lookup is simply retried on the next access.
        /// </summary>
        private static IClientInterfaceEngine _clientEngine = null;

        /// <summary>
        /// Yields null when no current workstation exists or when the lookup by ObjectID finds no
        /// AccessWorkstation.
        /// </summary>
        public static AccessWorkstation Current
        {
            get
            {
                Workstation curr = null;

                //When we are using a client server connection in server mode like when we call GetWorkstationConfigurationData (accesslog, configdata, reader config data
                //we need to use the correct objects based on who we are.
                if ((LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.ConfigurationDataService) && (ClientEngine != null))
                {
                    // The session is identified by the active WCF OperationContext, so this only
                    // finds a workstation while a service call is being handled.
                    curr = ClientEngine.GetWorkstationForSession(OperationContext.Current) as Workstation;
                }
                else
                {
                    curr = Workstation.Current;
                }

                // A result that is already an AccessWorkstation is returned as is; a plain
                // Workstation is looked up again by ObjectID as an AccessWorkstation; null stays
                // null.
                return (curr is AccessWorkstation) ? curr as AccessWorkstation :
                    (curr != null) ? ClientServerConnection.Instance.FindObject(typeof(AccessWorkstation), curr.ObjectID,
                    false) as AccessWorkstation : null;
            }
        }

        private static IClientInterfaceEngine ClientEngine
        {
            get
            {
                // The engine is only searched for in configuration data service mode; in any other
                // mode this returns the cached value, which is null unless set earlier.
                if ((_clientEngine == null) && (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.ConfigurationDataService))
                {
                    // The engine type is resolved by name at run time rather than referenced, so
                    // this returns null where that type is not loaded.
                    Type clientEngineType = DataUtilities.FindTypeByName("LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientInterfaceEngine");
                    if (clientEngineType != null)
                    {
                        PropertyInfo instanceProperty = clientEngineType.GetProperty("Instance");
                        if (instanceProperty != null)
                        {
                            // Instance is read as a static property (null target); a value that
                            // does not implement IClientInterfaceEngine becomes null through the
                            // as cast.
                            _clientEngine = (instanceProperty.GetValue(null) as IClientInterfaceEngine);
                        }
                    }
                }

                return _clientEngine;
            }

        }
        /// <summary>
        /// The Client Version of the client connected to this Workstation
        /// </summary>
        [ToolTipText(typeof(Maps), "WorkstationConnectedClientsToolTipText")]
        [UserSelectable(UserSelectableParams.Mandatory)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoExport)]
        [PropertyCacheEnabled("ClientVersion")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailedXML | NoAuditDetailAttributeOptions.DetailedHTML)]
        public string ConnectedClients
        {
            get
            {
                // For example, XML listing one client named A with version 1.0 shows as the line
                // "Name: A, Version: 1.0".
                return ParseClients(this.ClientVersion);
            }

        }

        [ToolTipText(typeof(Maps), "PartitionToolTipText")]
        [UserSelectable(UserSelectableParams.Mandatory)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoExport)]
        [Configurable(ConfigurableParams.NoExport | ConfigurableParams.NoRestore)]
        [PropertyCacheEnabled("PartitionID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailedXML | NoAuditDetailAttributeOptions.DetailedHTML)]
        public ObjectKey PartitionKey
        {
            get
            {
                // The PartitionID getter returns int.MinValue when no value is stored, so both an
                // unset and a non-positive partition give a key with value 0.
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), this.PartitionID);
                }
            }
            set
            {
                // A missing key, a missing value array or a null first value falls back to the
                // application server's default partition rather than leaving the ID unchanged.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    // The first key value is unboxed directly, so it must hold an int.
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }
        
        /// <summary>
        /// The Name of the Operator logged in at the Workstation
        /// </summary>
        [ToolTipText(typeof(Maps), "WorkstationLoggedInOperatorToolTipText")]
        [UserSelectable(UserSelectableParams.Mandatory)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoExport)]
        [PropertyCacheEnabled("LoggedInOperatorGUID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailedXML | NoAuditDetailAttributeOptions.DetailedHTML)]
        public string LoggedInOperatorName
        {
            get
            {
                // An empty GUID means no operator is logged in, and no lookup is made.
                if (this.LoggedInOperatorGUID != Guid.Empty)
                {
                    // The operator is queried by GUID through the shared connection; if none is
                    // found, the empty string below is returned.
                    Operator op = ClientServerConnection.Instance.FindObject(typeof(Operator), "GUID = ?", new object[] { this.LoggedInOperatorGUID }, false) as Operator;
                    if (op != null)
                    {
                        return op.Name;
                    }
                }

                return string.Empty;
            }
        }
        public override string ToString()
        {
            return this.DisplayName;
        }

        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Only the first ClientVersion change in args is converted; a null args array is
            // passed on to the base unchanged.
            var clientVersion = (args == null) ? null : args.FirstOrDefault(a => a.Property == "ClientVersion");

            if (clientVersion != null)
            {
                // The raw XML old and new values are replaced by the readable client list, so the
                // audit record shows names and versions instead of markup.
                clientVersion.OldValue = ParseClients((string)clientVersion.OldValue);
                clientVersion.NewValue = ParseClients((string)clientVersion.NewValue);
            }

            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        protected override void Validate()
        {
        }

        [UserSelectable(UserSelectableParams.Mandatory)]
        [ToolTipText(typeof(AccessWorkstation), "WorkstationInternalNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [Configurable(ConfigurableParams.NoExport)]
        public override string InternalName
        {
            get
            {
                // The fallback to Name happens only on read; the setter stores the raw value, so a
                // blank InternalName stays blank in storage. For example, InternalName "  " with
                // Name "Lobby" reads as "Lobby".
                string valueToReturn = base.InternalName;

                //Return Name if InternalName is not set
                if (string.IsNullOrWhiteSpace(valueToReturn))
                {
                    valueToReturn = Name;
                }

                return valueToReturn;
            }
            set
            {
                base.InternalName = value;
            }
        }

        [UserSelectable(UserSelectableParams.Editable)]
        [ToolTipText(typeof(AccessWorkstation), "WorkstationNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [Configurable(ConfigurableParams.NoUpdate | ConfigurableParams.NoRestore)]
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        [ToolTipText(typeof(AccessWorkstation), "WorkstationPartitionIDToolTipText")]
        [Configurable(ConfigurableParams.NoUpdate | ConfigurableParams.NoRestore)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public override int PartitionID
        {
            get
            {
                object temp = base["PartitionID"];
                // Reads the raw stored value through the indexer and maps "not set" to
                // int.MinValue, which lies outside the range PartitionKey treats as valid.
                return (temp == null) ? int.MinValue : (int)temp;
            }
            set
            {
                base["PartitionID"] = value;
            }
        }

        [ToolTipText(typeof(AccessWorkstation), "WorkstationGUIDToolTipText")]
        [Configurable(ConfigurableParams.NoUpdate | ConfigurableParams.NoRestore)]
        public override Guid GUID
        {
            get
            {
                return base.GUID;
            }
            set
            {
                base.GUID = value;
            }
        }

        [UserSelectable(UserSelectableParams.Editable)]
        [ToolTipText(typeof(AccessWorkstation), "WorkstationDescriptionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        [Configurable(ConfigurableParams.NoUpdate | ConfigurableParams.NoRestore)]
        public override string Description
        {
            get
            {
                return base.Description;
            }
            set
            {
                // Reads the current workstation before handing the new value to the base class.
                DataServiceObject prev = AccessWorkstation.Current;
             
                base.Description = value;
            }
        }

        [UserSelectable(UserSelectableParams.Editable)]
        [ToolTipText(typeof(AccessWorkstation), "WorkstationEnabledToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        [Configurable(ConfigurableParams.NoUpdate | ConfigurableParams.NoRestore)]
        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }

        [ToolTipText(typeof(AccessWorkstation), "WorkstationLoggedInOperatorToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.DetailedXML | NoAuditDetailAttributeOptions.DetailedHTML)]
        [Configurable(ConfigurableParams.NoUpdate | ConfigurableParams.NoRestore)]
        public override Guid LoggedInOperatorGUID
        {
            get
            {
                return base.LoggedInOperatorGUID;
            }
            set
            {
                base.LoggedInOperatorGUID = value;
            }
        }

        [Configurable(ConfigurableParams.NoUpdate | ConfigurableParams.NoRestore)]
        [ToolTipText(typeof(AccessWorkstation), "WorkstationClientsToolTipText")]
        public override string ClientVersion
        {
            get
            {
                return base.ClientVersion;
            }
            set
            {
                base.ClientVersion = value;
            }
        }

        /// <summary>
        /// Returns one line per Client element that has both ClientName and ClientVersion children,
        /// and the empty string for null or empty input.
        /// </summary>
        private string ParseClients(string clientVersion)
        {
            if (!string.IsNullOrEmpty(clientVersion))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the XML does not fetch any external resources it
                // refers to.
                doc.XmlResolver = null;
                // Text that is not well-formed XML makes LoadXml throw an XmlException, which
                // reaches the callers, ConnectedClients and ObjectAuditInfo.
                doc.LoadXml(clientVersion);

                // Client elements are matched at any depth, not only directly under the root.
                XmlNodeList clients = doc.GetElementsByTagName("Client");
                StringBuilder sb = new StringBuilder();

                foreach (XmlNode client in clients)
                {
                    XmlNode name = client.SelectSingleNode("ClientName");
                    XmlNode version = client.SelectSingleNode("ClientVersion");

                    // A Client element missing either child is skipped silently rather than shown
                    // with a blank field.
                    if (name != null && version != null)
                    {
                        // Each entry ends with AppendLine, so the result carries a trailing line
                        // break after the last client.
                        sb.AppendFormat("Name: {0}, Version: {1}", name.FirstChild.Value, version.FirstChild.Value).AppendLine();
                    }
                }

                return sb.ToString();
            }

            return string.Empty;
        }
    }
}
