using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Contains all objects and related information that need to be downloaded.
    /// </summary>
    public class DownloadRequiredAction
    {
        #region Private Fields
        private Guid? _dsrGuid = null;
        private string _actionTypeName = null;
        private string _actionTargetValue = null;
        private string _actionTargetPropertyName = null;
        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadRequiredAction"/> class.
        /// </summary>
        /// <param name="dsrGuid">The unique identifier of the DSR that needs to be synchronized.</param>
        public DownloadRequiredAction(Guid dsrGuid)
        {
            _dsrGuid = dsrGuid;

            //Zone/NextGen downloads use Dsr.GUID... causing them to be sent to the wrong queue... Setting this to Priority will force the downlaod request in the correct queue.
            DownloadOption = DownloadOption.Priority;
        }
        #endregion Public Constructors

        #region Public Properties
        /// <summary>
        /// The unique identifier of the DSR that needs to be synchronized.
        /// </summary>
        public Guid DsrGuid
        {
            get
            {
                // Set only when the parameterless path leaves the field null. The constructor
                // always sets it, so reads then stay on the constructor GUID even if Dsr changes
                // later.
                if (_dsrGuid == null)
                    _dsrGuid = Dsr.GUID;

                // Throws NullReferenceException from the line above when neither a GUID nor Dsr
                // was supplied.
                return _dsrGuid.Value;
            }
        }

        /// <summary>
        /// The DSR that needs to be synchronized.
        /// </summary>
        public DoorServiceRouter Dsr { get; set; }

        /// <summary>
        /// The object that was updated and requires download.
        /// </summary>
        /// <remarks>
        /// Used when an object triggers dowload action but the object itself will not be included in download.
        /// </remarks>
        public object DataObject { get; set; }

        /// <summary>
        /// A list of objects that were updated and require download.
        /// </summary>
        public List<object> DataObjects { get; set; }

        public Type DataObjectType
        {
            get
            {
                // DataObject wins over DataObjects, so an action that carries both is routed by
                // the single object's runtime type.
                if (DataObject != null)
                    return DataObject.GetType();

                // Only the first list element decides the type. A null or empty list, or a null
                // first element, yields null, and the dictionary lookup that uses this value then
                // throws.
                return DataObjects?.FirstOrDefault()?.GetType();
            }
        }

        /// <summary>
        /// Holds information about which property was changed and its new value.
        /// </summary>
        public EventArgs Action { get; set; }

        /// <summary>
        /// Hold information about the object that triggered the download and its property that has changed.
        /// </summary>
        public ActionConfigInfo ActionConfigInfo { get; set; }

        /// <summary>
        /// Indicates the <see cref="DownloadOption"/> of the download and which queue it will be added.
        /// </summary>
        /// <remarks>
        /// The default is Priority.
        /// </remarks>
        public DownloadOption DownloadOption { get; set; }

        /// <summary>
        /// Flag to indicates if the download can be forced logically or physically
        /// </summary>
        /// <remarks>
        /// The default is false (which means it will not force the download).
        /// </remarks>
        public bool ForceDownload { get; set; }

        /// <summary>
        /// Flag to indicate if we're doing resync vs a normal download
        /// </summary>
        /// <remarks>
        /// The default is false.
        /// </remarks>
        public bool IsResync { get; set; }
        public String ActionTypeName
        {
            // Each of these three values is copied from ActionConfigInfo on first read and kept
            // after that. A later change to ActionConfigInfo is not seen unless the setter puts
            // null back.
            get => _actionTypeName ?? (_actionTypeName = this.ActionConfigInfo?.ActionTypeName);
            set => _actionTypeName = value;
        }

        public String ActionTargetPropertyName
        {
            get => _actionTargetPropertyName ?? (_actionTargetPropertyName = this.ActionConfigInfo?.TargetProperty);
            set => _actionTargetPropertyName = value;
        }

        public String ActionTargetValue
        {
            get => _actionTargetValue ?? (_actionTargetValue = this.ActionConfigInfo?.TargetValue);
            set => _actionTargetValue = value;
        }

        /// <summary>
        /// Free text carried with the action. Nothing shown here sets or reads it.
        /// </summary>
        public String StackTrace { get; set; }
        #endregion Public Properties
    }
}
