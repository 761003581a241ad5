namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Values for the details (the scale) of a persistent property's attribute.
    /// </summary>
    public static class AttributesFinalizer
    {
        public enum PropertyDetails
        {
            /// <summary>
            /// No details: the scale of a persistent property that sets none.
            /// </summary>
            Default = 0
        }
    }
}
