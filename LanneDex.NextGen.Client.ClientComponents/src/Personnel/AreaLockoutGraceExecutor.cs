using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// Summary description for AreaLockoutGrace.
    /// </summary>
    public class AreaLockoutGraceExecutor : GracePersonExecutorBase
    {
        /// <summary>
        /// Initialize the class
        /// </summary>
        public AreaLockoutGraceExecutor() : base(Properties.Resources.AreaLockoutGrace, new AreaLockoutGracePerson(), System.DateTime.Now, System.DateTime.Now, false)
        {
        }
    }
}
