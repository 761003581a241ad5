/*
 * A CoreVerb subtype with no members of its own. It differs from other verbs only by its type.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
 
namespace TORLEVO.Enterprise.Common.EventManagement
{
    public class DenyActivateEventVerb : CoreVerb
    {
        #region Constructors

        public DenyActivateEventVerb() : base()
        {
        }
        #endregion
    }
}
