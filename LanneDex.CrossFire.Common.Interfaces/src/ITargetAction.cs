namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action aimed at one object, named by its type's full name and its id.
    /// </summary>
    public interface ITargetAction : IActionExecutor
    {
        int TargetId { get; set; }

        string TargetType { get; set; }
    }
}
