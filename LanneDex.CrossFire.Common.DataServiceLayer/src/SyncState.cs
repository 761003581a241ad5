namespace LanneDex.CrossFire.Common.DataServiceLayer
{

    /// ***********************************************************
    /// <summary>
    ///  This contains the synchronization state enums.
    /// </summary>
    /// ***********************************************************
    public enum SyncState
    {
        /// <summary>
        /// The values are implicit and follow declaration order, so a reordering changes them.
        /// </summary>
        Idle,
        WaitForSatellites,
        MASBusy,
        SASBusy,
        WaitForMaster,
        /// <summary>
        /// In this state the satellite finishes its work before it waits for the master.
        /// </summary>
        SASFinishThenWaitForMaster,
        // names the server's synchronization gives the states; Ready, a satellite released by a
        // master that waits for it, is a state of its own
        Ready = 6
    }
}
