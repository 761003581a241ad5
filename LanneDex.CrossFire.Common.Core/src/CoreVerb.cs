/*
 * Models access verbs as classes, where a verb can carry a list of other verbs it aggregates.
 * IsVerb matches a type's full name against the verb itself, then against what RecursiveSearch
 * yields from the aggregate list, using a selector that returns each verb's own aggregates.
 * DenyAllAccess bundles the four deny verbs, so each of their names is matched through it.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class CoreVerb
    {
        public CoreVerb()
        {
        }

        public CoreVerb(List<CoreVerb> aggregateVerbs)
        {
            AggregateVerbs = aggregateVerbs;
        }

        public bool IsVerb(String verbName)
        {
            if (GetType().FullName.Equals(verbName))
            {
                return true;
            }
            
            // A null aggregate list is replaced by an empty one for this verb and for each verb
            // the selector visits, so leaf verbs such as DenyRead need no list.
            return (AggregateVerbs ?? new List<CoreVerb>()).RecursiveSearch(c => (c.AggregateVerbs ?? new List<CoreVerb>()).Cast<CoreVerb>()).Where(aggregateVerb => aggregateVerb.GetType().FullName.Equals(verbName)).Count() > 0;
        }

        public List<CoreVerb> AggregateVerbs
        {
            get;
            private set;
        }
    }

    public class DenyAllAccess : CoreVerb
    { 
        public DenyAllAccess ()
            : base(new List<CoreVerb>()
    	        {
    	            new DenyCreate(),
    	            new DenyDelete(),
    	            new DenyUpdate (),
    	            new DenyRead()
                }
            )
        {
        }
    }

    public class DenyCreate : CoreVerb
    {      
    }

    public class DenyRead : CoreVerb
    {
    }

    public class DenyDelete : CoreVerb
    {    
    }

    public class DenyUpdate : CoreVerb
    {
    }

}
