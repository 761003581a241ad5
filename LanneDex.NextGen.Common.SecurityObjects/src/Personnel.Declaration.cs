using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Server.DataServiceLayer;
using System.Data.Common;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.SecurityObjects;
using CCUREIDBadgeData;


namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region Personnel class object and its helpers
    /// <summary>
    /// This class contains the actual class object Personnel
    /// </summary>
    public partial class Personnel : DataServiceObject, IPersonnel, IProcessActionable, IImportableEntity
    {
    }
    #endregion
}
