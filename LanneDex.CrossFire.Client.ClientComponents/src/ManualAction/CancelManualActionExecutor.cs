/*
 * Cancels the manual actions selected in a client component, and decides whether the Cancel
 * command appears on that component's context menu. The context-menu check loads each selected
 * manual action and rejects latch, unlatch and latch-style toggle actions. For the rest it asks
 * whether the current operator has rights through the executor that runs that kind of action on
 * its target, and checks every member when the target is a group. Execute first passes the
 * manual-action challenge, then marks each retrieved action Canceled and persists it, collecting
 * failures in a progress and error dialog. The event-handler overload disposes and clears the
 * component afterwards, so ClientComponent must be assigned again before the executor is used once
 * more.
 */
using System;
using System.Net.Sockets;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using ComponentsManager = LanneDex.CrossFire.Client.Core.ClientComponentsManager;

namespace LanneDex.CrossFire.Client.ClientComponents.ManualAction
{
  /// <summary>
  /// Run Manual Action Cancel.
  /// </summary>
  public class CancelManualActionExecutor : IExecutor
  {
    /// <summary>
    /// Static, so one switch is shared by every instance; it gates the verbose cancel message and
    /// the error lines written in the catch blocks.
    /// </summary>
    private static TraceSwitch _trace = new TraceSwitch("Manual Action Cancel Executor", "Manual Action Cancel Executor Trace switch");
    /// <summary>
    /// Source of the selection: ShowOnContextMenu and Execute read its DataObjectKeys, so it has to
    /// be assigned through ClientComponent before either is used.
    /// </summary>
    private IClientComponent _component = null;
    /// <summary>
    /// Lives for one Execute call only: it is created when the operator may cancel, then disposed
    /// and cleared at the end of that call.
    /// </summary>
    private MultipleErrorDialog _errorDialog = null;
    
    #region IExecutor Members

    /// <summary>
    /// Executor display name.
    /// </summary>
    public string DisplayName
    {
      // The same localized text is also inserted into the cannot-execute messages built in
      // Execute.
      get { return Properties.Resources.Cancel; }
    }

    /// <summary>
    /// The icon to be use in context menu.
    /// </summary>
    public Icon DisplayIcon
    {
      get { return null; }
    }


    /// <summary>
    /// Reference to the client componetn
    /// </summary>
    public IClientComponent ClientComponent
    {
      get
      {
        return _component;

      }
      set
      {
        _component = value;
      }
    }

    /// <summary>
    /// Execute the cance.
    /// </summary>
    public void Execute(object sender, EventArgs args)
    {
      // Runs the cancel, then disposes and releases the component; ShowOnContextMenu or Execute
      // would find no component afterwards until ClientComponent is set again.
      Execute(args);

      if (_component != null)
      {
        _component.Dispose();
      }
      _component = null;
    }

    /// <summary>
    /// Run the cancel.
    /// </summary>
    public object Execute(EventArgs args)
    {
        // Trace.
        if (_trace.TraceVerbose)
        {
            Trace.WriteLine("Manual action being canceled.");
        }

        // Access tokens requires that challenge operator dialog should be shown.
        if (ManualActionChallenge.Instance.ChallengeOperator() &&
            !ManualActionChallenge.Instance.PerformChallenge(this))
        {
            return null;
        }

