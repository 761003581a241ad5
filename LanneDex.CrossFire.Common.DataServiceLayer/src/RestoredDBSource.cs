using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// ***********************************************************
    /// <summary>
    ///  This contains restored db source enums.
    /// </summary>
    /// ***********************************************************
	[Serializable]    
	public enum RestoredDBSource
	{
        /// <summary>
        /// SASforMAS is the case of restoring the EL.
        /// </summary>
        Undefined = 0,
        MAS = 1,
        SAS = 2,
        SASforMAS = 3, // for EL restore case        
        // names the server's restore fixup gives the sources and its own modes
        MasToSas = 4,
        Proactive = 5,
        FullSync = 6,
        UDFRelatedWholeDatabase = 7
	}
}
