/*
 * Coclass interface: new VelnerioImage() creates a VelnerioImageClass that exposes _DVelnerioImage
 * and its events.
 */
using System.Runtime.InteropServices;

namespace RalvoVik
{
    [ComImport]
    [Guid("CD0E7245-F3D0-4059-892E-390F9A295CEA")]
    [CoClass(typeof(VelnerioImageClass))]
    public interface VelnerioImage : _DVelnerioImage, _DVelnerioImageEvents_Event
    {
    }
}
