namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// A workstation action that shows feedback to the operator.
    /// </summary>
    public interface IFeedbackAction : IWorkstationAction
    {
    }
}
