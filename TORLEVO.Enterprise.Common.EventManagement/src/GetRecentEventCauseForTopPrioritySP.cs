/*
 * Describes a call to the GetRecentEventCauseForTopPriority stored procedure, naming EventCause as
 * the row type. It has no constructor and sets no StoredProcParameters itself, unlike the paged
 * query, which builds four input parameters.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    public class GetRecentEventCauseForTopPrioritySP : CFStoredProcedure
    {
        public override string StoredProcedureName
        {
            get
            {
                return "GetRecentEventCauseForTopPriority";
            }
        }

        /// <summary>
        /// Lists the same columns as the paged query without CauseName, twelve in all, and builds
        /// the list anew on each read. The setter stores its value on the base property, but this
        /// getter does not return it.
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                return new List<string>{"ObjectID", 
                                                    "ClassType",
                                                    "GUID",
                                                    "CauseGUID", 
                                                    "CauseType", 
                                                    "EventGUID",
                                                    "CauseDateTime",
                                                    "Acknowledged",
                                                    "IsActive",
                                                    "HandledState",
                                                    "XmlMessage",
                                                    "IncidentGUID"
                                                    };
            }
            set
            {
                base.ReaderProperties = value;
            }
        }

        public override Type GrammarType
        {
            get
            {
                return typeof(EventCause);
            }
        }

        public override string PopulateClassTypeInDataReturn
        {
            get
            {
                return typeof(EventCause).FullName;
            }
        }
    }
}
