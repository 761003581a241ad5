/*
 * Lets code write new Image() to create an ImageClass, used through IImage.
 */
using System.Runtime.InteropServices;

namespace CalraNia.Sdk.Utility
{
    [ComImport]
    [Guid("1162DE0B-6AA6-4C44-ACE7-E088FB2E63ED")]
    [CoClass(typeof(ImageClass))]
    public interface Image : IImage
    {
    }
}
