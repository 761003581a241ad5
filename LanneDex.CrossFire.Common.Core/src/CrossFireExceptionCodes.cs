namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// Fault codes of the logon checks, beside those of <see cref="ServerFaultCode"/>.
    /// </summary>
    public enum CrossFireExceptionCodes
    {
        AccountExpired = 102
    }
}
