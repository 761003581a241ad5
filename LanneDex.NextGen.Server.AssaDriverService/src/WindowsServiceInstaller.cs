/*
 * Registers the service for installutil, re-checking at install time whether the
 * CrossFireServerComponentFramework service exists on the machine.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace LanneDex.NextGen.Server.AssaDriverService
{
	/// <summary>
	/// This is just the windows service installer class that we will call using installutil 
	/// </summary>
	[RunInstaller(true)]
    public partial class WindowsServiceInstaller : Installer
    { 
		public WindowsServiceInstaller()
        {
            InitializeComponent();
			string[] servicesDependedOn = new string[1];
			ServiceController[] services = ServiceController.GetServices();
			foreach (ServiceController service in services) {
				if (service.ServiceName == "CrossFireServerComponentFramework")
				{
					servicesDependedOn[0] = service.ServiceName;
					break;
				}
			}
			
			// If that service is not found, the dependency list set in InitializeComponent is left
			// unchanged.
			if (servicesDependedOn[0] != null)
			{
				this.serviceInstaller.ServicesDependedOn = servicesDependedOn;
			}
        }
    }
}
