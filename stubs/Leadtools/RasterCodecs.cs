// Stand-in for Leadtools.Codecs.RasterCodecs of the LEADTOOLS imaging toolkit (not served by any
// registry): the toolkit's licence is always refused, so making the codecs throws, as the locked
// toolkit does.
using System;
using System.IO;

namespace Leadtools.Codecs
{
    public class RasterCodecs
    {
        public RasterCodecs()
        {
            throw new InvalidOperationException("The imaging toolkit is not licensed.");
        }

        public CodecsOptions Options { get; } = new CodecsOptions();

        public RasterImage Load(Stream stream)
        {
            throw new InvalidOperationException("The imaging toolkit is not licensed.");
        }

        public void Save(RasterImage image, Stream stream, RasterImageFormat format, int bitsPerPixel)
        {
            throw new InvalidOperationException("The imaging toolkit is not licensed.");
        }

        public void Save(RasterImage image, Stream stream, RasterImageFormat format, int bitsPerPixel, int firstPage, int lastPage, int firstSavePageNumber, CodecsSavePageMode pageMode)
        {
            throw new InvalidOperationException("The imaging toolkit is not licensed.");
        }
    }

    public enum CodecsSavePageMode
    {
        Replace
    }

    public class CodecsOptions
    {
        public CodecsJpegOptions Jpeg { get; } = new CodecsJpegOptions();
    }

    public class CodecsJpegOptions
    {
        public CodecsJpegSaveOptions Save { get; } = new CodecsJpegSaveOptions();
    }

    public class CodecsJpegSaveOptions
    {
        public int QualityFactor { get; set; }
    }
}
