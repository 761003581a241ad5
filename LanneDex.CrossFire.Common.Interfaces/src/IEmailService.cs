namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// The server's e-mail service. Clients call it by name through
    /// ClientServerConnection.ServiceRequest; it runs in the server host.
    /// </summary>
    public interface IEmailService
    {
        bool IsEmailServerConfigured();

        bool SendEmail(string from, string to, string subject, string body, string[] attachments);
    }
}
