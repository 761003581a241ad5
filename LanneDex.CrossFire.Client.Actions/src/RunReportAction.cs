/*
 * Wraps a RunReportCommand so the client can edit, describe and save a report-running action
 * through IActionConfiguration. Editor builds one control around the shared command and caches it.
 * Before that first build, if the command has no export settings, it tries to seed them from the
 * user's stored export setting text. A failed deserialization is only traced. Details resolves the
 * referenced report through the shared server connection and appends the partition name on
 * partitioned systems. Dispose releases the cached control.
 */
namespace LanneDex.CrossFire.Client.Actions
{
  using System;
  using System.Windows.Forms;
  using System.Diagnostics;
  using System.IO;
  using LanneDex.CrossFire.Common.Actions;
  using LanneDex.CrossFire.Common.Interfaces;
  using LanneDex.CrossFire.Common.Objects;
  using LanneDex.CrossFire.Common.Misc;
  using LanneDex.CrossFire.Common.ClientInterfaceLayer;
  using LanneDex.CrossFire.Common.ReportServiceLayer;
  using LanneDex.CrossFire.Client.ClientComponents.Reports;

  /// <summary>
  /// Description of the RunReportAction.
  /// </summary>
  public class RunReportAction : IActionConfiguration, IDisposable
  {
    private RunReportActionControl _control;
    private string _details;
    private RunReportCommand _action = new RunReportCommand();

    ///<summary>
    /// Actions constructor.
    ///</summary>
    public RunReportAction()
    {
      // The command carries the full name of this wrapper type in ConfigurationType.
      _action.ConfigurationType = typeof(RunReportAction).FullName;
      this.ActionObject = _action;
    }


    /// <summary>
    /// Gets the action editor.
    /// </summary>
    public Control Editor
    {
      get
      {
        if (_control == null)
        {
          // Only a command without export settings gets defaults; settings already on the command
          // are left untouched.
          ReportExportSerializer re = _action.ReportExportObj;
          if (re == null)
          {
            UserReportSettings ur = new UserReportSettings();
            String strReportConfig = ur.ReportExportSetting;
            // A null or empty stored setting skips loading, leaving ReportExportObj null.
            if (strReportConfig != null && strReportConfig.Length > 0)
            {
              Trace.WriteLine(String.Format("strReportConfig = {0}", strReportConfig));
              using (StringReader sr = new StringReader(strReportConfig))
              {
                try
                {
                  // Deserializes the stored text straight into the command's export settings,
                  // which the control then receives.
                  _action.ReportExportObj = (ReportExportSerializer)ReportExportSerializer.Serializer.Deserialize(sr);
                }
                catch (Exception ex)
                {
                  // On failure only the message is traced; ReportExportObj stays null and the
                  // editor still opens.
                  Trace.WriteLine(String.Format("Editor got exception = {0}", ex.Message));
                }
              }
            }
          }
          // The control is built whether or not defaults were loaded, and it is given the command
          // by reference.
          _control = new RunReportActionControl(_action);
        }
        return _control;
      }
    }

    /// <summary>
    /// Gets the details for the control.
    /// </summary>
    public string Details
    {
      get
      {
        // Reset on every read, so the text always follows the current ReportID.
        _details = string.Empty;
        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject idso = ClientServerConnection.Instance.FindObject(typeof(Report), _action.ReportID) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
        if (idso != null)
        {
          if (!LanneDex.CrossFire.Common.Misc.Utility.IsPartitionedSystem())
          {
            _details = idso.ToString();
          }
          else
          {
            // Expects the report object to expose PartitionID as a boxed int; a missing or non-int
            // value makes this cast throw.
            int partitionID = (int)idso.Property["PartitionID"];
            Partition p = ClientServerConnection.Instance.FindObject(typeof(Partition), partitionID, false) as Partition;
            if (p != null)
            {
              _details = string.Format(Properties.Resources.NameAndPartition, idso.ToString(), p.Name);
            }
            else
            {
              // If the partition cannot be found, the plain report name is shown.
              _details = idso.ToString();
            }
          }
        }
        else if (_action.ReportID != 0)
        {
          // A ReportID of 0 leaves Details empty; a nonzero ID whose lookup returned nothing is
          // shown with the NoPrivilege text.
          _details = Properties.Resources.NoPrivilege;
        }

        return _details;
      }
    }

    /// <summary>
    /// Gets or sets the Action executor object.
    /// </summary>
    public IActionExecutor ActionObject
    {
      get { return _action; }
      // Any value that is not a RunReportCommand stores null because of the as cast.
      set { _action = value as RunReportCommand; }
    }

    /// <summary>
    /// Saving
    /// </summary>
    /// <returns>boolean</returns>
    public bool Saving()
    {
      // No checks run before saving, so this always reports success.
      return true;
    }

    /// <summary>
    /// Executes the dispose.
    /// </summary>
    public void Dispose()
    {
      if (_control != null)
      {
        _control.Dispose();
      }
      // Cleared so a later Editor read builds a new control, and reloads default export settings
      // if the command still has none.
      _control = null;
      GC.SuppressFinalize(this);
    }
  }
}
