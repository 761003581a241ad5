namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that checks its configuration before it is saved; ValidateAction throws a
    /// CrossFireException carrying the warning.
    /// </summary>
    public interface IActionValidation
    {
        void ValidateAction();
    }
}
