using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Globalization;

namespace LanneDex.CrossFire.Client.ClientComponents.Event {
	/// <summary>
	/// Context-menu action that links chosen predefined messages or message groups to each selected
	/// event, reporting every outcome as a node in a progress dialog.
	/// </summary>
	public class AssignPredefinedLogMessageExecutor : IExecutor {
		public static readonly string MENU_ID = typeof(AssignPredefinedLogMessageExecutor).FullName;

		#region IExecutor Members

		public string DisplayName {
			get { return Resources.AssignPredefinedLogMessage; }
		}
	
		public Icon DisplayIcon {
			get { return null; }
		}

		public bool ShowOnContextMenu {
			get { return true; }
		}

		public bool Separator {
			get { return true; }
		}
	
		private IClientComponent _component;
		public IClientComponent ClientComponent {
			get { return _component; }
			set { _component = value; }
		}

		private LoggingOptionsForm loggingForm = new LoggingOptionsForm();

		public void Execute(Object sender, EventArgs args) {
			this.Execute(args);
		}

		/// <summary>
		/// Each selected event is checked against the 100-message limit separately; duplicates and
		/// items that would push the event over the limit are reported and skipped rather than
		/// stopping the run.
		/// </summary>
		public Object Execute(EventArgs args) {
			// get the main form workspace
			Form mainForm = null;
			// When no form is open, mainForm stays null and the dialog is shown without an owner.
			if (0 < Application.OpenForms.Count)
				mainForm = Application.OpenForms[0];
			
			// flag is true if an error has occured
			Boolean errorFound = false;

			// prepare the error dialog
			MultipleErrorDialog errorDialog = new MultipleErrorDialog();
			
			ObjectSelectionControl selectionControl = new ObjectSelectionControl();
			if (null != selectionControl) {
				// Populate the selection control dialog and collect the selected predefined messages and groups
				List<ObjectKey> selectedObjects = EventUtilities.SetupPLMObjectSelectionControl(selectionControl);

				// An empty or null selection means nothing is linked and no progress dialog is
				// shown.
				if (null != selectedObjects && 0 < selectedObjects.Count) {

					// Display a dialog to collect the individual logging options for the OnClear and OnAcknowledge messages.
					loggingForm.ShowDialog();

					// setup the error dialog
					SetupErrorDialog(mainForm, errorDialog);

					try {
						// for each selected event that we're adding predefined messages to		
						foreach (ObjectKey objKey in _component.DataObjectKeys)
						{
							// we start each selection of 1-N objects from the selection control with a clear slate regarding 
							// total number of associated messages and should still have room for 100 associated messages
							int currSelectionsAccumMessageLoad = 0;
							// Keeps the progress dialog responsive between events, since all the
							// work runs on the UI thread.
							Application.DoEvents();

							using (XFEvent eventObj = ClientServerConnection.Instance.FindObject(objKey, false) as XFEvent) {
								if (null != eventObj) {
									List<int> existingMessages = new List<int>();
									Dictionary<int, int> existingGroups = new Dictionary<int, int>();
									
									// first we determine how many messages/groups already 
									// exist prior to this intended action.  this allows us to make informed decisions while
									// looping through the currently selected objects, and adding them as associated messages
									// to the intended event.

									// first pull down all EventMessageLinks that are links to predefined messages and/or groups
									String filter = "EventID = ?";
									Object[] values = new Object[] { eventObj.ObjectID };
									using (IDataServiceCollection emlCol = ClientServerConnection.Instance.FindCollection(typeof(EventMessageLink), filter, values) as IDataServiceCollection) {
										if (null != emlCol) {	
											foreach (EventMessageLink eml in emlCol) {
												if (null != eml) {
													// A link holds either a message ID or a group ID;
													// positive IDs decide which kind it is.
													if (0 < eml.MessageID) {
														if (!existingMessages.Contains(eml.MessageID))
															existingMessages.Add(eml.MessageID); // add message ID (but only if non dupe)
													} else if (0 < eml.GroupID) {
														// avoid counting Group messages twice
														if (!existingGroups.ContainsKey(eml.GroupID)) {
															//total up the number of messages in the group
															int count = 0;
															using (IDataServiceCollection memberCol = getGroupMembers(eml.GroupID)) {
																if (null != memberCol)
																	count = memberCol.Count;
															}
															// The group's member count is stored once per group
															// ID, so a group linked twice is counted once toward
															// the limit.
															existingGroups.Add(eml.GroupID, count);
														}
													}

												}
											}
										}
									}

									// now loop through all selected objects and determine where they clash with existing 
									// messages/groups on the selected event, and respond accordingly
									ProcessSelectedPLM(ref errorFound, errorDialog, selectedObjects, ref currSelectionsAccumMessageLoad, objKey, eventObj, existingMessages, existingGroups);

									// clear total associated message count
									existingGroups.Clear();
									existingMessages.Clear();
								}
							}
						}
					}
					catch (DataServiceException de) {
						// A data-service failure ends processing of all remaining events, not just
						// the current one.
						errorDialog.AddError(de.Message, null);
						if (!errorFound)
							errorFound = true;
					}
				}
			}
			// Switches the dialog from its Stop state to OK so the user can close it once
			// processing has finished.
			Cursor.Current = Cursors.Default;
			errorDialog.EnableCancelButton = false;
			errorDialog.EnableOKButton = true;

			return null;
		}

