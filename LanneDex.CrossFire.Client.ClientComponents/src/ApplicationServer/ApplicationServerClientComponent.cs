/*
 * Registers the verbs offered for application server objects and chooses the state icon shown for
 * them. RegisterExecutors starts from the base verb set, strips the viewing, creation, deletion,
 * property-set and add-to-group verbs, then adds the connect, sync-conflict and
 * separate-from-enterprise executors only when a multi-server environment is authorized. Both
 * StateImage overloads map the Online, Offline and Unknown statuses to three images held in static
 * fields and leave other states to the base class; the integer overload also maps two common
 * communication states.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Misc;
using TORLEVO.Enterprise.Common.Services;
using System.Windows.Forms;
using System.Globalization;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    /// <summary>
    /// Application Server Client Component
    /// </summary>
    [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServer), DefaultVerb = EditExecutor.Name, IconResourceName = "AppServer",
    CategoryLevel = "ToolsAndOptions")]
    public sealed class ApplicationServerClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Static, so every component instance shares these holders; they are returned where an
        /// Image is expected, so ImageHolder converts to Image.
        /// </summary>
        private static readonly ImageHolder ImageAppServerCommOnline = new ImageHolder(() => ClientComponents.Properties.Resources.AppServerCommOnline);
        private static readonly ImageHolder ImageAppServerCommFail = new ImageHolder(() => ClientComponents.Properties.Resources.AppServerCommFail);
        private static readonly ImageHolder ImageAppServerUnknown = new ImageHolder(() => ClientComponents.Properties.Resources.AppServerUnknown);

        /// <summary>
        /// Register the executors
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base call must run first because the removals below act on the set it fills.
            base.RegisterExecutors();

            base.Executors.Remove(ViewCurrentTabExecutor.Name);
            base.Executors.Remove(ViewExecutor.Name);
            base.Executors.Remove(PopupViewExecutor.Name);

            base.Executors.Remove(NewExecutor.Name);
            base.Executors.Remove(NewFromTemplateExecutor.Name);
            base.Executors.Remove(DeleteExecutor.Name);
            base.Executors.Remove(PropertySetExecutor.Name);
            base.Executors.Remove(AddToGroupExecutor.Name);

            // Add new executors.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                // These executors are keyed by their full type name rather than a Name constant
                // like the built-in verbs.
                base.Executors.Add(typeof(ApplicationServerConnection).FullName, new ApplicationServerConnection());
                base.Executors.Add(typeof(ApplicationServerSyncConflicts).FullName, new ApplicationServerSyncConflicts());
                base.Executors.Add(typeof(ApplicationServerSeparateFromEnterprise).FullName, new ApplicationServerSeparateFromEnterprise());
            }
        }

        /// <summary>
        /// Client Component EditUI Control
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                return new ApplicationServerEditControl();
            }
        }

        /// <summary>
        /// State Image
        /// </summary>
        /// <param name="stateCode">State code</param>
        /// <returns>Image</returns>
        public override Image StateImage(string stateCode)
        {
            // stateCode must be an enum member name or a numeric string, since Enum.Parse throws
            // on anything else and nothing here catches it; for example "Online" parses to that
            // member, goes through Convert.ToInt32 and is cast back.
            ApplicationServerStatus tempVarstatus = (ApplicationServerStatus)Convert.ToInt32(Enum.Parse(typeof(ApplicationServerStatus), stateCode), CultureInfo.InvariantCulture);
            switch (tempVarstatus)
            {
                case ApplicationServerStatus.Online:
                    return ImageAppServerCommOnline;
                case ApplicationServerStatus.Offline:
                    return ImageAppServerCommFail;
                case ApplicationServerStatus.Unknown:
                    return ImageAppServerUnknown;
                // These statuses have no dedicated image and, like any unlisted value, fall
                // through to the base image.
                case ApplicationServerStatus.Ready:
                case ApplicationServerStatus.Starting:
                case ApplicationServerStatus.ActivePendingDisconnect:
                case ApplicationServerStatus.ReadyPendingDisconnect:
                case ApplicationServerStatus.Failed:
                case ApplicationServerStatus.StartupFailure:
                case ApplicationServerStatus.Incompatible:
                case ApplicationServerStatus.CertificateFailure:
                case ApplicationServerStatus.CertificateRevoked:
                default:
                    return base.StateImage(stateCode);
            }
        }

        /// <summary>
        /// State Image
        /// </summary>
        /// <param name="stateEnumValue">State enumeration value</param>
        /// <param name="defaults">If this parameter is true all states will be shown</param>
        /// <returns>Image</returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // With defaults false and exactly one CoreApplicationServer selected, that object's
            // live Status replaces the passed value, and any non-null base image is returned
            // first.
            if (!defaults)
            {
                if (DataObjects.Count == 1)
                {
                    if (DataObjects[0] is CoreApplicationServer dataObject)
                    {
                        stateEnumValue = (int)dataObject.Status;
                    }
                }

                Image image = base.StateImage(stateEnumValue, defaults);
                if (image != null)
                {
                    return image;
                }
            }

            // Reached directly when defaults is true, so the base image is never consulted in that
            // case.
            try
            {
                // Values other than these three fall through to the next block, which reads the
                // same integer as a CommonImageState.
                switch ((ApplicationServerStatus)stateEnumValue)
                {
                    case ApplicationServerStatus.Offline:
                        return ImageAppServerCommFail;
                    case ApplicationServerStatus.Online:
                        return ImageAppServerCommOnline;
                    case ApplicationServerStatus.Unknown:
                        return ImageAppServerUnknown;
                }
            }
            catch
            { }

            try
            {
                CommonImageState state = (CommonImageState)stateEnumValue;
                switch (state)
                {
                    // NotRegistered and CommunicationError both show the same failure image as
                    // Offline.
                    case CommonImageState.NotRegistered:
                        return ImageAppServerCommFail;
                    case CommonImageState.CommunicationError:
                        return ImageAppServerCommFail;
                }
            }
            catch
            { }

            // Null when neither enum matches, for example Ready with defaults true.
            return null;
        }
    }
}
