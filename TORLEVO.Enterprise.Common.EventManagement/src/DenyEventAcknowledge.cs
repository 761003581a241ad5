/*
 * An empty CoreVerb subclass. Its identity as a verb comes solely from its type.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.EventManagement 
{
    public class DenyEventAcknowledge : CoreVerb
    {
        #region Constructors

        public DenyEventAcknowledge() : base()
        {
        }
        #endregion
    }
}
