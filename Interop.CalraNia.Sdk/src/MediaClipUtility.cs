/*
 * Binds the clip utility's newest interface and its clip-retrieve events to one creatable coclass.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("880BFCC4-98DF-4CCA-8FED-F413EEB5D7F3")]
    [CoClass(typeof(MediaClipUtilityClass))]
    public interface MediaClipUtility : IMediaClipUtility5, ClipRetrieveEvents_Event
    {
    }
}
