namespace MapConversion
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    using UtilityLibrary;

    /// <summary>
    /// Prepares map images and map icons for export.
    /// </summary>
    public class MapConversionHelper
    {
        //
        // Constants
        //
        public const string MapConversionUtilityTitle = "Maps Conversion Export Utility";

        /// <summary>
        /// The "I_" prefix keeps the icon-bearing EMF apart from the blank EMF in the same working
        /// directory. For example, map name "Floor1" gives "I_Floor1.emf".
        /// </summary>
        public const string EMFMapNameWithIcons = "I_{0}.emf";

        /// <summary>
        /// The blank map EMF is named by map ID, not by map name. For example, ID 12 gives
        /// "12.emf".
        /// </summary>
        public const string EMFMapName = "{0}.emf";

        /// <summary>
        /// Both PNG patterns are "{0}.png". The blank PNG takes the map ID and the icon PNG takes
        /// the map name, so a map name equal to the ID text gives both PNGs the same path.
        /// </summary>
        public const string PNGMapNameWithIcons = "{0}.png";

        public const string PNGMapName = "{0}.png";

        //
        // Fields
        //
        private int _mapID;

        private string _originalMapFileAsEMF;

        private string _originalMapFileAsPNG;

        private string _originalMapFilewithIconsAsPNG;

        private string _originalMapFilewithIconsAsEMF;

        private string _mapsConversionWorkingDirectory;

        #region Services
        //
        // Optional Trace Listen to get tracing messages
        //
        TraceListener _traceListener;
        public void TraceMessage(string message)
        {
            Console.WriteLine(message);
        }

        public void TraceErrorMessage(string message)
        {
            Console.Error.WriteLine(message);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the current maps map id
        /// </summary>
        public int MapID
        {
            get
            {
                return _mapID;
            }
        }

        /// <summary>
        /// Gets whether the conversion process was successfull
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                // Null and empty both count as success. Each conversion method resets the message
                // to empty before it runs, so this reflects only the latest conversion.
                return string.IsNullOrEmpty(ConversionErrorMessage) ? true : false;
            }
        }

        /// <summary>
        /// Gets or sets the number of icons on the within the current map
        /// </summary>
        public int NumberOfIcons
        {
            // This sets how many marker colors are requested on the first call to
            // MarkIconForConversion. Changing it after that first call has no effect on the colors
            // already allocated.
            get;
            set;
        }

        /// <summary>
        /// Gets the EMF version of the current map
        /// </summary>
        public string OriginalMapFileAsEMF
        {
            get
            {
                return _originalMapFileAsEMF;
            }
        }

        /// <summary>
        /// Gets the PNG version of the current map
        /// </summary>
        public string OriginalMapFileAsPNG
        {
            get
            {
                return _originalMapFileAsPNG;
            }
        }

        /// <summary>
        /// Gets the PNG version of the current map with icons
        /// </summary>
        public string OriginalMapFilewithIconsAsPNG
        {
            get
            {
                return _originalMapFilewithIconsAsPNG;
            }
        }

        /// <summary>
        /// Gets the EMF version of the current map with icons
        /// </summary>
        public string OriginalMapFilewithIconsAsEMF
        {
            get
            {
                return _originalMapFilewithIconsAsEMF;
            }
        }

        /// <summary>
        /// Gets the current maps working directoty
        /// </summary>
        public string MapsConversionWorkingDirectory
        {
            get
            {
                return _mapsConversionWorkingDirectory;
            }
        }

        /// <summary>
        /// Gets or sets the map conversion error message
        /// </summary>
        public string ConversionErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets whether the original file is a vector image
        /// </summary>
        public bool isOrigMapVectorImage
        {
            get;
            set;
        }

        /// <summary>
        /// Colors used to check which icons has been drawn on the image
        /// </summary>
        IList<Color> AvailableColors
        {
            // Colors are consumed from the front, one per marked icon, so each icon gets a
            // distinct shade.
            get;
            set;
        }

        /// <summary>
        /// Maps icon colors used to check which icons has been drawn on the image
        /// </summary>
        public IDictionary<int, Color> IconsToColorMap
        {
            // This maps icon object ID to its fill color, so an icon can be found again by its
            // color on the exported image. An ID can appear only once, because Dictionary.Add
            // throws on a duplicate key.
            get;
            set;
        }
        #endregion

        #region Constructors and Destructors
        /// <summary>
        /// Sets up the map file names within the working directory
        /// </summary>
        /// <param name="mapID"></param>
        /// <param name="mapName"></param>
        /// <param name="workingDirectory"></param>
        public MapConversionHelper(int mapID, string mapName, string workingDirectory, int numberOfIcons)
        {
            // An empty name or directory would produce file paths with no file name or no folder,
            // so both are rejected before any path is built.
            if (string.IsNullOrEmpty(mapName))
            {
                throw new ArgumentNullException("MapConversionHelper: the map name cannot be null.");
            }

            if (string.IsNullOrEmpty(workingDirectory))
            {
                throw new ArgumentNullException("MapConversionHelper: the working directory cannot be null.");
            }

            this._mapID = mapID;

            NumberOfIcons = numberOfIcons;

            this._mapsConversionWorkingDirectory = workingDirectory;

            // All four paths are built once here and never change. For example, ID 12, name
            // "Floor1" and directory "C:\w" give "C:\w\12.emf", "C:\w\I_Floor1.emf", "C:\w\12.png"
            // and "C:\w\Floor1.png".
            this._originalMapFileAsEMF = Path.Combine(
                MapsConversionWorkingDirectory,
                string.Format(EMFMapName, MapID.ToString()));

            this._originalMapFilewithIconsAsEMF = Path.Combine(
                MapsConversionWorkingDirectory,
                string.Format(EMFMapNameWithIcons, mapName));

            this._originalMapFileAsPNG = Path.Combine(
                MapsConversionWorkingDirectory,
                string.Format("{0}.png", MapID.ToString()));

            this._originalMapFilewithIconsAsPNG = Path.Combine(
                MapsConversionWorkingDirectory,
                string.Format("{0}.png", mapName));

            // Map colors to icon id
            IconsToColorMap = new Dictionary<int, Color>();

            if (_traceListener != null)
            {
                TraceMessage(string.Format("Map conversion: The 'MapID={0}", _mapID));
                TraceMessage(string.Format("Map conversion: The 'NumberOfIcons={0}", numberOfIcons));
                TraceMessage(string.Format("Map conversion: The 'MapWorkingDirectory={0}", _mapsConversionWorkingDirectory));
                TraceMessage(string.Format("Map conversion: The 'OriginalMapFileAsEMF={0}", OriginalMapFileAsEMF));
                TraceMessage(string.Format("Map conversion: The 'OriginalMapFilewithIconsAsEMF={0}", OriginalMapFilewithIconsAsEMF));
                TraceMessage(string.Format("Map conversion: The 'OriginalMapFileAsPNG={0}", OriginalMapFileAsPNG));
                TraceMessage(string.Format("Map conversion: The 'OriginalMapFilewithIconsAsPNG={0}", OriginalMapFilewithIconsAsPNG));
                TraceMessage(string.Format("Map conversion: Created the directory={0}", _mapsConversionWorkingDirectory));
            }            
        }
        #endregion

        #region Maps Handling

        /// <summary>
        /// Converts an existing blank map <paramref name="convertedFileName "/> EMF encidode file to a PNG file format.
        /// </summary>
        /// <param name="convertedFileName"> the encoded crossfire map<./param>
        /// <returns>true if sucessfull; otherwise false and the error exception.</returns>
        public bool SaveOriginalEMFFileAsPNG(string convertedFileName)
        {
            // The error is cleared first so that an earlier failure does not leave IsSuccess false
            // after this call succeeds.
            ConversionErrorMessage = string.Empty;

            // If a file name is supplied then, use the supplied file name.
            if (!string.IsNullOrEmpty(convertedFileName))
            {
                // Convert the file
                if (!ImageHelper.SaveEMFImageAsPNG(convertedFileName, OriginalMapFileAsPNG))
                {
                    ConversionErrorMessage = ImageHelper.ErrorMessage;
                    return false;
                }
            }
            else
            {
                // Convert the file
                if (!ImageHelper.SaveEMFImageAsPNG(_originalMapFileAsEMF, OriginalMapFileAsPNG))
                {
                    ConversionErrorMessage = ImageHelper.ErrorMessage;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Converts an existing blank map <paramref name="convertedFileName "/> EMF encidode file with icons to a PNG file format.
        /// </summary>
        /// <param name="convertedFileName">the encoded crossfire map<./param>
        /// <returns>true if sucessfull; otherwise false and the error exception.</returns>
        public bool SaveOriginalEMFFilewithIconsAsPNG(string convertedFileName)
        {
            // The error is cleared first so that an earlier failure does not leave IsSuccess false
            // after this call succeeds.
            ConversionErrorMessage = string.Empty;

            // If a file name is supplied then, use the supplied file name.
            if (!string.IsNullOrEmpty(convertedFileName))
            {
                // Convert the file
                if (!ImageHelper.SaveEMFImageAsPNG(convertedFileName, _originalMapFilewithIconsAsPNG))
                {
                    ConversionErrorMessage = ImageHelper.ErrorMessage;
                    return false;
                }
            }
            else
            {
                // Convert the file
                if (!ImageHelper.SaveEMFImageAsPNG(OriginalMapFilewithIconsAsEMF, _originalMapFilewithIconsAsPNG))
                {
                    ConversionErrorMessage = ImageHelper.ErrorMessage;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Saves an EMF image as a PNG file.
        /// </summary>
        /// <param name="dstFile">the encoded crossfire map</param>
        /// <param name="quality">the image quality ot be used in the conversion process</param>
        /// <returns>true if sucessfull; otherwise false and the error exception.</returns>
        public bool ConvertEMFFiletoPNG(string dstFile, System.Drawing.Image emfImage, int quality)
        {
            // The error is cleared first so that IsSuccess reflects only this conversion.
            ConversionErrorMessage = string.Empty;

            // Convert the file
            if (!ImageHelper.SaveAsPNG(dstFile, emfImage, quality))
            {
                ConversionErrorMessage = ImageHelper.ErrorMessage;
                return false;
            }

            return true;
        }
        #endregion

        #region Icons Handling

        /// <summary>
        /// Marks an icon for conversion to an image
        /// </summary>
        /// <param name="iconBytes"></param>
        /// <param name="iconObjectID"></param>
        /// <returns></returns>
        public byte[] MarkIconForConversion(byte[] iconBytes, int iconObjectID)
        {
            // This traces on every call, because TraceMessage writes straight to the console.
            TraceMessage(string.Format("MarkIconForConversion: Entering for Icon with Name={0}", iconObjectID));            

            if(iconBytes == null)
            {
                throw new ArgumentNullException(string.Format("MarkIconForConversion: Icon with Name={0} bytes are null.", iconObjectID));
            }

            // Load all the available icon colors
            if (AvailableColors == null)
            {
                AvailableColors = ImageProcessor.GetAvailableRedSpectrumColors(OriginalMapFileAsPNG, NumberOfIcons);

                TraceMessage(string.Format("MarkIconForConversion: Icon with Name={0}.  Allocated {1} colors.", iconObjectID, AvailableColors.Count));
            }

            // Get the image and ready to draw on it.
            byte[] convertedIconBytes = null;

            // The image is used only inside this block, because GDI+ needs the source stream to
            // stay open while an Image built from it is in use.
            using (MemoryStream memoryStream = new MemoryStream(iconBytes))
            {
                // Load the image
                System.Drawing.Image image = System.Drawing.Image.FromStream(memoryStream);

                // Get color to draw with and remove it from the available colors table.
                Color markColor = AvailableColors[0];

                // The color is recorded before it is removed. A duplicate ID therefore throws here
                // and leaves the color still available.
                IconsToColorMap.Add(iconObjectID, markColor);

                AvailableColors.RemoveAt(0);

                // Allocate and draw with a color on the image.
                using (System.Drawing.Graphics imageGraphics = System.Drawing.Graphics.FromImage(image))
                {
                    // Get the image dimensions.
                    int imageWidth = image.Width;
                    int imageHeight = image.Height;
                    Point drawPoint = new Point(0, 0);
                    
                    // Draw the rectangular block on the image.
                    imageGraphics.FillRectangle(new SolidBrush(markColor), new Rectangle(drawPoint, new Size(imageWidth, imageHeight)));

                    TraceMessage(string.Format("MarkIconForConversion: Icon: Name={0}; imageWidth={1}; imageHeight={2}; Color={3};", 
                        iconObjectID, imageWidth, imageHeight, markColor.ToString()));

                    using (MemoryStream stream = new MemoryStream())
                    {
                        // The icon is saved as PNG, which is lossless, so the exact marker color
                        // survives.
                        image.Save(stream, ImageFormat.Png);

                        convertedIconBytes = stream.ToArray();
                    }
                }
            }

            TraceMessage(string.Format("MarkIconForConversion: Leaving for Icon with Name={0}", iconObjectID));

            return convertedIconBytes;
        }       
        #endregion
    }
}
