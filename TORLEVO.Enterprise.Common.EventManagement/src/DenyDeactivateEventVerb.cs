/*
 * Adds nothing to CoreVerb. The class type alone identifies this verb wherever verbs are compared.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
 
namespace TORLEVO.Enterprise.Common.EventManagement
{
    public class DenyDeactivateEventVerb : CoreVerb
    {
        #region Constructors

        public DenyDeactivateEventVerb() : base()
        {
        }
        #endregion
    }
}
