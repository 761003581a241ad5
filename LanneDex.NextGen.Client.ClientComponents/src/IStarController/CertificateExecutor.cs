using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
  /// <summary>
  /// Approve and deny differ only in the request value they write, their menu text, and the
  /// separator flag.
  /// </summary>
  public class ApproveCertificateExecutor : CertificateExecutor
  {
    public ApproveCertificateExecutor()
      : base(CertificateSigningRequest.APPROVE_REQUEST, Properties.Resources.ApproveCertificateRequest, true)
    {
    }
  }

  public class DenyCertificateExecutor : CertificateExecutor
  {
    public DenyCertificateExecutor()
      : base(CertificateSigningRequest.DENY_REQUEST, Properties.Resources.DenyCertificateRequest, false)
    {
    }
  }

  public class CertificateExecutor : IExecutor
  {
    /// <summary> Approve Certificate request executor - Trace switch </summary>
    private static TraceSwitch _trace = new TraceSwitch("Accept/Reject certificate", "Accept/Reject certificate executor Trace switch");

    /// <summary> Client component </summary>
    private IClientComponent _component;

    private CertificateSigningRequest _request;

    private bool _separator;

    private string _displayName;

    /// <summary>
    /// The request value passed here is written unchanged to the controller's certificate signing
    /// status when the action runs.
    /// </summary>
    public CertificateExecutor(CertificateSigningRequest request, string displayName, bool separator)
    {
      this._request = request;
      this._displayName = displayName;
      this._separator = separator;
    }

    /// <summary>
    /// Gets the menu text
    /// </summary>
    public string DisplayName
    {
      get
      {
        return this._displayName;
      }
    }

    /// <summary>
    /// Gets or sets the client component associated with the menu
    /// </summary>
    public IClientComponent ClientComponent
    {
      get { return _component; }
      set { _component = value; }
    }

    /// <summary>
    /// Gets the icon associated with the command menu
    /// </summary>
    public Icon DisplayIcon
    {
      get { return null; }
    }

    /// <summary>
    /// Executes a menu action
    /// </summary>
    /// <param name="sender">The object that raised the event</param>
    /// <param name="args">Event arguments</param>
    public void Execute(object sender, EventArgs args)
    {
      Execute(args);
    }

    /// <summary>
    /// Executes a menu action
    /// </summary>
    /// <param name="args">Event arguments</param>
    /// <returns>Result for the command</returns>
    public object Execute(EventArgs args)
    {
      if (_trace.TraceVerbose)
      {
        Trace.WriteLine("Executing Approve certificate request");
      }

      // Ensure that executor thread has a valid operator, otherwise request challenge from user
      if (ManualActionChallenge.Instance.ChallengeOperator() && !ManualActionChallenge.Instance.PerformChallenge(this))
      {
        return null;
      }

      // Ensure that current operator can execute this action, otherwise abort
      if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
      {
        // Only the first selected key is used. Menu visibility already limits the selection to one
        // key whose request is in progress.
        iStarController controller = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey, false) as iStarController;
        if (controller != null)
        {
          controller.CertificateSigningStatus = this._request;

          ServerResult res = ClientServerConnection.Instance.PersistObject(controller, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
          // This assumes PersistObject never returns null. Only faults are shown to the operator;
          // an exception set on the result is not reported here.
          if (res.Fault != null)
          {
            // Since server saves are always one on the client stand then present fault to the user with a message
            LanneDex.CrossFire.Common.Core.CrossFireServiceFault fault = res.Fault;
            if (fault != null)
            {
              MessageBoxOptions options = CultureInfo.CurrentCulture.TextInfo.IsRightToLeft
                ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign
                : 0;

              // Both branches of this expression give fault.Message, so a null message reaches the
              // box unchanged.
              MessageBox.Show(fault.Message == null ? fault.Message : fault.Message, Properties.Resources.Error,
                  MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, options);
            }

            if (_trace.TraceError)
            {
              Trace.WriteLine("Object could not be saved");
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Gets a value indicating whether the command action should appear as a context menu selection
    /// </summary>
    public bool ShowOnContextMenu
    {
      get
      {
        // Check that a single component object key is selected and not a group
        bool showOnContext = this._component.DataObjectKeys != null && this._component.DataObjectKeys.Count == 1 && ((_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group));
        if (showOnContext)
        {
          var objKey = (this._component.DataObjectKeys[0] as ObjectKey);
          // The status is read from the key's cached property bag, not from the server, so the
          // item appears only while a signing request is in progress according to that cache.
          showOnContext &= objKey.ContainsProperty<CertificateSigningRequest>("CertificateSigningStatus") && ((CertificateSigningRequest)objKey.Tag["CertificateSigningStatus"] == CertificateSigningRequest.IN_PROGRESS);
        }

        return showOnContext;
      }
    }

    /// <summary>
    /// Gets a value indicating whether a separator should be drawn in a command menu
    /// </summary>
    public bool Separator
    {
      get { return this._separator; }
    }
  }
}
