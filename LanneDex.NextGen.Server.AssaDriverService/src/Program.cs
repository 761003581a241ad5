using System.ServiceProcess;

namespace LanneDex.NextGen.Server.AssaDriverService
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		static void Main()
		{
			ServiceBase[] ServicesToRun;
			ServicesToRun = new ServiceBase[] 
			{ 
				new WindowsService() 
			};
			// Blocks until the service stops. WindowsService is the only service in this process.
			ServiceBase.Run(ServicesToRun);
		}
	}
}
