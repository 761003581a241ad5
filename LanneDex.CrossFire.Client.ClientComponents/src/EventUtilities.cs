namespace LanneDex.CrossFire.Client.ClientComponents
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.ClientComponents.Event;
    using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;
    using LanneDex.CrossFire.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.EventServer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjects;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Client.Core;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    /// <summary>
    /// Utility methods for the Event component.
    /// </summary>
    public static class EventUtilities
    {
        /// <summary>
        /// A switch for providing control of tracing for a class
        /// or function within LanneDex.CrossFire.Common.
        /// </summary>
        public static TraceSwitch TraceSwitch = new TraceSwitch("EventUtilities", "Trace Switch for the event details control");
        static private string _recordVideoAction = "LanneDex.CrossFire.Common.VideoActions.VideoCameraCommand";

        /// <summary>
        /// Structure used when building list of record video associated recorded video objects.
        /// </summary>
        public struct RecordVideoInfo
        {
            /// <summary>
            /// Incident Id.
            /// </summary>
            public Guid incident;
            /// <summary>
            /// The key of the item retrieved.
            /// </summary>
            public ObjectKey key;

            /// <summary>
            /// Camera name.
            /// </summary>
            public string name;

            /// <summary>
            /// Record video record.
            /// </summary>
            public RecordVideo recordVideoRecord;

            /// <summary>
            /// Intellex flag.
            /// </summary>
            public bool isIntellex;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="incidentValue">structure containing the value</param>
            /// <param name="objectKeyValue">structure containing the value</param>
            /// <param name="nameValue">structure containing the value</param>
            /// <param name="recordVideoValue">structure containing the value</param>
            /// <param name="isIntellexValue">structure containing the value</param>
            public RecordVideoInfo(Guid incidentValue, ObjectKey objectKeyValue, string nameValue, RecordVideo recordVideoValue, bool isIntellexValue)
            {
                incident = incidentValue;
                key = objectKeyValue;
                name = nameValue;
                recordVideoRecord = recordVideoValue;
                isIntellex = isIntellexValue;
            }
        }

        /// <summary>
        /// Structure used when building list of cameras associated with certain type of record video links.
        /// </summary>
        public struct CameraData
        {
            /// <summary>
            /// Camera type.
            /// </summary>
            public Type cameraType;

            /// <summary>
            /// Camera name.
            /// </summary>
            public string cameraName;

            /// <summary>
            /// Intellex flag.
            /// </summary>
            public bool isIntellex;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="cameraTypeValue">structure containing the value</param>
            /// <param name="cameraNameValue">structure containing the value</param>
            /// <param name="isIntellexValue">structure containing the value</param>
            public CameraData(Type cameraTypeValue, string cameraNameValue, bool isIntellexValue)
            {
                cameraType = cameraTypeValue;
                cameraName = cameraNameValue;
                isIntellex = isIntellexValue;
            }
        }

        /// <summary>
        /// Structure used when building list of camera IDs and types associated with certain actions.
        /// </summary>
        public struct CameraInfo
        {
            /// <summary>
            /// Camera ID.
            /// </summary>
            public int cameraID;           

            /// <summary>
            /// Camera type.
            /// </summary>
            public Type cameraType;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="camID">structure containing the value</param>
            /// <param name="camType">structure containing the value</param>
            public CameraInfo(int camID, Type camType)
            {
                cameraID = camID;
                cameraType = camType;
            }
        }

        /// <summary>
        /// The reason a log message is requested for an Event.
        /// </summary>
        public enum EventLogMessageReason
        {
            /// <summary>
            /// A plain log message.
            /// </summary>
            Normal = 0,

            /// <summary>
            /// The Event is being acknowledged.
            /// </summary>
            Acknowledging = 1,

            /// <summary>
            /// The Event is being cleared.
            /// </summary>
            Clearing = 2
        }

        /// <summary>
        /// Identifies which recorded video to bring back for an event.
        /// </summary>
        public enum VideoToDisplay
        {
           /// <summary>
           /// Last recorded video .
           /// </summary>
           Last = 0,

           /// <summary>
           /// The second to last recorded video.
           /// </summary>
           SecondToLast,

           /// <summary>
           /// The third to last recorded video.
           /// </summary>
           ThirdToLast,

           /// <summary>
           /// The fourth to last recorded video.
           /// </summary>
           FourthToLast
        }

        /// <summary>
        /// Sets the criteria for choosing PredefinedMessage objects.
        /// </summary>
        /// <param name="select">Object selection control</param>
        /// <returns>A list of selected keys or null if user cancelled the dialog.</returns>
        public static List<ObjectKey> SetupPLMObjectSelectionControl(ObjectSelectionControl select)
        {
            select.AllowMultiSelect = true;
            select.GlobalOnlyOverride = false;
            select.LocalOnly = false;
            select.SelectedType = typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage);
            select.SetValidTypes(new Type[1] { typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage) });
            // Only non-template predefined messages can be picked, and groups are filtered the
            // same way.
            select.WhereClause = "Template = 0";
            select.GroupsButtonEnabled = true;
            select.GroupWhereClause = string.Format("Template = 0 and GroupType =  '{0}'", typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage).FullName);

            // A null result means the operator cancelled the selection.
            return select.ShowObjectSelectionForm(null);
        }

        /// <summary>
        /// Processes the acknowledgment of the specified Event.
        /// </summary>
        /// <param name="dataObject">The Event.</param>
        /// <returns>
        /// <c>true</c> if processing of the Event acknowledgment was successful; otherwise, <c>false</c>.
        /// </returns>
        public static bool ProcessAckEvent(IXFEvent dataObject)
        {
            string eventLogMessage = null;
            // The operator is prompted only when the event needs a log message. Cancelling the
            // prompt or entering only whitespace stops the acknowledgment with an error box.
            if (dataObject.NeedMsgLog)
            {
                eventLogMessage = CreateLogMessage(dataObject.ObjectKey, dataObject.Name, dataObject.PartitionID, EventLogMessageReason.Acknowledging);

                // CreateLogMessage returns null when the dialog is cancelled, so a cancel is
                // handled the same way as an empty message.
                if (string.IsNullOrWhiteSpace(eventLogMessage))
                {
                    MessageBox.Show(Resources.LogMessageRequired, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            return ProcessAckEvent(dataObject, eventLogMessage);
        }

        /// <summary>
        /// Acknowledges the specified Event, persisting the log message first when one is given.
        /// </summary>
        /// <param name="eventObj">The Event.</param>
        /// <param name="logMessage">The log message, or null when none is required.</param>
        /// <returns>
        /// <c>true</c> if the Event was acknowledged; otherwise, <c>false</c>.
        /// </returns>
        public static bool ProcessAckEvent(IXFEvent eventObj, string logMessage) 
        {
            IClientComponent component = null;

            try
            {
                component = ClientComponentsManager.GetComponent(typeof(XFEvent));
                IJournalLog iJournalLog = null;
                if (!string.IsNullOrWhiteSpace(logMessage))
                {
                    iJournalLog = PersistLogMessage(eventObj.ObjectKey, eventObj.Name, logMessage);
                }

                // A null message means no message was required, so the event is acknowledged
                // straight away. A non-null message must have been journaled first. A
                // whitespace-only message is neither persisted nor null, so it acknowledges
                // nothing and the method returns false.
                if (iJournalLog != null || logMessage == null)
                {
                    // The key is added before the verb runs, because the verb acts on the
                    // component's DataObjectKeys.
                    component.DataObjectKeys.Add(eventObj.ObjectKey);
                    component.ExecuteVerb(typeof(AckEvent).FullName, new EventArgs());
                    EventAssessExecutorArgs args = new EventAssessExecutorArgs(EventAssessAction.AckEvent, eventObj);

                    // The assess view is told about the acknowledgment only after the AckEvent
                    // verb has run.
                    component.ExecuteVerb(EventAssessExecutor.MENU_ID, args);
                    return true;
                }
            }
            catch (NotSupportedException) { }
            return false;
        }
        /// <summary>
        /// Processes the clear Event.
        /// </summary>
        /// <param name="dataObject">The Event.</param>
        /// <returns>
        /// <c>true</c> if processing the clear Event was successful; otherwise, <c>false</c>.
        /// </returns>
        public static bool ProcessClearEvent(IXFEvent dataObject)
        {
            string clearLogMessage = null;

            // The operator is prompted only when the event demands a message on clearing. A cancel
            // or a blank entry stops the clear.
            if (dataObject.MessageRequiredWhenCleared)
            {
                clearLogMessage = CreateLogMessage(dataObject.ObjectKey, dataObject.Name, dataObject.PartitionID, EventLogMessageReason.Clearing);
                if (string.IsNullOrWhiteSpace(clearLogMessage))
                {
                    MessageBox.Show(Resources.LogMessageRequiredToClear, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            return ProcessClearEvent(dataObject, clearLogMessage);
        }

        /// <summary>
        /// Clears the specified Event, persisting the log message first when one is given.
        /// </summary>
        /// <param name="eventObj">The Event.</param>
        /// <param name="logMessage">The log message, or null when none is required.</param>
        /// <returns>
        /// <c>true</c> if the Event was cleared; otherwise, <c>false</c>.
        /// </returns>
        public static bool ProcessClearEvent(IXFEvent eventObj, string logMessage)
        {
            IClientComponent component = null;

            try
            {
                component = ClientComponentsManager.GetComponent(typeof(XFEvent));
                IJournalLog iJournalLog = null;

                if (!string.IsNullOrWhiteSpace(logMessage))
                {
                    iJournalLog = PersistLogMessage(eventObj.ObjectKey, eventObj.Name, logMessage);
                }
                // A null message means none was required. A non-null message must have been
                // journaled before the event is cleared. A whitespace-only message leads to false.
                if (iJournalLog != null || logMessage == null)
                {
                    component.DataObjectKeys.Add(eventObj.ObjectKey);
                    component.ExecuteVerb(typeof(ClearEvent).FullName, new EventArgs());
                    EventAssessExecutorArgs args = new EventAssessExecutorArgs(EventAssessAction.ClearEvent, eventObj);

                    component.ExecuteVerb(EventAssessExecutor.MENU_ID, args);
                    return true;
                }
            }
            catch (NotSupportedException) {}
            return false;
        }

        /// <summary>
        /// Processes the ack and clear Event.
        /// </summary>
        /// <param name="dataObject">The Event.</param>
        /// <returns>
        /// <c>true</c> if processing the clear Event was successful; otherwise, <c>false</c>.
        /// </returns>
        public static bool ProcessAckAndClearEvent(IXFEvent dataObject)
        {
            string eventLogMessage = null;
            string clearLogMessage = null;
            // Both prompts come before any server work, so cancelling the second one leaves
            // nothing journaled.
            if (dataObject.NeedMsgLog)
            {
                eventLogMessage = CreateLogMessage(dataObject.ObjectKey, dataObject.Name, dataObject.PartitionID, EventLogMessageReason.Acknowledging);

                if (string.IsNullOrWhiteSpace(eventLogMessage))
                {
                    MessageBox.Show(Resources.LogMessageRequired, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            if (dataObject.MessageRequiredWhenCleared)
            {
                clearLogMessage = CreateLogMessage(dataObject.ObjectKey, dataObject.Name, dataObject.PartitionID, EventLogMessageReason.Clearing);
                if (string.IsNullOrWhiteSpace(clearLogMessage))
                {
                    MessageBox.Show(Resources.LogMessageRequiredToClear, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return false;
                }
            }

            return ProcessAckAndClearEvent(dataObject, eventLogMessage,  clearLogMessage);
        }

        /// <summary>
        /// Acknowledges and clears the specified Event, persisting the log messages first when they are given.
        /// </summary>
        /// <param name="dataObject">The Event.</param>
        /// <param name="ackLogMessage">The acknowledge log message, or null when none is required.</param>
        /// <param name="clearLogMessage">The clear log message, or null when none is required.</param>
        /// <returns>
        /// <c>true</c> if the Event was acknowledged and cleared; otherwise, <c>false</c>.
        /// </returns>
        public static bool ProcessAckAndClearEvent(IXFEvent dataObject, string ackLogMessage, string clearLogMessage)
        {
            IClientComponent component = null;
            try
            {
                component = ClientComponentsManager.GetComponent(typeof(XFEvent));

                // Both messages are persisted before anything else is checked. If the clear
                // message then fails, the ack message stays journaled even though the event is
                // neither acknowledged nor cleared.
                IJournalLog journalLogForAck = string.IsNullOrWhiteSpace(ackLogMessage) ? null : PersistLogMessage(dataObject.ObjectKey, dataObject.Name, ackLogMessage);
                IJournalLog journalLogForClear = string.IsNullOrWhiteSpace(clearLogMessage) ? null : PersistLogMessage(dataObject.ObjectKey, dataObject.Name, clearLogMessage);

                // Each message must be null (not required) or successfully journaled before the
                // combined verb runs.
                if (journalLogForAck != null || ackLogMessage == null)
                {
                    if (journalLogForClear != null || clearLogMessage == null)
                    {
                        component.DataObjectKeys.Add(dataObject.ObjectKey);
                        component.ExecuteVerb(typeof(AckAndClearEvent).FullName, new EventArgs());

                        // The assess view gets two notices, acknowledge then clear, to mirror the
                        // single combined verb.
                        EventAssessExecutorArgs args = new EventAssessExecutorArgs(EventAssessAction.AckEvent, dataObject);
                        component.ExecuteVerb(EventAssessExecutor.MENU_ID, args);
                        args = new EventAssessExecutorArgs(EventAssessAction.ClearEvent, dataObject);
                        component.ExecuteVerb(EventAssessExecutor.MENU_ID, args);
                        return true;
                    }
                }
            }
            catch (NotSupportedException) { }
            return false;
        }

        /// <summary>
        /// Retrieve the event's record video camera object and create an array of camera keys. This key will
        /// be used to display specific actions on the event screen.
        /// </summary>
        /// <param name="eventObject">Event object.</param>
        /// <returns>The ObjectKey array that matches the correct video sequence number.</returns>
        [CLSCompliant(false)]     
        public static List<VideoCamera> RetrieveCameraKeysfromEvent(LanneDex.CrossFire.Common.ObjectDefinitions.IXFEvent eventObject)
        {
            List<VideoCamera> cameras = new List<VideoCamera>();

            foreach (object dataObject in eventObject.Container)
            {
                if (dataObject is ActionItem)
                {
                    ActionItem actionItem = dataObject as ActionItem;
                    // Only action items of the VideoCameraCommand type are looked at. Their
                    // ActionConfig XML must parse, or LoadXml throws.
                    if (string.Compare(actionItem.ActionType.ToString(), "LanneDex.CrossFire.Common.VideoActions.VideoCameraCommand") == 0)
                    {
                        XmlDocument document = new XmlDocument();
                        document.LoadXml(actionItem.ActionConfig);

                        XmlNode node = document.FirstChild;

                        if (node != null && node.HasChildNodes)
                        {
                            string actionString;
                            try
                            {
                                // The first child of the root holds the command, either as the
                                // text "Record" or as a number.
                                actionString = node.ChildNodes[0].InnerText; // = "Record"                                
                            }
                            catch (Exception)
                            {
                                // A failure here ends the whole scan with break rather than
                                // skipping this item, so the cameras found so far are returned.
                                break;
                            }

                            int actionValue;
                            if (actionString == "Record")
                            {
                                ObjectKey ok = new ObjectKey(actionItem.TargetType, actionItem.TargetID);
                                // A camera that cannot be found is left out rather than added as
                                // null.
                                VideoCamera vc = ClientServerConnection.Instance.FindObject(ok, false) as VideoCamera;
                                if (vc != null)
                                {
                                    cameras.Add(vc);
                                }
                            }
                            else
                            {
                                try
                                {
                                    // A non-numeric or out-of-range Int16 value ends the scan,
                                    // just like the case above.
                                    actionValue = Convert.ToInt16(node.ChildNodes[0].InnerText); // == 1 for "Record"    
                                }
                                catch (Exception)
                                {
                                    break;
                                }
                                // The numeric command 1 is handled the same way as "Record".
                                if (actionValue == 1)
                                {
                                    ObjectKey ok = new ObjectKey(actionItem.TargetType, actionItem.TargetID);
                                    VideoCamera vc = ClientServerConnection.Instance.FindObject(ok, false) as VideoCamera;
                                    if (vc != null)
                                    {
                                        cameras.Add(vc);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return cameras;
        }

    /// <summary>
    /// This method asks client component to display a camera and its recorded video.
    /// </summary>
    /// <param name="eventGUID"> Event Id.</param>
    /// <param name="cameraObj"> Video camera.</param>
    /// <param name="whatToFind">Type of recorded video to retrieve.</param>
    [CLSCompliant(false)]
    public static void DisplayLastRecordedVideoForEvent(Guid eventGUID, VideoCamera cameraObj, int whatToFind)
    {
        CollectionCriteria criteria = null;
        // The criteria return at most 4 links for this camera and event, newest EventDateTime
        // first. Element 0 is therefore the latest recording.
        criteria = SetupCriteriaForEventRecordVideoLink(cameraObj.GUID, eventGUID);

        // This should return no more than 4 items and the collection will be in descending order
        // based on event date and time.
        IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
        if (collection != null && collection.Count > 0)
        {
            EventRecordVideoLink linkToUse = (EventRecordVideoLink)collection[0];

            Guid descriptionId = linkToUse.RecordVideoGUID;

            ObjectKey cameraKey = cameraObj.ObjectKey;
            // ShowDetails returns false when no component can show recorded video, and the
            // operator is told.
            if (!ComponentsHelper.ShowDetails(cameraKey, descriptionId))
            {
                MessageBox.Show(Resources.NoExecutorDisplayRecordedVideo, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// This method returns the first camera in the action item list that has the record command selected.
    /// </summary>
    /// <param name="dataObject">Event object.</param>
    /// <returns>The associated camera.</returns>
    [CLSCompliant(false)]
    public static VideoCamera FindCameraAssociatedwithFirstRecordCameraAction(IDataServiceObject dataObject)
    {
        VideoCamera actionCam = null;
        int camId = 0;

        // Only the first Record action sets camId. The loop breaks as soon as a camera ID is
        // parsed.
        foreach (DataServiceObject containerObject in dataObject.Container)
        {
            if (containerObject is ActionItem)
            {
                ActionItem actionItem = (ActionItem)containerObject;
                if (actionItem != null && string.Compare(actionItem.ActionType, _recordVideoAction) == 0)
                {
                    XmlDocument document = new XmlDocument();
                    document.LoadXml(actionItem.ActionConfig);

                    XmlNode node = document.FirstChild;

                    if (node != null && node.HasChildNodes)
                    {
                        string actionString;
                        try
                        {
                            actionString = node.ChildNodes[0].InnerText; // = "Record"                                
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Unable to get action type for action item {0} - {1}", actionItem.ObjectID, ex.Message));
                            // A failure to read the command ends the whole scan, so no camera is
                            // returned unless one was already found.
                            break;
                        }

                        // The command is accepted either as the text "Record" or as the number 1.
                        if (actionString == "Record" || actionString == "1")
                        {
                            try
                            {
                                // The second child holds the camera's ObjectID. A parse failure is
                                // reported and the scan moves on to later items.
                                camId = Convert.ToInt32(node.ChildNodes[1].InnerText);
                                break;
                            }
                            catch (Exception ex) 
                            { 
                                MessageBox.Show(string.Format("Unable to get camera ID for action item {0} - {1}", actionItem.ObjectID, ex.Message));
                            }
                        }
                    }
                }
            }
        }

        // 0 doubles as "no camera found", so a camera with ObjectID 0 can never be returned.
        if (camId != 0)
        {
             actionCam = ClientServerConnection.Instance.FindObject(typeof(VideoCamera), camId, false) as VideoCamera;    
        }

        return actionCam;
    }

    /// <summary>
    /// This routine processes the Event data object to find the requested recorded video data associated with
    /// first Camera action.
    /// </summary>
    /// <param name="dataObject">The event object.</param> 
    /// <param name="whatToFind">0 First, 1 second, 2 third or 3 fourth recorded video.</param>
    /// <returns>RecordVideoInfo structure contains the ObjectKey and the recordvideo record and name and incident or Guid.Empty.</returns>
    public static RecordVideoInfo FindRequestedRecordVideoForEvent(IDataServiceObject dataObject, int whatToFind)
    {
        ObjectKey mapKey = new ObjectKey();
        string name = String.Empty;
        RecordVideo recordVideoRecord = new RecordVideo();
        bool isIntellex = false;

        // This will be the object returned to the calling method and it contains 
        // Guid.Empty or any empty object type  if no recorded video was found for the 
        // decided upon camera
        RecordVideoInfo recordVideoInfoReturned = new RecordVideoInfo(Guid.Empty, mapKey, name, recordVideoRecord, isIntellex); 

        // Determine which camera object to use.
        VideoCamera actionCam = FindCameraAssociatedwithFirstRecordCameraAction(dataObject);
        if (actionCam != null)
        {
            ObjectKey vidServerKey = new ObjectKey(typeof(VideoServer), actionCam.ServerID);
            VideoServer vidServer = ClientServerConnection.Instance.FindObject(vidServerKey, false) as VideoServer;

            if (vidServer != null)
            {
                // The Intellex flag is set only when the camera's server is found and uses the
                // Intellex4 protocol.
                isIntellex = (vidServer.VideoProtocol == (int)VideoProtocolType.Intellex);
            }

            // if there is an action camera established and if it has a good/nonempty GUID then proceed with 
            // finding video clips associated with the camera and requested event.
            if (actionCam != null && actionCam.GUID != Guid.Empty)
            {
                // The event must carry its GUID in Property["GUID"]. The cast throws if it is
                // missing or is not a Guid.
                Guid eventGUID = (Guid)dataObject.Property["GUID"];
                CollectionCriteria criteria = null;
                criteria = SetupCriteriaForEventRecordVideoLink(actionCam.GUID, eventGUID);

                IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;
                // Page size 4 caps the list, so whatToFind 0..3 picks the newest, then the 2nd,
                // 3rd and 4th newest recording.
                if (collection != null && collection.Count > 0 && collection.Count <= 4)
                {
                    /* We are interested in the latest 4 entries but here the collection will contain a list with
                       latest four first, then the events can be filtered more precisely if collection contains 
                       an event with a sequence number as given by what to find and that is the record video to 
                       be played */
                    
                    string whereGuid = "GUID = ?";
                    Guid incident = Guid.Empty;
                    EventRecordVideoLink eventRecordVideoLink = null;

                    if (whatToFind == 0 && collection.Count > 0)
                    {
                        eventRecordVideoLink = collection[0] as EventRecordVideoLink;
                        if (eventRecordVideoLink != null)
                        {
                            incident = eventRecordVideoLink.RecordVideoGUID;
                        }
                    }
                    else if (whatToFind == 1 && collection.Count > 1)
                    {
                        eventRecordVideoLink = collection[1] as EventRecordVideoLink;
                        if (eventRecordVideoLink != null)
                        {
                            incident = eventRecordVideoLink.RecordVideoGUID;
                        }
                    }
                    else if (whatToFind == 2 && collection.Count > 2)
                    {
                        eventRecordVideoLink = collection[2] as EventRecordVideoLink;
                        if (eventRecordVideoLink != null)
                        {
                            incident = eventRecordVideoLink.RecordVideoGUID;
                        }
                    }
                    else if (whatToFind == 3 && collection.Count > 3)
                    {
                        eventRecordVideoLink = collection[3] as EventRecordVideoLink;
                        if (eventRecordVideoLink != null)
                        {
                            incident = eventRecordVideoLink.RecordVideoGUID;
                        }
                    }
                    else
                    {
                        // A whatToFind outside 0..3, or beyond the number of links found, gives
                        // the blank result.
                        return recordVideoInfoReturned;
                    }

                    if (incident != Guid.Empty)
                    {
                        try
                        {
                            if (eventRecordVideoLink != null)
                            {
                                // The RecordVideo is looked up by the GUID that the link holds.
                                // The fields of the result are filled only when it is found.
                                RecordVideo rv = ClientServerConnection.Instance.FindObject((typeof(RecordVideo)), whereGuid, new object[] { eventRecordVideoLink.RecordVideoGUID }, false) as RecordVideo;
                                if (rv != null && actionCam != null)
                                {
                                    recordVideoInfoReturned.recordVideoRecord = rv;
                                    recordVideoInfoReturned.key = actionCam.ObjectKey;
                                    recordVideoInfoReturned.name = actionCam.Name;
                                    recordVideoInfoReturned.incident = eventRecordVideoLink.RecordVideoGUID;
                                    recordVideoInfoReturned.isIntellex = isIntellex;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format("Unable to find record video object with GUID {0} - {1}", eventRecordVideoLink.RecordVideoGUID, ex.Message));
                            return recordVideoInfoReturned;
                        }
                    }
                }
            }
        }

        return recordVideoInfoReturned;
    }


    /// <summary>
    /// Creates criteria for record video links that deal with the requested camera and Event Guid.
    /// </summary>
    /// <param name="cameraGUID">Identifies the video camera.</param>
    /// <param name="eventGUID">The GUID identifying the event.</param>
    /// <returns>CollectionCriteria  needed to retrieved the specified collection.</returns>        
    private static CollectionCriteria SetupCriteriaForEventRecordVideoLink(Guid cameraGUID, Guid eventGUID)
    {
        CollectionCriteria criteria = null;
        criteria = new CollectionCriteria();
        criteria.PageNumber = 1;
        // Page 1 with size 4 keeps only the four newest links. This matches the four
        // VideoToDisplay choices.
        criteria.PageSize = 4;
        criteria.Sort = "EventDateTime DESC";
        // The GUIDs are written into the where clause as quoted text, because both come from Guid
        // values.
        criteria.WhereClause = string.Format("EventGUID = '{0}' and VideoCameraGUID = '{1}'", eventGUID, cameraGUID);
        criteria.TypeFullName = typeof(EventRecordVideoLink).ToString();

    return criteria;
    }

    /// <summary>
    /// Determines whether the specified Event has recorded video.
    /// </summary>
    /// <param name="eventGuid">The Event id to check for recorded video.</param>
    /// <returns>
    /// <c>true</c> if the specified Event has recorded video; otherwise, <c>false</c>.
    /// </returns>
    public static bool DoesEventHaveRecordedVideo(Guid eventGuid)
    {
        bool recordedVideo = false;

        string whereEvent = "EventGUID = ?";
        object[] parametersForEventRecordVideoLinkRetrieval = new object[] { eventGuid };

        try
        {
            // Find the record video links of the event
            IDataServiceCollection eventCollection = ClientServerConnection.Instance.FindCollection(typeof(EventRecordVideoLink), whereEvent, parametersForEventRecordVideoLinkRetrieval, null, CollectionOptions.SkipPagingOptions) as IDataServiceCollection;
            if (eventCollection != null && eventCollection.Count > 0)
            {
                recordedVideo = true;
            }
        }
        catch (Exception)
        {
        }

        return recordedVideo;
    }

    /// <summary>
    /// This routines finds the event assess layout id that is stored in the EventAssessLink object
    /// in the Event's container.
    /// </summary>
    /// <param name="dataObject">Event object.</param>
    /// <returns>Layout id or 0.</returns>
    public static int FindEventAssessLayoutIDOutOfContainer(IDataServiceObject dataObject)
    {
        int iLayoutID = 0;
        foreach (IDataServiceObject dso in dataObject.Container)
        {
            // An exact type match is used, so subclasses of EventAssessLink are ignored.
            if (dso != null && dso.GetType() == typeof(EventAssessLink))
            {
                EventAssessLink eal = dso as EventAssessLink;
                if (eal != null && eal.TargetType == typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout))
                {
                    iLayoutID = eal.TargetID;
                    // The matching link is disposed once its TargetID has been read. Non-matching
                    // links are left untouched.
                    eal.Dispose();
                    break;
                }
            }
        }
        return iLayoutID;
   }

    /// <summary>
    /// This routines finds the document id that is stored in the EventAssessLink object
    /// in the Event's container.
    /// </summary>
    /// <param name="dataObject">Event object.</param>
    /// <returns>Document id or 0.</returns>
    public static int FindDocumentIDOutOfContainer(IDataServiceObject dataObject)
    {
        int iDocumentID = 0;
        foreach (IDataServiceObject dso in dataObject.Container)
        {
            if (dso != null && dso.GetType() == typeof(EventAssessLink))
            {
                EventAssessLink eal = dso as EventAssessLink;
                if (eal != null)
                {
                    // Links that are not for a document are disposed as they are passed over, and
                    // the matching one is kept.
                    if (eal.TargetType == typeof(Documents))
                    {
                        iDocumentID = eal.TargetID;
                        break;
                    }
                    else
                    {
                        eal.Dispose();
                    }
                }
            }
        }
        return iDocumentID;
    }

    /// <summary>
    /// This routines finds the tour view id that is stored in the EventAssessLink object
    /// in the Event's container.
    /// </summary>
    /// <param name="dataObject">Event object.</param>
    /// <returns>Tour view id or 0.</returns>
    public static int FindLiveVideoViewIDOutOfContainer(IDataServiceObject dataObject)
    {
        int iTourViewID = 0;
        foreach (IDataServiceObject dso in dataObject.Container)
        {
            if (dso != null && dso.GetType() == typeof(EventAssessLink))
            {
                EventAssessLink eal = dso as EventAssessLink;
                if (eal != null)
                {
                    // Links that are not for a tour view are disposed as they are passed over, and
                    // the matching one is kept.
                    if (eal.TargetType == typeof(TourView))
                    {
                        iTourViewID = eal.TargetID;
                        break;
                    }
                    else
                    {
                        eal.Dispose();
                    }
                }
            }
        }
        return iTourViewID;
   }

    /// <summary>
    /// This method ask another component to display a map.
    /// </summary>
    /// <param name="mapKey"> ObjectKey of the map to display.</param>
    public static void DisplayMap(ObjectKey mapKey)
    {
        // A null key does nothing, because the component is picked by the key's ClassType.
        if (mapKey == null)
        {
            return;
        }

        // The component is chosen by the map key's own type, so any map class with a registered
        // component can be shown.
        IClientComponent component = ClientComponentsManager.GetComponent(mapKey.ClassType);
        if (component != null)
        {
            // Pass the key to the map component
            component.DataObjectKeys.Add(mapKey);
            component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
        }
    }

    /// <summary>
    /// This method asks another component to display a document.
    /// </summary>
    /// <param name="documentKey"> ObjectKey used to retrieve the document.</param>
    public static void DisplayDocument(ObjectKey documentKey)
    {
        // Find the appropriate component that can display the document
        DocumentComponent.DocumentClientComponent documentComponent = ClientComponentsManager.GetComponent(typeof(Documents)) as DocumentComponent.DocumentClientComponent;
        if (documentComponent != null)
        {
            // Pass the key to the Document component
            documentComponent.DataObjectKeys.Add(documentKey);
            documentComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
        }
    }

    /// <summary>
    /// This method asks another component to display a tour view.
    /// </summary>
    /// <param name="tourViewKey"> ObjectKey used to retrieve the tour view.</param>
    public static void DisplayLiveVideoView(ObjectKey tourViewKey)
    {
        // Find the appropriate component that can display the tour view
        IClientComponent component = ClientComponentsManager.GetComponent(typeof(TourView));
        if (component != null)
        {
            // Pass the key to the TourView component
            component.DataObjectKeys.Add(tourViewKey);
            component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
        }
    }

    /// <summary>
    /// Save the log message to the database if it is not an empty string.
    /// </summary>
    /// <returns>Result object containing object created or completion condition.</returns>
    public static IJournalLog PersistLogMessage(ObjectKey eventKey, string eventName, string logMessage)
    {
        ServerResult result = null;
        IJournalLog journalLog = null;
        bool error = false;

        // An empty message skips both objects, but the notification below still runs with a null
        // journalLog.
        if (logMessage.Length > 0)
        {
            // Create new log message object and populate
            journalLog = (IJournalLog)ClientServerConnection.Instance.CreateObject(typeof(JournalLog));
            journalLog.AppName = typeof(Event.EventClientComponent).Namespace.ToString();

            journalLog.MessageType = JournalLogMessageTypes.INFO.ToString(); // info message
            journalLog.MessageTypeId = (int)JournalLogMessageTypes.INFO;
            journalLog.MessageUTC = DateTime.UtcNow;
            journalLog.MessageDateTime = DateTime.Now;
            journalLog.PrimaryObjectName = eventName; // according to data confluence on description, event name, item name would be best. (these two are always disabled on event form, so don't need to reload from database).
            journalLog.PrimaryObjectKey = eventKey;
            journalLog.SecondaryObjectName = ClientComponentsManager.TheCurrentOperator.DataServiceObject.Name;
            journalLog.SecondaryObjectKey = ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey;
            journalLog.AddMessageItem(JournalXmlTagLogMessage.Message.ToString(), logMessage);
            journalLog.FormatType = (int)JournalLogFormatType.Simple;

            // The XFEventLog copy is the one persisted. The JournalLog is only sent out by
            // notification.
            IXFEventLog eventJournalLog = (IXFEventLog)ClientServerConnection.Instance.CreateObject(typeof(XFEventLog));

            if (eventJournalLog != null)
            {
                eventJournalLog.MessageType = journalLog.MessageType;
                eventJournalLog.MessageUTC = journalLog.MessageUTC;
                eventJournalLog.PrimaryObjectName = eventName;
                eventJournalLog.PrimaryObjectKey = eventKey;
                eventJournalLog.SecondaryObjectKey = journalLog.SecondaryObjectKey;
                eventJournalLog.SecondaryObjectName = journalLog.SecondaryObjectName;
                eventJournalLog.AddMessageItem(JournalXmlTagLogMessage.Message.ToString(), logMessage);
                eventJournalLog.FormatType = (int)JournalLogFormatType.Simple;

                result = ClientServerConnection.Instance.PersistObject(eventJournalLog, null);
                // A null result counts as success. Only a returned exception or fault counts as a
                // failure.
                error = result != null && (result.Exception != null || result.Fault != null);
            }
        }

        if (!error)
        {

            // The notification announces a new JournalLog, using a freshly made GUID.
            ObjectCreatedEventArgs ocArgs = new ObjectCreatedEventArgs(typeof(JournalLog), Guid.NewGuid(), "");
            result = ClientServerConnection.Instance.ServiceRequest(typeof(IClientInterfaceEngine).FullName, "Notify", new object[] { journalLog, ocArgs, true });
            error = result != null && (result.Exception != null || result.Fault != null);
        }

        // The failing result is always non-null here, because error is only set when the result is
        // non-null.
        if (error && EventUtilities.TraceSwitch.TraceError)
        {
            Trace.WriteLine(result.Exception != null ? result.Exception.Message : result.Fault.ToString());
        }

        if (!error)
        {
            return journalLog;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Creates the log message.
    /// </summary>
    /// <param name="eventKey">CrossFire ObjectKey.</param>
    /// <param name="eventName">Name of the event.</param>
    /// <param name="partitionId">Partition id of the event.</param>
    /// <param name="logMessageType">Type of the log message.</param>
    /// <returns>Returns the log message based on the given parameters if proceeding is not cancelled.</returns>    
    public static string CreateLogMessage(ObjectKey eventKey, string eventName, int partitionId, EventLogMessageReason logMessageType = EventLogMessageReason.Normal)
    {
        string eventLogMessage = null;

        // The active selection context is saved first, because showing the dialog can change it.
        ISelectedObjectContext selectedObjectContext = ContextManager.GetActiveContext<ISelectedObjectContext>();

        using (LogMessageForm dialog = new LogMessageForm(eventName, eventKey, partitionId, logMessageType))
        {
            // Get the top most form to use as parent form for the event dialog (to avoid it being hidden)
            Form parentform = null;
            // The first open form becomes the owner, so the dialog stays on top of the console.
            if (Application.OpenForms.Count > 0)
            {
                parentform = Application.OpenForms[0];
            }

            DialogResult result = dialog.ShowDialog(parentform);

            // Activate the selected object context as this has been changed by another form/activity in CM80182
            ContextManager.ActivateContext<ISelectedObjectContext>(selectedObjectContext);

            if (result == DialogResult.OK)
            {
                eventLogMessage = dialog.Message;

                if (eventLogMessage != null)
                {
                    // Only trailing whitespace is trimmed. A message that is all whitespace
                    // becomes empty, and callers reject it.
                    eventLogMessage = eventLogMessage.TrimEnd(null);
                }
            }
        }

        return eventLogMessage;
    }

    /// <summary>
    /// This method asks the EventAssessViewer component to assess an Event.
    /// </summary>
    /// <param name="eventObject">The event.</param>
    /// <returns>True if the assessment was done otherwise false.</returns>
    public static bool AssessEvent(IXFEvent eventObject)
    {
        bool returnValue = true;
        IClientComponent componentIn = ClientComponentsManager.GetComponent(typeof(XFEvent));
        // The event is passed as an object, not a key. The method always returns true.
        componentIn.DataObjects.Add(eventObject);
        componentIn.ExecuteVerb(EventAssessExecutor.MENU_ID, null);
        return returnValue;
    }

    /// <summary>
    /// This utility function does a server call to discover the cause count and evaluate a criterion used to allow acknowledging of an Event.
    /// No authorization check take place in this method for the Ack command. Therefore, it can be used when Ack status needs to be verified
    /// but authorization check are done elsewhere.
    /// </summary>
    /// <param name="eventObject">Event object to check for acknowledge condition.</param>
    /// <param name="activeCauses">If causes are already known, this allows a short circuit of checking the number of causes. If set to -1, this method will determine causes.</param>
    /// <returns>True if the Event object allows acknowledging, false otherwise.</returns>
    public static bool EvaluateAckAllowed(IXFEvent eventObject, int activeCauses = -1)
    {
        if (activeCauses < 0)
        {
            // Find out the cause count
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { eventObject.ObjectKey, "ActiveStatus" });
            if (result != null && result.OperationResult != null)
            {
                ICollection<CauseListItem> causes = result.OperationResult as ICollection<CauseListItem>;
                if (causes != null)
                {
                    // The cause list is read as holding one entry beyond the active causes, so a
                    // list of 3 gives 2 active causes and an empty list gives -1. A disabled event
                    // always counts as 0 active causes.
                    activeCauses = eventObject.Enabled ? causes.Count - 1 : 0;
                }
            }

            // A count still at -1 means the server gave no usable list, or gave an empty list for
            // an enabled event. Either way acknowledging is refused.
            if (activeCauses == -1)
            {
                // No cause count info could be retrieved
                return false; // so no ack allowed
            }
        }

        // Acknowledging needs the event to be in the Reported state, to require acknowledgment and
        // not to be in any acknowledged, closed or loaded status. Active causes only block it when
        // AllowAckWhileActive is false, and then only while the count is above 0.
        return eventObject.RequireAck &&
                 eventObject.Acknowledged != AcknowledgedStatus.Acknowledged &&
                 eventObject.Acknowledged != AcknowledgedStatus.Cleared &&
                 eventObject.Acknowledged != AcknowledgedStatus.Cleared &&
                 eventObject.Acknowledged != AcknowledgedStatus.LOADEDANDVIEWED &&
                 eventObject.Acknowledged != AcknowledgedStatus.LOADED &&
                 eventObject.ActiveStatus == EventStateCode.Active &&
              (!eventObject.AllowAckWhileActive && activeCauses == 0 || eventObject.AllowAckWhileActive);
    }

    /// <summary>
    /// This utility function does a server call to discover the cause count and evaluate a set of criteria used to
    /// decide if clearing is allowed for an Event. An authorization check is done within this method for the 
    /// Clear command in this method.  
    /// If this method is to be used for evaluating if an Event has been cleared and authorization checking is not needed, use <see cref="EvaluateClearAllowedWithoutOperatorCheck"/> instead.
    /// </summary>
    /// <param name="eventObject">Event object to check for clear condition.</param>
    /// <param name="activeCauses">If causes are already known, this allows a short circuit of checking the number of causes. If set to -1, this method will determine causes.</param>
    /// <returns>True if the Event object allows clear, false otherwise.</returns>
    public static bool EvaluateClearAllowed(IXFEvent eventObject, int activeCauses = -1)
    {
        // When AckOperatorCannotClear is set, the operator who acknowledged the event may not
        // clear it. The current operator's ObjectID is compared with AcknowledgerID for this.
        return EvaluateClearAllowedWithoutOperatorCheck(eventObject, activeCauses) &&
               (!eventObject.AckOperatorCannotClear ||
                (eventObject.AckOperatorCannotClear && ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID != eventObject.AcknowledgerID));
    }

    /// <summary>
    /// This utility function does a server call to discover the cause count and evaluate a set of criteria used to
    /// decide if clearing is allowed for an Event. No authorization check take place for the 
    /// Clear command in this method.  
    /// If this method is to be used for evaluating if an Event has been cleared and authorization checking is needed, use <see cref="EvaluateClearAllowed"/> instead.
    /// </summary>
    /// <param name="eventObject">Event object to check for clear condition.</param>
    /// <param name="activeCauses">If causes are already known, this allows a short circuit of checking the number of causes. If set to -1, this method will determine causes.</param>
    /// <returns>True if the Event object allows clear, false otherwise.</returns>
    public static bool EvaluateClearAllowedWithoutOperatorCheck(IXFEvent eventObject, int activeCauses = -1)
    {
        if (activeCauses < 0)
        {
            // Find out the cause count
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { eventObject.ObjectKey, "ActiveStatus" });
            if (result != null && result.OperationResult != null)
            {
                ICollection<CauseListItem> causes = result.OperationResult as ICollection<CauseListItem>;
                if (causes != null)
                {
                    // The cause list is read as holding one entry beyond the active causes, so a
                    // list of 3 gives 2 active causes. A disabled event always counts as 0 active
                    // causes.
                    activeCauses = eventObject.Enabled ? causes.Count - 1 : 0;
                }
            }

            // A count still at -1 means the cause count could not be worked out, so clearing is
            // refused. This includes an empty list for an enabled event.
            if (activeCauses == -1)
            {
                // No cause count info could be retrieved
                return false; // so no clear allowed
            }
        }

        // Clearing needs a Reported event that requires clearing and is already acknowledged (YES,
        // LOADEDANDVIEWED or LOADED). Active causes only block it when AllowClearWhileActive is
        // false.
        return eventObject.RequireClear &&
                eventObject.ActiveStatus == EventStateCode.Active &&
                   (eventObject.Acknowledged == AcknowledgedStatus.Acknowledged ||
                    eventObject.Acknowledged == AcknowledgedStatus.LOADEDANDVIEWED ||
                    eventObject.Acknowledged == AcknowledgedStatus.LOADED) &&
                      (!eventObject.AllowClearWhileActive && activeCauses == 0 || eventObject.AllowClearWhileActive);
    }

    /// <summary>
    /// This utility function does a server call to discover the cause count and evaluate a set of criteria used to
    /// decide if Ack and Clear is allowed for an Event.  Authorization check take place for the 
    /// Clear and Acknowledge command in this method.  
    /// </summary>
    /// <param name="eventObject">Event object to check for ack and clear condition.</param>
    /// <param name="activeCauses">If causes are already known, this allows a short circuit of checking the number of causes. If set to -1, this method will determine causes.</param>
    /// <returns>True if the Event object allows ack and clear, false otherwise.</returns>
    public static bool EvaluateAckAndClearAllowed(IXFEvent eventObject, int activeCauses = -1)
    {
        // Ack and clear together only starts from an unacknowledged or in-progress event that is
        // Reported and requires acknowledgment.
        if (eventObject.ActiveStatus != EventStateCode.Active ||
            !eventObject.RequireAck ||
            eventObject.Acknowledged != AcknowledgedStatus.RequiresAck && eventObject.Acknowledged != AcknowledgedStatus.EVENTINPROGRESS)
        {
            return false;
        }

        // A combined action is impossible when clearing is not required, or when the acknowledging
        // operator is barred from clearing, because that same operator would do both steps.
        if (!eventObject.RequireClear || eventObject.AckOperatorCannotClear)
        {
            return false;
        }

        // Evaluate security
        if (!ClientComponentsManager.TheCurrentOperator.CanDo(typeof(EventClientComponent).FullName, typeof(AckEvent).FullName, eventObject.ObjectKey) ||
            !ClientComponentsManager.TheCurrentOperator.CanDo(typeof(EventClientComponent).FullName, typeof(ClearEvent).FullName, eventObject.ObjectKey) ||
            !ClientComponentsManager.TheCurrentOperator.CanDo(typeof(EventClientComponent).FullName, typeof(AckAndClearEvent).FullName, eventObject.ObjectKey))
        {
            return false;
        }

        if (activeCauses < 0)
        {
            // Find out the cause count
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { eventObject.ObjectKey, "ActiveStatus" });
            if (result != null && result.OperationResult != null)
            {
                ICollection<CauseListItem> causes = result.OperationResult as ICollection<CauseListItem>;
                if (causes != null)
                {
                    // The cause list is read as holding one entry beyond the active causes. A
                    // disabled event counts as 0 active causes.
                    activeCauses = eventObject.Enabled ? causes.Count - 1 : 0;
                }
            }

            if (activeCauses == -1)
            {
                // No cause count info could be retrieved
                return false; // so no clear allowed
            }
        }

        // While causes are active, both AllowAckWhileActive and AllowClearWhileActive must be set,
        // because the combined action does both steps.
        if (activeCauses > 0)
        {
            if (!eventObject.AllowAckWhileActive || !eventObject.AllowClearWhileActive)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Gets the valid classes that can be used for creating the event assess layout.
    /// </summary>
    /// <value>The valid event assess parameter types.</value>
    public static IEnumerable<Type> ValidEventAssessParameterTypes
    {
        get
        {
            List<Type> types = new List<Type>();
            // One instance of each concrete builder type is created, so each type needs a public
            // parameterless constructor.
            foreach (Type eventAssessBuilderType in TypeManager.Instance.FindTypesByInterface(typeof(IEventAssessBuilder)).Where(t => t.IsAbstract == false))
            {
                IEventAssessBuilder eventAssessBuilder = Activator.CreateInstance(eventAssessBuilderType) as IEventAssessBuilder;
                types.AddRange(eventAssessBuilder.SupportedEventAssessLinks);
            }
            return types;
        }
    }
  }
}