        // Can execute the operator.
        if (ComponentsManager.TheCurrentOperator.CanExecute(this))
        {
            // One dialog tracks the whole batch: ItemCount is the number of selected keys, and the
            // loop increments it once for each manual action it actually tries to cancel.
            _errorDialog = new MultipleErrorDialog();
            _errorDialog.ItemCount = _component.DataObjectKeys.Count;
            _errorDialog.Text = "";

            TreeNode errNode = null;

            foreach (ObjectKey ok in _component.DataObjectKeys)
            {
                // Checked before each key, so pressing Cancel on the dialog stops the remaining
                // keys; actions already persisted stay canceled.
                if (_errorDialog.DialogResult == DialogResult.Cancel)
                {
                    break;
                }

                try
                {
                    object retrievedObject = ClientServerConnection.Instance.FindObject(ok);
                    IManualAction manualAction = (retrievedObject as IManualAction);
                    ServerResult res;

                    // Only the first item of the action's container is inspected; when it
                    // describes a manual action aimed at a Group, the operator must confirm, and
                    // answering No skips just this key.
                    if (manualAction != null && manualAction.Container.Count > 0)
                    {
                        IActionItem item = manualAction.Container[0] as IActionItem;

                        if (item != null && item.SourceType == typeof(LanneDex.CrossFire.Common.Objects.ManualAction) &&
                             item.TargetType == typeof(Group))
                        {
                            string header = CrossFire.Client.ClientComponents.Properties.Resources.CancelingGroupManualActionTitle;
                            string message = CrossFire.Client.ClientComponents.Properties.Resources.CancelingGroupManualAction;
                            DialogResult result = MessageBox.Show(message, header, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (result == DialogResult.No)
                                continue;
                        }
                    }

                    // Keys that do not resolve to a manual action are skipped with no error entry
                    // and no increment.
                    if (manualAction == null)
                        continue;

                    // The error node is added before the persist so that any exception caught
                    // below is attached under this action's entry.
                    errNode = _errorDialog.AddError(CrossFire.Client.ClientComponents.Properties.Resources.CancelManualAction, null);
                    _errorDialog.Increment();

                    // The status is changed on the retrieved object and then sent to the server
                    // together with the current operator's data service object.
                    manualAction.Status = ManualActionStatus.Canceled;
                    res = ClientServerConnection.Instance.PersistObject(manualAction, ComponentsManager.TheCurrentOperator.DataServiceObject);
                }
                catch (SocketException s)
                {
                    // A socket error ends the whole batch; the other exception types caught below
                    // show the error and move on to the next key.
                    _errorDialog.AddExceptionError(errNode, s);
                    _errorDialog.Show(_component.ViewUserInterface);

                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("Lost connection to the server");
                    }
                    break;
                }
                catch (ArgumentException a)
                {
                    _errorDialog.AddExceptionError(errNode, a);
                    _errorDialog.Show(_component.ViewUserInterface);

                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("The" + _component.GetType().ToString() + "is invalid");
                    }
                }
                catch (DataServiceException d)
                {
                    _errorDialog.AddExceptionError(errNode, d);
                    _errorDialog.Show(_component.ViewUserInterface);

                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(d.ToString() + (d.InnerException == null ? "" : d.InnerException.ToString()));
                    }
                }
                catch (InvalidOperationException i)
                {
                    _errorDialog.AddExceptionError(errNode, i);
                    _errorDialog.Show(_component.ViewUserInterface);

                    if (_trace.TraceError)
                    {
                        Trace.WriteLine(i.ToString() + (i.InnerException == null ? "" : i.InnerException.ToString()));
                    }
                }
            }
        }
        else if (ClientComponent.DataObjectKeys.Count > 0)
        {
            // Operator lacks the right: the message names the action, the first selected object's
            // "Name" property and the operator.
            IDataServiceObject dsObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject((ObjectKey)ClientComponent.DataObjectKeys[0]));

