namespace LanneDex.CrossFire.Client.ClientComponents.ManualAction
{
    /// <summary>
    /// The cause list operations that a manual action editor offers
    /// (<see cref="ManualActionEditor.SupportCauseList"/>).
    /// </summary>
    public enum AreaEventOperation
    {
        /// <summary>Latching an event on or off.</summary>
        EventOperationLatchOnOff = 1,
    }
}
