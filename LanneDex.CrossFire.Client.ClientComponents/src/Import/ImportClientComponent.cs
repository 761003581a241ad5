/*
 * Client component for Import objects. At registration it reshapes the inherited executor set: it
 * removes the view executors and adds import, listening, result-search and partition executors.
 * Each time a menu is built, it narrows which of those entries stay enabled. BuildMenu resolves a
 * single import, either from one loaded data object or from one object key looked up through the
 * server connection. It then gates entries on that import's status, automation mode, source
 * listening flag and the current operator's edit permission, while one static TraceSwitch filters
 * all tracing.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Windows.Forms;
using System.Diagnostics;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
  /// <summary>
  /// Client component for handling Import model class.
  /// </summary>
  [ClientComponentAttribute(typeof(LanneDex.CrossFire.Common.Objects.Import), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Import", ImageResourceName = "SystemActivity256", CategoryLevel = "Configuration")]
  public sealed class ImportClientComponent : PlatformClientComponent
  {
    /// <summary>
    /// Verb passed to every permission check in BuildMenu, so each gated entry requires the
    /// operator's edit right rather than a right specific to that action.
    /// </summary>
    private const string EditVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor";

    /// <summary>
    /// Constructor of ImportClientComponent
    /// </summary>
    public ImportClientComponent()
    {
      XFTrace(TraceLevel.Verbose, "In ImportClientComponent constructor");
    }

    /// <summary>
    /// RegisterExecutors this client to common executors
    /// </summary>
    public override void RegisterExecutors()
    {
      XFTrace(TraceLevel.Verbose, "In ImportClientComponent RegisterExecutors");
      // Base registration runs first because the removals and additions below act on the executor
      // set it fills; removing the view keys only matters for entries the base added.
      base.RegisterExecutors();

      Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
      Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
      Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");

      // Assigned by key rather than added, so this component's delete executor takes the place of
      // whatever is registered under that key.
      Executors["LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor"] = new DeleteExecutor();
      Executors.Add(StartListeningExecutor.MenuID, new StartListeningExecutor());
      Executors.Add(StopListeningExecutor.MenuID, new StopListeningExecutor());
      Executors.Add(ImportOnServerExecutor.MenuID, new ImportOnServerExecutor());
      Executors.Add(ImportExecutor.MenuID, new ImportExecutor());
      Executors.Add(FindImportResultsExecutor.MenuID, new FindImportResultsExecutor());
      Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());
    }

    #region IClientComponent overridden methods
    /// <summary>
    /// BuildMenu method of ImportClientComponent
    /// </summary>
    protected override void BuildMenu(ToolStrip menu)
    {
      base.BuildMenu(menu);
      IImport singleImport = null;
      // The key count is the starting value and is reset to 1 whenever a single import is resolved
      // below; with several keys and no single loaded object, singleImport stays null and nothing
      // below runs.
      int refCount = DataObjectKeys.Count;

      if (DataObjects.Count == 1)
      {
        singleImport = DataObjects[0] as IImport;
        refCount = 1;
      }
      else if (DataObjectKeys.Count == 1)
      {
        // One key and no single loaded object: the import is fetched through the server
        // connection, and a result that is not an IImport leaves the menu as the base built it.
        singleImport = ClientServerConnection.Instance.FindObject(DataObjectKeys[0] as ObjectKey, true) as IImport;
        refCount = 1;
      }

      // Every rule here can only switch entries off: a new value is computed only while the entry
      // is still enabled, so anything the base disabled stays disabled.
      if (singleImport != null)
      {
        // Manual import is offered only for a ManualOnly import that is not currently importing; a
        // PollingOnSchedule import gets the on-server entry below instead, so the two are never
        // both enabled.
        if (menu.Items[ImportExecutor.MenuID].Enabled)
          menu.Items[ImportExecutor.MenuID].Enabled = singleImport.Status != ImportStatus.Importing && singleImport.AutomationMode == ImportAutomationMode.ManualOnly && ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, EditVerb);

        if (menu.Items[ImportOnServerExecutor.MenuID].Enabled)
          menu.Items[ImportOnServerExecutor.MenuID].Enabled = singleImport.Status != ImportStatus.Importing && singleImport.AutomationMode == ImportAutomationMode.PollingOnSchedule && ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, EditVerb);

        if (refCount > 1)
        {
          if (menu.Items[StartListeningExecutor.MenuID].Enabled)
            menu.Items[StartListeningExecutor.MenuID].Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, EditVerb);

          if (menu.Items[StopListeningExecutor.MenuID].Enabled)
            menu.Items[StopListeningExecutor.MenuID].Enabled = ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, EditVerb);
        }
        else if (refCount == 1)
        {
          // Start is offered only while the source is not listening and Stop only while it is,
          // both limited to ListeningOnData imports not currently importing, so at most one of the
          // pair stays enabled.
          if (singleImport.ImportSource != null)
          {
            if (menu.Items[StartListeningExecutor.MenuID].Enabled)
              menu.Items[StartListeningExecutor.MenuID].Enabled = !singleImport.ImportSource.EnableListening && singleImport.Status != ImportStatus.Importing && singleImport.AutomationMode == ImportAutomationMode.ListeningOnData && ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, EditVerb);

            if (menu.Items[StopListeningExecutor.MenuID].Enabled)
              menu.Items[StopListeningExecutor.MenuID].Enabled = singleImport.ImportSource.EnableListening && singleImport.Status != ImportStatus.Importing && singleImport.AutomationMode == ImportAutomationMode.ListeningOnData && ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, EditVerb);
          }
          else
          {
            // With no import source both listening entries are forced off, even if the base left
            // them enabled.
            menu.Items[StartListeningExecutor.MenuID].Enabled = false;
            menu.Items[StopListeningExecutor.MenuID].Enabled = false;
          }
        }
      }
    }
    #endregion IClientComponent overridden methods

    #region UI
    /// <summary>
    /// Edit control of ImportClientComponent
    /// </summary>
    [ClientComponentEditUIAttribute]
    public Control ClientComponentEditUI
    {
      // Each read creates a new ImportEditControl, so every caller receives its own control
      // instance.
      get
      {
        return new ImportEditControl();
      }
    }
    #endregion UI

    #region Tracing
    /// <summary>
    /// One switch, named "ImportComponent", is shared by both trace helpers and all instances; its
    /// level is checked on every call.
    /// </summary>
    private static TraceSwitch _traceSwitch = new TraceSwitch("ImportComponent", "ImportComponent Trace Switch");
    private static void XFFormattedTrace(TraceLevel level, string format, params object[] args)
    {
      bool link;
      // Maps the message level to the matching switch flag; TraceLevel.Off and any other value
      // fall to the default and suppress output.
      switch (level)
      {
        case TraceLevel.Info:
          link = _traceSwitch.TraceInfo;
          break;
        case TraceLevel.Warning:
          link = _traceSwitch.TraceWarning;
          break;
        case TraceLevel.Error:
          link = _traceSwitch.TraceError;
          break;
        case TraceLevel.Verbose:
          link = _traceSwitch.TraceVerbose;
          break;
        default:
          link = false;
          break;
      }
      if (link)
      {
        // Formatting runs only after the level check, so a disabled level costs no string work;
        // invariant culture keeps numbers formatted the same on every machine.
        string message = string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
        Trace.WriteLine(message);
      }
    }

    private static void XFTrace(TraceLevel level, params object[] source)
    {
      bool link;
      switch (level)
      {
        case TraceLevel.Info:
          link = _traceSwitch.TraceInfo;
          break;
        case TraceLevel.Warning:
          link = _traceSwitch.TraceWarning;
          break;
        case TraceLevel.Error:
          link = _traceSwitch.TraceError;
          break;
        case TraceLevel.Verbose:
          link = _traceSwitch.TraceVerbose;
          break;
        default:
          link = false;
          break;
      }
      if (link)
      {
        // Arguments are joined with no separator, so XFTrace(TraceLevel.Verbose, "count=", 3)
        // writes "count=3".
        System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder();
        foreach (object o in source)
        {
          messageBuilder.Append(o.ToString());
        }
        Trace.WriteLine(messageBuilder.ToString());
      }
    }
    #endregion Tracing
  }
}
