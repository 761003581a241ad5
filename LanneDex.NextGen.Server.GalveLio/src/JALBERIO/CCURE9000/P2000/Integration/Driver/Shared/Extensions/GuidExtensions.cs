using System;

namespace JALBERIO.CCURE9000.P2000.Integration.Driver.Shared.Extensions
{
    /// <summary>
    /// Conversions the driver's loggers take their DSR filter in.
    /// </summary>
    public static class GuidExtensions
    {
        /// <summary>
        /// The GUID as the nullable GUID the DSR-filtered loggers take.
        /// </summary>
        public static Guid? ToNullableGuid(this Guid guid)
        {
            return guid;
        }
    }
}
