/*
 * Describes the access-control pane to the navigation framework through INavigationPane: a
 * localized name, an icon, quick find enabled with no search builder, a settable active type that
 * starts as ClusterArea, and the object types the pane can show. Each property read builds its
 * result anew, so the icon is converted and the supported-type list is checked against the version
 * on every call.
 */
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanneDex.NextGen.Client.Navigation.AccessControl
{
    public class AccessControlPane : INavigationPane
    {
        public AccessControlPane()
        {
        }

        public string PaneName
        {
            get { return Properties.Resources.AccessControlPaneName; }
        }

        public Image PaneIcon
        {
            get
            {
				// Converts the stored icon resource to an Image on each read; the as-cast yields
				// null rather than throwing if the conversion result is not an Image.
				IconConverter ic = new IconConverter();
				return (ic.ConvertTo(Properties.Resources.AccessControl, typeof(Image)) as Image);
            }
        }

        public bool QuickFind
        {
            get { return true; }
        }

        public bool SearchBuilder
        {
            get { return false; }
        }

		private Type _activeType = typeof(ClusterArea);
		public Type ActiveType
		{
			get
			{
				return _activeType;
			}
			set
			{
				_activeType = value;
			}
		}
        public ICollection<Type> SupportedTypes
        {
            get
            {
                // A new list per read, ordered ISC, cluster and APC areas when the version
                // supports each, then the three types added unconditionally; for example, with APC
                // areas unsupported the result holds five types.
                IList<Type> valueSupportedTypes = new List<Type>();
                if (DataUtilities.IsSupportedInVersion(typeof(ISCArea)))
                {
                    valueSupportedTypes.Add(typeof(ISCArea));
                }
                if (DataUtilities.IsSupportedInVersion(typeof(ClusterArea)))
                {
                    valueSupportedTypes.Add(typeof(ClusterArea));
                }
                if (DataUtilities.IsSupportedInVersion(typeof(ApcArea)))
                {
                    valueSupportedTypes.Add(typeof(ApcArea));
                }
                valueSupportedTypes.Add(typeof(CarpoolGroup));
                valueSupportedTypes.Add(typeof(iStarIntrusionZone));
                valueSupportedTypes.Add(typeof(KeypadCommand));
                return valueSupportedTypes;
            }
        }
    }
}
