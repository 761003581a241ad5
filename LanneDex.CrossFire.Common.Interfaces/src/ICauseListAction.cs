namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that sets a state of its target and so takes part in the target's cause list.
    /// </summary>
    public interface ICauseListAction : IActionExecutor
    {
        int TargetId { get; set; }

        string TargetType { get; set; }
    }
}
