using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
	/// <summary>
	/// Summary description for AntipassbackResetCard.
	/// </summary>
	public class AntipassbackResetCardExecutor : GracePersonExecutorBase
	{
        
        /// <summary>
        /// initialise the class
        /// </summary>
        public AntipassbackResetCardExecutor() : base(Properties.Resources.AntipassbackResetCard, new AntipassbackResetCard(), System.DateTime.Now, System.DateTime.Now, false)
        {
        }

	}
}
