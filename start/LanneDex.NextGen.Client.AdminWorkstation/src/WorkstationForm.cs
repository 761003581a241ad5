using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.AdminWorkstation
{
    /// <summary>
    /// The client's main window: the configuration (navigation and tabs) of the Administration Workstation, or,
    /// when the program runs as the Monitoring Station, the operator's monitoring layouts.
    /// </summary>
    internal class WorkstationForm : MainForm
    {
        private readonly int? _monitorNumber;

        /// <param name="monitorNumber">The Monitoring Station's monitor whose layouts are shown; null shows all.</param>
        public WorkstationForm(int? monitorNumber)
        {
            _monitorNumber = monitorNumber;
            Text = Application.ProductName;
            WindowState = FormWindowState.Maximized;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The content is made once the window is open: it reads the screen's scale from the open form.
            Control content;
            if (MultiVersionEnvironmentHelper.IsClientMonitoringStation())
            {
                content = new ApplicationLayoutsContainer { MonitorInstance = _monitorNumber };
            }
            else
            {
                content = new ConfigurationControl();
            }
            content.Dock = DockStyle.Fill;
            Controls.Add(content);

            base.OnLoad(e);
        }
    }
}
