using System;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Constraint class for the action control.
    /// </summary>
    public class ActionControlConstraint
    {
        private bool _allowMultiple;
        private bool _configureSchedule;
        /// <summary>
        /// Holds the rules that limit which targets the action control offers: the item and group
        /// filter queries, whether several targets or groups may be chosen, whether a schedule is
        /// configured, and an optional subtype name. Every field can be changed after construction
        /// through its property.
        /// </summary>
        private Type _actionType;
        private string _whereClause;
        /// <summary>
        /// Arguments that go with _whereClause; the array reference is stored as given, so changes
        /// the caller makes to it later remain visible here.
        /// </summary>
        private object[] _whereArgs;
        private string _groupWhereClause;
        private object[] _groupWhereArgs;
        private bool _groupsEnabled;
        private string _limitToTargetSubType;

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="actionType">Action type class reference</param>
        /// <param name="allowMultiple">Is multiple selection used</param>
        /// <param name="whereClause">Object DAO query where clause</param>
        /// <param name="whereArgs">Object DAO query where arguments</param>
        /// <param name="configureSchedule">TRUE if configuring schedule</param>
        /// <param name="limitToTargetSubType">Type name to limit results to</param>
        public ActionControlConstraint(   Type actionType, 
                                        bool allowMultiple, 
                                        string whereClause, 
                                        object[] whereArgs,
                                        bool configureSchedule,
                                        string limitToTargetSubType)
        {
            _actionType = actionType;
            _allowMultiple = allowMultiple;
            _whereClause = whereClause;
            _whereArgs = whereArgs;
            _configureSchedule = configureSchedule;
            // Passed through unchanged; this class applies no meaning to a null or empty subtype
            // name.
            _limitToTargetSubType = limitToTargetSubType;
            // Group filtering defaults to an empty where clause with no arguments, and groups stay
            // disabled in this overload.
            _groupWhereClause = string.Empty;
            _groupWhereArgs = null;
            _groupsEnabled = false;
        }

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="actionType">Action type class reference</param>
        /// <param name="allowMultiple">Is multiple selection used</param>
        /// <param name="whereClause">Object DAO query where clause</param>
        /// <param name="whereArgs">Object DAO query where arguments</param>
        /// <param name="groupWhereClause">Object DAO group query where clause</param>
        /// <param name="groupWhereArgs">Object DAO group query where arguments</param>
        public ActionControlConstraint(   Type actionType, 
                                        bool allowMultiple, 
                                        string whereClause, 
                                        object[] whereArgs,
                                        string groupWhereClause,
                                        object[] groupWhereArgs,
                                        bool configureSchedule,
                                        string limitToTargetSubType)
        {
            _actionType = actionType;
            _allowMultiple = allowMultiple;
            _whereClause = whereClause;
            _whereArgs = whereArgs;
            _configureSchedule = configureSchedule;
            _limitToTargetSubType = limitToTargetSubType;

            // The group query is stored here, but GroupsEnabled is still false, so group selection
            // has to be switched on through the property before these values take part.
            _groupWhereClause = groupWhereClause;
            _groupWhereArgs = groupWhereArgs;
            // Only the overload with allowGroups sets this from an argument; both other
            // constructors leave groups disabled.
            _groupsEnabled = false;
        }

        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="actionType">Action type class reference</param>
        /// <param name="allowMultiple">Is multiple selection used</param>
        /// <param name="whereClause">Object DAO query where clause</param>
        /// <param name="whereArgs">Object DAO query where arguments</param>
        /// <param name="allowGroups">Is group selection used</param>
        /// <param name="groupWhereClause">Object DAO group query where clause</param>
        /// <param name="groupWhereArgs">Object DAO group query where arguments</param>
        public ActionControlConstraint(   Type actionType, 
                                        bool allowMultiple, 
                                        string whereClause, 
                                        object[] whereArgs,
                                        bool allowGroups,
                                        string groupWhereClause,
                                        object[] groupWhereArgs,
                                        bool configureSchedule,
                                        string limitToTargetSubType)
        {
            _actionType = actionType;
            _allowMultiple = allowMultiple;
            _whereClause = whereClause;
            _whereArgs = whereArgs;
            _configureSchedule = configureSchedule;
            _limitToTargetSubType = limitToTargetSubType;
            _groupWhereClause = groupWhereClause;
            _groupWhereArgs = groupWhereArgs;
            // Groups are enabled exactly as the caller asks, independent of whether a group where
            // clause was supplied, so a true value with an empty or null clause is kept as given.
            _groupsEnabled = allowGroups;
        }

        /// <summary>
        /// Action type class reference.
        /// </summary>
        public Type ActionType
        {
            get
            {
                return _actionType;
            }
            set
            {
                _actionType = value;
            }
        }

        /// <summary>
        /// Where clause for the DAO query.
        /// </summary>
        public string WhereClause
        {
            get
            {
                return _whereClause;
            }
            set
            {
                _whereClause = value;
            }
        }

        /// <summary>
        /// Where clause DAO query arguments.
        /// </summary>
        public object[] WhereClauseArgs
        {
            get
            {
                return _whereArgs;
            }
            // The clause and its arguments are set separately, so a caller that changes one must
            // keep the other matching, since nothing here checks that their counts agree.
            set
            {
                _whereArgs = value;
            }
        }

        /// <summary>
        /// Where clause for the DAO query for work groups.
        /// </summary>
        public string GroupWhereClause
        {
            get
            {
                return _groupWhereClause;
            }
            set
            {
                _groupWhereClause = value;
            }
        }
        
        /// <summary>
        /// Where clause DAO query arguments for work groups.
        /// </summary>
        public object[] GroupWhereArgs
        {
            get
            {
                return _groupWhereArgs;
            }
            // Same pairing rule as WhereClauseArgs: keep these arguments consistent with
            // GroupWhereClause whenever either one is replaced.
            set
            {
                _groupWhereArgs = value;
            }
        }

        /// <summary>
        /// Are groups enabled.
        /// </summary>
        public bool GroupsEnabled
        {
            get
            {
                return _groupsEnabled;
            }
            // Setting this to true does not populate GroupWhereClause; when the object was built
            // by the first constructor, that clause is still an empty string.
            set
            {
                _groupsEnabled = value;
            }
        }

        /// <summary>
        /// Is multiple selection enabled.
        /// </summary>
        public bool AllowMultiple
        {
            get
            {
                return _allowMultiple;
            }
            set
            {
                _allowMultiple = value;
            }

        }

        /// <summary>
        /// Is schedule configuring enabled.
        /// </summary>
        public bool ConfigureSchedule
        {
            get
            {
                return _configureSchedule;
            }
            set
            {
                _configureSchedule = value;
            }
        }

        /// <summary>
        /// Type name to limit results to.
        /// </summary>
        public string LimitToTargetSubType
        {
            get
            {
                return _limitToTargetSubType;
            }
            set
            {
                _limitToTargetSubType = value;
            }
        }
    }
}
