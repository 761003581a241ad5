namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Fault codes that the web services return with an EnhancedServiceFault, as HTTP status codes.
    /// </summary>
    public static class WebFaultCodes
    {
        public const int ServiceInvalidRequest = 400;
        public const int NotFound = 404;
    }
}
