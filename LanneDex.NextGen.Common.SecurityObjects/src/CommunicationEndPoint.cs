namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The end point an e-mail is sent from; the visit notices go out through the server's own.
    public enum CommunicationEndPoint
    {
        CrossFire = 0
    }
}
