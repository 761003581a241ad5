using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;
				
namespace LanneDex.NextGen.Server.AssaDriverService
{
   partial class WindowsServiceInstaller
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private IContainer components = null;

      private ServiceInstaller serviceInstaller;
      private ServiceProcessInstaller processInstaller;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.serviceInstaller = new ServiceInstaller();
 			this.processInstaller = new ServiceProcessInstaller();
			// 
         // serviceInstaller
         // 
         this.serviceInstaller.Description =
            "Windows Service for Dranotra Controls GalveLio Service";
         this.serviceInstaller.DisplayName =
            "Dranotra Controls GalveLio Service";
         this.serviceInstaller.ServiceName = "CrossFireGalveLioService";
         this.serviceInstaller.ServicesDependedOn = 
            new String[] {"CrossFireServerComponentFramework"};
         // 
         // processInstaller
         // 
         // The services run under the system account (localSystem)
         this.processInstaller.Account = ServiceAccount.LocalSystem;
         this.processInstaller.Password = null;
         this.processInstaller.Username = null;
         // 
         // WindowsServiceInstaller
         // 
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {this.serviceInstaller, this.processInstaller});
      }

      #endregion
   }
}
