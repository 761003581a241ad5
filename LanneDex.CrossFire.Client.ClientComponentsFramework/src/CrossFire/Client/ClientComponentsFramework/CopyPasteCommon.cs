/*
 * Turns an exported XML file into a copy that can be imported again, then imports it and deletes
 * the temporary files. MassageXmlBeforePaste loads the file and works through it in a fixed order:
 * it fills in default-partition placeholders, renames every Name element, disables controllers,
 * and re-targets partition, cluster and hardware-folder keys to the object that was right-clicked.
 * It then resets controller status, rewrites numeric references as names of elements in the same
 * file, and moves events and action items to the root. It saves the result to a new timestamped
 * file and hands that path back through its ref parameter. Callers then pass that path to
 * ProcessFiles and Cleanup. The search/replace strings, the aborted flag and the default suffix
 * are instance state shared between GetSearchAndReplace and MassageXmlBeforePaste.
 */
namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using System.Xml.XPath;

    /// <summary>
    /// Common code between CoPy Paste and Duplicate
    /// </summary>
    public class CopyPasteCommon
    {
        #region Private Constants

        /// <summary>
        /// Together with TimeZoneField, ScheduleKey and TimeSpecKey, this is a name fragment for
        /// IgnoreThisField. Any element whose local name contains one of the four is skipped by
        /// UpdatePartition, along with its whole subtree.
        /// </summary>
        private const string ScheduleObjectKey = "ScheduleObjectKey";

        /// <summary>
        /// UpdatePartition overwrites the whole value of a leaf element with this name with the new
        /// partition name, instead of replacing only a bracketed segment.
        /// </summary>
        private const string PartitionKeyField = "PartitionKey";

        private const string TimeZoneField = "TimeZone";

        private const string ScheduleKey = "ScheduleKey";

        private const string TimeSpecKey = "TimeSpecKey";

        /// <summary>
        /// PartitionNameStart and PartitionNameEnd bracket a partition name appended to a key
        /// value, as in "Front Door[[Main]]". UpdatePartition and ExtractPartitionName use the
        /// first "[[" and the first "]]" in the value.
        /// </summary>
        private const string PartitionNameStart = "[[";

        private const string PartitionNameEnd = "]]";

        #endregion

        #region Public Constants

        /// <summary>
        /// Default Partition Name
        /// </summary>
        public const string DefaultPartition = "$$Default$$";

        #endregion

        #region Private Fields

        /// <summary>
        /// Paste makes MassageXmlBeforePaste open the search/replace dialog and requires a
        /// controller when pasting onto a cluster. Duplicate makes Cleanup also delete
        /// _originalFileName.
        /// </summary>
        private CalledFrom _calledFrom;

        /// <summary>
        /// Set once in the constructor to "-Copy-" plus the local time as yyyy-MM-dd-HH-mm-ss, so
        /// every name suffixed during this instance's lifetime gets the same suffix.
        /// </summary>
        private string _defaultReplaceWith = string.Empty;

        /// <summary>
        /// Deleted by Cleanup only when CalledFrom is Duplicate and this is not empty.
        /// </summary>
        private string _originalFileName = string.Empty;

        /// <summary>
        /// Used for renaming only while _bothSearchAndReplaceNotBlank is true; GetSearchAndReplace
        /// resets it to _defaultReplaceWith unless both strings were given.
        /// </summary>
        private string _replaceWith = string.Empty;

        private string _searchFor = string.Empty;

        /// <summary>
        /// Set only by GetSearchAndReplace, when both search and replace text are non-empty, and no
        /// code here sets it back to false. Once set, it stays true for later calls on the same
        /// instance.
        /// </summary>
        private bool _bothSearchAndReplaceNotBlank;

        /// <summary>
        /// Set when the dialog closes with anything other than OK; MassageXmlBeforePaste then
        /// returns false before saving anything.
        /// </summary>
        private bool _aborted;

        #endregion 

        #region Public Properties

        /// <summary>
        /// Gets or sets the search for string
        /// </summary>
        public string SearchFor
        {
            get
            {
                return this._searchFor;
            }

            // Setting this directly does not set _bothSearchAndReplaceNotBlank. Without a dialog
            // run that sets the flag, names are still only suffixed with _defaultReplaceWith.
            set
            {
                this._searchFor = value;
            }
        }

        /// <summary>
        /// Gets or sets the replace with string
        /// </summary>
        public string ReplaceWith
        {
            get
            {
                return this._replaceWith;
            }

            set
            {
                this._replaceWith = value;
            }
        }

        /// <summary>
        /// Gets or sets the original file name
        /// </summary>
        public string OriginalFileName
        {
            get
            {
                return this._originalFileName;
            }

            set
            {
                this._originalFileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the originator
        /// </summary>
        public CalledFrom CalledFrom
        {
            get
            {
                return this._calledFrom;
            }

            // Must be set before MassageXmlBeforePaste and Cleanup, because both branch on it.
            set
            {
                this._calledFrom = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the processing was aborted
        /// </summary>
        public bool Aborted
        {
            get
            {
                return this._aborted;
            }

            // Cleared only through this setter, so a reused instance keeps an earlier abort until
            // the caller resets it.
            set
            {
                this._aborted = value;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the CopyPasteCommon class
        /// </summary>
        public CopyPasteCommon()
        {
            // The timestamp is taken when the instance is built, not when pasting happens.
            // ProcessFiles builds its own "-Copy-" name from the clock again, so the two can
            // differ.
            this._defaultReplaceWith = string.Format("-Copy-{0}", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
        }

        #region Public Methods

        /// <summary>
        /// Massages the XML before the XML document is used in an import operation.
        /// </summary>
        /// <param name="fileNameBeingImported">The file name being imported</param>
        /// <param name="_trace">The Trace</param>
        /// <param name="objectRightClickedOn">The object RightClickedOn</param>
        /// <returns>True if all was okay, false otherwise</returns>
#pragma warning disable SA1009 // Out parameters will fail this

        public bool MassageXmlBeforePaste(ref string fileNameBeingImported, TraceSwitch _trace, ObjectKey objectRightClickedOn)
#pragma warning restore SA1009 // Out parameters will fail this
        {
            // Holds the text of the first Name element in the document, which GetSearchAndReplace
            // shows as the name of the object being pasted.
            string fileNameAndExtension = string.Empty;

            FileInfo t_fileInfo = null;

            try
            {
                // FileInfo only checks that the path is well formed, not that the file exists. A
                // bad path returns false here, while a missing file fails at XDocument.Load and is
                // rethrown by the outer catch.
                t_fileInfo = new FileInfo(fileNameBeingImported);
            }
            catch (Exception t_ex)
            {
                if (_trace.TraceVerbose)
                {
                    Trace.WriteLine("PasteFrom: Cannot get file '" + fileNameBeingImported + "'; " + t_ex.Message);
                }

                return false;
            }

            try
            {
                // moving on to the partition stuff
                // Load our file into an XML document and find any references to default and swap it with selected partition

                XDocument t_theXml = XDocument.Load(fileNameBeingImported);

                // Get the Display Name of the object being pasted
                XElement t_el = (from elem in t_theXml.Descendants("Name") select elem).FirstOrDefault();
                // Descendants walks in document order, so this is normally the name of the first
                // top-level object. It is empty when the document has no Name element.
                fileNameAndExtension = t_el != null ? t_el.Value : string.Empty;

                int t_defaultPartitionId = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;

                // Get the Default Partition object
                object t_result = ClientServerConnection.Instance.FindObject(typeof(Partition), t_defaultPartitionId, false);

                // FindObject returns either the partition or a ServerResult describing an error,
                // so the result is tested against both types.
                IPartition t_defaultPartitionObject = t_result as IPartition;

                if (t_defaultPartitionObject != null)
                {
                    // Get all elements, that contain the string "Default" in their value part (i.e. $$Default$$)
                    foreach (var t_node in t_theXml.XPathSelectElements(string.Format("//*[contains(.,'{0}')]", DefaultPartition)))
                    {
                        if (t_node is XElement)
                        {
                            // Only leaf elements with a value are changed, because contains(.)
                            // also matches every ancestor whose text includes the placeholder.
                            // With a default partition named "Main", "Door[[$$Default$$]]" becomes
                            // "Door[[Main]]".
                            XElement t_elem = t_node;

                            // All fields we are interested in do not have child elements, and also have a value
                            if (t_elem != null && !t_elem.HasElements && !string.IsNullOrEmpty(t_elem.Value))
                            {
                                // replace the $$Default$$ words with the right name of the partition.
                                t_elem.Value = t_elem.Value.Replace(DefaultPartition, string.Format("{0}", t_defaultPartitionObject.Name));
                            }
                        }
                    }
                }
                else
                {
                    // If the lookup returned a ServerResult with neither an exception nor a fault,
                    // processing carries on and the placeholders stay in the XML.
                    ServerResult t_serverResult = t_result as ServerResult;

                    if (t_serverResult != null)
                    {
                        if (t_serverResult.Exception != null)
                        {
                           // Exception occurred, we cannot display message as this might be
                           // attached to a service, just rethrow for the caller
                           throw t_serverResult.Exception;
                        }

                        if (t_serverResult.Fault != null)
                        {
                            // a fault occurred (e.g. permission denied),
                            // we cannot display message as this might be
                            // attached to a service, just rethrow for the caller
                            throw new Exception(t_serverResult.Fault.Message);
                        }
                    }
                }

                // Only Paste asks the user for names. Duplicate relies on whatever SearchFor,
                // ReplaceWith and the flag already hold.
                if (_calledFrom == CalledFrom.Paste)
                {
                    // Get the new name
                    GetSearchAndReplace(fileNameAndExtension);

                    // Our new name is to be appended to all names in the CFC file.
                    // The user can however cancel this operation at this point, if so then we need to delete the file
                    if (_aborted)
                    {
                        // Returning here leaves the input file and fileNameBeingImported
                        // unchanged, and no temporary file is written.
                        return false;
                    }
                }

                // Get all name elements from our XML document
                IEnumerable<XElement> t_allNames = from elem in t_theXml.Descendants("Name") select elem;

                // An empty or whitespace-only replacement falls back to the timestamp suffix.
                string t_replaceWith = (string.IsNullOrWhiteSpace(_replaceWith)) ? _defaultReplaceWith : _replaceWith;

                // and append them all with our random number or the new name if ones been supplied
                
                bool t_bothSearchAndReplaceNotBlank = _bothSearchAndReplaceNotBlank;

                foreach (XElement t_names in t_allNames)
                {
                    // Each Name element in the whole tree is renamed, nested ones included, and
                    // this must happen before doors, elevators and events copy names into keys.
                    // With search "Lobby" and replace "Atrium", "Lobby Door" becomes "Atrium
                    // Door", while "Reader 1" becomes "Reader 1" plus the default suffix.
                    if (t_bothSearchAndReplaceNotBlank && t_names.Value.IndexOf(_searchFor) != -1)
                    {
                        t_names.Value = t_names.Value.Replace(_searchFor, t_replaceWith);
                    }
                    else
                    {
                        t_names.Value = t_names.Value + _defaultReplaceWith;
                    }
                }

                // update the status of all controllers to no
                // Get all Enabled elelements that have a sibling called ControllerType
                IEnumerable<XElement> t_theControllers = t_theXml.XPathSelectElements("//Enabled[../ControllerType]");

                // Matches Enabled elements that have a ControllerType sibling, so pasted
                // controllers are imported disabled.
                foreach (var t_controller in t_theControllers)
                {
                    t_controller.Value = "False";
                }

                // The first child of the root is the top-level copied object, and its element name
                // is the full type name. Several branches below compare against it.
                XElement t_crossFire = t_theXml.Element("CrossFire");

                XElement t_firstUpobj = (from elem in t_crossFire.Elements() select elem).FirstOrDefault();

                // These defaults remain when no recognised target was right-clicked: empty
                // partition and cluster names, and ID 0 for the folder and cluster.
                string t_partitionName = string.Empty;
                string t_hardwareFolderName = string.Empty;
                int t_hardwareFolderID = 0;
                string t_clusterName = string.Empty;
                string t_fullTypeName = string.Empty;
                int t_clusterId = 0;

                // This is the object the user pasted onto; its type decides where the partition,
                // cluster and hardware folder values come from.
                IDataServiceObject t_dataServiceObjectRightClickedOn = ClientServerConnection.Instance.FindObject(objectRightClickedOn) as IDataServiceObject;

                if (t_dataServiceObjectRightClickedOn != null)
                {
                    if (t_dataServiceObjectRightClickedOn.Property.Contains("TypeFullName"))
                    {
                        t_fullTypeName = ((string)t_dataServiceObjectRightClickedOn.Property["TypeFullName"]);
                    }

                    // Pasting onto a cluster: on Paste, only a controller may be the top-level
                    // object. The cluster supplies its own ID, partition and folder, and the
                    // cluster key is its name plus the bracketed partition, e.g. "North[[Main]]".
                    if (t_fullTypeName == ("LanneDex.NextGen.Common.SecurityObjects.Cluster"))
                    {
                        if (this.CalledFrom == CalledFrom.Paste)
                        {
                            if (t_firstUpobj.Name != "LanneDex.NextGen.Common.SecurityObjects.iStarController")
                            {
                                throw new Exception(Properties.Resources.RC_PasteFrom_Cluster);
                            }
                        }

                        // we are looking at a cluster, so we need to update its partitonkey, controller key and hardware folder key
                        if (t_dataServiceObjectRightClickedOn.Property.Contains("ObjectID"))
                        {
                            t_clusterId = ((int)t_dataServiceObjectRightClickedOn.Property["ObjectID"]);
                        }

                        // GetPartitionName reuses the default partition object when the IDs match
                        // and queries the server otherwise.
                        t_partitionName = GetPartitionName(t_defaultPartitionId, t_defaultPartitionObject, ((int)t_dataServiceObjectRightClickedOn.Property["PartitionID"]));

                        t_hardwareFolderID = ((int)t_dataServiceObjectRightClickedOn.Property["FolderID"]);

                        t_clusterName = ((string)t_dataServiceObjectRightClickedOn.Property["Name"]) + PartitionNameStart + t_partitionName + PartitionNameEnd;
                    }
                    else if (t_fullTypeName == ("LanneDex.NextGen.Common.SecurityObjects.iStarController"))
                    {
                        // we are looking at a controller, so we need to update its PartitionKey, ClusterKey, HardwareFolderKey
                        if (t_dataServiceObjectRightClickedOn.Property.Contains("ClusterID"))
                        {
                            // Pasting onto a controller: the values come from the controller's
                            // cluster, looked up by ClusterID. If that lookup returns nothing, the
                            // partition, folder and cluster name keep their empty or zero
                            // defaults.
                            t_clusterId = ((int)t_dataServiceObjectRightClickedOn.Property["ClusterID"]);
                        }

                        DataServiceObject t_cluster = ClientServerConnection.Instance.FindObject(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Cluster"], "ObjectID = ?", t_clusterId) as DataServiceObject;

                        if (t_cluster != null)
                        {
                            t_partitionName = GetPartitionName(t_defaultPartitionId, t_defaultPartitionObject, ((int)t_cluster.Property["PartitionID"]));

                            t_hardwareFolderID = ((int)t_cluster.Property["FolderID"]);

                            t_clusterName = ((string)t_cluster.Property["Name"]) + PartitionNameStart + t_partitionName + PartitionNameEnd;
                        }
                    }
                    else if (t_fullTypeName == ("LanneDex.NextGen.Common.SecurityObjects.HardwareFolder"))
                    {
                        // we are looping at a hardware folder, so we need to update its PartitionKey and ClusterKey
                        if (t_firstUpobj.Name != "LanneDex.NextGen.Common.SecurityObjects.Cluster")
                        {
                            // Pasting onto a hardware folder is allowed only for a top-level
                            // cluster. The folder's own ObjectID becomes the folder, and the
                            // cluster name is taken later from the pasted cluster itself.
                            throw new Exception(Properties.Resources.RC_PasteFrom_HardwareFolderMsg);
                        }

                        t_partitionName = GetPartitionName(t_defaultPartitionId, t_defaultPartitionObject, ((int)t_dataServiceObjectRightClickedOn.Property["PartitionID"]));

                        t_hardwareFolderID = ((int)t_dataServiceObjectRightClickedOn.Property["ObjectID"]);
                    }
                }

                // A folder ID of 0, or an ID the server does not return, leaves
                // t_hardwareFolderName empty.
                DataServiceObject t_hardwareFolderObject = ClientServerConnection.Instance.FindObject(TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.HardwareFolder"], "ObjectID = ?", t_hardwareFolderID) as DataServiceObject;

                if (t_hardwareFolderObject != null)
                {
                    t_hardwareFolderName = (string)t_hardwareFolderObject.Property["Name"];
                }

                // Runs over the whole tree after renaming. With an empty partition name, every
                // PartitionKey becomes empty and "Door[[Main]]" becomes "Door[[]]".
                UpdatePartition(t_theXml.Root, t_partitionName);

                if (t_firstUpobj.Name == "LanneDex.NextGen.Common.SecurityObjects.Cluster")
                {
                    // For a pasted cluster, its folder key points at the target folder. Its own
                    // name, already renamed and re-partitioned, becomes the cluster key written
                    // into its doors below.
                    t_firstUpobj.Element("HardwareFolderObjectKey").Value = t_hardwareFolderName;
                    t_clusterName = t_firstUpobj.Element("Name").Value;

                    // To reset clusters controllers to a default state not show iStar online status
                    IEnumerable<XElement> t_cluster_children = from elem in t_theXml.Descendants("LanneDex.NextGen.Common.SecurityObjects.iStarController") select elem;

                    if (t_cluster_children != null)
                    {
                        foreach (var t_child in t_cluster_children)
                        {
                            // Only master controllers get the primary communication role and path;
                            // every controller under the cluster has its online, state, record and
                            // mode fields reset below.
                            if (t_child.Element("ControllerTypeStatus").Value == "iStarMaster")
                            {
                                SetElementValue(t_child, "CommunicationRole", "Primary");
                                SetElementValue(t_child, "CommunicationsPathStatus", "ViaPrimary");
                                SetElementValue(t_child, "ConnectionPathStatus", "iStarConnNormal");
                            }

                            // SetElementValue changes only elements that already exist, so status
                            // fields missing from the export stay missing.
                            SetElementValue(t_child, "CommunicationStateStatus", "Unknown");
                            SetElementValue(t_child, "OnlineStatus", "Unknown");
                            SetElementValue(t_child, "PanelStateStatus", "Unknown");

                            // Reset Maintenance Mode status EC-77336
                            SetElementValue(t_child, "MaintenanceMode", "False");

                            // Reset Monitor State EC-77337
                            SetElementValue(t_child, "MonitorState", "Disabled");

                            // Reset Numer of ACM's
                            SetElementValue(t_child, "NumberOfACMStatus", "0");
                            SetElementValue(t_child, "MACAddress", "0050F9"); // Reset to Apollo Default MAC Address
                            SetElementValue(t_child, "CurrentPersonnelRecord", "0");
                            SetElementValue(t_child, "CurrentPersonalRecordsStatus", "0");

                            // To reset the download date of the controller
                            if ((t_child.Element("ControllerDownloadTime")) != null)
                            {
                                // The download time element is removed rather than blanked, so the
                                // copy carries no download time at all.
                                t_child.Element("ControllerDownloadTime").Remove();
                            }
                        }
                    }
                }

                // A pasted controller is attached to the cluster found above: ClusterID is
                // overwritten, or added when missing. Its role is set to None, unlike controllers
                // copied as part of a cluster.
                if (t_firstUpobj.Name == "LanneDex.NextGen.Common.SecurityObjects.iStarController")
                {
                    XElement t_clusterIDKey = t_firstUpobj.Element("ClusterID");
                    if (t_clusterIDKey != null)
                    {
                        t_firstUpobj.Element("ClusterID").Value = t_clusterId.ToString();
                    }
                    else
                    {
                        t_clusterIDKey = new XElement("ClusterID", t_clusterId.ToString());
                        t_firstUpobj.Add(t_clusterIDKey);
                    }

                    SetElementValue(t_firstUpobj, "CommunicationRole", "None");
                    SetElementValue(t_firstUpobj, "CommunicationsPathStatus", "ViaNone");
                    SetElementValue(t_firstUpobj, "CommunicationStateStatus", "Unknown");
                    SetElementValue(t_firstUpobj, "ConnectionPathStatus", "iStarConnNormal");
                    SetElementValue(t_firstUpobj, "CurrentPersonnelRecord", "0");
                    SetElementValue(t_firstUpobj, "CurrentPersonalRecordsStatus", "0");
                    SetElementValue(t_firstUpobj, "OnlineStatus", "Unknown");
                    SetElementValue(t_firstUpobj, "PanelStateStatus", "Unknown");

                    // Reset Maintenance Mode status EC-77336
                    SetElementValue(t_firstUpobj, "MaintenanceMode", "False");

                    // Reset Monitor State EC-77337
                    SetElementValue(t_firstUpobj, "MonitorState", "Disabled");

                    // Reset Numer of ACM's
                    SetElementValue(t_firstUpobj, "NumberOfACMStatus", "0");
                    SetElementValue(t_firstUpobj, "MACAddress", "0050F9"); // Reset to Apollo Default MAC Address

                    // To reset the download date of the controller
                    if ((t_firstUpobj.Element("ControllerDownloadTime")) != null)
                    {
                        t_firstUpobj.Element("ControllerDownloadTime").Remove();
                    }
                }

                // When the top-level object is itself a door, no door of this type is rewritten. A
                // top-level door's parent is the root rather than a controller element.
                if (t_firstUpobj.Name != "LanneDex.NextGen.Common.SecurityObjects.iStarDoor")
                {
                    IEnumerable<XElement> t_doors = from elem in t_theXml.Descendants("LanneDex.NextGen.Common.SecurityObjects.iStarDoor") select elem;

                    if (t_doors != null)
                    {
                        foreach (var t_door in t_doors)
                        {
                            // A door's parent element is taken to be its controller, whose Name
                            // has already been renamed, so the controller key matches the copy.
                            // The cluster key comes from the target or from the pasted cluster.
                            XElement t_parent = t_door.Parent;
                            t_door.Element("ControllerObjectKey").Value = t_parent.Element("Name").Value;
                            t_door.Element("ClusterObjectKey").Value = t_clusterName;

                            // Also update the keys to any inputs,outputs,readers connected
                            ProcessDoorSwitchInput(t_door, t_theXml);
                            // Each Process call looks up an ID stored on the door among elements
                            // of the same file and writes that element's current Name into the
                            // matching key element.
                            ProcessDoorInputLinks(t_door, t_theXml);
                            ProcessRteInput(t_door, t_theXml);
                            ProcessDoorLockOutput(t_door, t_theXml);
                            ProcessSecondaryRelayOutput(t_door, t_theXml);
                            ProcessShuntExpirationRelayOutput(t_door, t_theXml);
                            ProcessInReader(t_door, t_theXml);
                            ProcessOutReader(t_door, t_theXml);
                        }
                    }
                }

                // Same rewrite as above for the second door type, with the same skip when that
                // type is the top-level object.
                if (t_firstUpobj.Name != "LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor")
                {
                    IEnumerable<XElement> t_doors = from elem in t_theXml.Descendants("LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor") select elem;

                    if (t_doors != null)
                    {
                        foreach (var t_door in t_doors)
                        {
                            XElement t_parent = t_door.Parent;
                            t_door.Element("ControllerObjectKey").Value = t_parent.Element("Name").Value;
                            t_door.Element("ClusterObjectKey").Value = t_clusterName;

                            // Also update the keys to any inputs,outputs,readers connected
                            ProcessDoorSwitchInput(t_door, t_theXml);
                            ProcessDoorInputLinks(t_door, t_theXml);
                            ProcessRteInput(t_door, t_theXml);
                            ProcessDoorLockOutput(t_door, t_theXml);
                            ProcessSecondaryRelayOutput(t_door, t_theXml);
                            ProcessShuntExpirationRelayOutput(t_door, t_theXml);
                            ProcessInReader(t_door, t_theXml);
                            ProcessOutReader(t_door, t_theXml);
                        }
                    }
                }

                // Elevators get only a controller key, no cluster key. Their input, their buttons'
                // inputs and outputs, and their reader are then mapped to names.
                if (t_firstUpobj.Name != "LanneDex.NextGen.Common.SecurityObjects.Elevator")
                {
                    IEnumerable<XElement> t_elevators = from elem in t_theXml.Descendants("LanneDex.NextGen.Common.SecurityObjects.Elevator") select elem;

                    if (t_elevators != null)
                    {
                        foreach (var t_elevator in t_elevators)
                        {
                            XElement t_parent = t_elevator.Parent;
                            t_elevator.Element("ControllerObjectKey").Value = t_parent.Element("Name").Value;

                            ProcessInput(t_elevator, t_theXml);
                            ProcessElevatorButtons(t_elevator, t_theXml);
                            ProcessReader(t_elevator, t_theXml);
                        }
                    }
                }

                // Runs last because it removes elements from inside the tree and appends them to
                // the root, after renaming and partition updates have set the names and brackets
                // it copies.
                ProcessEventsandTrigger(t_theXml, t_crossFire);

                // Create a filename, similar to crossfire servers temp directory
                // and store our xml document with us modified partition
                fileNameBeingImported = AppDomain.CurrentDomain.BaseDirectory + "CopyPaste-" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".xml";

                // The original file is left unchanged. The caller picks up the new path through
                // the ref parameter and passes it on to ProcessFiles and Cleanup.
                t_theXml.Save(fileNameBeingImported);
            }
            catch (Exception t_exception)
            {
                // Failures while loading or processing the XML are logged only when verbose
                // tracing is on and are then rethrown. Only a bad path or an abort produce a false
                // return.
                if (_trace.TraceVerbose)
                {
                    Trace.WriteLine("PasteFrom: Cannot process XML file ; " + t_exception.Message);
                }

                throw t_exception;
            }

            return true;
        }

        /// <summary>
        /// Returns the Partition Name
        /// </summary>
        /// <param name="defaultPartitionId">The Default Partition Id</param>
        /// <param name="defaultPartitionObject">The Default Partition object</param>
        /// <param name="partitionObjectIdRightClickedOn">The partition id right clicked on</param>
        /// <returns>The Partitiob Name</returns>
        private static string GetPartitionName(int defaultPartitionId, IPartition defaultPartitionObject, int partitionObjectIdRightClickedOn)
        {
            // Stays empty when the lookup returns neither a partition nor a ServerResult carrying
            // an error.
            string t_partitionName = string.Empty;

            // The default partition is answered from the object already fetched, without another
            // server call.
            if (partitionObjectIdRightClickedOn == defaultPartitionId)
            {
                t_partitionName = defaultPartitionObject.Name;
            }
            else
            {
                // Get the selected object objects partition name
                object t_result = ClientServerConnection.Instance.FindObject(typeof(Partition), "ObjectID = ?", partitionObjectIdRightClickedOn);

                IPartition t_partitionObject = t_result as IPartition;

                // We are looking at a non default partition object.  Get the object we right clicked partition name
                if (t_partitionObject == null)
                {
                    // Errors from the server are raised to the caller rather than shown, as in
                    // MassageXmlBeforePaste.
                    ServerResult t_serverResult = t_result as ServerResult;

                    if (t_serverResult != null)
                    {
                        if (t_serverResult.Exception != null)
                        {
                            // Exception occurred, we cannot display message as this might be
                            // attached to a service, just rethrow for the caller
                            throw t_serverResult.Exception;
                        }

                        if (t_serverResult.Fault != null)
                        {
                            // a fault occurred (e.g. permission denied),
                            // we cannot display message as this might be
                            // attached to a service, just rethrow for the caller
                            throw new Exception(t_serverResult.Fault.Message);
                        }
                    }
                }
                else
                {
                    t_partitionName = t_partitionObject.Name;
                }
            }

            return t_partitionName;
        }

        /// <summary>
        /// Massages all the Partition elements values
        /// </summary>
        /// <param name="current">The XML containing tree</param>
        /// <param name="newPartitionName">new partition name</param>
        private void UpdatePartition(XElement current, string newPartitionName)
        {
            // Walks child elements recursively and changes leaves only.
            foreach (var t_elem in current.Elements())
            {
                // A skipped element's whole subtree is left alone, so schedule and time-zone
                // references keep their original partition brackets.
                if (!IgnoreThisField(t_elem.Name.LocalName))
                {
                    // recursive call to traverse all nodes
                    if (t_elem.HasElements)
                    {
                        // Elements with children are only containers here, so their own values are
                        // never rewritten.
                        UpdatePartition(t_elem, newPartitionName);
                    }
                    else if (t_elem.Name == PartitionKeyField)
                    {
                        // The compare uses an XName with no namespace, so this matches only
                        // un-namespaced PartitionKey elements.
                        t_elem.Value = newPartitionName;
                    }
                    else
                    {
                        // For elements that are not a this.partitionKeyField, we need to determine if any field has a partition name at the end
                        int indexOfStart = t_elem.Value.IndexOf(PartitionNameStart);
                        // Example: in "Front Door[[Old]]" with new name "Main", "[[" is at 10 and
                        // "]]" at 15. Length 15-10+2 = 7 takes "[[Old]]", and Replace gives "Front
                        // Door[[Main]]".
                        int indexOfEnd = t_elem.Value.IndexOf(PartitionNameEnd);

                        if (indexOfStart != -1 && indexOfEnd != -1)
                        {
                            // We found a partition name at the end of this element value
                            string t_partitionName = PartitionNameStart + newPartitionName + PartitionNameEnd;
                            string t_partitionNameToReplace = t_elem.Value.Substring(indexOfStart, (indexOfEnd - indexOfStart) + PartitionNameEnd.Length);

                            // now replace that partition name with the new one found
                            t_elem.Value = t_elem.Value.Replace(t_partitionNameToReplace, t_partitionName);
                        }
                    }
                }
            }
        }

        private bool IgnoreThisField(XName fieldName)
        {
            // The match is on a substring, so a name such as "DefaultScheduleKey" is also ignored.
            // Callers pass the local name, so no namespace text is included.
            string t_field = fieldName.ToString();

            return t_field.Contains(ScheduleKey) || t_field.Contains(TimeSpecKey) || t_field.Contains(ScheduleObjectKey) || t_field.Contains(TimeZoneField);
        }

        /// <summary>
        /// Overwrites only an existing child; a missing child is not created. A null parent does
        /// nothing.
        /// </summary>
        private void SetElementValue(XElement parentElement, string elementName, string value)
        {
            if (parentElement != null)
            {
                XElement t_elem = parentElement.Element(elementName);
                if (t_elem != null)
                {
                    t_elem.Value = value;
                }
            }
        }

        /// <summary>
        /// Maps DoorSwitchID to an element in the file whose element name is the full name of an
        /// input type. If no input-type element matches, the second input interface is tried. A
        /// found element's Name goes into DoorSwitchObjectKey, which is created if absent, and an
        /// empty Name zeroes the ID instead. An ID that matches nothing is left as exported.
        /// </summary>
        private void ProcessDoorSwitchInput(XElement doorElement, XDocument xmlDoc)
        {
            // A missing or unparseable DoorSwitchID reads as 0, so that door is skipped.
            int doorSwitchInputID = this.GetElementValueAsInt(doorElement, "DoorSwitchID");
            string doorSwitchInputName = string.Empty;

            if (doorSwitchInputID > 0)
            {
                var t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarInput")
                               from iStarInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iStarInputElem }).Where(a => (int)a.elem.Element("ObjectID") == doorSwitchInputID).Select(a => a.elem);

                // Takes the first match, first in the order of types and then in document order
                // within each type.
                XElement t_iStarInputElem = t_query.FirstOrDefault();

                if (t_iStarInputElem == null)
                {
                    // If not found as an iStar input, try looking for a IIZInput
                    t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IIZInput")
                               from iZInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iZInputElem }).Where(a => (int)a.elem.Element("ObjectID") == doorSwitchInputID).Select(a => a.elem);

                    t_iStarInputElem = t_query.FirstOrDefault();
                }

                if (t_iStarInputElem != null)
                {
                    // The string cast yields null when the matched element has no Name, which
                    // sends control to the branch that zeroes the ID.
                    doorSwitchInputName = (string)t_iStarInputElem.Element("Name");
                    if (!string.IsNullOrEmpty(doorSwitchInputName))
                    {
                        XElement t_doorSwitchInputNameKey = doorElement.Element("DoorSwitchObjectKey");
                        if (t_doorSwitchInputNameKey != null)
                        {
                            t_doorSwitchInputNameKey.Value = doorSwitchInputName;
                        }
                        else
                        {
                            t_doorSwitchInputNameKey = new XElement("DoorSwitchObjectKey", doorSwitchInputName);
                            doorElement.Add(t_doorSwitchInputNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        doorElement.Element("DoorSwitchID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Handles input-link elements nested anywhere under the door, one at a time.
        /// </summary>
        private void ProcessDoorInputLinks(XElement doorElement, XDocument xmlDoc)
        {
            IEnumerable<XElement> t_doorInputLinks = from inputLink in doorElement.Descendants("LanneDex.NextGen.Common.SecurityObjects.iStarDoorInputLink") select inputLink;

            if (t_doorInputLinks != null)
            {
                foreach (var t_doorInputLink in t_doorInputLinks)
                {
                    this.ProcessDoorInputLink(t_doorInputLink, xmlDoc);
                }
            }
        }

        /// <summary>
        /// Maps InputID to an input element's Name in InputKey, trying both input interfaces.
        /// Unlike the other mappers, when the input is found, InputID and DoorID are both set to 0
        /// whether or not its Name was empty.
        /// </summary>
        private void ProcessDoorInputLink(XElement inputLinkElement, XDocument xmlDoc)
        {
            int inputID = this.GetElementValueAsInt(inputLinkElement, "InputID");
            string inputName = string.Empty;

            if (inputID > 0)
            {
                var t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarInput")
                               from iStarInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iStarInputElem }).Where(a => (int)a.elem.Element("ObjectID") == inputID).Select(a => a.elem);

                XElement t_iStarInputElem = t_query.FirstOrDefault();

                if (t_iStarInputElem == null)
                {
                    // If not found as an iStar input, try looking for a IIZInput
                    t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IIZInput")
                               from iZInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iZInputElem }).Where(a => (int)a.elem.Element("ObjectID") == inputID).Select(a => a.elem);

                    t_iStarInputElem = t_query.FirstOrDefault();
                }

                if (t_iStarInputElem != null)
                {
                    inputName = (string)t_iStarInputElem.Element("Name");
                    if (!string.IsNullOrEmpty(inputName))
                    {
                        XElement t_inputNameKey = inputLinkElement.Element("InputKey");
                        if (t_inputNameKey != null)
                        {
                            t_inputNameKey.Value = inputName;
                        }
                        else
                        {
                            t_inputNameKey = new XElement("InputKey", inputName);
                            inputLinkElement.Add(t_inputNameKey);
                        }
                    }

                    // We need to reset our input links id and doorid so we do not conflict... but only if this is object was copied
                    inputLinkElement.Element("InputID").Value = "0";
                    // Both InputID and DoorID elements must exist on the link, because this code
                    // sets their values without checking.
                    inputLinkElement.Element("DoorID").Value = "0";
                }
            }
        }

        /// <summary>
        /// Same lookup as ProcessDoorSwitchInput, applied to the RTEID and RTEObjectKey pair.
        /// </summary>
        private void ProcessRteInput(XElement doorElement, XDocument xmlDoc)
        {
            int rteInputID = this.GetElementValueAsInt(doorElement, "RTEID");
            string rteInputName = string.Empty;

            if (rteInputID > 0)
            {
                var t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarInput")
                               from iStarInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iStarInputElem }).Where(a => (int)a.elem.Element("ObjectID") == rteInputID).Select(a => a.elem);

                XElement t_iStarInputElem = t_query.FirstOrDefault();

                if (t_iStarInputElem == null)
                {
                    // If not found as an iStar input, try looking for a IIZInput
                    t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IIZInput")
                               from iZInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iZInputElem }).Where(a => (int)a.elem.Element("ObjectID") == rteInputID).Select(a => a.elem);

                    t_iStarInputElem = t_query.FirstOrDefault();
                }

                if (t_iStarInputElem != null)
                {
                    rteInputName = (string)t_iStarInputElem.Element("Name");
                    if (!string.IsNullOrEmpty(rteInputName))
                    {
                        XElement t_rteInputNameKey = doorElement.Element("RTEObjectKey");
                        if (t_rteInputNameKey != null)
                        {
                            t_rteInputNameKey.Value = rteInputName;
                        }
                        else
                        {
                            t_rteInputNameKey = new XElement("RTEObjectKey", rteInputName);
                            doorElement.Add(t_rteInputNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        doorElement.Element("RTEID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Maps DoorLockID to DoorLockObjectKey, searching only types with the output interface and
        /// with no fallback interface.
        /// </summary>
        private void ProcessDoorLockOutput(XElement doorElement, XDocument xmlDoc)
        {
            int doorLockOutputID = this.GetElementValueAsInt(doorElement, "DoorLockID");

            string doorLockOutputName = string.Empty;

            if (doorLockOutputID > 0)
            {
                var t_query = (from outputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IOutput")
                               from outputElem in xmlDoc.Descendants(outputType.FullName)
                               select new { outputType, elem = outputElem }).Where(a => (int)a.elem.Element("ObjectID") == doorLockOutputID).Select(a => a.elem);

                XElement t_outputElem = t_query.FirstOrDefault();

                if (t_outputElem != null)
                {
                    doorLockOutputName = (string)t_outputElem.Element("Name");
                    if (!string.IsNullOrEmpty(doorLockOutputName))
                    {
                        XElement t_doorLockOutputNameKey = doorElement.Element("DoorLockObjectKey");
                        if (t_doorLockOutputNameKey != null)
                        {
                            t_doorLockOutputNameKey.Value = doorLockOutputName;
                        }
                        else
                        {
                            t_doorLockOutputNameKey = new XElement("DoorLockObjectKey", doorLockOutputName);
                            doorElement.Add(t_doorLockOutputNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        doorElement.Element("DoorLockID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Same output lookup as ProcessDoorLockOutput, applied to SecondaryRelayID and
        /// SecondaryRelayObjectKey.
        /// </summary>
        private void ProcessSecondaryRelayOutput(XElement doorElement, XDocument xmlDoc)
        {
            int secondaryRelayOutputID = this.GetElementValueAsInt(doorElement, "SecondaryRelayID");
            string secondaryRelayOutputName = string.Empty;

            if (secondaryRelayOutputID > 0)
            {
                var t_query = (from outputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IOutput")
                               from outputElem in xmlDoc.Descendants(outputType.FullName)
                               select new { outputType, elem = outputElem }).Where(a => (int)a.elem.Element("ObjectID") == secondaryRelayOutputID).Select(a => a.elem);

                XElement t_outputElem = t_query.FirstOrDefault();

                if (t_outputElem != null)
                {
                    secondaryRelayOutputName = (string)t_outputElem.Element("Name");
                    if (!string.IsNullOrEmpty(secondaryRelayOutputName))
                    {
                        XElement t_secondaryRelayOutputNameKey = doorElement.Element("SecondaryRelayObjectKey");
                        if (t_secondaryRelayOutputNameKey != null)
                        {
                            t_secondaryRelayOutputNameKey.Value = secondaryRelayOutputName;
                        }
                        else
                        {
                            t_secondaryRelayOutputNameKey = new XElement("SecondaryRelayObjectKey", secondaryRelayOutputName);
                            doorElement.Add(t_secondaryRelayOutputNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        doorElement.Element("SecondaryRelayID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Same output lookup, applied to ShuntExpirationRelayID and ShuntExpirationRelayObjectKey.
        /// </summary>
        private void ProcessShuntExpirationRelayOutput(XElement doorElement, XDocument xmlDoc)
        {
            int shuntExpirationRelayOutputID = this.GetElementValueAsInt(doorElement, "ShuntExpirationRelayID");
            string shuntExpirationRelayOutputName = string.Empty;

            if (shuntExpirationRelayOutputID > 0)
            {
                var t_query = (from outputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IOutput")
                               from outputElem in xmlDoc.Descendants(outputType.FullName)
                               select new { outputType, elem = outputElem }).Where(a => (int)a.elem.Element("ObjectID") == shuntExpirationRelayOutputID).Select(a => a.elem);

                XElement t_outputElem = t_query.FirstOrDefault();

                if (t_outputElem != null)
                {
                    shuntExpirationRelayOutputName = (string)t_outputElem.Element("Name");
                    if (!string.IsNullOrEmpty(shuntExpirationRelayOutputName))
                    {
                        XElement t_shuntExpirationRelayOutputNameKey = doorElement.Element("ShuntExpirationRelayObjectKey");
                        if (t_shuntExpirationRelayOutputNameKey != null)
                        {
                            t_shuntExpirationRelayOutputNameKey.Value = shuntExpirationRelayOutputName;
                        }
                        else
                        {
                            t_shuntExpirationRelayOutputNameKey = new XElement("ShuntExpirationRelayObjectKey", shuntExpirationRelayOutputName);
                            doorElement.Add(t_shuntExpirationRelayOutputNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        doorElement.Element("ShuntExpirationRelayID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Maps InReaderID to InReaderObjectKey, searching only types with the reader interface.
        /// </summary>
        private void ProcessInReader(XElement doorElement, XDocument xmlDoc)
        {
            int inReaderID = this.GetElementValueAsInt(doorElement, "InReaderID");
            string inReaderName = string.Empty;

            if (inReaderID > 0)
            {
                var t_query = (from readerType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarReader")
                               from readerElem in xmlDoc.Descendants(readerType.FullName) 
                               select new { readerType, elem = readerElem }).Where(a => (int)a.elem.Element("ObjectID") == inReaderID).Select(a => a.elem);

                XElement t_readerElem = t_query.FirstOrDefault();

                if (t_readerElem != null)
                {
                    inReaderName = (string)t_readerElem.Element("Name");
                    if (!string.IsNullOrEmpty(inReaderName))
                    {
                        XElement t_inReaderNameKey = doorElement.Element("InReaderObjectKey");
                        if (t_inReaderNameKey != null)
                        {
                            t_inReaderNameKey.Value = inReaderName;
                        }
                        else
                        {
                            t_inReaderNameKey = new XElement("InReaderObjectKey", inReaderName);
                            doorElement.Add(t_inReaderNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        doorElement.Element("InReaderID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Same reader lookup as ProcessInReader, applied to OutReaderID and OutReaderObjectKey.
        /// </summary>
        private void ProcessOutReader(XElement doorElement, XDocument xmlDoc)
        {
            int outReaderID = this.GetElementValueAsInt(doorElement, "OutReaderID");
            string outReaderName = string.Empty;

            if (outReaderID > 0)
            {
                var t_query = (from readerType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarReader")
                               from readerElem in xmlDoc.Descendants(readerType.FullName) 
                               select new { readerType, elem = readerElem }).Where(a => (int)a.elem.Element("ObjectID") == outReaderID).Select(a => a.elem);

                XElement t_readerElem = t_query.FirstOrDefault();

                if (t_readerElem != null)
                {
                    outReaderName = (string)t_readerElem.Element("Name");
                    if (!string.IsNullOrEmpty(outReaderName))
                    {
                        XElement t_outReaderNameKey = doorElement.Element("OutReaderObjectKey");
                        if (t_outReaderNameKey != null)
                        {
                            t_outReaderNameKey.Value = outReaderName;
                        }
                        else
                        {
                            t_outReaderNameKey = new XElement("OutReaderObjectKey", outReaderName);
                            doorElement.Add(t_outReaderNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        doorElement.Element("OutReaderID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Used for elevators and for their buttons. It maps InputID to InputKey with the
        /// two-interface fallback and, unlike ProcessDoorInputLink, keeps the ID when a name is
        /// found.
        /// </summary>
        private void ProcessInput(XElement elevatorElement, XDocument xmlDoc)
        {
            int inputID = this.GetElementValueAsInt(elevatorElement, "InputID");
            string inputName = string.Empty;

            if (inputID > 0)
            {
                var t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarInput")
                               from iStarInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iStarInputElem }).Where(a => (int)a.elem.Element("ObjectID") == inputID).Select(a => a.elem);

                XElement t_iStarInputElem = t_query.FirstOrDefault();

                if (t_iStarInputElem == null)
                {
                    // If not found as an iStar input, try looking for a IIZInput
                    t_query = (from inputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IIZInput")
                               from iZInputElem in xmlDoc.Descendants(inputType.FullName)
                               select new { inputType, elem = iZInputElem }).Where(a => (int)a.elem.Element("ObjectID") == inputID).Select(a => a.elem);

                    t_iStarInputElem = t_query.FirstOrDefault();
                }

                if (t_iStarInputElem != null)
                {
                    inputName = (string)t_iStarInputElem.Element("Name");
                    if (!string.IsNullOrEmpty(inputName))
                    {
                        XElement t_inputNameKey = elevatorElement.Element("InputKey");
                        if (t_inputNameKey != null)
                        {
                            t_inputNameKey.Value = inputName;
                        }
                        else
                        {
                            t_inputNameKey = new XElement("InputKey", inputName);
                            elevatorElement.Add(t_inputNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        elevatorElement.Element("InputID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Called here only from ProcessElevatorButtons. It maps a button's OutputID to OutputKey
        /// using the output interface.
        /// </summary>
        private void ProcessOutput(XElement elevatorElement, XDocument xmlDoc)
        {
            int outputID = this.GetElementValueAsInt(elevatorElement, "OutputID");
            string outputName = string.Empty;

            if (outputID > 0)
            {
                var t_query = (from outputType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IOutput")
                               from outputElem in xmlDoc.Descendants(outputType.FullName)
                               select new { outputType, elem = outputElem }).Where(a => (int)a.elem.Element("ObjectID") == outputID).Select(a => a.elem);

                XElement t_outputElem = t_query.FirstOrDefault();

                if (t_outputElem != null)
                {
                    outputName = (string)t_outputElem.Element("Name");
                    if (!string.IsNullOrEmpty(outputName))
                    {
                        XElement t_outputNameKey = elevatorElement.Element("OutputKey");
                        if (t_outputNameKey != null)
                        {
                            t_outputNameKey.Value = outputName;
                        }
                        else
                        {
                            t_outputNameKey = new XElement("OutputKey", outputName);
                            elevatorElement.Add(t_outputNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        elevatorElement.Element("OutputID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Takes button elements nested anywhere under the elevator and maps both the input and the
        /// output of each.
        /// </summary>
        private void ProcessElevatorButtons(XElement elevatorElement, XDocument xmlDoc)
        {
            IEnumerable<XElement> t_buttons = from button in elevatorElement.Descendants("LanneDex.NextGen.Common.SecurityObjects.Button") select button;

            if (t_buttons != null)
            {
                foreach (var t_button in t_buttons)
                {
                    this.ProcessInput(t_button, xmlDoc);
                    this.ProcessOutput(t_button, xmlDoc);
                }
            }
        }

        /// <summary>
        /// Maps the elevator's ReaderID to ReaderKey using the reader interface.
        /// </summary>
        private void ProcessReader(XElement elevatorElement, XDocument xmlDoc)
        {
            int readerID = this.GetElementValueAsInt(elevatorElement, "ReaderID");
            string readerName = string.Empty;

            if (readerID > 0)
            {
                var t_query = (from readerType in TypeManager.Instance.FindTypesByInterface("LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarReader")
                               from readerElem in xmlDoc.Descendants(readerType.FullName)
                               select new { readerType, elem = readerElem }).Where(a => (int)a.elem.Element("ObjectID") == readerID).Select(a => a.elem);

                XElement t_readerElem = t_query.FirstOrDefault();

                if (t_readerElem != null)
                {
                    readerName = (string)t_readerElem.Element("Name");
                    if (!string.IsNullOrEmpty(readerName))
                    {
                        XElement t_readerNameKey = elevatorElement.Element("ReaderKey");
                        if (t_readerNameKey != null)
                        {
                            t_readerNameKey.Value = readerName;
                        }
                        else
                        {
                            t_readerNameKey = new XElement("ReaderKey", readerName);
                            elevatorElement.Add(t_readerNameKey);
                        }
                    }
                    else
                    {
                        // This input is not in our file but its part of another file so remove the reference
                        elevatorElement.Element("ReaderID").Value = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Each event sits inside a trigger element, and triggers and action items link a source to
        /// a target by key. This method rewrites those keys as names in the file and pulls all of
        /// them out of the tree. It then appends them to the root: first one copy of each distinct
        /// event, then the triggers, then the action items.
        /// </summary>
        private void ProcessEventsandTrigger(XDocument xmlDoc, XElement CrossFireNode)
        {
            Dictionary<int, string> t_dictionayTriggerNames = new Dictionary<int, string>();
            List<XElement> t_eventsAndTriggers = new List<XElement>();
            List<XElement> t_actionItems = new List<XElement>();
            string t_triggerName = string.Empty;

            IEnumerable<XElement> t_xFEvent = from elem in xmlDoc.Descendants("LanneDex.CrossFire.Common.Objects.XFEvent") select elem;

            if (t_xFEvent != null)
            {
                foreach (var t_event in t_xFEvent)
                {
                    XElement t_eventTrigger = t_event.Parent;
                    // The trigger's own parent is read here but not used.
                    XElement _eventAction = t_eventTrigger.Parent;

                    XElement t_controllerId = t_event.Element("ControllerID");
                    XElement t_controllerObjectKeyField = t_event.Element("ControllerObjectKey");

                    if (t_controllerId != null && t_controllerObjectKeyField != null)
                    {
                        // A controller ID other than 0 is cleared along with its key, so the
                        // copied event is not tied to the source controller.
                        if (!string.IsNullOrEmpty(t_controllerId.Value) && !t_controllerId.Value.Equals("0"))
                        {
                            // the event is associated with a controller, and this will lose meaning when copied to another system
                            // need to null it out
                            t_controllerId.Value = "0";
                            t_controllerObjectKeyField.Value = string.Empty;
                        }
                    }

                    // Events are de-duplicated by ObjectID. The first occurrence supplies the name
                    // and is kept; later triggers with the same event ID reuse that name, and
                    // their copies of the event are not re-added.
                    if (!t_dictionayTriggerNames.TryGetValue((int)t_event.Element("ObjectID"), out t_triggerName))
                    {
                        t_triggerName = (string)t_event.Element("Name");
                        t_eventsAndTriggers.Add(t_event);

                        t_dictionayTriggerNames.Add((int)t_event.Element("ObjectID"), t_triggerName);
                    }

                    string t_partitionKey = t_eventTrigger.Element("SourceObjectKey").Value;
                    // Example: old key "Door 1[[Main]]" with source found as "Door 1-Copy-…" gives
                    // "Door 1-Copy-… [[Main]]". If the source is not in the file, the result is "
                    // [[Main]]".
                    t_eventTrigger.Element("SourceObjectKey").Value = this.GetObjectName(xmlDoc, this.GetElementValueAsString(t_eventTrigger, "SourceType"), this.GetElementValueAsInt(t_eventTrigger, "SourceID")) + " " + this.ExtractPartitionName(t_partitionKey);
                    t_eventTrigger.Element("TargetObjectKey").Value = t_triggerName;
                    // The trigger is referenced by its keys from here on, so its own Name element
                    // is dropped.
                    t_eventTrigger.Element("Name").Remove();

                    t_actionItems.Add(t_eventTrigger);
                }

                // Removes every event from its trigger first, then each trigger from its parent.
                // The de-duplicated events in t_eventsAndTriggers are added back to the root at
                // the end.
                t_xFEvent.Remove();

                foreach (var t_item in t_actionItems)
                {
                    t_item.Remove();
                }
            }

            int targetObjectID = 0;
            string targetObjectType = string.Empty;
            string targetObjectKey = string.Empty;

            // Read after the triggers have been detached, so action items inside a detached
            // trigger are not found here.
            IEnumerable<XElement> t_actionItem = from elem in xmlDoc.Descendants("LanneDex.CrossFire.Common.Objects.ActionItem") select elem;

            if (t_actionItem != null)
            {
                foreach (var t_item in t_actionItem)
                {
                    string t_partitionKey = t_item.Element("SourceObjectKey").Value;
                    t_item.Element("SourceObjectKey").Value = this.GetObjectName(xmlDoc, this.GetElementValueAsString(t_item, "SourceType"), this.GetElementValueAsInt(t_item, "SourceID")) + " " + this.ExtractPartitionName(t_partitionKey);

                    targetObjectID = (int)t_item.Element("TargetID");
                    targetObjectType = (string)t_item.Element("TargetType");
                    targetObjectKey = (string)t_item.Element("TargetObjectKey");

                    // Looks for the target among elements named by TargetType with a matching
                    // ObjectID in this file.
                    var t_query = from elements in xmlDoc.Descendants(targetObjectType) where (int)elements.Element("ObjectID") == targetObjectID select elements;
                    XElement t_actionItemTargetObject = t_query.FirstOrDefault();

                    if (t_actionItemTargetObject != null)
                    {
                        targetObjectKey = (string)t_actionItemTargetObject.Element("Name");
                    }
                    else
                    {
                        // A target outside the file keeps its old key minus a literal
                        // "[[Default]]", so "Output 3 [[Default]]" becomes "Output 3". Other
                        // partition brackets stay.
                        targetObjectKey = targetObjectKey.Replace("[[Default]]", string.Empty).Trim();
                    }

                    t_item.Element("TargetObjectKey").Value = targetObjectKey;
                    t_item.Element("Name").Remove();

                    t_actionItems.Add(t_item);
                }

                // Detaches every processed action item. They are appended to the root after the
                // events and triggers below.
                t_actionItem.Remove();
            }

            foreach (var t_event in t_eventsAndTriggers)
            {
                CrossFireNode.Add(t_event);
            }

            foreach (var t_item in t_actionItems)
            {
                CrossFireNode.Add(t_item);
            }
        }

        /// <summary>
        /// Import the new XML file
        /// </summary>
        /// <param name="fileNameBeingImported">The name of the file being imported</param>
        /// <param name="_trace">The trace switch</param>
        /// <param name="importResultGuid">The import result guid</param>
        /// <returns>True if all is okay, false otherwise</returns>
#pragma warning disable SA1009 // Out parameters will fail this

        public bool ProcessFiles(string fileNameBeingImported, TraceSwitch _trace, out Guid importResultGuid)
#pragma warning restore SA1009 // Out parameters will fail this
        {
            // The result stays true unless the file path is invalid or the import reports an
            // error.
            bool t_bok = true;
            string t_fileExtension = string.Empty;
            string t_stateMessage = string.Empty;
            FileInfo t_fileInfo = null;
            IImportDataReference t_importDataReference = null;
            Stream t_stream = null;
            XmlTransformerStream t_newStream = null;
            // Stays at this value if the import object cannot be created or the file is not .xml.
            // Otherwise it is overwritten by the processor's result ID.
            importResultGuid = new Guid();

            try
            {
                t_fileInfo = new FileInfo(fileNameBeingImported);
            }
            catch (Exception t_ex)
            {
                if (_trace.TraceVerbose)
                {
                    Trace.WriteLine("PasteObjects: Cannot get file '" + fileNameBeingImported + "'; " + t_ex.Message);
                }

                return false;
            }

            // The extension is lower-cased, and the comparison below also ignores case.
            t_fileExtension = t_fileInfo.Extension.ToLower();

            // If the server cannot create the import object, nothing is imported and the method
            // still returns true.
            IImport t_importObject = ClientServerConnection.Instance.CreateObject(typeof(Import)) as IImport;

            if (t_importObject != null)
            {
                IImportSource importSource = ClientServerConnection.Instance.CreateObject(typeof(ImportXmlFileSource)) as IImportSource;

                t_importObject.ImportSource = importSource;
                // Add mode makes the import create new objects rather than update existing ones.
                t_importObject.DefaultImportMode = ImportMode.Add;

                ImportProcessor t_importProcessor = new ImportProcessor(null, t_importObject);
                t_importProcessor.IsCopyPaste = true;
                // Takes a new timestamp here, so this name may differ from the constructor's
                // _defaultReplaceWith by a few seconds.
                t_importProcessor.NewName = "-Copy-" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");
                importResultGuid = t_importProcessor.ImportResultGuid;

                // Files with any other extension are skipped, and the method returns true.
                if (string.Compare(t_fileExtension, ".xml", true, CultureInfo.InvariantCulture) == 0)
                {
                    string fileType = Path.GetFileName(fileNameBeingImported);

                    // ImportFileName accumulates names separated by ";\r\n". If it already held
                    // "a.xml", it becomes "a.xml;\r\n" followed by this file's name.
                    if (!string.IsNullOrEmpty(t_importObject.ImportResult.ImportFileName))
                    {
                        fileType = ";\r\n" + fileType;
                    }

                    t_importObject.ImportResult.ImportFileName = t_importObject.ImportResult.ImportFileName + fileType;

                    // Large files using this method for import; slower than streaming directly from file, but not by much as we are using a stream to set the objects contents.
                    t_importDataReference = new ImportFileManualReference(t_importObject.ImportSource, fileNameBeingImported);

                    // just use the import client
                    t_stream = importSource.FetchManualData(t_importDataReference);

                    // The fetched stream passes through an XML transform using a filter stored in
                    // resources before the import reads it.
                    t_newStream = new XmlTransformerStream(t_stream, Properties.Resources.IntrinsicObjectFilter);

                    // process the import
                    t_importProcessor.PerformImport(t_newStream, true);

                    // An import error only sets the result to false. The "processed" message below
                    // is still logged.
                    if (t_importProcessor.GotError)
                    {
                        t_stateMessage = Properties.Resources.CP_FailedToProcess + " " + fileNameBeingImported;

                        if (_trace.TraceVerbose)
                        {
                            Trace.WriteLine("PasteObjects: " + t_stateMessage);
                        }

                        importResultGuid = t_importProcessor.ImportResultGuid;

                        t_bok = false;
                    }

                    t_stateMessage = Properties.Resources.CP_Processed + " " + fileNameBeingImported;

                    if (_trace.TraceVerbose)
                    {
                        Trace.WriteLine("PasteObjects: " + t_stateMessage);
                    }

                    t_stream = null;
                }
            }

            return t_bok;
        }

        /// <summary>
        /// Cleanup after an operation
        /// </summary>
        /// <param name="fileNameBeingImported">The file name being imported</param>
        /// <param name="trace">The trace switch</param>
        public void Cleanup(string fileNameBeingImported, TraceSwitch trace)
        {
            // Both deletions share one try block. If the first throws, the original file is not
            // attempted, and any error is only traced.
            try
            {
                // remove the modified file we created
                RemoveReadOnly(fileNameBeingImported);
                // The read-only flag is cleared first because File.Delete refuses read-only files.
                // A path that no longer exists does not raise an error.
                File.Delete(fileNameBeingImported);

                // and if we copied this file from header then we need to remove that we created too
                if (!string.IsNullOrEmpty(this._originalFileName) && this.CalledFrom == CalledFrom.Duplicate)
                {
                    RemoveReadOnly(this._originalFileName);
                    File.Delete(this._originalFileName);
                }
            }
            catch (Exception t_ex)
            {
                if (trace.TraceVerbose)
                {
                    Trace.WriteLine("PasteObjects: Cannot delete the file from '" + fileNameBeingImported + "'; " + t_ex.Message);
                }
            }
        }

        /// <summary>
        /// Gets the new search and replace strings.
        /// </summary>
        /// <param name="nameOfObjectBeingPasted">The name of the object being pasted</param>
        public void GetSearchAndReplace(string nameOfObjectBeingPasted)
        {
            // Shows the object's name in a modal dialog and waits for the user.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CopyPasteSearchAndReplace t_searchAndReplace = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CopyPasteSearchAndReplace(nameOfObjectBeingPasted);

            // Open the search and replace dialog box
            t_searchAndReplace.ShowDialog();

            // OK copies both strings; any other result sets _aborted and leaves the previous
            // strings in place.
            if (t_searchAndReplace.DialogResult == DialogResult.OK)
            {
                // Supply the text with wish to search for along with the replacement text
                this._searchFor = t_searchAndReplace.SearchFor;
                this._replaceWith = t_searchAndReplace.ReplaceWith;
            }
            else
            {
                this._aborted = true;
            }

            // Both strings non-empty: the flag is set and the user's replacement kept. Otherwise,
            // even after an abort, _replaceWith becomes the default suffix. For example, search
            // "Lobby" with an empty replace gives the default suffix and leaves the flag as it
            // was.
            if (!string.IsNullOrEmpty(this._searchFor) && !string.IsNullOrEmpty(this._replaceWith))
            {
                this._bothSearchAndReplaceNotBlank = true;
                return;
            }

            this._replaceWith = this._defaultReplaceWith;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Setting Normal clears every other attribute as well, not only ReadOnly.
        /// </summary>
        private static void RemoveReadOnly(string path)
        {
            if (File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                File.SetAttributes(path, FileAttributes.Normal);
            }
        }

        /// <summary>
        /// Returns 0 for a null parent, a missing child or text that does not parse, so "12a" reads
        /// as 0. Callers treat 0 as "no reference".
        /// </summary>
        private int GetElementValueAsInt(XElement element, string elementName)
        {
            int value = 0;
            if (element != null)
            {
                XElement elem = element.Element(elementName);
                if (elem != null && elem.Value != null)
                {
                    int.TryParse(elem.Value, out value);
                }
            }

            return value;
        }

        /// <summary>
        /// Returns null when the child is missing and the empty string when it exists with no text.
        /// </summary>
        private string GetElementValueAsString(XElement element, string elementName)
        {
            string value = null;
            if (element != null)
            {
                XElement elem = element.Element(elementName);
                if (elem != null)
                {
                    value = elem.Value;
                }
            }

            return value;
        }

        /// <summary>
        /// Scans elements named objectType for the first one whose ObjectID equals objectID. It
        /// returns the empty string for IDs of 0 or less, or when nothing matches, and null if the
        /// match has no Name.
        /// </summary>
        private string GetObjectName(XDocument xmlDoc, string objectType, int objectID)
        {
            string objectName = string.Empty;
            if (objectID > 0)
            {
                IEnumerable<XElement> t_iStarInput = from elem in xmlDoc.Descendants(objectType) select elem;

                if (t_iStarInput != null)
                {
                    foreach (var elem in t_iStarInput)
                    {
                        int t_inputID = this.GetElementValueAsInt(elem, "ObjectID");
                        if (t_inputID == objectID)
                        {
                            objectName = this.GetElementValueAsString(elem, "Name");
                            break;
                        }
                    }
                }
            }

            return objectName;
        }

        /// <summary>
        /// Returns the bracketed segment including its delimiters, or the empty string if either
        /// delimiter is missing. For "Door 1[[Main]]", start 6 and end 12 give length 8, which is
        /// "[[Main]]".
        /// </summary>
        private string ExtractPartitionName(string value)
        {
            string partitionNameOnly = string.Empty;

            int indexOfStart = value.IndexOf(PartitionNameStart);
            int indexOfEnd = value.IndexOf(PartitionNameEnd);

            if (indexOfStart != -1 && indexOfEnd != -1)
            {
                partitionNameOnly = value.Substring(indexOfStart, (indexOfEnd - indexOfStart) + PartitionNameEnd.Length);
            }

            return partitionNameOnly;
        }
        #endregion
    }
}
