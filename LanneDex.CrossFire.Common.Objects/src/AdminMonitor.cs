using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.Objects
{
   /// <summary>
   /// A monitor that is used during installation/startup when there are no
   /// appropriate monitors in the system yet.
   /// </summary>
   [ConfigurableClass(IsExportable = false, IsGroupable = false, IsMapable = false)]
   [CanMonitor(false)]
   [ClassDescription(typeof(AdminMonitor), "AdminMonitorDescription")]
   [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
   public class AdminMonitor
   {
   }
}
