namespace LanneDex.CrossFire.Common.DataServiceLayer
{

    /// ***********************************************************
    /// <summary>
    ///  This contains the sync owner enum.
    /// </summary>
    /// ***********************************************************    
    [System.Serializable]    
	public enum SyncOwner
	{
        /// <summary>
        /// This tells whether the master (MAS) or a satellite (SAS) owns a synchronized object.
        /// </summary>
        Unknown = 0,
		OwnedByMAS = 1,
		OwnedBySAS = 2,
	}
}
