/*
 * Loads, converts, resizes, saves and composes images using both GDI+ (System.Drawing) and WPF
 * imaging types. The two are bridged either by encoding to BMP in memory or by passing a GDI
 * bitmap handle. Most public methods catch their own exceptions and report failure by returning
 * null or false and writing text into the shared static ErrorMessage, so callers need to check
 * both. The converters chain the loaders and savers: ConvertBitmapToJPEG goes through LoadImage
 * and SaveAsJpeg, and ConvertEMFFileToPNGFile goes through ConvertEMFImageToBitmap and
 * SaveBitmapSourceAsPNG, so an inner failure shows up as the outer false plus the inner method's
 * message. The area methods paint filtered pixels into a new bitmap through LockBitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace UtilityLibrary
{
    /// <summary>
    /// Has only static members, so it is used without an instance, and every method writes to the
    /// same ErrorMessage.
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// Set by the catch blocks throughout the class and never cleared by any method here, so
        /// after a successful call it may still hold text from an earlier failure in any method.
        /// Read it only after a call has returned null or false.
        /// </summary>
        public static string ErrorMessage { get; set; }

        /// <summary>
        /// Opens a file dialog filtered to .emf files and passes the chosen path to LoadImage, so
        /// the result is a GDI+ Image (a Metafile for a valid EMF) or null.
        /// </summary>
        public static Image LoadEMFImage()
        {
            string filePath = UIHelper.PromptUserForFile(".emf", "Vector Drawings (.emf)|*.emf", String.Empty);
            // PromptUserForFile returns null when the dialog is cancelled, so a cancel returns
            // null without setting ErrorMessage.
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }
            return LoadImage(filePath);
        }

        /// <summary>
        /// Returns null on any failure, with the reason in ErrorMessage. Image.FromFile keeps the
        /// source file open for the life of the returned Image, so the caller must dispose it to
        /// release the file, as ConvertBitmapToJPEG does in its finally block.
        /// </summary>
        public static Image LoadImage(string srcFileName)
        {
            Image image = null;
            try
            {
                // A missing file is turned into an exception so that it follows the same path as
                // every other load failure: the generic catch sets ErrorMessage and null is
                // returned.
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                // Open from file
                image = Image.FromFile(srcFileName);
            }
            catch (OutOfMemoryException ee)
            {
                // GDI+ reports a file it cannot read as an image through OutOfMemoryException, so
                // this branch also catches corrupt or unsupported files, not only a real lack of
                // memory.
                ErrorMessage = string.Format("ImageHelper: LoadImage: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: LoadImage: Image Load exception {0}", ex.Message);
            }
            return image;
        }

        /// <summary>
        /// Decodes a file with the WPF decoders and returns its first frame, or null with
        /// ErrorMessage set when the file is missing or cannot be decoded.
        /// </summary>
        public static BitmapSource LoadImageAsBitmapSource(string srcFileName)
        {
            BitmapSource croppedImage = null;
            BitmapDecoder bitmapDecoder = null;
            FileStream srcFileStream = null;

            try
            {
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                // Open from file
                srcFileStream = new FileStream(srcFileName, FileMode.Open);
                // BitmapCacheOption.OnLoad makes the decoder read all pixel data during this call.
                // That is why the finally block can close the stream and the returned frame stays
                // usable. PreservePixelFormat keeps the file's own pixel format instead of
                // converting it.
                bitmapDecoder = BitmapDecoder.Create(srcFileStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                // Only the first frame is kept, so the later pages or frames of a multi-frame file
                // such as a TIFF or animated GIF are dropped.
                croppedImage = bitmapDecoder.Frames[0];
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmap: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmap: Image save exception {0}", ex.Message);
            }
            finally
            {
                // Runs on success and on failure alike, so the source file is released before the
                // method returns. The stream is null here only when the existence check or the
                // FileStream constructor threw.
                if (srcFileStream != null)
                {
                    srcFileStream.Close();
                    srcFileStream.Dispose();
                }
                if (bitmapDecoder != null)
                {
                    bitmapDecoder = null;
                }
            }
            return croppedImage;
        }

        /// <summary>
        /// LoadBitmapFromBitmapSource - from a BitmapSource, get a Bitmap.  This is a bit twisted because
        /// Bitmap "belongs" windows forms, while BitmapSource is a WPF artifact.  Go figure!!
        /// </summary>
        /// <param name="bitmapSource">the data of type BitmapSource from a buffer.</param>
        /// <returns>a requested Bitmap.</returns>
        public static Bitmap LoadBitmapFromBitmapSource(BitmapSource bitmapSource)
        {
            // Have to go thru this rigmarole to get a Bitmap from a BitmapSource - because that's
            // the common set of methods for Gray Scale and Color images.
            using (MemoryStream outStream = new MemoryStream())
            {
                // BMP is used as the intermediate format because it is lossless and
                // System.Drawing.Bitmap can read it back from a stream, whether the source is grey
                // scale or colour.
                BitmapEncoder enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapSource));
                enc.Save(outStream);
                // A Bitmap built from a stream needs that stream to stay open for the bitmap's
                // lifetime. Copying it into a second Bitmap detaches the result from the
                // MemoryStream, which the using block then disposes.
                return new System.Drawing.Bitmap(new System.Drawing.Bitmap(outStream));
            }
        }

        /// <summary>
        /// Writes the BitmapSource as a BMP and returns true, or returns false with ErrorMessage
        /// set. The destination must already exist and is overwritten.
        /// </summary>
        public static bool SaveBitmapSourceAsBMP(BitmapSource bitmapSource, string fileName)
        {
            BmpBitmapEncoder enc = null;
            FileStream outStream = null;

            try
            {
                // The check is on the destination, not the source. A path that does not exist yet
                // fails here, before anything is written, and the method returns false.
                if (!File.Exists(fileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", fileName));
                }

                // FileMode.Create truncates the existing file, so once this line runs the old
                // contents are gone even if encoding fails afterwards.
                outStream = new FileStream(fileName, FileMode.Create);
                enc = new BmpBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapSource));
                enc.Save(outStream);

                // The finally block still closes the stream after this return, which flushes the
                // encoded bytes to disk.
                return true;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmapSourceAsBMP: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmapSourceAsBMP: Image save exception {0}", ex.Message);
            }
            finally
            {
                if (outStream != null)
                {
                    outStream.Close();
                    outStream.Dispose();
                }

                if (enc != null)
                {
                    enc = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as SaveBitmapSourceAsBMP, including the rule that fileName must already exist,
        /// but with a JPEG encoder.
        /// </summary>
        public static bool SaveBitmapSourceAsJPEG(BitmapSource bitmapSource, string fileName)
        {
            JpegBitmapEncoder enc = null;
            FileStream outStream = null;

            try
            {
                if (!File.Exists(fileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", fileName));
                }

                outStream = new FileStream(fileName, FileMode.Create);
                enc = new JpegBitmapEncoder();
                // WPF accepts 1 to 100 here. Using 100 gives the highest quality and the largest
                // file, though JPEG is still lossy.
                enc.QualityLevel = 100;
                enc.Frames.Add(BitmapFrame.Create(bitmapSource));
                enc.Save(outStream);

                return true;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmapSourceAsJPEG: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmapSourceAsJPEG: Image save exception {0}", ex.Message);
            }
            finally
            {
                if (outStream != null)
                {
                    outStream.Close();
                    outStream.Dispose();
                }

                if (enc != null)
                {
                    enc = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the BMP and JPEG savers, this one does not need the destination to exist:
        /// FileMode.Create creates it or truncates it. ConvertEMFFileToPNGFile therefore works with
        /// a new output path.
        /// </summary>
        public static bool SaveBitmapSourceAsPNG(BitmapSource bitmapSource, string fileName)
        {
            PngBitmapEncoder enc = null;
            FileStream outStream = null;

            try
            {
                // A null source is rejected before the output file is opened, so a null input
                // leaves any existing file at fileName untouched.
                if (bitmapSource == null)
                {
                    throw new InvalidOperationException("The bitmapSource is NULL.");
                }

                outStream = new FileStream(fileName, FileMode.Create);

                enc = new PngBitmapEncoder();
                enc.Frames.Add(BitmapFrame.Create(bitmapSource));
                enc.Save(outStream);
                return true;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmapSourceAsPNG: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmapSourceAsPNG: Image save exception {0}", ex.Message);
            }
            finally
            {
                if (outStream != null)
                {
                    outStream.Close();
                    outStream.Dispose();
                }

                if (enc != null)
                {
                    enc = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves through the GDI+ BMP encoder and passes the quality value as Encoder.Quality. It
        /// returns nothing, so failures show only in ErrorMessage.
        /// </summary>
        public static void SaveAsBmp(string path, Image img, long quality)
        {
            try
            {
                // Encoder parameter for image quality 
                EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
                // Bmp image codec 
                ImageCodecInfo bmpCodec = getEncoderInfo("image/bmp");
                // If no encoder matches image/bmp, the method returns without writing a file and
                // without setting ErrorMessage, because getEncoderInfo sets it only when it
                // throws.
                if (bmpCodec == null)
                    return;
                EncoderParameters encoderParams = new EncoderParameters(1);
                encoderParams.Param[0] = qualityParam;
                img.Save(path, bmpCodec, encoderParams);
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmap: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveBitmap: Image save exception {0}", ex.Message);
            }
        }

        /// <summary>
        /// Image.Save with only a path chooses the format from the image itself, not from the
        /// extension of fileName. For example, a JPEG-loaded image saved as "x.png" is still
        /// written as JPEG data.
        /// </summary>
        public static bool SaveImage(Image image, string fileName)
        {
            try
            {
                image.Save(fileName);
                return true;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveImage: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveImage: Image save exception {0}", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Saves with the GDI+ JPEG encoder at the given Encoder.Quality, where GDI+ treats 0 as
        /// the smallest file and 100 as the best quality.
        /// </summary>
        public static bool SaveAsJpeg(string path, Image img, long quality)
        {
            // The result starts as true and only the catch blocks set it to false. So the return
            // value reports whether an exception occurred, and it is still true when no JPEG
            // encoder is found and nothing is written.
            bool returnValue = true;

            try
            {
                // Encoder parameter for image quality 
                EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
                // JPEG image codec 
                ImageCodecInfo jpegCodec = getEncoderInfo("image/jpeg");
                if (jpegCodec != null)
                {
                    EncoderParameters encoderParams = new EncoderParameters(1);
                    encoderParams.Param[0] = qualityParam;
                    img.Save(path, jpegCodec, encoderParams);
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveAsJpeg: Out of memory exception {0}", ee.Message);
                returnValue = false;
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveAsJpeg: Image save exception {0}", ex.Message);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Same structure as SaveAsJpeg, using the image/png encoder. The result is false only when
        /// the save throws.
        /// </summary>
        public static bool SaveAsPNG(string path, Image img, long quality)
        {
            bool returnValue = true;

            try
            {
                // Encoder parameter for image quality 
                EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
                // PNG image codec 
                ImageCodecInfo pngCodec = getEncoderInfo("image/png");
                if (pngCodec != null)
                {
                    EncoderParameters encoderParams = new EncoderParameters(1);
                    encoderParams.Param[0] = qualityParam;
                    img.Save(path, pngCodec, encoderParams);
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveAsPNG: Out of memory exception {0}", ee.Message);
                returnValue = false;
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveAsPNG: Image save exception {0}", ex.Message);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Renders the EMF at its own pixel size onto a new Bitmap and writes that bitmap as a BMP
        /// through the WPF encoder. Returns true, or false with ErrorMessage set.
        /// </summary>
        public static bool SaveEMFImageAsBitmap(string srcFileName, string dstFileName)
        {
            try
            {
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                // Open from file
                using (Metafile mf = new Metafile(srcFileName))
                {
                    // The raster size equals the metafile's size, so a 640 x 480 EMF gives a 640 x
                    // 480 BMP, drawn across the whole rectangle without scaling.
                    using (Bitmap outputBitMap = new Bitmap(mf.Width, mf.Height))
                    {
                        using (Graphics gr = Graphics.FromImage(outputBitMap))
                        {
                            var destinationRectangle = new Rectangle(0, 0, mf.Width, mf.Height);
                            BmpBitmapEncoder bitmapEncoder = null;
                            // The destination is created or truncated before any drawing takes
                            // place, so a failure later in the method still leaves that file
                            // behind.
                            using(FileStream outStream = new FileStream(dstFileName, FileMode.Create))
                            {
                                gr.DrawImage(mf, destinationRectangle);
                                try
                                {
                                    // GetHbitmap copies the drawn pixels into a new GDI bitmap
                                    // handle. This is how the System.Drawing pixels reach the WPF
                                    // side through Imaging.CreateBitmapSourceFromHBitmap.
                                    IntPtr ptr = outputBitMap.GetHbitmap();
                                    using (SafeHBitmapHandle bitMapHandle = new SafeHBitmapHandle(ptr, true))
                                    {
                                        BitmapSource bitMapSource = Imaging.CreateBitmapSourceFromHBitmap(ptr, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                                        bitmapEncoder = new BmpBitmapEncoder();
                                        bitmapEncoder.Frames.Add(BitmapFrame.Create(bitMapSource));
                                        bitmapEncoder.Save(outStream);
                                        // Returning from inside the nested usings still disposes
                                        // the handle wrapper, stream, Graphics, Bitmap and
                                        // Metafile, innermost first, after the encoder has saved.
                                        return true;
                                    }
                                }
                                finally
                                {
                                    if (bitmapEncoder != null)
                                    {
                                        bitmapEncoder = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveEMFImageAsBitmap: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveEMFImageAsBitmap: Bitmap conversion exception {0}", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Metafile.Save with no encoder writes whatever format GDI+ picks by default. Returns true
        /// once the file is saved, false when it could not be (ErrorMessage says why).
        /// </summary>
        public static bool SaveEMFImageAsPNG(string srcFileName, string dstFileName)
        {
            try
            {
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                // Open from file
                using (Metafile mf = new Metafile(srcFileName))
                {
                    mf.Save(dstFileName);
                }
                // Reached only when Metafile.Save returned without throwing.
                return true;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: SaveEMFImageAsPNG: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: SaveEMFImageAsPNG: Bitmap conversion exception {0}", ex.Message);
            }
            return false;
        }

        /// <summary>
        /// ConvertBitmapToJPEG - opens the image from file, then saves it as JPEG.
        /// </summary>
        public static bool ConvertBitmapToJPEG(string srcFileName, string dstFileName)
        {
            // Image is declared outside the try so that the finally block can dispose it.
            // Disposing it releases the lock Image.FromFile keeps on the source file.
            Image image = null;
            bool returnValue = false;

            try
            {
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                // Open from file
                image = ImageHelper.LoadImage(srcFileName);
                // LoadImage catches its own errors and returns null. A bad source therefore ends
                // here with false, and ErrorMessage holds the message from LoadImage.
                if (image != null)
                {
                    returnValue = SaveAsJpeg(dstFileName, image, 100);
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertBitmapToJPEG: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertBitmapToJPEG: Bitmap conversion exception {0}", ex.Message);
            }
            finally
            {
                // Runs after SaveAsJpeg has finished, so the image is disposed only once it has
                // been written, and it is disposed on failure too.
                if (image != null)
                {
                    image.Dispose();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Same flow as ConvertBitmapToJPEG: returns the outcome of the PNG save, and any failure
        /// shows only through ErrorMessage.
        /// </summary>
        public static bool ConvertBitmapToPNG(string srcFileName, string dstFileName)
        {
            Image image = null;
            bool returnValue = false;

            try
            {
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                // Open from file
                image = ImageHelper.LoadImage(srcFileName);
                // As in ConvertBitmapToJPEG, a load failure leaves the result false with
                // LoadImage's message in ErrorMessage. The quality of 100 is passed on to
                // SaveAsPNG as Encoder.Quality.
                if (image != null)
                {
                    returnValue = SaveAsPNG(dstFileName, image, 100);
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertBitmapToPNG: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertBitmapToPNG: Bitmap conversion exception {0}", ex.Message);
            }
            finally
            {
                if (image != null)
                {
                    image.Dispose();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// The source can be any format the WPF decoder reads. The BMP save needs dstFileName to
        /// exist already, and the result is the outcome of that save.
        /// </summary>
        public static bool ConvertJPEGToBMP(string srcFileName, string dstFileName)
        {
            BitmapSource croppedImage = null;
            bool returnValue = false;

            try
            {
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                // Open from file
                croppedImage = LoadImageAsBitmapSource(srcFileName);
                if (croppedImage != null)
                {
                    returnValue = SaveBitmapSourceAsBMP(croppedImage, dstFileName);
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertJPEGToBMP: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertJPEGToBMP: Bitmap conversion exception {0}", ex.Message);
            }
            finally
            {
                if (croppedImage != null)
                {
                    croppedImage = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Like the other converters, this one returns the outcome of the PNG save.
        /// </summary>
        public static bool ConvertEMFFileToPNGFile(string srcFileName, string dstFileName)
        {
            bool saveAsPngSucessful = false;
            // Has no try block of its own. Both callees catch their errors, so a missing or
            // unreadable EMF gives null here, the save is skipped, and the result is false.
            BitmapSource sourceBitmap = ImageHelper.ConvertEMFImageToBitmap(srcFileName);

            if (sourceBitmap != null)
            {
                saveAsPngSucessful = SaveBitmapSourceAsPNG(sourceBitmap, dstFileName);
            }
            return saveAsPngSucessful;
        }

        /// <summary>
        /// Rasterizes an EMF at its native pixel size and returns it as a WPF BitmapSource, or null
        /// with ErrorMessage set.
        /// </summary>
        public static BitmapSource ConvertEMFImageToBitmap(string srcFileName)
        {
            try
            {
                if (!File.Exists(srcFileName))
                {
                    throw new InvalidOperationException(string.Format("The file {0} doesn't exist.", srcFileName));
                }

                using (Metafile mf = new Metafile(srcFileName))
                {
                    using (Bitmap outputBitMap = new Bitmap(mf.Width, mf.Height))
                    {
                        using (Graphics gr = Graphics.FromImage(outputBitMap))
                        {
                            var destinationRectangle = new Rectangle(0, 0, mf.Width, mf.Height);
                            gr.DrawImage(mf, destinationRectangle);
                            IntPtr ptr = outputBitMap.GetHbitmap();    // get the pointer (integer or handle) to the HBitMap of the gdiBitmap
                            using (SafeHBitmapHandle bitMapHandle = new SafeHBitmapHandle(ptr, true))    // make a safe handler
                            {
                                // The return happens inside all four using blocks. They are
                                // disposed after CreateBitmapSourceFromHBitmap has built the
                                // BitmapSource from the handle, innermost first.
                                return Imaging.CreateBitmapSourceFromHBitmap(ptr, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                            }
                        }
                    }
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertEMFImageToBitmap: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: ConvertEMFImageToBitmap: Bitmap conversion exception {0}", ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Scales the image to fit inside the given size while keeping its aspect ratio, using
        /// high-quality bicubic drawing. It returns a new Bitmap, leaves the source unchanged, and
        /// returns null on failure.
        /// </summary>
        public static Image ResizeBitmap(Image imgToResize, System.Drawing.Size size)
        {
            try
            {
                int sourceWidth = imgToResize.Width;
                int sourceHeight = imgToResize.Height;
                float nPercent = 0;
                float nPercentW = 0;
                float nPercentH = 0;

                nPercentW = (size.Width / (float)sourceWidth);
                nPercentH = (size.Height / (float)sourceHeight);
                // The smaller of the two ratios is used so that both dimensions fit. For an 800 x
                // 600 source and a 400 x 400 target, W = 0.5 and H ≈ 0.667, so 0.5 is chosen.
                if (nPercentH < nPercentW)
                {
                    nPercent = nPercentH;
                }
                else
                {
                    nPercent = nPercentW;
                }
                // Work out the width and height of the new image.
                int destWidth = (int)(sourceWidth * nPercent);
                // The casts truncate. Continuing the example, 800 x 0.5 = 400 and 600 x 0.5 = 300
                // give 400 x 300. A 1000 x 10 source into 50 x 50 gives 50 x 0, the Bitmap
                // constructor then throws, and the method returns null.
                int destHeight = (int)(sourceHeight * nPercent);
                Image sourceImage = imgToResize;
                // The copy keeps the source's pixel format and DPI. For an indexed pixel format,
                // Graphics.FromImage then throws, and the method returns null with ErrorMessage
                // set.
                Bitmap resizedImage = new Bitmap(destWidth, destHeight, imgToResize.PixelFormat);
                resizedImage.SetResolution(imgToResize.HorizontalResolution, imgToResize.VerticalResolution);
                using (Graphics g = Graphics.FromImage(resizedImage))
                {
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    g.DrawImage(sourceImage, 0, 0, resizedImage.Width, resizedImage.Height);
                    g.Dispose();
                    return resizedImage;
                }
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: ResizeBitmap: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: ResizeBitmap: Bitmap resize exception {0}", ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Stretches to exactly the requested size without keeping the aspect ratio. The doubles
        /// are truncated, so 199.9 becomes 199.
        /// </summary>
        public static Image ResizeBitmap(Bitmap bitMapToResize, double resizeToWidth, double resizeToHeight)
        {
            try
            {
                return new Bitmap(bitMapToResize, new System.Drawing.Size((int)resizeToWidth, (int)resizeToHeight));
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: ResizeBitmap: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: ResizeBitmap: Bitmap resize exception {0}", ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Scales so that the longer side matches the requested value for that side. For an 800 x
        /// 600 bitmap with width 400, scale = 0.5, which gives 400 x 300.
        /// </summary>
        public static Image ResizeBitmapRetainAspectRatio(Bitmap bitMapToResize, double width, double height)
        {
            try
            {
                double scale = 1;
                // A square bitmap matches neither branch, so the scale stays 1 and it comes back
                // at its original size: a 500 x 500 input returns 500 x 500 whatever width and
                // height are passed.
                if (bitMapToResize.Width > bitMapToResize.Height)
                {
                    scale = width / bitMapToResize.Width;
                }
                else if (bitMapToResize.Height > bitMapToResize.Width)
                {
                    scale = height / bitMapToResize.Height;
                }
                double resizeToWidth = bitMapToResize.Width * scale;
                double resizeToHeight = bitMapToResize.Height * scale;
                return new Bitmap(bitMapToResize, new System.Drawing.Size((int)resizeToWidth, (int)resizeToHeight));
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: ResizeBitmapRetainAspectRatio: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: ResizeBitmapRetainAspectRatio: Bitmap resize exception {0}", ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Builds a newAreaWidth x newAreaHeight bitmap and copies in the area's image file pixel
        /// by pixel, offset by origin, skipping pixels that match the colours chosen below. Returns
        /// null with ErrorMessage set on failure.
        /// </summary>
        public static Bitmap CreateBitmapFromArea(ImageArea area, int newAreaWidth, int newAreaHeight, System.Drawing.Point origin, bool ignoreBackGroundColor)
        {
            Bitmap inputBitMap = null;

            try
            {
                Bitmap newBitMap = new Bitmap(newAreaWidth, newAreaHeight);

                // When ignoreBackGroundColor is false, the whole new bitmap is first filled with
                // the area's BackGroundColor. Skipped source pixels then show that fill.
                if (!ignoreBackGroundColor)
                {
                    using (Graphics gr = Graphics.FromImage(newBitMap))
                    {
                        var destinationRectangle = new Rectangle(0, 0, newAreaWidth, newAreaHeight);
                        System.Drawing.Brush backGroundBrush = new SolidBrush(area.BackGroundColor.Color);
                        gr.FillRectangle(backGroundBrush, destinationRectangle);
                    }
                }

                // LoadImage returns null on failure. The loop below then throws on
                // inputBitMap.Width, and the generic catch replaces LoadImage's message with its
                // own before returning null.
                inputBitMap = (Bitmap)ImageHelper.LoadImage(area.ImagePath);
                LockBitmap lNewBitMap = new LockBitmap(newBitMap);
                lNewBitMap.LockBits();

                LockBitmap lInputBitMap = new LockBitmap(inputBitMap);
                lInputBitMap.LockBits();

                PixelColor whiteColor = new PixelColor(0, 0, 0, 0);
                for (short w = 0; w < inputBitMap.Width; w++)
                {
                    for (short h = 0; h < inputBitMap.Height; h++)
                    {
                        PixelColor pixelColor = PixelColor.FromColor(lInputBitMap.GetPixel(w, h));

                        // With ignoreBackGroundColor true, pixels matching area.BackGroundColor
                        // are skipped. With it false, this test always passes and the next test
                        // does the filtering instead.
                        if (!ignoreBackGroundColor || !PixelColor.DoColorsMatch(pixelColor, area.BackGroundColor))
                        {
                            // With ignoreBackGroundColor false, pixels matching
                            // OriginalImageBackGroundColor are skipped, so the filled background
                            // shows through in their place.
                            if (ignoreBackGroundColor || (!PixelColor.DoColorsMatch(pixelColor, area.OriginalImageBackGroundColor)))
                            {
                                // Pixels equal to the PixelColor built from four zeros are also
                                // skipped, whatever the flag.
                                if (!PixelColor.DoColorsMatch(pixelColor, whiteColor))
                                {
                                    // Each source pixel is moved by origin. With origin (10, 5),
                                    // the source pixel (0, 0) is written at (10, 5), so the new
                                    // size must allow for the offset.
                                    lNewBitMap.SetPixel(w + origin.X, h + origin.Y, pixelColor.Color.A, pixelColor.Color.R, pixelColor.Color.G, pixelColor.Color.B);
                                }
                            }
                        }
                    }
                }

                lNewBitMap.UnlockBits();
                lInputBitMap.UnlockBits();
                return newBitMap;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: CreateBitmapFromArea: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: CreateBitmapFromArea: Bitmap creation exception {0}", ex.Message);
            }
            finally
            {
                if (inputBitMap != null)
                {
                    inputBitMap.Dispose();
                    inputBitMap = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Same colour filtering and origin offset as CreateBitmapFromArea, but the pixels come
        /// from the area's own pixel map instead of an image file.
        /// </summary>
        public static Bitmap CreateBitmapFromAreaWithoutImage(ImageArea area, int newAreaWidth, int newAreaHeight, System.Drawing.Point origin, bool ignoreBackGroundColor)
        {
            Bitmap inputBitMap = null;

            try
            {
                Bitmap newBitMap = new Bitmap(newAreaWidth, newAreaHeight);

                if (!ignoreBackGroundColor)
                {
                    using (Graphics gr = Graphics.FromImage(newBitMap))
                    {
                        var destinationRectangle = new Rectangle(0, 0, newAreaWidth, newAreaHeight);
                        System.Drawing.Brush backGroundBrush = new SolidBrush(area.BackGroundColor.Color);
                        gr.FillRectangle(backGroundBrush, destinationRectangle);
                    }
                }

                LockBitmap lNewBitMap = new LockBitmap(newBitMap);
                lNewBitMap.LockBits();

                PixelColor whiteColor = new PixelColor(0, 0, 0, 0);
                // Walks the area's ActualWidth x ActualHeight grid and looks each position up in
                // the map. Positions with no entry are left as the fill or as the bitmap's initial
                // contents.
                for (short w = 0; w < area.ActualWidth; w++)
                {
                    for (short h = 0; h < area.ActualHeight; h++)
                    {
                        // The key comes from Pixel.GetHashKey, so it must match whatever key was
                        // used when GetPixelsByXYMap was filled, or every lookup misses.
                        int key = Pixel.GetHashKey(w, h);
                        if (area.GetPixelsByXYMap.ContainsKey(key))
                        {
                            PixelColor pixelColor = area.GetPixelsByXYMap[key].Color;
                            if (!ignoreBackGroundColor || !PixelColor.DoColorsMatch(pixelColor, area.BackGroundColor))
                            {
                                if (ignoreBackGroundColor || (!PixelColor.DoColorsMatch(pixelColor, area.OriginalImageBackGroundColor)))
                                {
                                    if (!PixelColor.DoColorsMatch(pixelColor, whiteColor))
                                    {
                                        lNewBitMap.SetPixel(w + origin.X, h + origin.Y, pixelColor.Color.A, pixelColor.Color.R, pixelColor.Color.G, pixelColor.Color.B);
                                    }
                                }
                            }
                        }
                    }
                }

                lNewBitMap.UnlockBits();
                return newBitMap;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: CreateBitmapFromArea: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: CreateBitmapFromArea: Bitmap creation exception {0}", ex.Message);
            }
            finally
            {
                if (inputBitMap != null)
                {
                    inputBitMap.Dispose();
                    inputBitMap = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Changes the given image in place: each listed pixel is set to newColor and the same
        /// Bitmap object is returned. It does not make a copy.
        /// </summary>
        public static Bitmap UpdateBitmapPixelsToNewColor(IList<Pixel> pixels, PixelColor newColor, Image image)
        {
            try
            {
                // Only a Bitmap can be locked for pixel access. Any other Image, such as a
                // Metafile, makes the cast give null, which is returned with the message below.
                Bitmap newBitMap = image as Bitmap;

                if (newBitMap != null)
                {
                    LockBitmap bitMap = new LockBitmap(newBitMap);
                    bitMap.LockBits();
                    foreach (Pixel p in pixels)
                    {
                        bitMap.SetPixel(p.X, p.Y, newColor.A, newColor.R, newColor.G, newColor.B);
                    }
                    bitMap.UnlockBits();
                }
                else
                {
                    // In this case the method returns null without throwing, the same as on an
                    // exception.
                    ErrorMessage = "ImageHelper: UpdateBitmapPixelsToColor: Image must be of type Bitmap";
                }
                return newBitMap;
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: UpdateBitmapPixelsToColor: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: UpdateBitmapPixelsToColor: Bitmap update exception {0}", ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Scans the installed GDI+ encoders for one whose MimeType is exactly equal to mimeType,
        /// with a case-sensitive comparison, and returns the first match.
        /// </summary>
        private static ImageCodecInfo getEncoderInfo(string mimeType)
        {
            try
            {
                // Get image codecs for all image formats 
                ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                // Find the correct image codec 
                for (int i = 0; i < encoders.Length; i++)
                    if (encoders[i].MimeType == mimeType)
                        return encoders[i];
            }
            catch (OutOfMemoryException ee)
            {
                ErrorMessage = string.Format("ImageHelper: getEncoderInfo: Out of memory exception {0}", ee.Message);
            }
            catch (Exception ex)
            {
                ErrorMessage = string.Format("ImageHelper: getEncoderInfo: Encoder exception {0}", ex.Message);
            }
            // Reached when no encoder matches, or after an exception. The caller cannot tell the
            // two apart without looking at ErrorMessage.
            return null;
        }
    }
}
