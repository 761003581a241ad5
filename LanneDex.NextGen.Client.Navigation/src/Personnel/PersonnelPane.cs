using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanneDex.NextGen.Client.Navigation.Personnel
{
    /// <summary>
    /// This is the Person Pane class that implements pane interfaces defined in the framework.
    /// It allows the adding of personnel objects to the Navigation Explorer bar.
    /// </summary>
    public class PersonnelPane : INavigationPane
    {
        /// <summary>
        /// The pane starts on the personnel type; ActiveType can later be set to any type, and
        /// nothing here checks it against SupportedTypes.
        /// </summary>
        private Type _activeType = typeof(NextGen.Common.SecurityObjects.Personnel);

        /// <summary>
        /// Name of the pane that will be displayed in Navigation Explorer Bar
        /// </summary>
        public string PaneName
        {
            get { return NextGen.Client.Navigation.Properties.Resources.PersonnelPaneName; }
        }

        /// <summary>
        /// Icon of the pane that will be displayed in Navigation Explorer Bar
        /// </summary>
        public Image PaneIcon
        {
            get 
            {
                IconConverter ic = new IconConverter();
                // The resource is an icon, so it is converted to an Image for the explorer bar; a
                // failed conversion yields null rather than an exception.
                return ic.ConvertTo(NextGen.Client.Navigation.Properties.Resources.Personnel, typeof(Image)) as Image; 
            }
        }

        /// <summary>
        /// To show or hide the QuickFind EditBox
        /// </summary>
        public bool QuickFind
        {
            get { return true; }
        }

        /// <summary>
        /// To show or hide the SearchBuilder EditBox
        /// </summary>
        public bool SearchBuilder
        {
            get { return false; }
        }

        /// <summary>
        /// Type of active object displayed in the pane
        /// </summary>
        public Type ActiveType
        {
            get { return _activeType; }
            set { _activeType = value; }
        }

        /// <summary>
        /// Collection of supported objects 
        /// </summary>
        public ICollection<System.Type> SupportedTypes
        {
            get
            {
                // The list is rebuilt on every read, so each access makes two server round trips
                // for the licence checks below.
                IList<Type> types = new List<Type>();
                types.Add(typeof(NextGen.Common.SecurityObjects.Personnel));
                types.Add(typeof(PersonnelType));
                types.Add(typeof(CHUIDFormat));
                types.Add(typeof(CCUREIDBadgeData.BadgeLayout));
                types.Add(typeof(Clearance));
                types.Add(typeof(Credential));
                types.Add(typeof(Images));
                types.Add(typeof(PersonnelView));
                types.Add(typeof(PersonnelCustomClearance));

                //Check to see if the GuardTour licensed
                ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(CrossFire.Common.Shared.IConsentAuthority).FullName, "IsOptionLicensed", new object[] {GuardTour.GuardTourLicense});
                // Only an explicit true unlocks the guard tour types; a transport exception, a
                // fault or false leaves them out. A null OperationResult would throw on the cast.
                if (serverResult.Exception == null && serverResult.Fault == null && (bool)serverResult.OperationResult == true)
                {
                    types.Add(typeof(GuardTour));
                    types.Add(typeof(GuardTourScheduling));
                }

                //Check to see if the Visitor Management licensed
                serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(CrossFire.Common.Shared.IConsentAuthority).FullName, "IsOptionLicensed", new object[] { Visit.VisitorManagementLicense });
                // Visitor types follow the same rule as guard tour: only a clean true result from
                // the licence check adds them.
                if (serverResult.Exception == null && serverResult.Fault == null && (bool)serverResult.OperationResult == true)
                {
                    types.Add(typeof(Visit));
                    types.Add(typeof(VisitSite));
                    types.Add(typeof(CheckInSite));
                }

                // Access request types are added whatever the licence results, after the optional
                // groups, so list order depends on which options are licensed.
                types.Add(typeof(AccessRequestSite));
                types.Add(typeof(AccessRequestInfo));

                return types;
            }
        }
    }
}
