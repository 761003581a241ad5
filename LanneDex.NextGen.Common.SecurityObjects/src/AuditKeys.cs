namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The journal format options a credential's audit entry is formatted by: with a named holder,
    // and anonymous. The code gives them no number; the values lie above the system-error
    // options and below the log-message information ids, where no other format option lies.
    public enum AuditKeys
    {
        CredentialOperationHeader = 1000001,
        CredentialAnonymousOperationHeader = 1000002
    }
}
