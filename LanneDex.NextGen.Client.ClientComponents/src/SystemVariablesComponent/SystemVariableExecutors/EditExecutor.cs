/*
 * Handles the Edit action for system variable objects. For each selected object key it loads the
 * system variable, asks the current operator whether that key may be written, and then chooses an
 * editor from the variable's string form. Most cases open a dedicated form that receives the write
 * permission, some cases do nothing unless the operator can write, and simple toggles are flipped
 * after a confirmation box and saved through ClientServerConnection. ClientComponent must be set
 * before Execute runs. The two-argument Execute disposes and clears that component afterwards, so
 * it must be set again before the executor is used a second time.
 */
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.HardwareDriverClient;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent.SystemVariableExecutors
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
	// ---------------------------------------------------------------------------
	/// <summary>
	/// Execute the Edit
	/// </summary>
	public class EditExecutor : IExecutor
	{

		/// <summary>
		/// Provides the security check
		/// </summary>
		private static String cdSysVar = "LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent.SystemVariablesObjectClientComponent";

		// ---------------------------------------------------------------------------
		private IClientComponent _component;

		/// <summary>
		/// Return the display name for menus. 
		/// </summary>
		public string DisplayName
		{
			get
			{
				return Resources.Edit;
			}
		}

		/// <summary>
		/// Return the display icon for menus. 
		/// </summary>
		public System.Drawing.Icon DisplayIcon
		{
			get
			{
				return Resources.SystemVariableIcon;
			}
		}

		/// <summary>
		/// Does executor have a separator above it's menu item?
		/// </summary>
		public bool Separator
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="IClientComponent"/> this <see cref="IExecutor"/> acts on
		/// </summary>
		public IClientComponent ClientComponent
		{
			get
			{
				return this._component;
			}
			set
			{
				// The value is stored before the null check, so assigning null still clears the
				// field and then throws ArgumentException.
				this._component = value;
				if (_component == null)
				{
					throw new System.ArgumentException("ClientComponent");
				}
			}
		}

		/// <summary>
		/// Execute the edit action
		/// </summary>
		/// <param name="args">Execute arguments</param>
		/// <returns>The executed result</returns>
		public object Execute(EventArgs args)
		{
			// Each selected key is handled on its own. An exception for one key, from the lookup,
			// the cast, a form or a save, is swallowed by the empty catch below, and the loop
			// moves on to the next key.
			foreach (ObjectKey key in _component.DataObjectKeys)
			{
				try
				{
					// FindObject returns the data object for this key, and Downcast turns it into
					// SystemVariables. Despite its name, socketedReaderModels holds the system
					// variable for this key.
					SystemVariables socketedReaderModels = DataUtilities.Downcast<SystemVariables>(ClientServerConnection.Instance.FindObject(key, false));
					CurrentOperator thisOperator = ClientComponentsManager.TheCurrentOperator;
					// Write permission is asked per key, using the component name in cdSysVar and
					// the edit executor verb, so two selected variables can get different answers.
					bool canWrite = thisOperator.CanDo(cdSysVar, "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", key);
					// The string form picks the branch below. C# string switches compare exactly
					// and case-sensitively, so any other spelling falls through to the default
					// branch.
					string systemVariableObject = socketedReaderModels.ToString();

					switch (systemVariableObject)
					{
						case "CommandCodeLength":
						case "Prompt1CodeLength":
						case "Prompt2CodeLength":
							{
								// The code-length variables share one options form. The three
								// flags differ per case group (here false, true, false), and
								// canWrite goes to the form, which opens even without write
								// permission.
								HardwareDriverOptionsForm hardwareDriverOptions = new HardwareDriverOptionsForm(false, true, false, canWrite);

								if (hardwareDriverOptions != null)
								{
									hardwareDriverOptions.ShowDialog();
								}
							}
							break;

						case "PersonnelCleanupSchedule":
						case "MaximumCleanupPersonnelNumber":
							{
								// The cleanup pair uses the same form with the flags false, false,
								// true.
								HardwareDriverOptionsForm hardwareDriverOptions = new HardwareDriverOptionsForm(false, false, true, canWrite);
								if (hardwareDriverOptions != null)
								{
									hardwareDriverOptions.ShowDialog();
								}
							}
							break;

						case "iSTARGlobalAntipassbackCommFailureMode":
							{
								// This overload also takes the variable's name, unlike the
								// code-length group, which passes the same three flags.
								HardwareDriverOptionsForm hardwareDriverOptions = new HardwareDriverOptionsForm(false, true, false, systemVariableObject, canWrite);
								if (hardwareDriverOptions != null)
								{
									hardwareDriverOptions.ShowDialog();
								}
							}
							break;

						case "FingerPrintSmartCardReadKey":
							// The smart-card key variables have no read-only view, so without
							// write permission nothing opens at all.
							if (canWrite == true)
							{
								EditFingerPrintSystemVariables("FingerPrintSmartCardReadKey");
							}
							break;
						case "FingerPrintSmartCardWriteKey":
							if (canWrite == true)
							{
								EditFingerPrintSystemVariables("FingerPrintSmartCardWriteKey");
							}
							break;
						case "MaxNumberOfApcClearances":
							{
								// The clearance limit uses the flags true, false, false.
								HardwareDriverOptionsForm hardwareDriverOptions = new HardwareDriverOptionsForm(true, false, false, canWrite);

								if (hardwareDriverOptions != null)
								{
									hardwareDriverOptions.ShowDialog();
								}

							}
							break;

						case "MapsPreserveAspectRatio":
							{
								if (canWrite == true)
								{
									// The value is read again from SystemOperations by name rather
									// than taken from socketedReaderModels, so the stored value
									// decides the branch.
									var mapsPreserveAspectRatio = SystemVariables.GetSystemVariable("SystemOperations", "MapsPreserveAspectRatio");

									// Once this value is true, it cannot be turned off here; the
									// user only sees an explanatory message.
									if (mapsPreserveAspectRatio.BoolValue)
									{
										MessageBox.Show(Resources.MapsPreserveAspectRatioNoReturn);
									}
									else
									{
										// Only OK on the one-way confirmation sets the value to
										// true and saves it. Cancel, or closing the box, leaves it
										// false.
										if (DialogResult.OK == MessageBox.Show(
												String.Format(CultureInfo.CurrentCulture, Resources.MapsPreserveAspectRatioOneWay, Environment.NewLine), 
												Resources.MapsPreserveAspectRatioConfirm, 
												MessageBoxButtons.OKCancel))
										{
											mapsPreserveAspectRatio.BoolValue = true;
											ClientServerConnection.Instance.PersistObject(mapsPreserveAspectRatio, ClientComponentsManager.TheCurrentOperator);
										}
									}
								}
							}
							break;


						case "AllowActivationAfterExpiration":
							if (canWrite)
							{
								EditAllowActivation();
							}
							break;

						case "SchedulesRespectAllHolidayGroupsInPartition":
							{
								if (canWrite == true)
								{
									EditSchedulesRespectHolidayGroups();
								}
							}
							break;

						case "MaxCustomClearPerPerson":
						case "MaxClearPerPerson":
							{
								// CanEdit is set before SetFormAccess is called, and the form
								// opens even when canWrite is false.
								ClearanceCustomClearanceSpecialEdit editForm = new ClearanceCustomClearanceSpecialEdit(socketedReaderModels);

								if (editForm != null)
								{
									editForm.CanEdit = canWrite;
									editForm.SetFormAccess();
									editForm.ShowDialog();
								}
							}
							break;

						case "SysVarPersonnelQuickSearchFields":
						case "PersonnelQuickSearchField1":
						case "PersonnelQuickSearchField2":
							{
								// The quick-search variables follow the same pattern: the form is
								// built from the variable, and CanEdit is assigned before
								// SetFormAccess.
								PersonnelQuickSearchFieldsEdit editForm = new PersonnelQuickSearchFieldsEdit(socketedReaderModels);

								if (editForm != null)
								{
									editForm.CanEdit = canWrite;
									editForm.SetFormAccess();
									editForm.ShowDialog();
								}
							}
							break;

						case "InactivityScanTime":
							if (canWrite)
							{
								// This form is built without the variable and opens only with
								// write permission, so CanEdit is always true here.
								InactivityStartTimeSpecialEdit editForm = new InactivityStartTimeSpecialEdit();

								if (editForm != null)
								{
									editForm.CanEdit = canWrite;
									editForm.ShowDialog();
								}
							}
							break;

						case "TimeSpanOfExpiration":
							{
								// This form is built from the variable and shown in read-only or
								// writable mode according to canWrite.
								TimeSpanOfExpirationSpecialEdit editForm = new TimeSpanOfExpirationSpecialEdit(socketedReaderModels);

								if (editForm != null)
								{
									editForm.CanEdit = canWrite;
									editForm.SetFormAccess();
									editForm.ShowDialog();
								}
							}
							break;

						case "CredentialActiveStatusColor":
							if (canWrite == true)
							{
								SelectCardStatusColor("CredentialActiveStatusColor");
							}
							break;

						case "CredentialExpiredStatusColor":
							if (canWrite == true)
							{
								SelectCardStatusColor("CredentialExpiredStatusColor");
							}
							break;

						case "iSTARDialupDomain":
						case "iSTARDialupUserName":
						case "iSTARDialupPassword":
							// Each of the three dial-up variables opens the same form, whether or
							// not the operator can write.
							EditDialupPasswords(socketedReaderModels, canWrite);
							break;

						case "DiagnosticWebPasswordDisplay":
							if (canWrite)
							{
								// The display variable only triggers the edit; the password
								// variable itself is looked up by name inside
								// EditDiagnosticWebPassword.
								EditDiagnosticWebPassword();
							}
							break;
						case "BlueToothToolPasswordDisplay":
							if (canWrite)
							{
								EditBLEPassword();
							}
							break;

						case "MobileAlertEvent":
							if (canWrite)
							{
								// Event selection opens only with write permission and receives
								// the selected variable.
								SelectEventForm selectForm = new SelectEventForm(socketedReaderModels);

								if (selectForm != null)
								{
									selectForm.ShowDialog();
								}
							}
							break;

						case "MobileCloudInviteBody":
							{
								// The invite body is edited in a multi-line form that takes
								// canWrite directly, with no separate access setup.
								MultiLineSysVar multiLineForm = new MultiLineSysVar(socketedReaderModels, canWrite);
								multiLineForm.ShowDialog();
							}
							break;

						case "JournalLogManagementBackupPath":
						case "JournalSQLDataFilePath":
						case "JournalSQLLogFilePath":
							{
								// The three journal path variables share one form, which receives
								// both the variable and canWrite.
								JournalFilePathsSpecialEdit editForm = new JournalFilePathsSpecialEdit(socketedReaderModels, canWrite);
								if (editForm != null)
								{
									editForm.ShowDialog();
								}
							}
							break;

						case "JournalSwitchTime":
							{
								JournalSwitchTimeSpecialEdit editForm = new JournalSwitchTimeSpecialEdit(socketedReaderModels, canWrite);
								if (editForm != null)
								{
									editForm.ShowDialog();
								}
							}
							break;

						case "JournalAutoLogManagement":
							{
								JournalAutoLogManagementSpecialEdit editForm = new JournalAutoLogManagementSpecialEdit(socketedReaderModels, canWrite);
								if (editForm != null)
								{
									editForm.ShowDialog();
								}
							}
							break;

						case "TwoFactorIdentityField":
							if (canWrite)
							{
								// The picker lists properties of the Personnel type aliased above,
								// with its label and help text taken from resources.
								PropertySelectionForm editForm = new PropertySelectionForm(Resources.TwoFactorIdentitySysVarLabel, Resources.TwoFactorIdentitySysVarHelpText, socketedReaderModels, typeof(Personnel));
								editForm.ShowDialog();
							}
							break;

						default:
							// Any other variable is handled only when writable, and only if
							// indexing it by BoolValue gives a non-null value. In that case it is
							// flipped; otherwise nothing happens.
							if (canWrite == true)
							{
								//check if object is deriving from SystemVariable_Default
								if (((DataServiceObject)socketedReaderModels)["BoolValue"] != null)
								{
									EditDefaulBoolean(socketedReaderModels);
								}
							}
							break;

					}
				}
				catch
				{
				}
			}
			// Always returns null; the result carries no information.
			return null;
		}

		private void EditDefaulBoolean(SystemVariables variable)
		{
			// The value proposed is the opposite of the current one. For example, a ValueObject of
			// true gives boolValue false, and the message shows the False resource.
			bool boolValue = !Convert.ToBoolean(variable.ValueObject);
			DialogResult confirmResult;

            confirmResult = MessageBox.Show(
                string.Format(CultureInfo.CurrentCulture, Resources.AskAllowChangeBooleanValue, (boolValue) ? Resources.True : Resources.False),
                Resources.Verify,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

			// Only Yes writes the new value; No and Cancel both leave the variable unchanged.
			if (confirmResult == DialogResult.Yes)
			{
				variable.ValueObject = boolValue;
				ClientServerConnection.Instance.PersistObject(variable, ClientComponentsManager.TheCurrentOperator);
			}
		}

		private static void EditDialupPasswords(SystemVariables variable, bool canEdit)
		{
			// canEdit is set before SetFormAccess, and the form is shown whether or not editing is
			// allowed.
			DialupSpecialEdit editForm = new DialupSpecialEdit(variable);

			if (editForm != null)
			{
				editForm.CanEdit = canEdit;
				editForm.SetFormAccess();
				editForm.ShowDialog();
			}
		}

		private void EditSchedulesRespectHolidayGroups()
		{
			// Changing this setting also needs privilege ID 1 on the operator. Anyone else, even
			// with write permission on the variable, only gets a warning.
			if (!DoesUserHaveSystemAllPrivileges())
			{
				MessageBox.Show(Resources.SysVarSchedulesRespectAllHolidayGroupsInPartition, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			else
			{
				SystemVariables schedulesRespectAllHolidayGroupsInPartition =
					SystemVariables.GetSystemVariable(
					"SystemOperations",
					"SchedulesRespectAllHolidayGroupsInPartition");

				// If the lookup returns null, nothing happens.
				if (schedulesRespectAllHolidayGroupsInPartition != null)
				{
					//check our value of schedulesRespectAllHolidayGroupsInPartition
					if (schedulesRespectAllHolidayGroupsInPartition.BoolValue)
					{
						//Turn it off!
						TurnOffRespectAllHolidayGroups(schedulesRespectAllHolidayGroupsInPartition);
					}
					else
					{
						//Ensure that we want to turn it on.
						if (TurnOnRespectAllHolidayGroups(schedulesRespectAllHolidayGroupsInPartition))
						{
							// The turn-off path saves inside TurnOffRespectAllHolidayGroups. Only
							// the turn-on path saves here, and only when the helper reports the
							// value as now true.
							ClientServerConnection.Instance.PersistObject(
							schedulesRespectAllHolidayGroupsInPartition,
							ClientComponentsManager.TheCurrentOperator);
						}
					}
				}
			}
		}

		private static void EditAllowActivation()
		{
			var allowActivationAfterExpiration =
				SystemVariables.GetSystemVariable("Personnel", "AllowActivationAfterExpiration");

			// Value holds the setting as text. bool.Parse accepts only true or false (ignoring
			// case and surrounding whitespace) and throws on anything else, which the catch in
			// Execute swallows.
			var valueOn = bool.Parse(allowActivationAfterExpiration.Value);
            var valueOff = !valueOn;
            var result = DialogResult.No;

            // If MSE is Authorized then Show WarnAllowActivateAfterExpirationChange with a YESNO option
			if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
			{
				// Both prompts show the value that would be stored and offer Yes, No and Cancel;
				// the multi-server message also receives a line break for its layout.
				result = MessageBox.Show(
                    String.Format(CultureInfo.CurrentCulture, Resources.WarnAllowActivateAfterExpirationChange, Environment.NewLine, valueOff.ToString()),
					"Warning",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
			}
			else
			{
                // If MSE is NOT Authorized then show AskAllowActivateAfterExpirationChange with a YESNO option
				result = MessageBox.Show(
                    String.Format(CultureInfo.CurrentCulture, Resources.AskAllowActivateAfterExpirationChange, valueOff.ToString()),
					"Verify",
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1);
			}

            // For example, a stored "True" gives valueOff false, so Yes saves "False".
            if (result == DialogResult.Yes)
            {
                allowActivationAfterExpiration.Value = valueOff.ToString();
                ClientServerConnection.Instance.PersistObject(allowActivationAfterExpiration, ClientComponentsManager.TheCurrentOperator);
            }
		}


		/// <summary>
		/// Lets the user pick one SmartMelvaNor object and stores the shown text of the choice in
		/// the variable named by objectName.
		/// </summary>
		private static void EditFingerPrintSystemVariables(string objectName)
		{
			//create and initialize a selection control
			var sel = new SelectionControl
			{
				ObjectsShown = true,
				EnableToolbar = true,
				EnableGroupButton = false,
				EnableObjectsButton = false,
				FormHelpProvider = new HelpProvider(),
				FormErrorProvider = new ErrorProvider(),
				MultiSelect = false
			};

			sel.SetCollectionArgs(null);

			//perform selection
			var result = sel.DoSelectionControl(typeof(SmartMelvaNor));

			// Cancelling the picker leaves the variable unchanged.
			if (result == DialogResult.OK)
			{
				// Update SystemVariable
				var sysVar = SystemVariables.GetSystemVariable("CCureMobile", objectName);

				// The display text of the selected item is what gets saved, not an object key.
				sysVar.Value = sel.SelectedText.Text;
				ClientServerConnection.Instance.PersistObject(sysVar, ClientComponentsManager.TheCurrentOperator);
			}

		}

		private void EditDiagnosticWebPassword()
		{
			// The edited variable is found with a Name filter rather than the selected key, so the
			// display variable selected in the list is never passed to the form.
			SystemVariables passWordSysVar = DataUtilities.Downcast<SystemVariables>(ClientServerConnection.Instance.FindObject(typeof(SystemVariables), "Name = 'DiagnosticWebPassword'", null, false));
			DiagnosticsPasswordEditForm editForm = new DiagnosticsPasswordEditForm(passWordSysVar);

			if (editForm != null)
			{
				editForm.ShowDialog();
			}
		}

		private void EditBLEPassword()
		{
			// The same lookup pattern applies here: the password variable is found by name, and
			// the selected display variable is not used.
			SystemVariables passWordSysVar = DataUtilities.Downcast<SystemVariables>(ClientServerConnection.Instance.FindObject(typeof(SystemVariables), "Name = 'BlueToothToolPassword'", null, false));
			BLEPasswordEditForm editForm = new BLEPasswordEditForm(passWordSysVar);

			if (editForm != null)
			{
				editForm.ShowDialog();
			}
		}

		/// <summary>
		/// Executes the edit action and releases the client component
		/// </summary>
		/// <param name="sender">Calling window</param>
		/// <param name="args">Call arguements</param>
		public void Execute(object sender, EventArgs args)
		{
			// The edit runs first, and then the component is disposed and the field cleared, so
			// ClientComponent has to be assigned again before this executor is reused.
			this.Execute(args);
			if (this._component != null)
			{
				this._component.Dispose();
			}
			this._component = null;
		}

		/// <summary>
		/// Whether the executor is shown on the context menu
		/// </summary>
		public bool ShowOnContextMenu
		{
			get
			{
				// The menu item appears for a null or empty key list, or for exactly one key whose
				// SpecialEditingRequired tag is true. Two or more keys, or one key with the tag
				// false, hide it.
				if (this.ClientComponent.DataObjectKeys != null)
				{
					if (this.ClientComponent.DataObjectKeys.Count > 1)
					{
						return false;
					}
					foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
					{
						if (key.GetTagProperty<bool>("SpecialEditingRequired") == false)
						{
							return false;
						}
					}
				}
				return true;
			}
		}

		private static void SelectCardStatusColor(string sysVarName)
		{
			// The colour is stored as an ARGB integer in IntValue, and the dialog starts on that
			// colour.
			var cardStatusColor = CCureSystemVariables.GetSystemVariable("UISettings", sysVarName);

			var nativeDialog = new ColorDialog
			{
				AllowFullOpen = false,
				AnyColor = true,
				SolidColorOnly = false,
				ShowHelp = true,
				Color = System.Drawing.Color.FromArgb(cardStatusColor.IntValue)
			};

			DialogResult dlgResult = nativeDialog.ShowDialog();
			if (dlgResult == DialogResult.OK)
			{
				// Only the IntValue field is updated, by object key, with the chosen colour's ARGB
				// value, instead of saving the whole object.
				ClientServerConnection.Instance.UpdateObject(cardStatusColor.ObjectKey, new[] {"IntValue"}, new object[] { nativeDialog.Color.ToArgb() });
			}
		}

		private bool DoesUserHaveSystemAllPrivileges()
		{
			bool hasAllPrivileges = false;
			CurrentOperator thisOperator = ClientComponentsManager.TheCurrentOperator;
			Operator tempOperator = thisOperator.DataServiceObject as Operator;
			// The operator qualifies only if exactly one pair links its ObjectID to privilege ID
			// 1. Zero pairs, several pairs or a null collection all give false.
			string filter = "OperatorID = ? and PrivilegeID = 1";
			object[] argument = { tempOperator.ObjectID };
			var oPairCol = ClientServerConnection.Instance.FindCollection(typeof(OperatorPrivilegePair), filter, argument) as IDataServiceCollection;
			if ((oPairCol != null) && (oPairCol.Count == 1))
			{
				oPairCol.Dispose();
				hasAllPrivileges = true;
			}
			return hasAllPrivileges;
		}

		private bool IsAPartitionedSystem()
		{
			int numPartitions = 1;
			var collection = ClientServerConnection.Instance.FindCollection(
				typeof(Partition),
				null,
				null,
				null,
				CollectionOptions.Rich | CollectionOptions.ReadOnly) as DataServiceCollection;

			if (collection != null)
			{
				numPartitions = collection.Count;
				collection.Dispose();
				collection = null;
			}

			// A null collection counts as one partition, so the result is false.
			return (numPartitions > 1);
		}

		private bool TurnOnRespectAllHolidayGroups(SystemVariables schedulesRespectAllHolidayGroupsInPartition)
		{
			string warning = Resources.RespectAllHolidayGroupsOn;

			// If the warning resource is empty, no prompt appears and false is returned, so the
			// caller saves nothing.
			if (!string.IsNullOrEmpty(warning))
			{
				// No is the default button, so pressing Enter declines the change.
				DialogResult plzGoAway = MessageBox.Show(
					warning,
					"Warning",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2);

				if (plzGoAway == DialogResult.Yes)
				{
					schedulesRespectAllHolidayGroupsInPartition.BoolValue = true;
				}

				// The caller passes a variable whose value is false, so this returns true only if
				// the user chose Yes.
				return schedulesRespectAllHolidayGroupsInPartition.BoolValue;
			}
			else
			{
				Trace.WriteLineIf(schedulesRespectAllHolidayGroupsInPartition == null,
					"The RespectAllHolidayGroupsOn string is missing from resources!");

				return false;
			}
		}

		private void TurnOffRespectAllHolidayGroups(SystemVariables respectAllHolidayGroups)
		{
			string warning = Resources.RespectAllHolidayGroupsOff;

			if (!string.IsNullOrEmpty(warning))
			{
				// No is the default button here as well, and choosing No leaves the setting on.
				DialogResult plzGoAway = MessageBox.Show(
					warning,
					"Warning",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2);

				// Yes clears the value and saves it immediately, so the caller needs no save of
				// its own.
				if (plzGoAway == DialogResult.Yes)
				{
					respectAllHolidayGroups.BoolValue = false;
					ClientServerConnection.Instance.PersistObject(respectAllHolidayGroups, null);
				}
			}
			else
			{
				Trace.WriteLineIf(respectAllHolidayGroups == null,
					"The RespectAllHolidayGroupsOff string is missing from resources!");
			}
		}

		private void TurnOnForceiStarSchedulesToRespectAllHolidayGroups(SystemVariables forceiStarsSchedulesToRespectAllHolidayGroups)
		{
			string warning = Resources.ForceiStarSchedulesToRespectAllHolidayGroupsOn;
			string confirm = Resources.DoYouWantToContinuePrompt;

			string allWarnings = string.Format("{0}{1}{2}{3}", warning, Environment.NewLine, Environment.NewLine, confirm);

			if (!string.IsNullOrEmpty(allWarnings))
			{
				DialogResult plzGoAway = MessageBox.Show(
					allWarnings,
					"Warning",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2);

				if (plzGoAway == DialogResult.Yes)
				{
					forceiStarsSchedulesToRespectAllHolidayGroups.BoolValue = true;
					ClientServerConnection.Instance.PersistObject(forceiStarsSchedulesToRespectAllHolidayGroups, null);
				}
			}
			else
			{
				Trace.WriteLineIf(forceiStarsSchedulesToRespectAllHolidayGroups == null,
					"The ForceiStarSchedulesToRespectAllHolidayGroupsOn string is missing from resources!");
			}
		}

		private void TurnOffForceiStarSchedulesToRespectAllHolidayGroups(SystemVariables forceiStarsSchedulesToRespectAllHolidayGroups)
		{
			string warning = Resources.ForceiStarSchedulesToRespectAllHolidayGroupsOff;
			string confirm = Resources.ForceiStarSchedulesToRespectAllHolidayGroupsOff2;
			string filler3 = Resources.ForceiStarSchedulesToRespectAllHolidayGroupsOff3;
			string filler4 = Resources.ForceiStarSchedulesToRespectAllHolidayGroupsOff4;
			string goOn = Resources.DoYouWantToContinuePrompt;

			string allWarnings = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}", warning, Environment.NewLine, Environment.NewLine, confirm, Environment.NewLine, Environment.NewLine, filler3, Environment.NewLine, Environment.NewLine, filler4, Environment.NewLine, Environment.NewLine, goOn);

			if (!string.IsNullOrEmpty(allWarnings))
			{
				DialogResult plzGoAway = MessageBox.Show(
					allWarnings,
					"Warning",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2);

				if (plzGoAway == DialogResult.Yes)
				{
					forceiStarsSchedulesToRespectAllHolidayGroups.BoolValue = false;
					ClientServerConnection.Instance.PersistObject(forceiStarsSchedulesToRespectAllHolidayGroups, null);
				}
			}
			else
			{
				Trace.WriteLineIf(forceiStarsSchedulesToRespectAllHolidayGroups == null,
					"The ForceiStarSchedulesToRespectAllHolidayGroupsOff string is missing from resources!");
			}
		}
	}
	// ---------------------------------------------------------------------------
}
