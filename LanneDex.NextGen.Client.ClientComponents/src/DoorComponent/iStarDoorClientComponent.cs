/*
 * Configures the client-side handling of an iStar door: it registers iStar-specific lock and
 * unlock actions, removes the view verbs, adds alarm, RTE, maintenance and screening commands, and
 * uses a cause-list dialog as its run-time details. The cause list is built as parallel arrays in
 * which row 0 is the door, row 1 its out reader and row 2 its in reader; each array is indexed by
 * that row. Context-menu visibility loads each selected door, caches it in ClientComponent.Tag
 * together with its key, and checks the controller type, template flag, controller state and
 * Aperio hardware. InitializeCauseListAttributes must fill the arrays before CauseDescriptors or
 * the dialog reads them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using ManualActionExecutor = LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
	[ClientComponent(typeof(iStarDoor), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Door", ImageResourceName = "doorNormal", CategoryLevel = "Hardware|apCAndiStar|iStarCategory")]
	public class iStarDoorClientComponent : DoorClientComponent
	{
		/// <summary>
		/// Each read of this property creates a new edit control instance.
		/// </summary>
		[ClientComponentEditUI]
		public Control ClientComponentEditUI => new iStarDoorEditControl();

		#region IClientComponent Members

		public override void RegisterExecutors()
		{
			// The base runs first so the indexer assignments below can replace the entries it
			// registered under the same type names.
			base.RegisterExecutors();
			Executors[typeof(MomentUnlockDoor).FullName] = new iStarMomentUnlockDoorExecutor();
			Executors[typeof(UnlockDoor).FullName] = new iStarUnlockDoorExecutor();
			Executors[typeof(LockDoor).FullName] = new iStarLockDoorExecutor();

			// The view verbs are taken out, so this door type offers none of them.
			Executors.Remove(typeof(ViewExecutor).FullName);
			Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
			Executors.Remove(typeof(PopupViewExecutor).FullName);

			// These Add calls insert keys that the base registration is not expected to have
			// added.
			Executors.Add(typeof(iStarDoorLockedCauseListExecutor).FullName, new iStarDoorLockedCauseListExecutor());
			Executors.Add(typeof(iStarDoorRTEEnableExecutor).FullName, new iStarDoorRTEEnableExecutor());
			Executors.Add(typeof(iStarDoorRTEDisableExecutor).FullName, new iStarDoorRTEDisableExecutor());
			Executors.Add(typeof(iStarDoorForcedAlarmEnableExecutor).FullName, new iStarDoorForcedAlarmEnableExecutor());
			Executors.Add(typeof(iStarDoorForcedAlarmDisableExecutor).FullName, new iStarDoorForcedAlarmDisableExecutor());
			Executors.Add(typeof(iStarDoorHeldOpenAlarmEnableExecutor).FullName, new iStarDoorHeldOpenAlarmEnableExecutor());
			Executors.Add(typeof(iStarDoorHeldOpenAlarmDisableExecutor).FullName, new iStarDoorHeldOpenAlarmDisableExecutor());
			Executors.Add(typeof(iStarDoorOpenAlarmEnableExecutor).FullName, new iStarDoorOpenAlarmEnableExecutor());
			Executors.Add(typeof(iStarDoorOpenAlarmDisableExecutor).FullName, new iStarDoorOpenAlarmDisableExecutor());
			Executors.Add(typeof(iStarDoorLockTamperAlarmEnableExecutor).FullName, new iStarDoorLockTamperAlarmEnableExecutor());
			Executors.Add(typeof(iStarDoorLockTamperAlarmDisableExecutor).FullName, new iStarDoorLockTamperAlarmDisableExecutor());
			Executors.Add(typeof(iStarDoorLockUnsecuredAlarmEnableExecutor).FullName, new iStarDoorLockUnsecuredAlarmEnableExecutor());
			Executors.Add(typeof(iStarDoorLockUnsecuredAlarmDisableExecutor).FullName, new iStarDoorLockUnsecuredAlarmDisableExecutor());
			Executors.Add(typeof(iStarDoorDSMTamperAlarmEnableExecutor).FullName, new iStarDoorDSMTamperAlarmEnableExecutor());
			Executors.Add(typeof(iStarDoorDSMTamperAlarmDisableExecutor).FullName, new iStarDoorDSMTamperAlarmDisableExecutor());
			Executors.Add(typeof(DisplayDoorMonitoringExecutor).FullName, new DisplayDoorMonitoringExecutor());
			Executors.Add(typeof(MaintenanceModeOnExecutor).FullName, new MaintenanceModeOnExecutor());
			Executors.Add(typeof(MaintenanceModeOffExecutor).FullName, new MaintenanceModeOffExecutor());
			// These two are keyed by their MenuID rather than by a type's full name.
			Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
			Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
			Executors.Add(typeof(iStarDoorRandomScreeningDisableExecutor).FullName, new iStarDoorRandomScreeningDisableExecutor());
			Executors.Add(typeof(iStarDoorRandomScreeningEnableExecutor).FullName, new iStarDoorRandomScreeningEnableExecutor());
		}

		public override IExecutor GetRunTimeDetailsExecutor()
		{
			// Run-time details open the same locked-cause dialog that the context menu uses.
			return new iStarDoorLockedCauseListExecutor();
		}

		#endregion
	}

	public class iStarDoorLockedCauseListExecutor : CauseListExecutor
	{
		public iStarDoorLockedCauseListExecutor() : base(Properties.Resources.LockedCauses, null, true)
		{
		}

		#region Fields

		/// <summary>
		/// Parallel per-row arrays; index 0 is the door, 1 the out reader and 2 the in reader.
		/// </summary>
		private string[] _causeNames;
		private string[] _propertyNames;
		private ManualActionExecutor[][] _manualActionExecutors;
		private string[][] _statePropertyNames;
		private IiStarDoor _door;
		private ObjectKey[] _objectKeys;

		#endregion

		#region CauseListExecutor

		public override IEnumerable<CauseListDescriptor> CauseDescriptors
		{
			get
			{
				if(_causeNames == null)
				{
					// This lazy build runs only once; later reads reuse the arrays until Execute
					// rebuilds them.
					InitializeCauseListAttributes();
				}
				// The rows are zipped by index over _causeNames, so with no door found the result
				// is empty even though _manualActionExecutors still has three rows.
				return _causeNames.Select((name, index) => new CauseListDescriptor(name, _propertyNames[index], _objectKeys[index], _manualActionExecutors[index].ToArray(), true)).ToArray();
			}
		}

		#endregion

		#region IExecutor

		public override object Execute(EventArgs args)
		{
			using (var form = new Form())
			{
				try
				{
					// The list is rebuilt on every execution so it always reflects the current
					// selection.
					InitializeCauseListAttributes();
					// When the first selected key does not resolve to an iStar door, no dialog
					// opens.
					if(_door == null)
					{
						return null;
					}
					InitializeCauseListForm(form);
					MultipleCauseListControl MultipleCauseListControl = new MultipleCauseListControl();
					// The control receives the field arrays themselves, so it sees the same row
					// order as CauseDescriptors.
					MultipleCauseListControl.ManualActionExecutors = _manualActionExecutors;
					MultipleCauseListControl.StatePropertyNames = _statePropertyNames;
					MultipleCauseListControl.PropertyNames = _propertyNames;
					MultipleCauseListControl.ObjectKeys = _objectKeys;
					form.Controls.Add(MultipleCauseListControl);
					form.AutoSize = true;
					// Modal; the using block disposes the form once the dialog closes.
					form.ShowDialog();
				}
				catch(CommunicationException)
				{
					// A communication failure while reaching the server shows the routing error
					// instead of propagating.
					MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error,
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}

			return null;
		}

		public override bool ShowOnContextMenu
		{
			get
			{
				// Keys are examined only when the base already allows the item; any false result
				// below breaks or returns, so one failing key hides the item for the whole
				// selection.
				bool Result = base.ShowOnContextMenu;
				if(ClientComponent.DataObjectKeys != null && Result)
				{
					foreach(ObjectKey objKey in ClientComponent.DataObjectKeys)
					{
						if(objKey.ClassType == typeof(iStarDoor))
						{
							// The door is cached in ClientComponent.Tag together with its key so
							// repeated menu builds for the same key avoid another server lookup.
							string controllerClassType = string.Empty;
							IiStarDoor doorObj = null;
							// Reuses the cached door only when Tag[0] is a door and Tag[1] equals
							// this key; otherwise it looks the door up and caches it only if
							// found.
							if(ClientComponent.Tag is object[] && (ClientComponent.Tag)[0] is iStarDoor
								&& ClientComponent.Tag.Length > 1 && objKey.Equals((ClientComponent.Tag as object[])[1]))
							{
								doorObj = (ClientComponent.Tag)[0] as iStarDoor;
							}
							else
							{
								doorObj = ClientServerConnection.Instance.FindObject(objKey, false) as IiStarDoor;
								if(doorObj != null)
								{
									ClientComponent.Tag = new object[] {doorObj, objKey};
								}
							}

							// A ControllerClassType tag that is not a string counts as empty, so
							// the fallback below fills it in.
							if(objKey.Tag != null && objKey.Tag.Count != 0 && objKey.Tag.ContainsKey("ControllerClassType"))
							{
								controllerClassType = objKey.Tag["ControllerClassType"] as string;
								if(controllerClassType == null)
								{
									controllerClassType = string.Empty;
								}
							}
							if(controllerClassType.Length == 0 && doorObj != null)
							{
								// The type is written back into the key's Tag, so later menu
								// builds read it without consulting the door.
								objKey.Tag["ControllerClassType"] = doorObj.ControllerClassType.FullName;
								controllerClassType = doorObj.ControllerClassType.FullName;
							}
							// Only doors on an iStarController can show the item; any other
							// controller type hides it.
							if(controllerClassType.Equals(typeof(iStarController).FullName))
							{
								if(doorObj != null)
								{
									if(doorObj.Template || !CommonObjectUtilities.IsControllerEnabled(doorObj.ControllerObjectKey))
									{
										Result = false;
										break;
									}
									// A null flag means the system's Aperio or Schlage status is
									// unknown; the hardware checks are skipped and the item is
									// shown.
									if(iStarDoor.DoesSystemHaveAperioOrSchlageDevices.HasValue)
									{
										if(iStarDoor.DoesSystemHaveAperioOrSchlageDevices.Value)
										{
											// An Aperio in-reader returns true at once, ignoring
											// any remaining selected keys; the lock and
											// door-switch checks then do not run.
											if(doorObj.InReaderID > 0)
											{
												using(var reader = ClientServerConnection.Instance.FindObject(doorObj.InReaderObjectKey, false) as iStarReader)
												{
													if(reader != null && reader.ClassType.FullName.Equals(typeof(iSTARAperioReader).FullName))
													{
														return true; //showing of show locked state always true for iSTARAperioReader
													}
												}
											}
											if(doorObj.DoorLockID > 0)
											{
												using(var output = ClientServerConnection.Instance.FindObject(doorObj.DoorLockObjectKey, false) as Output)
												{
													if(output != null && output.ParentClassType == typeof(iSTARAperioReader))
													{
														return false; //showing of show locked state always false for iSTARAperioReader
													}
												}
											}
											if(doorObj.DoorSwitchID > 0)
											{
												using(var input = ClientServerConnection.Instance.FindObject(doorObj.DoorSwitchObjectKey, false) as iStarInput)
												{
													if(input != null && input.ParentClassType == typeof(iSTARAperioReader))
													{
														return false; //showing of show locked state always false for iSTARAperioReader
													}
												}
											}
										}
									}

									Result = true;
								}
								else
								{
									Result = false;
									break;
								}
							}
							else
							{
								Result = false;
								break;
							}
						}

						// Aperio doors are matched by short class name, not by full name or type
						// identity.
						if(string.Compare(objKey.ClassType.Name, typeof(iStarAperioDoor).Name) == 0)
						{
							IDoor doorObj = null;
							if(ClientComponent.Tag is object[] && (ClientComponent.Tag)[0] is IDoor
								&& ClientComponent.Tag.Length > 1 && objKey.Equals((ClientComponent.Tag as object[])[1]))
							{
								doorObj = (ClientComponent.Tag)[0] as IDoor;
							}
							else
							{
								doorObj = ClientServerConnection.Instance.FindObject(objKey, false) as IDoor;
							}
							// A missing door, a template or a disabled controller hides the item.
							if(doorObj == null || doorObj.Template || !CommonObjectUtilities.IsControllerEnabled(doorObj.ControllerObjectKey))
							{
								return false;
							}
							// The door is cached even when it came from the cache, refreshing Tag
							// with the current key.
							ClientComponent.Tag = new object[] {doorObj, objKey};
							if(doorObj.InReaderID > 0 && doorObj.InReaderObjectKey != null)
							{
								using(var inReader = ClientServerConnection.Instance.FindObject(doorObj.InReaderObjectKey, false) as iStarReader)
								{
									// Among Aperio readers only the IP reader type shows the item;
									// an Aperio door whose in-reader is not an Aperio reader falls
									// through to the previous Result.
									if(inReader != null && inReader.ClassType == typeof(iSTARAperioReader))
									{
										//We need the CC8xReader to determine exactly what is the reader type
										if(inReader.ReaderType != ReaderTypes.AperioIPReader)
										{
											return false;
										}
										return true;
									}
								}
							}
						}
					}
				}
				return Result;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// True when any selected iStarDoor locks through an output whose parent is an
		/// iStarPIM485Reader; nothing is cached, so each read repeats the server lookups.
		/// </summary>
		private bool IsSchlageDoor
		{
			get
			{
				foreach(ObjectKey objKey in ClientComponent.DataObjectKeys)
				{
					if(objKey.ClassType == typeof(iStarDoor))
					{
						IDoor doorObj = ClientServerConnection.Instance.FindObject(objKey, false) as IDoor;
						if(doorObj != null && doorObj.DoorLockID > 0 && doorObj.DoorLockObjectKey != null)
						{
							IOutput output = ClientServerConnection.Instance.FindObject(doorObj.DoorLockObjectKey, false) as IOutput;
							if(output != null && output.ParentClassType == typeof(iStarPIM485Reader))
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
		/// Builds all cause-list arrays; CauseDescriptors calls this only while _causeNames is
		/// still null and Execute on every run, so _causeNames is assigned last and a failure
		/// midway leaves it null for the next attempt.
		/// </summary>
		private void InitializeCauseListAttributes()
		{
			// For such a door, row 0 offers lock and unlock but no momentary unlock.
			if(IsSchlageDoor)
			{
				_manualActionExecutors = new[]
				{
						new ManualActionExecutor[]
						{
							new LockDoor(),
							new UnlockDoor()
						},
						new ManualActionExecutor[]
						{
							new ReaderComponent.PinEnabled(),
							new ReaderComponent.PinDisabled()
						},
						new ManualActionExecutor[]
						{
							new ReaderComponent.PinEnabled(),
							new ReaderComponent.PinDisabled()
						}
					};
			}
			else
			{
				_manualActionExecutors = new[]
				{
						new ManualActionExecutor[]
						{
							new LockDoor(),
							new UnlockDoor(),
							new iStarMomentUnlockDoorExecutor()
						},
						new ManualActionExecutor[]
						{
							new ReaderComponent.PinEnabled(),
							new ReaderComponent.PinDisabled()
						},
						new ManualActionExecutor[]
						{
							new ReaderComponent.PinEnabled(),
							new ReaderComponent.PinDisabled()
						}
					};
			}

			// These name the status properties shown for each row: door status for row 0 and PIN
			// and communication status for both reader rows.
			_statePropertyNames = new[]
			{
				new[] {"OpenStatus", "AlarmStateStatus", "ModeStatusCombo"},
				new[] {"PinRequiredStatus", "CommunicationOkStatus"},
				new[] {"PinRequiredStatus", "CommunicationOkStatus"}
			};
			// Only the first selected key is used, even when several objects are selected.
			_door = ClientServerConnection.Instance.FindObject(ClientComponent.DataObjectKeys[0] as ObjectKey).Downcast<IiStarDoor>();
			if(_door == null)
			{
				// Empty arrays make CauseDescriptors yield nothing instead of indexing past the
				// end.
				_propertyNames = new string[0];
				_objectKeys = new ObjectKey[0];
				_causeNames = new string[0];
				return;
			}
			// Rows 1 and 2 both read PinRequiredStatus, each on its own reader.
			_propertyNames = new[] {"ModeStatus", "PinRequiredStatus", "PinRequiredStatus"};
			var outR = ClientServerConnection.Instance.FindObject(_door.OutReaderObjectKey).Downcast<IiStarReader>();
			var inR = ClientServerConnection.Instance.FindObject(_door.InReaderObjectKey).Downcast<IiStarReader>();
			// If a reader lookup fails, the door's stored reader key is used, so rows 1 and 2
			// always carry a key.
			_objectKeys = new[] {_door.ObjectKey, outR == null ? _door.OutReaderObjectKey : outR.ObjectKey, inR == null ? _door.InReaderObjectKey : inR.ObjectKey};
			// _causeNames is assigned last, so a lookup failure above leaves it null and
			// CauseDescriptors retries the build.
			_causeNames = new[]
			{
					Properties.Resources.ShowLockedStateCauses,
					Properties.Resources.OutReaderCauses,
					Properties.Resources.InReaderCauses
				};
		}

		#endregion
	}
}
