/*
 * Lets new BandwidthManager() create a BandwidthManagerClass, which is used through
 * IBandwidthManager4.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("90EFF1E0-1D63-489E-B8DA-43DC99E7AEA3")]
    [CoClass(typeof(BandwidthManagerClass))]
    public interface BandwidthManager : IBandwidthManager4
    {
    }
}
