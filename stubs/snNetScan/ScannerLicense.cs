// Stand-in for the ID scanner SDK (snNetScanW, snNetScanWex, CIDScanLib), which is not here: it
// holds no licence, so every InitLibrary refuses with LICENSE_REFUSED and no scanner, card data or
// image is ever there. This class holds that answer for the SDK's classes.
namespace snNetScan
{
    internal static class ScannerLicense
    {
        /// <summary>
        /// What InitLibrary answers when the key it is given is not a valid licence.
        /// </summary>
        internal const int LICENSE_REFUSED = -1;

        /// <summary>
        /// What a call that needs an initialised library or a scanned card answers without them.
        /// </summary>
        internal const int NOT_INITIALIZED = -2;
    }
}
