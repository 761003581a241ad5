// Stand-in for Leadtools.RasterSupport of the LEADTOOLS imaging toolkit (not served by any
// registry): its licence call. A licence stand-in always refuses, so the toolkit stays locked.
using System;

namespace Leadtools
{
    public static class RasterSupport
    {
        public static void SetLicense(byte[] licenseBuffer, string developerKey)
        {
            throw new InvalidOperationException("The imaging toolkit licence is refused.");
        }
    }
}