            string message = String.Format(CrossFire.Client.ClientComponents.Properties.Resources.MANUAL_ACTION_CANCEL_CANNOT_EXECUTE, DisplayName, dsObject.Property["Name"], ComponentsManager.TheCurrentOperator.DataServiceObject.Name);
            MessageBox.Show(message, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ManualActionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        else
        {
            // With no selection, only the action and operator names go into the message.
            string message = String.Format(CrossFire.Client.ClientComponents.Properties.Resources.MANUAL_ACTION_CANCEL_CANNOT_EXECUTE_NO_OBJECTS, DisplayName, ComponentsManager.TheCurrentOperator.DataServiceObject.Name);
            MessageBox.Show(message, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ManualActionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // Reached on every path past the challenge, including a refusal, so the challenge is ended
        // before the dialog is released.
        ManualActionChallenge.Instance.EndChallenge();
        if (_errorDialog != null) _errorDialog.Dispose();
        _errorDialog = null;

        return null;
    }

    /// <summary>
    /// Looks up the client component registered for the target type and returns the first of its
    /// executors that is a ManualActionExecutor whose Action has exactly the given runtime type, so
    /// subclasses do not match. Returns null when there is no component or no such executor. The
    /// executor found is the one whose rights decide whether the action may be canceled.
    /// </summary>
    private IExecutor GetExecutorFromAction(System.Type targetType, System.Type actionObjectType)
    {
      IClientComponent component = ClientComponentsManager.GetComponent(targetType, true);

      if (component != null)
      {
        foreach (IExecutor executer in component.Executors.Values)
        {
          if (executer is ManualActionExecutor)
          {
            ICauseListAction action = (executer as ManualActionExecutor).Action;

            if (action.GetType() == actionObjectType)
            {
              return executer;
            }
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Resolves the group, then requires the current operator to hold the right through the
    /// matching executor on every member, each loaded as the group's member type; the first refusal
    /// gives false. A missing executor also gives false, while a group key that does not resolve
    /// leaves the result true. Example: for three members where only the first two are allowed, the
    /// loop stops at the third and returns false.
    /// </summary>
    private bool CanDoForGroup(System.Type groupType, System.Type actionObjectType, ObjectKey groupKey)
    {
      bool valid = true;
      System.Type targetType = null;

      IGroup group = ClientServerConnection.Instance.FindObject(groupKey, true) as IGroup;
      if (group != null)
      {
        targetType = group.GroupType;
        IClientComponent component = ClientComponentsManager.GetComponent(targetType, true);

        IExecutor executer = GetExecutorFromAction(targetType, actionObjectType); //get executor that triggers action and regulates operator rights

        if (executer == null)
        {
          valid = false;
        }
        else
        {
          foreach (GroupMember a in group.Container)
          {
            // Members carry only an ID, so the key is built from the group's member type; the
            // loaded object's own key is then passed to CanDo.
            ObjectKey targetKey = new ObjectKey(targetType, a.TargetObjectID);
            IDataServiceObject targetObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(targetKey));
            targetKey = targetObject.ObjectKey;

            if (!ComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), executer.ClientComponent.ComponentType, executer.GetType().ToString(), targetObject.ObjectKey))
            {
              valid = false;
              break;
            }
          }
        }
      }

      return valid;
    }

    /// <summary>
    /// Display this executor on the context menu?
    /// </summary>
    public  bool ShowOnContextMenu
    {
        get
        {
            // Error handle..
            if (_component.DataObjectKeys == null || _component.DataObjectKeys.Count < 1)
            {
                return false;
            }

            // Not reset per key: a key that never reaches a rights check (not a manual action, no
            // items, or an unresolved non-group target) keeps the previous key's result. For the
            // first key, that result is false.
            bool candoManAct = false;

            foreach (ObjectKey ok in _component.DataObjectKeys)
            {
                IManualAction manualAction = (ClientServerConnection.Instance.FindObject(ok) as IManualAction);

                if (manualAction != null && manualAction.Container.Count > 0)
                {
                    IActionItem item = manualAction.Container[0] as IActionItem;

                    if (item != null && item.SourceType == typeof(LanneDex.CrossFire.Common.Objects.ManualAction))
                    {
                        // Latch and unlatch actions, and toggle actions whose ActionTypeString is
                        // "Latch Event", cannot be canceled; one such key hides the command for
                        // the whole selection.
                        if (item.ActionType == "LanneDex.CrossFire.Common.Actions.LatchEvent" ||
                           item.ActionType == "LanneDex.CrossFire.Common.Actions.UnlatchEvent" ||
                           (item.ActionType == "LanneDex.CrossFire.Common.Actions.ToggleEvent" &&
                           item.ActionTypeString == "Latch Event"))
                        {
                            //Can not Cancel Lathc/Unlatch/Toggle Event Actions
                            return false;
                        }

                        // The key is built from the item's target and replaced by the loaded
                        // object's own key when it resolves, since that is the key the rights
                        // checks receive.
                        ObjectKey targetKey = new ObjectKey(item.TargetType, item.TargetID);
                        IDataServiceObject targetObject = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(targetKey));
                        if (targetObject != null)
                            targetKey = targetObject.ObjectKey;

                        //Only if the manual action target is a group do we need to check all members.
                        if (item.TargetType == typeof(Group))
                        {
                            // A group target is allowed only when the operator may act on every
                            // member.
                            candoManAct = CanDoForGroup(item.TargetType, item.ActionObject.GetType(), targetKey);
                        }
                        else if (targetObject != null)
                        {
                            //get executor that triggers action and regulates operator rights
                            IExecutor executer = GetExecutorFromAction(item.TargetType, item.ActionObject.GetType());

                            if (executer != null)
                            {
                                IClientComponent component = ClientComponentsManager.GetComponent(item.TargetType, true);
                                // The rights check is keyed on the target component's type name,
                                // the executor's component type, the executor's type name and the
                                // target object's key.
                                candoManAct = ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), executer.ClientComponent.ComponentType, executer.GetType().ToString(), targetObject.ObjectKey);
                            }
                        }
                    }
                }

                // Any key that ends without permission hides the command, so true is returned only
                // after every key passed.
                if (!candoManAct)
                {
                    return false;
                }

            }

            return candoManAct;
        }
    }

    /// <summary>
    /// Display a sparator for this executor on the context menu?
    /// </summary>
    public bool Separator
    {
        get
        {
            return true;
        }
    }



    #endregion

  }
}
