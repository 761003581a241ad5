namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the BrowserMediator</para></summary>
    [Guid("299433C1-9654-4DA5-BE54-89FBFC3825BA")]
	[ComVisible(true)]
	public interface IAssociations
	{
        
        /// <summary><para></para>Method</summary>
        System.Tuple<System.Type, string, object[]>[] GetAssociations();
    }
}
