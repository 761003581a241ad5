/*
 * Declares a COM-visible map record extending IMaps with raster and vector image bytes, content
 * offset and scale, CAD origin and size, converted size, a building GUID and a display state.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("C4CBE6C2-8322-4AFC-B446-624D0B8E3869")]
    public interface IUnifiedMaps : IMaps, IObject, IDataServiceObject
    {
        bool Protected { get; set; }
        string FileName { get; set; }
        byte[] RasterImage { get; set; }
        byte[] VectorImage { get; set; }
        double ContentOffsetX { get; set; }
        double ContentOffsetY { get; set; }
        double ContentScale { get; set; }
        double CADStartX { get; set; }
        double CADStartY { get; set; }
        double CADHeight { get; set; }
        double CADWidth { get; set; }
        /// <summary>
        /// ConvertedHeight and ConvertedWidth are ints, unlike the double CAD dimensions above.
        /// </summary>
        int ConvertedHeight { get; set; }
        int ConvertedWidth { get; set; }
        Guid MapBuildingGUID { get; set; }
        string DisplayState { get; set; }
    }
}
