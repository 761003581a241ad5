using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
  /// <summary>
  /// Placeholder shown in a layout's tab while the layout's server is not connected. It checks the
  /// server now and then; once connected it reads the layout, builds the layout's viewer and hands
  /// both to the initializer, which puts the viewer in the placeholder's place.
  /// </summary>
  public class ConnectionDelayControl : UserControl
  {
    /// <summary>
    /// Puts the viewer built for the target object in place of the placeholder (the sender).
    /// </summary>
    public delegate void ControlInitializer(object sender, Control viewControl, IDataServiceObject targetObject);

    private const int RetryInterval = 5000;

    private readonly ObjectKey _layoutKey;
    private readonly ControlInitializer _initializer;
    private readonly Timer _retryTimer = new Timer();

    public ConnectionDelayControl(ObjectKey layoutKey, ControlInitializer initializer)
    {
      _layoutKey = layoutKey;
      _initializer = initializer;

      Label message = new Label();
      message.Dock = DockStyle.Fill;
      message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      message.Text = Resources.ConnectionDelayControlWaiting;
      Controls.Add(message);

      _retryTimer.Interval = RetryInterval;
      _retryTimer.Tick += new EventHandler(RetryTimer_Tick);
      _retryTimer.Start();
    }

    private void RetryTimer_Tick(object sender, EventArgs e)
    {
      _retryTimer.Stop();
      if (!TryInitialize() && !IsDisposed)
      {
        _retryTimer.Start();
      }
    }

    /// <summary>
    /// Builds the viewer once the layout's server is connected; false while it is not, or while the
    /// layout or its viewer cannot be had yet.
    /// </summary>
    private bool TryInitialize()
    {
      try
      {
        ISelectedObjectContext context = new SelectedObjectContext(_layoutKey, ObjectSelectionOperation.Connect);
        if (!RouterUtilities.IsServerConnected(context.ResponsibleApplicationServer))
        {
          return false;
        }

        IDataServiceObject layout;
        using (new ContextActivator<ISelectedObjectContext>(context))
        {
          layout = ClientServerConnection.Instance.FindObject(_layoutKey) as IDataServiceObject;
        }
        IClientComponent component = ClientComponentsManager.GetComponent(_layoutKey.ClassType);
        if (layout == null || component == null)
        {
          return false;
        }

        component.DataObjectKeys.Clear();
        component.DataObjectKeys.Add(_layoutKey);
        Control viewControl = component.ViewUserInterface;
        if (viewControl == null)
        {
          return false;
        }

        _initializer(this, viewControl, layout);
        return true;
      }
      catch (Exception)
      {
        return false;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        _retryTimer.Stop();
        _retryTimer.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
