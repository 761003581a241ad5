/*
 * Describes the card-format and key pane to the navigation framework through INavigationPane, with
 * a localized name, an icon converted from a resource on each read, quick find on, no search
 * builder, and an active type that starts as CardFormat.
 */
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LanneDex.NextGen.Client.Navigation.CardFormatandKeys
{
    public class CardFormatAndKeyPane : INavigationPane
    {
        public string PaneName
        {
            get { return Properties.Resources.CardFormatAndKeyPaneName; }
        }

        public Image PaneIcon
        {
            get
            {
                IconConverter ic = new IconConverter();
                return (ic.ConvertTo(Properties.Resources.SmartMelvaNorIcon, typeof(Image)) as Image);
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

        /// <summary>
        /// Default selection until a caller assigns another type through ActiveType.
        /// </summary>
        private Type _activeType = typeof(CardFormat);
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
                // CardFormat is always listed first; SmartMelvaNor follows only when
                // DataUtilities.IsSupportedInVersion accepts it, so each fresh list has one or two
                // entries.
                IList<Type> valueSupportedTypes = new List<Type>();
                valueSupportedTypes.Add(typeof(CardFormat));
                if (DataUtilities.IsSupportedInVersion(typeof(SmartMelvaNor)))
                {
                    valueSupportedTypes.Add(typeof(SmartMelvaNor));
                }
                return valueSupportedTypes;
            }
        }
    }
}
