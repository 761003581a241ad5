namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// Pages of the event tab control
    /// </summary>
    internal enum TabControlPage
    {
        /// <summary>
        /// Values are fixed explicitly and run 0 to 8 in order, so they can stand for page
        /// positions.
        /// </summary>
        General = 0,
        Ack = 1,
        Overdue = 2,
        Messages = 3,
        Actions = 4,
        Assess = 5,
        PredefinedMessage = 6,
        Groups = 7,
        StateIcons = 8
    }
}
