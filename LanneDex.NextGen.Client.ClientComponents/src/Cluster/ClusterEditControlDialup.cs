/*
 * Part of the cluster editor control that loads dial-up settings into the dial-up tab and
 * maintains its dial-in grid. InitializeDialupConfigurationTab sets the ranges of the numeric
 * fields, then fills them from whichever of the two communication methods is a dial-up connection.
 * Next it subscribes the tab's handlers and builds the dial-in and dial-out grids from the Dialup
 * objects in the cluster's container, tagging each row with its phone object. HandleRemoveDialIn
 * reads those tags later, deletes or marks the matching Dialup objects, and renumbers the order of
 * the rows that remain. The Add button is disabled when a grid is full and the Remove button when
 * it is empty, and every group box is disabled while the cluster is enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
	public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
	{
		/// <summary>
		/// Must run after _cluster, _commMethod1 and _commMethod2 are assigned. Minimum and Maximum
		/// are set before any Value because a NumericUpDown throws ArgumentOutOfRangeException when
		/// Value falls outside its range.
		/// </summary>
		private void InitializeDialupConfigurationTab()
		{
			checkBoxUseFastDownloadForCluster.Checked = this._cluster.UseFastDownload;
			numericUpDownPeriodicRedialIntervalHour.Minimum = decimal.Zero;
			numericUpDownPeriodicRedialIntervalHour.Maximum = MAXROWSINDIALOUTGRID;
			numericUpDownPeriodicRedialIntervalMinutes.Minimum = decimal.Zero;
			numericUpDownPeriodicRedialIntervalMinutes.Maximum = 59;
			numericUpDownPeriodicIntervalDuringScheduleHour.Minimum = decimal.Zero;
			numericUpDownPeriodicIntervalOutsideScheduleHour.Minimum = decimal.Zero;
			numericUpDownPeriodicIntervalDuringScheduleHour.Maximum = MAXROWSINDIALOUTGRID;
			numericUpDownPeriodicIntervalOutsideScheduleHour.Maximum = MAXROWSINDIALOUTGRID;
			numericUpDownPeriodicIntervalDuringScheduleMinutes.Minimum = decimal.Zero;
			numericUpDownPeriodicIntervalOutsideScheduleMinutes.Minimum = decimal.Zero;
			numericUpDownPeriodicIntervalDuringScheduleHour.Maximum = 59;
			numericUpDownPeriodicIntervalOutsideScheduleHour.Maximum = 59;
			numericUpDownDialupConnectFailAttempts.Minimum = decimal.Zero;
			numericUpDownDialupConnectFailAttempts.Maximum = 99;
			// Default shown when neither communication method is a dial-up. The dial-up branches
			// below overwrite it with the stored ConnectFailAttempts.
			numericUpDownDialupConnectFailAttempts.Value = 2;
			numericUpDownDownloadWaitHour.Minimum = 0;
			numericUpDownDownloadWaitHour.Maximum = 23;
			numericUpDownDownloadWaitMinutes.Minimum = decimal.Zero;
			numericUpDownDownloadWaitMinutes.Maximum = 59;

			// _commMethod1 takes precedence: _commMethod2 is read only when the first method is
			// not a dial-up. If neither is a dial-up, the schedule selector and the interval
			// fields keep the values they had before this method ran.
			if (this._commMethod1.ConnectionType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ConnectionTypes.Dialup)
			{
				this.selectionControlPeriodicDialSchedule.ObjectType = typeof(ScheduleItem);
				// Restricts the schedule picker to ScheduleItem rows whose Template column is 0.
				this.selectionControlPeriodicDialSchedule.WhereClause = "Template = 0";
				
				// int.MinValue marks an unset schedule ID. It becomes an ObjectKey with ID 0
				// instead of a real schedule key.
				if (this._commMethod1.PeriodicDialScheduleID == int.MinValue)
				{
					this.selectionControlPeriodicDialSchedule.Value = new ObjectKey(typeof(ScheduleItem), 0);
				}
				else
				{
					this.selectionControlPeriodicDialSchedule.Value = new ObjectKey(typeof(ScheduleItem), this._commMethod1.PeriodicDialScheduleID);
				}

				// A new cluster always gets the default of 0 h 30 min for the failure redial
				// interval. long.MinValue marks an unset stored interval and gets the same
				// default.
				if (this._cluster.State == ObjectState.New)
				{
					this.numericUpDownPeriodicRedialIntervalHour.Value = decimal.Zero;
					this.numericUpDownPeriodicRedialIntervalMinutes.Value = 30;
				}
				else
					if (this._commMethod1.CommFailDialInterval == long.MinValue)
					{
						this.numericUpDownPeriodicRedialIntervalHour.Value = decimal.Zero;
						this.numericUpDownPeriodicRedialIntervalMinutes.Value = 30;
					}
					else
					{
						// Stored intervals are in seconds. The hour is the integer quotient by
						// 3600, and the minutes come from the remainder divided by 60. For
						// example, 5400 s gives 1 h and (5400 - 3600) / 60 = 30 min.
						this.numericUpDownPeriodicRedialIntervalHour.Value = (int)(this._commMethod1.CommFailDialInterval / 3600);
						this.numericUpDownPeriodicRedialIntervalMinutes.Value = (this._commMethod1.CommFailDialInterval - this.numericUpDownPeriodicRedialIntervalHour.Value * 3600) / 60;
					}

				// The interval inside the schedule defaults to 1 h 0 min, both for a new cluster
				// and for an unset (long.MinValue) stored value.
				if (this._cluster.State == ObjectState.New)
				{
					this.numericUpDownPeriodicIntervalDuringScheduleHour.Value = decimal.One;
					this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value = decimal.Zero;
				}
				else
					if (this._commMethod1.ScheduleDialInterval == long.MinValue)
					{
						this.numericUpDownPeriodicIntervalDuringScheduleHour.Value = decimal.One;
						this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value = decimal.Zero;
					}
					else
					{
						this.numericUpDownPeriodicIntervalDuringScheduleHour.Value = (int)(this._commMethod1.ScheduleDialInterval / 3600);
						this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value = (this._commMethod1.ScheduleDialInterval - this.numericUpDownPeriodicIntervalDuringScheduleHour.Value * 3600) / 60;
					}

				// The interval outside the schedule defaults to 4 h 0 min, both for a new cluster
				// and for an unset (long.MinValue) stored value.
				if (this._cluster.State == ObjectState.New)
				{
					this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value = 4;
					this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value = decimal.Zero;
				}
				else
					if (this._commMethod1.NonScheduleDialInterval == long.MinValue)
					{
						this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value = 4;
						this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value = decimal.Zero;
					}
					else
					{
						this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value = (int)(this._commMethod1.NonScheduleDialInterval / 3600);
						this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value = (this._commMethod1.NonScheduleDialInterval - this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value * 3600) / 60;
					}
				
				this.numericUpDownDialupConnectFailAttempts.Value = this._commMethod1.ConnectFailAttempts;

				// A new cluster starts with automatic connection off and a download wait of zero.
				// An existing cluster converts DownloadWait from seconds the same way as the
				// intervals above, so 7200 s shows as 2 h 0 min.
				if (this._cluster.State == ObjectState.New)
				{
					this.checkBoxAutomaticConnection.Checked = false;
					this.numericUpDownDownloadWaitHour.Value = decimal.Zero;
					this.numericUpDownDownloadWaitMinutes.Value = decimal.Zero;
				}
				else
				{
					this.checkBoxAutomaticConnection.Checked = this._commMethod1.AutoDownloadPanel;
					this.numericUpDownDownloadWaitHour.Value = (int)(this._commMethod1.DownloadWait / 3600);
					this.numericUpDownDownloadWaitMinutes.Value = (this._commMethod1.DownloadWait - this.numericUpDownDownloadWaitHour.Value * 3600) / 60;
				}
			} 
			else 
				if (this._commMethod2.ConnectionType == LanneDex.NextGen.Common.SecurityObjectDefinitions.ConnectionTypes.Dialup)
				{
					this.selectionControlPeriodicDialSchedule.ObjectType = typeof(ScheduleItem);
					this.selectionControlPeriodicDialSchedule.WhereClause = "Template = 0";
				
					if (this._commMethod2.PeriodicDialScheduleID == int.MinValue)
					{
						this.selectionControlPeriodicDialSchedule.Value = new ObjectKey(typeof(ScheduleItem), 0);
					}
					else
					{
						this.selectionControlPeriodicDialSchedule.Value = new ObjectKey(typeof(ScheduleItem), this._commMethod2.PeriodicDialScheduleID);
					}

					if (this._cluster.State == ObjectState.New)
					{
						this.numericUpDownPeriodicRedialIntervalHour.Value = decimal.Zero;
						this.numericUpDownPeriodicRedialIntervalMinutes.Value = 30;
					}
					else
						if (this._commMethod2.CommFailDialInterval == long.MinValue)
						{
							this.numericUpDownPeriodicRedialIntervalHour.Value = decimal.Zero;
							this.numericUpDownPeriodicRedialIntervalMinutes.Value = 30;
						}
						else
						{
							this.numericUpDownPeriodicRedialIntervalHour.Value = (int)(this._commMethod2.CommFailDialInterval / 3600);
							this.numericUpDownPeriodicRedialIntervalMinutes.Value = (this._commMethod2.CommFailDialInterval - this.numericUpDownPeriodicRedialIntervalHour.Value * 3600) / 60;
						}

					if (this._cluster.State == ObjectState.New)
					{
						this.numericUpDownPeriodicIntervalDuringScheduleHour.Value = decimal.One;
						this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value = decimal.Zero;
					}
					else
						if (this._commMethod2.ScheduleDialInterval == long.MinValue)
						{
							this.numericUpDownPeriodicIntervalDuringScheduleHour.Value = decimal.One;
							this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value = decimal.Zero;
						}
						else
						{
							this.numericUpDownPeriodicIntervalDuringScheduleHour.Value = (int)(this._commMethod2.ScheduleDialInterval / 3600);
							this.numericUpDownPeriodicIntervalDuringScheduleMinutes.Value = (this._commMethod2.ScheduleDialInterval - this.numericUpDownPeriodicIntervalDuringScheduleHour.Value * 3600) / 60;
						}

					if (this._cluster.State == ObjectState.New)
					{
						this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value = 4;
						this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value = decimal.Zero;
					}
					else
						if (this._commMethod2.NonScheduleDialInterval == long.MinValue)
						{
							this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value = 4;
							this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value = decimal.Zero;
						}
						else
						{
							this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value = (int)(this._commMethod2.NonScheduleDialInterval / 3600);
							this.numericUpDownPeriodicIntervalOutsideScheduleMinutes.Value = (this._commMethod2.NonScheduleDialInterval - this.numericUpDownPeriodicIntervalOutsideScheduleHour.Value * 3600) / 60;
						}
				
					this.numericUpDownDialupConnectFailAttempts.Value = this._commMethod2.ConnectFailAttempts;

					if (this._cluster.State == ObjectState.New)
					{
						this.checkBoxAutomaticConnection.Checked = false;
						this.numericUpDownDownloadWaitHour.Value = decimal.Zero;
						this.numericUpDownDownloadWaitMinutes.Value = decimal.Zero;
					}
					else
					{
						this.checkBoxAutomaticConnection.Checked = this._commMethod2.AutoDownloadPanel;
						this.numericUpDownDownloadWaitHour.Value = (int)(this._commMethod2.DownloadWait / 3600);
						this.numericUpDownDownloadWaitMinutes.Value = (this._commMethod2.DownloadWait - this.numericUpDownDownloadWaitHour.Value * 3600) / 60;
					}
				}

			// Handlers are attached only after the fields are filled, so the loading above does
			// not trigger them.
			RegisterAddRemovePhoneNumberHandlers();
			RegisterDialOutTabHandlers();
			RegisterDialnTabHandlers();
			RegisterPeriodicTabHandlers();

			// The dial-in page is shown first whenever the tab is initialized.
			tabControlDialup.SelectedTab = tabPageDialIn;
			tabControlDialup.TabIndexChanged += new EventHandler(this.tabControlDialup_TabIndexChanged);

			// Collects each distinct RemotePhone referenced by an outgoing Dialup, so each one can
			// be added to the container once after the loop.
			List<RemotePhone> remotePhones = new List<RemotePhone>();

			// Each Dialup in the container becomes one grid row: incoming dial-ups go to the
			// dial-in grid and outgoing ones to the dial-out grid. A Dialup is skipped when its
			// host modem, or the phone for its direction, cannot be found.
			foreach (DataServiceObject dataServiceClusterItem in (this._cluster.Container))
			{
				if (dataServiceClusterItem is Dialup)
				{
					Dialup dialup = dataServiceClusterItem as Dialup;
					
					if (dialup != null)
					{
						int hostModemId = dialup.HostModemID;
						DataServiceObject dialupHostModem = ClientServerConnection.Instance.FindObject(typeof(HostModem), hostModemId) as DataServiceObject;
						HostModem hostModem = null;
						
						if (dialupHostModem != null)
						{
							hostModem = dialupHostModem as HostModem;

							if (dialup.Direction == DialupDirectionValue.In)
							{
								int hostPhoneId = dialup.HostPhoneID;
								ObjectKey dialupHostPhoneObjectKey = new ObjectKey(typeof(HostPhone), hostPhoneId);
								DataServiceObject hostPhone = ClientServerConnection.Instance.FindObject(dialupHostPhoneObjectKey, true) as DataServiceObject;

								if (hostPhone != null)
								{
									HostPhone dialupHostPhone = hostPhone as HostPhone;

									if (dialupHostPhone != null)
									{
										string phoneNumber = dialupHostPhone.HostModemPhoneNumber;
										// Rows are appended in container order. Column 0 holds the
										// modem name and column 1 the number. The Tag holds the
										// HostPhone, which HandleRemoveDialIn casts back.
										int rowIndex = dataGridViewDialIn.Rows.Add();
										DataGridViewRow row = dataGridViewDialIn.Rows[rowIndex];

										row.Cells[0].Value = hostModem.Name;
										row.Cells[1].Value = phoneNumber;
										row.Tag = dialupHostPhone;
									}
								}
							}
							else 
								if (dialup.Direction == DialupDirectionValue.Out)
							{
								int remotePhoneId = dialup.RemotePhoneID;
								ObjectKey remotePhoneObjectKey = new ObjectKey(typeof(RemotePhone), remotePhoneId);
								DataServiceObject remotePhone = ClientServerConnection.Instance.FindObject(remotePhoneObjectKey, true) as DataServiceObject;

								if (remotePhone != null)
								{
									RemotePhone dialupRemotePhone = remotePhone as RemotePhone;

									if (dialupRemotePhone != null)
									{
										string phoneNumber = dialupRemotePhone.RemoteModemPhoneNumber;
										int rowIndex = dataGridViewDialOut.Rows.Add();
										DataGridViewRow row = dataGridViewDialOut.Rows[rowIndex];

										row.Cells[0].Value = hostModem.Name;
										row.Cells[1].Value = phoneNumber;
										// The Tag holds the RemotePhone behind this dial-out row.
										row.Tag = dialupRemotePhone;

										if (!remotePhones.Contains(dialupRemotePhone))
										{
											remotePhones.Add(dialupRemotePhone);
										}
									}
								}
							}
						}
					}
				}
			}

			// The container is enumerated in the loop above, so adding to it is deferred to this
			// separate pass. Contains keeps a phone that is already in the container from being
			// added again.
			if (remotePhones.Count > 0)
			{
				foreach (RemotePhone tempRemotePhone in remotePhones)
				{
					// Avoid the dupplicate remote phone added
					if (!this._cluster.Container.Contains(tempRemotePhone))
					{
						this._cluster.Container.Add(tempRemotePhone);
					}
				}
			}

			// The dial-in grid holds at most 8 rows. Add is disabled at 8, Remove is disabled at
			// 0, and both are enabled in between. A count above 8 matches no branch and leaves the
			// buttons unchanged.
			if (dataGridViewDialIn.Rows.Count == 8)
			{
				this.toolStripButtonAddDialIn.Enabled = false;
				this.toolStripButtonRemoveDialIn.Enabled = true;
			}
			else
				if (dataGridViewDialIn.Rows.Count == 0)
				{
					this.toolStripButtonAddDialIn.Enabled = true;
					this.toolStripButtonRemoveDialIn.Enabled = false;
				}
				else
					if (dataGridViewDialIn.Rows.Count >= 1 && dataGridViewDialIn.Rows.Count < 8)
					{
						this.toolStripButtonAddDialIn.Enabled = true;
						this.toolStripButtonRemoveDialIn.Enabled = true;
					}
			
			// The dial-out grid uses the same rule, but its cap is MAXROWSINDIALOUTGRID instead of
			// 8.
			if (dataGridViewDialOut.Rows.Count > 0 && dataGridViewDialOut.Rows.Count < MAXROWSINDIALOUTGRID)
			{
				this.toolStripButtonAddDialOut.Enabled = true;
				this.toolStripButtonRemoveDialOut.Enabled = true;
			}
			else
				if (dataGridViewDialOut.Rows.Count == 0)
				{
					this.toolStripButtonAddDialOut.Enabled = true;
					this.toolStripButtonRemoveDialOut.Enabled = false;
				}
				else
					if (dataGridViewDialOut.Rows.Count == MAXROWSINDIALOUTGRID)
					{
						this.toolStripButtonAddDialOut.Enabled = false;
						this.toolStripButtonRemoveDialOut.Enabled = true;
					}
			
			// While the cluster is enabled, the dial-in, dial-out and periodic groups are
			// disabled, so their settings cannot be edited.
			if (this._cluster.Enabled)
			{
				this.groupBoxDialIn.Enabled = false;
				this.groupBoxDialOut.Enabled = false;
				this.groupBoxPeriodic.Enabled = false;
			} 
		}

		/// <summary>
		/// Detaches the same eight click handlers that RegisterAddRemovePhoneNumberHandlers
		/// attaches. A delegate is removed when its target and method match the subscribed one, so
		/// creating a new EventHandler here is enough.
		/// </summary>
		private void UnregisterAddRemovePhoneNumberHandlers()
		{
			toolStripButtonAddDialIn.Click -= new EventHandler(this.toolStripButtonAdd_Click);
			toolStripButtonRemoveDialIn.Click -= new EventHandler(this.toolStripButtonRemove_Click);
			toolStripButtonAddDialOut.Click -= new EventHandler(this.toolStripButtonAdd_Click);
			toolStripButtonRemoveDialOut.Click -= new EventHandler(this.toolStripButtonRemove_Click);
			toolStripButtonDialInUp.Click -= new EventHandler(this.toolStripButtonDialUp_Click);
			toolStripButtonDialOutUp.Click -= new EventHandler(this.toolStripButtonDialUp_Click);
			toolStripButtonDialInDown.Click -= new EventHandler(this.toolStripButtonDialDown_Click);
			toolStripButtonDialOutDown.Click -= new EventHandler(this.toolStripButtonDialDown_Click);
		}

		/// <summary>
		/// Removes each handler before adding it, so repeated calls leave each button with exactly
		/// one subscription. Removing a handler that is not attached does nothing. Add, Remove, Up
		/// and Down each share one handler across the dial-in and dial-out buttons.
		/// </summary>
		private void RegisterAddRemovePhoneNumberHandlers()
		{
			toolStripButtonAddDialIn.Click -= new EventHandler(this.toolStripButtonAdd_Click);
			toolStripButtonRemoveDialIn.Click -= new EventHandler(this.toolStripButtonRemove_Click);
			toolStripButtonAddDialOut.Click -= new EventHandler(this.toolStripButtonAdd_Click);
			toolStripButtonRemoveDialOut.Click -= new EventHandler(this.toolStripButtonRemove_Click);
			toolStripButtonDialInUp.Click -= new EventHandler(this.toolStripButtonDialUp_Click);
			toolStripButtonDialOutUp.Click -= new EventHandler(this.toolStripButtonDialUp_Click);
			toolStripButtonDialInDown.Click -= new EventHandler(this.toolStripButtonDialDown_Click);
			toolStripButtonDialOutDown.Click -= new EventHandler(this.toolStripButtonDialDown_Click);

			toolStripButtonAddDialIn.Click += new EventHandler(this.toolStripButtonAdd_Click);
			toolStripButtonRemoveDialIn.Click += new EventHandler(this.toolStripButtonRemove_Click);
			toolStripButtonAddDialOut.Click += new EventHandler(this.toolStripButtonAdd_Click);
			toolStripButtonRemoveDialOut.Click += new EventHandler(this.toolStripButtonRemove_Click);
			toolStripButtonDialInUp.Click += new EventHandler(this.toolStripButtonDialUp_Click);
			toolStripButtonDialOutUp.Click += new EventHandler(this.toolStripButtonDialUp_Click);
			toolStripButtonDialInDown.Click += new EventHandler(this.toolStripButtonDialDown_Click);
			toolStripButtonDialOutDown.Click += new EventHandler(this.toolStripButtonDialDown_Click);
		}

		/// <summary>
		/// Counts the container objects that implement IiStarController, have ControllerType
		/// iStarPro and are not marked for deletion. For example, two iStarPro controllers with one
		/// marked for deletion give 1. Objects that are not controllers fail the cast and are
		/// skipped.
		/// </summary>
		private int CountActiveiSTARProControllers()
		{
			int activeControllers = 0;

			foreach(IDataServiceObject tempObject in this._cluster.Container)
			{
				IiStarController tempController = tempObject as IiStarController;

				if (tempController != null && tempController.ControllerType == ControllerTypes.iStarPro && !tempController.MarkForDeletion)
				{
					activeControllers++;
				}
			}

			return activeControllers;
		}

		/// <summary>
		/// Does nothing unless at least one dial-in row is selected. For each selected row, it
		/// finds the incoming Dialup whose HostPhoneID and OrderQualifier match that row. An
		/// unsaved Dialup (ObjectID int.MinValue) is removed from the container, while a saved one
		/// (ObjectID &gt; 0) is only marked for deletion. The remaining rows are then renumbered.
		/// </summary>
		private void HandleRemoveDialIn()
		{
			if (dataGridViewDialIn.SelectedRows.Count > 0)
			{
				Cursor.Current = Cursors.WaitCursor;
				List<Dialup> dialupsNotSaved = new List<Dialup>();
				// Indexes are captured before any row is removed, because removing a row shifts
				// the indexes of later rows. A Dialup's OrderQualifier is compared against the
				// position its row had when the removal started.
				Dictionary<DataGridViewRow, int> originalRowIndexes = new Dictionary<DataGridViewRow, int>();

				foreach (DataGridViewRow row in dataGridViewDialIn.SelectedRows)
				{
					originalRowIndexes[row] = row.Index;
				}

				foreach (DataGridViewRow selectedRow in dataGridViewDialIn.SelectedRows)
				{
					HostPhone dialupHostPhone = (HostPhone)selectedRow.Tag;
					string phoneName = dialupHostPhone.Name;
					int phoneOrderQualifier = originalRowIndexes[selectedRow];

					foreach (IDataServiceObject dataServiceClusterItem in (this._cluster.Container))
					{
						if (dataServiceClusterItem is Dialup)
						{
							Dialup clusterDialup = dataServiceClusterItem as Dialup;

							if (clusterDialup != null && clusterDialup.Direction == DialupDirectionValue.In && clusterDialup.HostPhoneID == dialupHostPhone.ObjectID)
							{
								// Matching needs both the phone ID and the order, so only the
								// Dialup at that grid position is affected when the same host
								// phone appears in more than one row.
								if (clusterDialup.ObjectID == int.MinValue && clusterDialup.OrderQualifier == phoneOrderQualifier)
								{
									dialupsNotSaved.Add(clusterDialup);
								}
								else 
									if (clusterDialup.ObjectID > 0 && clusterDialup.OrderQualifier == phoneOrderQualifier)
								{
									clusterDialup.MarkForDeletion = true;
								}
							}
						}
					}

					dataGridViewDialIn.Rows.Remove(selectedRow);

					// Unsaved dial-ups are removed only after the container loop has finished,
					// because removing items while enumerating the container would break the
					// enumeration. The list is cleared after each row so the next selected row
					// starts empty.
					foreach (Dialup dialupToRemove in dialupsNotSaved)
					{
						this._cluster.Container.Remove(dialupToRemove);
					}

					dialupsNotSaved.Clear();
				}

				// Renumbering: each remaining row's current index becomes the OrderQualifier of
				// both its HostPhone and its matching incoming Dialup. For example, with rows A,
				// B, C where B is removed, C moves from 2 to 1, so C's phone and Dialup get
				// OrderQualifier 1.
				foreach (DataGridViewRow dataGridViewRow in dataGridViewDialIn.Rows)
				{
					int dataGridViewIndex = dataGridViewRow.Index;
					HostPhone tempHostPhone = (HostPhone)dataGridViewRow.Tag;
					string tempHostPhoneName = tempHostPhone.Name;
					int tempHostPhoneOrder = tempHostPhone.OrderQualifier;

					if (tempHostPhone != null)
					{
						foreach (IDataServiceObject dataServiceClusterItem in (this._cluster.Container))
						{
							if (dataServiceClusterItem is Dialup)
							{
								Dialup dialup = dataServiceClusterItem as Dialup;

								if (dialup != null && !dialup.MarkForDeletion && dialup.Direction == DialupDirectionValue.In)
								{
									// A Dialup with no HostPhoneID cannot be matched by ID, so it
									// is matched by the phone's previous OrderQualifier. The
									// continue skips the ID comparison, which could never succeed
									// for such a Dialup.
									if (dialup.HostPhoneID == int.MinValue)
									{
										if (dialup.OrderQualifier == tempHostPhoneOrder)
										{
											dialup.OrderQualifier = dataGridViewIndex;
											tempHostPhone.OrderQualifier = dataGridViewIndex;
										}

										continue;
									}

									if (dialup.HostPhoneID == tempHostPhone.ObjectID)
									{
										dialup.OrderQualifier = dataGridViewIndex;
										tempHostPhone.OrderQualifier = dataGridViewIndex;
									}
								}
							}
						}
					}
				}

				// Applies the same button rule as initialization: Remove is disabled when the grid
				// is empty and Add is disabled at 8 rows.
				if (dataGridViewDialIn.Rows.Count == 0)
				{
					this.toolStripButtonRemoveDialIn.Enabled = false;
					this.toolStripButtonAddDialIn.Enabled = true;
				} 
				else 
					if (dataGridViewDialIn.Rows.Count > 0 && dataGridViewDialIn.Rows.Count < 8)
					{
						this.toolStripButtonAddDialIn.Enabled = true;
						this.toolStripButtonRemoveDialIn.Enabled = true;
					}
					else 
						if (dataGridViewDialIn.Rows.Count == 8)
						{
							this.toolStripButtonRemoveDialIn.Enabled = true;
							this.toolStripButtonAddDialIn.Enabled = false;
						}

				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Subscribes selectionControlPeriodicDialSchedule_AcceptHandler to the schedule selector's
		/// AcceptHandler event. It is called once from InitializeDialupConfigurationTab.
		/// </summary>
		private void RegisterPeriodicTabHandlers()
		{
			this.selectionControlPeriodicDialSchedule.AcceptHandler += new EventHandler(selectionControlPeriodicDialSchedule_AcceptHandler);
		}
	}
}
