namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// A control that turns itself read-only in its own way when the form is read-only.
    /// </summary>
    public interface ICrossfireReadOnly
    {
        void MakeReadOnly();
    }
}
