/*
 * Holds query helpers for intrusion zones. The edit control part keeps static where-clause format
 * strings, and a small struct pairs a combo value with its display text. Two static methods look
 * up the doors and the inputs linked to a zone. Each one maps a link type to its target type,
 * filters the links on the zone ID, and runs the query against cached data with the current
 * culture and time zone. It then sends a second request that carries the paging GUID and a cleanup
 * flag, and returns the first collection of the result, or null if the query gave back no complex
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using TimeZone = System.TimeZone;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    #region IntrusionZoneEdit

    /// <summary>
    /// Summary description for Intrusion Zone Edit component.
    /// </summary>
    public partial class iStarIntrusionZoneEditControl: System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region windowsgui
        protected static string _doorWhereClause = string.Empty;
        protected static string _inputWhereClause = string.Empty;
        /// <summary>
        /// Format string: {0} is the class type in quotes and {1} the controller ID. For example,
        /// "X" and 5 give "Template = 0 and ClassType = 'X' and ControllerID = 5".
        /// </summary>
        protected static string _baseWhereClause = "Template = 0 and ClassType = '{0}' and ControllerID = {1}";
        /// <summary>
        /// Appended after the base clause so that one object ID, given as {0}, is left out, e.g. "
        /// AND ObjectID &lt;&gt; 12".
        /// </summary>
        protected static string _excluseWhereClause = " AND ObjectID <> {0}";
        #endregion

        #region traceswitch    
        /// <summary>
        /// Static, so all editor instances share one trace switch named iStarIntrusionZoneEditor.
        /// </summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("iStarIntrusionZoneEditor", "iStarIntrusionZoneEdit Trace Switch");
        #endregion
    }
    #region ComboBoxEnum Class
    /// <summary>
    /// This is set up to force the ComboBox in the UltraCombo to show the displayObject and bind the 
    /// ValueObject to the datasource.  
    /// This is needed because if we just use the enum, the Display member will just supply the enum text
    /// which is not for display.  
    /// </summary>
    struct ComboBoxEnum
    {
        /// <summary>
        /// Being a struct, each assignment copies both the value and the display text.
        /// </summary>
        public ComboBoxEnum(Object val, string display)
        {
            this._displayObject = display;
            this._valueObject = val;
        }
        public string DisplayObject
        {
            get { return this._displayObject; }
            set { this._displayObject = value; }
        }
        public Object ValueObject
        {
            get { return this._valueObject; }
            set { this._valueObject = value; }
        }
        string _displayObject;
        Object _valueObject ;
    }
    #endregion
    #endregion

    public class IntrusionZoneUtilities
    {
        /// <summary>
        /// Follows the DoorID of each DoorIntrusionZoneLink to the ObjectID of an iStarDoor and
        /// returns the doors of the given zone.
        /// </summary>
        public static IDataServiceCollection GetDoorCollection(int intrusionZoneID)
        {
            IDataServiceCollection collection = null;
            string[] doorProperties = { "DoorID" };
            string[] keyProperties = { "ObjectID" };

            DataServiceCollectionMapping doorMap = new DataServiceCollectionMapping(typeof(DoorIntrusionZoneLink), typeof(iStarDoor), doorProperties, keyProperties);

            object[] args = { intrusionZoneID };
            // Gives "<full link type name>.IntrusionZoneID = ?", and the ? is bound to args[0],
            // the zone ID.
            string whereClause = string.Format("{0}.IntrusionZoneID = ?", typeof(DoorIntrusionZoneLink).FullName);
            DataServiceCollectionMapping[] maps = { doorMap };
            ComplexCollectionCriteria criteria = new ComplexCollectionCriteria();
            criteria.Mappings = maps;
            criteria.CollectionCriteria = new CollectionCriteria();
            criteria.CollectionCriteria.Arguments = args;
            criteria.CollectionCriteria.WhereClause = whereClause;
            // ForceCachedData asks for cached data rather than a fresh read.
            criteria.CollectionCriteria.CollectionOptions = CollectionOptions.ForceCachedData;
            criteria.Types = new string[] { typeof(iStarDoor).FullName };
            // Two slots, both left null.
            criteria.Properties = new string[2][];
            criteria.PrimaryType = typeof(DoorIntrusionZoneLink).FullName;

            ComplexDataServiceCollection result = ClientServerConnection.Instance.FindComplexCollection(criteria, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone)) as ComplexDataServiceCollection;
            if (result != null)
            {
                // The same criteria object is reused: Cleanup and PagingGuid are set only after
                // the first call, because the GUID comes from its result. The second call passes
                // no localization.
                criteria.Cleanup = ComplexCollectionCleanup.CollectionName;
                criteria.PagingGuid = result.PagingGuid;
                ClientServerConnection.Instance.FindComplexCollection(criteria, null, null);

                IComplexDataServiceCollection list = result;
                // Only one mapping is supplied, and the first collection of the complex result is
                // the one returned.
                if (list != null) collection = ((IList<IDataServiceCollection>)list)[0];
            }

            return collection;
        }

        /// <summary>
        /// Same steps as GetDoorCollection, but it maps IntrusionZoneInputLink.InputID to the
        /// iStarInput ObjectID, so the result holds the inputs linked to the zone. The query
        /// filters on the zone ID alone.
        /// </summary>
        public static IDataServiceCollection GetMonitoredAndControlledInputCollection(int intrusionZoneID, int controllerID)
        {
            IDataServiceCollection collection = null;

            string[] inputProperties = { "InputID" };
            string[] keyProperties = { "ObjectID" };

            DataServiceCollectionMapping inputMap = new DataServiceCollectionMapping(typeof(IntrusionZoneInputLink), typeof(iStarInput), inputProperties, keyProperties);

            object[] args = { intrusionZoneID };
            string whereClause = string.Format("{0}.IntrusionZoneID = ?", typeof(IntrusionZoneInputLink).FullName);
            DataServiceCollectionMapping[] maps = { inputMap };
            ComplexCollectionCriteria criteria = new ComplexCollectionCriteria();
            criteria.Mappings = maps;
            criteria.CollectionCriteria = new CollectionCriteria();
            criteria.CollectionCriteria.Arguments = args;
            criteria.CollectionCriteria.WhereClause = whereClause;
            criteria.CollectionCriteria.CollectionOptions = CollectionOptions.ForceCachedData;
            criteria.Types = new string[] { typeof(iStarInput).FullName };
            criteria.Properties = new string[2][];
            criteria.PrimaryType = typeof(IntrusionZoneInputLink).FullName;

            ComplexDataServiceCollection result = ClientServerConnection.Instance.FindComplexCollection(criteria, null, new LocalizationInfo(CultureInfo.CurrentCulture, TimeZone.CurrentTimeZone)) as ComplexDataServiceCollection;
            if (result != null)
            {
                // Sends a second request with the paging GUID of the first result and the
                // CollectionName cleanup flag, as in the door lookup.
                criteria.Cleanup = ComplexCollectionCleanup.CollectionName;
                criteria.PagingGuid = result.PagingGuid;
                ClientServerConnection.Instance.FindComplexCollection(criteria, null, null);

                IComplexDataServiceCollection list = result;
                if (list != null) collection = ((IList<IDataServiceCollection>)list)[0];
            }

            // Null when the first call returns nothing, or something that is not a
            // ComplexDataServiceCollection.
            return collection;
        }
    }
}
