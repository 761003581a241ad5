/*
 * Configures an action that runs an export. It holds a RunExportCommand, builds an editor control
 * bound to that command on first use, and builds a summary by looking up the referenced export
 * through the client-server connection. On a partitioned system the summary also gives the
 * export's partition name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Actions
{
	public class RunExportAction : IActionConfiguration, IDisposable
	{
		private RunExportControl _control;

		private string _details;

		private RunExportCommand _action = new RunExportCommand();

		public Control Editor
		{
			get
			{
				if (_control == null)
				{
					// Built once and reused. It gets the same command instance, so edits made in
					// the editor change _action directly.
					_control = new RunExportControl(_action);
				}
				return _control;
			}
		}

		public string Details
		{
			get
			{
				_details = string.Empty;
				IDataServiceObject dataServiceObject = null;
				if (_action != null)
				{
					// The export is looked up by ExportID on every read of the summary.
					dataServiceObject = (LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(Export), _action.ExportID) as IDataServiceObject);
				}
				if (dataServiceObject != null)
				{
					if (!Utility.IsPartitionedSystem())
					{
						_details = dataServiceObject.ToString();
					}
					else
					{
						// Unlike PlaySound, PartitionID is read without first checking that the
						// property exists.
						int partitionId = (int)dataServiceObject.Property["PartitionID"];
						LanneDex.CrossFire.Common.Objects.Partition partition = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.Partition), partitionId, false) as LanneDex.CrossFire.Common.Objects.Partition;
						// If the partition is not found, the summary falls back to the export's
						// own text.
						if (partition != null)
						{
							_details = string.Format(Properties.Resources.NameAndPartition, dataServiceObject.ToString(), partition.Name);
						}
						else
						{
							_details = dataServiceObject.ToString();
						}
					}
				}
				else if (_action.ExportID != 0)
				{
					// The export was not found although an ID is set. An ExportID of 0 leaves the
					// summary empty.
					_details = Properties.Resources.NoPrivilege;
				}
				return _details;
			}
		}

		public IActionExecutor ActionObject
		{
			get
			{
				return _action;
			}
			set
			{
				// Any executor that is not a RunExportCommand leaves _action null.
				_action = value as RunExportCommand;
			}
		}

		public RunExportAction()
		{
			// Stamps the command with this class's full name.
			_action.ConfigurationType = typeof(RunExportAction).FullName;
			ActionObject = _action;
		}

		public bool Saving()
		{
			// Saving is never blocked.
			return true;
		}

		public void Dispose()
		{
			if (_control != null)
			{
				_control.Dispose();
			}
			// Clearing the field makes a later Editor read build a new control.
			_control = null;
			GC.SuppressFinalize(this);
		}
	}
}