		/// <summary>
		/// Links each selected object to one event. currSelectionsAccumMessageLoad grows with every
		/// link added here, so later items see the room already used by earlier ones in the same
		/// selection.
		/// </summary>
		private void ProcessSelectedPLM(ref Boolean errorFound, MultipleErrorDialog errorDialog, List<ObjectKey> selectedObjects, ref int currSelectionsAccumMessageLoad, ObjectKey objKey, 
											XFEvent eventObj, List<int> existingMessages, Dictionary<int, int> existingGroups) {
			foreach (ObjectKey emlor in selectedObjects) {
				// The first key value is taken as the predefined message or group ID.
				int plmID = (int)emlor.Values[0];
				String plmName = (String)emlor.Tag["Name"];
				String errString = String.Empty;
				TreeNode errorNode;

				// check for duplicate messages/groups on event
				if ((emlor.TypeFullName == typeof(Group).FullName && existingGroups.ContainsKey(plmID))
					|| (emlor.TypeFullName == typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage).FullName && existingMessages.Contains(plmID))) {
					errString = String.Format(Resources.DuplicatePLM, plmName);
					errorNode = errorDialog.AddError(errString, null);
					String childErrString = String.Format(Resources.DuplicatePLMForEvent, eventObj.Name);
					errorNode.Nodes.Add(childErrString);
					continue;
				}
				// If we're presently trying to add a new message/group to event and we exceed the 100 associated message limit, skip it.
				if (!NewMessageWillFit(existingMessages.Count, totalGroupMessageTally(existingGroups), emlor, currSelectionsAccumMessageLoad)) {
					errString = String.Format(Resources.NoRoomForNewPLM, plmName);
					errorNode = errorDialog.AddError(errString, null);
					String childErrString = String.Format(Resources.NoRoomForNewPLMForEvent, eventObj.Name);
					errorNode.Nodes.Add(childErrString);
					continue;
				}
				// Go ahead and add the intended EventMessageLink object to the selected event
				using (EventMessageLink eml = ClientServerConnection.Instance.CreateObject(typeof(EventMessageLink)) as EventMessageLink) {
					if (null != eml) {
						// Loose items in the ChangeTracker, thus preventing associations from being dropped prematurely.
						eventObj.Container.Clear();
						Boolean linkBuilt = true;
						switch (emlor.TypeFullName) {
							case "LanneDex.CrossFire.Common.Objects.Group":
								eml.GroupID = (int)emlor.Values[0];
								eml.GroupObjectKey = emlor;
								eml.EventID = (int)objKey.Values[0];
								eml.EventKey = objKey;
								eml.SetNull("MessageID");

								using (IDataServiceCollection gmCol = getGroupMembers((int)emlor.Values[0])) {
									if (null != gmCol)
										currSelectionsAccumMessageLoad += gmCol.Count;
								}
								break;
							case "LanneDex.CrossFire.Common.Objects.PredefinedMessage":
								eml.MessageID = (int)emlor.Values[0];
								eml.MessageObjectKey = emlor;
								eml.EventID = (int)objKey.Values[0];
								eml.EventKey = objKey;
								eml.SetNull("GroupID");

								currSelectionsAccumMessageLoad += 1;
								break;
							default:
								// errorFound stays set for the rest of the run; only this
								// item is persisted without its link being added.
								errorFound = true;
								linkBuilt = false;
								break;
						}
						if (linkBuilt) {
							// Apply the chosen acknowledge/clear logging options to the link.
							if (loggingForm.UseOnAck)
								eml.UseWhenAcknowledging = true;
							if (loggingForm.UseOnClr)
								eml.UseWhenClearing = true;

							eventObj.Container.Add(eml);
						}
						ServerResult result = ClientServerConnection.Instance.PersistObject(eventObj, null);
						// A null result counts as success; only a returned exception or fault is
						// reported as a failure.
						if (result == null || result.Exception == null && result.Fault == null) {
							String childErrString = String.Format(Resources.AssignedPLM, plmName);
							errorNode = errorDialog.AddError(childErrString, null);
							String assignedToEventText = String.Format(Resources.AssignedPLMtoEvent, eventObj.Name);
							errorNode.Nodes.Add(assignedToEventText);
						}
						else {
							errString = String.Format(Resources.ErrorAssigningPLM, eventObj.Name);
							errorNode = errorDialog.AddError(errString, null);
							// The fault is preferred over the exception when both are present.
							String childErrString = (null != result.Fault) ? result.Fault.ToString() : result.Exception.ToString();
							errorNode.Nodes.Add(childErrString);
							errorFound = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Shows the dialog modelessly with Stop in place of OK, so results can be added to it
		/// while processing continues.
		/// </summary>
		private void SetupErrorDialog(Form mainForm, MultipleErrorDialog errorDialog) {
			// set the error dialog to be AB compliant
			errorDialog.EnableCancelButton = true;
			errorDialog.CancelButtonText = Resources.Stop;
			errorDialog.EnableOKButton = false;
			errorDialog.OverLapCancelAndOKButtons = true;

			errorDialog.Show(mainForm);
			errorDialog.ItemCount = _component.DataObjectKeys.Count;
			errorDialog.Text = String.Format(CultureInfo.CurrentCulture, Resources.AssignPredefinedLogMessageTitle,
				CoreUtilities.GetTranslatedNameFromType(_component.ObjectClass));
		}

		/// <summary>
		/// Counts only members whose GroupType is PredefinedMessage, so other member types do not
		/// count toward the limit.
		/// </summary>
		private IDataServiceCollection getGroupMembers(Int32 groupID){
			return ClientServerConnection.Instance.FindCollection(typeof(GroupMember),
				"GroupID = ? AND GroupType = ?", new Object[] { groupID, typeof(LanneDex.CrossFire.Common.Objects.PredefinedMessage).FullName }) as IDataServiceCollection;
		}

		private int totalGroupMessageTally(Dictionary<int, int> groups) {
			int totalGrpMsgTally = 0;

			foreach (int grpID in groups.Keys) {
				totalGrpMsgTally += groups[grpID];
			}

			return totalGrpMsgTally;
		}

		/// <summary>
		/// Example: 40 single messages, groups totalling 50, 5 already added in this run and a new
		/// group of 6 gives 101, which is over 100, so the group does not fit. A single message
		/// counts as 1, and so does a group whose member lookup returns null.
		/// </summary>
		private Boolean NewMessageWillFit(int existingMessagesCount, int existingGroupsMessageCount, ObjectKey plmObjKey, int accumMessageLoad) {
			int msgCountOnNewOrModdedItem = 1;
			if (plmObjKey.TypeFullName == typeof (Group).FullName) {
				using (IDataServiceCollection msgPopCount = getGroupMembers((int)plmObjKey.Values[0])) {
					if (null != msgPopCount)
						msgCountOnNewOrModdedItem = msgPopCount.Count;
				}
			}
			// Add everything together to see if we're under the 100 associated messages limit for this selected event.
			if ((existingGroupsMessageCount + existingMessagesCount + msgCountOnNewOrModdedItem + accumMessageLoad) > 100)
				return false;
			
			return true;
		}
		#endregion
	}
}
