/*
 * Gathers a badge-sheet layout and the selected printer's geometry, then turns a badge position
 * into coordinates on the sheet. Initialize resets the printer fields, loads the printer name and
 * queue directory from server settings, loads the sheet layout, resolves the device name and fills
 * DPI, margins, size and duplex from the matching installed printer. GetBadgeCoordinates depends
 * on the layout and margins loaded by that sequence. The two queue methods scan the queue
 * directory for .ENQ files by name order. Failure is signalled with sentinels: -1 fields, null or
 * empty strings.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace PrintLib
{
    //=================================================================================
    // SheetPrinterInfo
    //
    // This class provides Sheet Printing Information.
    //=================================================================================
    public class SheetPrinterInfo
    {
        /// <summary>
        /// Standard GetDeviceCaps indices; the offsets and printable sizes they return are in
        /// device pixels, which GetPrinterInfo converts using the DPI.
        /// </summary>
        private const int PHYSICALOFFSETX = 112;
        private const int PHYSICALOFFSETY = 113;
        private const int HORZRES = 8;
        private const int VERTRES = 10;
        private string m_printerName = "";
        private string m_queuePath = "";
        /// <summary>
        /// -1 means not yet read; Initialize resets these printer fields before each lookup.
        /// </summary>
        private int m_printerWidth = -1;
        private int m_printerHeight = -1;
        private int m_printerDpiX = -1;
        private int m_printerDpiY = -1;
        private bool m_duplex = false;
        /// <summary>
        /// GetBadgeCoordinates treats m_rows == -1 as a sign that LoadSheetParameters has not run.
        /// </summary>
        private int m_cols = -1;
        private int m_rows = -1;
        private int m_badgeWidth = -1;
        private int m_badgeHeight = -1;
        private int m_xOffset = -1;
        private int m_yOffset = -1;
        private int m_horizontalSpacing = -1;
        private int m_verticalSpacing = -1;
        /// <summary>
        /// Filled by GetPrinterInfo in hundredths of an inch; Right and Bottom hold the far edge of
        /// the printable area measured from the paper edge, not a margin width.
        /// </summary>
        private Margins m_margins;
        /// <summary>
        /// When true, positions run down each column before moving to the next column; otherwise
        /// they run across each row.
        /// </summary>
        private bool m_colOrder;

        //=================================================================================
        // public SheetPrinterInfo
        //
        // This is the constructor for SheetPrinterInfo class
        //
        //=================================================================================
        public SheetPrinterInfo()
        {
            // Margins stay zero until a printer is found, and Initialize does not reset them, so a
            // failed lookup keeps the last successful values.
            m_margins = new Margins(0, 0, 0, 0);
        }

        //=================================================================================
        // Initialize
        //
        // This method initializes the print library classes 
        //
        //=================================================================================

        public string Initialize()
        {
            m_printerName = "";
            m_printerWidth = -1;
            m_printerHeight = -1;
            m_printerDpiX = -1;
            m_printerDpiY = -1;
            m_duplex = false;
 
            // Must run before GetPrinterDevice, which compares the m_printerName loaded here with
            // the localized default-printer text.
            LoadServerParameters();
            LoadSheetParameters();
            string prname = GetPrinterDevice();
            // Null tells the caller the resolved name is not an installed printer; the sheet and
            // queue fields are still loaded.
            if(!GetPrinterInfo(prname))
            {
                return null;
            }
          
            return prname;
        }

        /// <summary>
        /// Position is 1-based; side false mirrors x within the printable area for the reverse
        /// side. Example with 3 columns, 2 rows, row order, position 5: row = 4/3 = 1, column =
        /// 5-3-1 = 1. With column order: column = 4/2 = 2, row = 5-4-1 = 0.
        /// </summary>
        public void GetBadgeCoordinates(int position, bool side, ref int x, ref int y)
       {
            int pos = position;
            x = -1;
            y = -1;

            // x and y stay -1 when the layout is unloaded or the position exceeds rows times
            // columns; zero or negative positions are not checked here.
            if(m_rows == -1)   return;
            if(pos > m_rows*m_cols)  return;
           
            int maxRow, maxCol;
            if(!m_colOrder)
            {
                maxRow = (pos-1)/m_cols;
                maxCol = pos-((maxRow)*m_cols)-1;
            }
            else
            {
                maxCol = (pos-1)/m_rows;
                maxRow = pos-((maxCol)*m_rows)-1;
            }

            x = m_xOffset+maxCol*m_badgeWidth;
            y = m_yOffset+maxRow*m_badgeHeight;

            // Combined with the previous step this gives x = xOffset + col*horizontalSpacing, so
            // spacing is the pitch from one badge's start to the next. Example: xOffset 50,
            // spacing 300, column 2 gives 650.
            x = x+(maxCol)*(m_horizontalSpacing-m_badgeWidth);
            y = y+(maxRow)*(m_verticalSpacing-m_badgeHeight);

            if(!side)
            {
                // Reflects the badge across the printable width. Example: Left 25, Right 825, x
                // 50, badge width 200 gives 825-50-200-25+1 = 551.
                x = m_margins.Right-x-m_badgeWidth-m_margins.Left+1;
            }
 
            return;

       }

       /// <summary>
       /// Returns the .ENQ file whose uppercased name sorts just after startWith (or after
       /// 00000000.ENQ when startWith is empty), in its original case, or an empty string if there
       /// is none.
       /// </summary>
       public string GetNextQueueEntry(string startWith)
        {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(m_queuePath);
            string filename;
            string path;

            // Shrinks to the best candidate so far, so after the loop it is the smallest name
            // above path regardless of directory order; 99999999.ENQ itself is never returned.
            string upperBound = "99999999.ENQ";
            string result = "";


            if(startWith == "")
            {
                path = "00000000.ENQ";
            }
            else
            {
                path = startWith;
            }

            try
            {
                foreach (System.IO.FileInfo NextFile in dirInfo.GetFiles())
                {
                    filename = NextFile.Name.ToUpper();
                    if (filename.EndsWith(".ENQ"))
                    {
                        if((string.Compare(filename, path) > 0) && (string.Compare(filename, upperBound) < 0) )
                        {
                            upperBound = filename;
                            result = NextFile.Name;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Errors are swallowed; if the directory listing fails the result stays empty, the
                // same as an empty queue.
                string message = e.Message;
            }

            return result;
        }

        /// <summary>
        /// Same scan with no upper bound: returns the greatest .ENQ name above 00000000.ENQ, or an
        /// empty string.
        /// </summary>
        public string GetLargestQueueEntry()
        {
            System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(m_queuePath);
            string filename;
            string path = "00000000.ENQ";
            string result = "";


            try
            {
                foreach (System.IO.FileInfo NextFile in dirInfo.GetFiles())
                {
                    filename = NextFile.Name.ToUpper();
                    if (filename.EndsWith(".ENQ"))
                    {
                        if(string.Compare(filename, path) > 0)
                        {
                            path = filename;
                            result = NextFile.Name;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                string message = e.Message;
            }

            return result;
        }

        /// <summary>
        /// Used only by GetPrinterInfo, on the HDC of the printer's measurement graphics.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        public static extern int GetDeviceCaps(IntPtr hdc, int capIndex);


        //=================================================================================
        // public GetPrinterDevice
        //
        // This method Gets the Device name (as reported by GetPrinterInfo)
        //
        //=================================================================================
        
        public string GetPrinterDevice()
        {
            string device = "";
            string root = "PrintLib.Strings";
            string resource = "defaultPrinter.Text";
            System.Resources.ResourceManager resourceManager = GetLanguageResource(root);
            // The localized text that means "use the default printer"; a configured name equal to
            // it sends the lookup to the ini file instead.
            string defName = resourceManager.GetString(resource);

            
            if (m_printerName == defName)
            {
                IniFileLib.CCUREIDFilePaths ccurefp = new IniFileLib.CCUREIDFilePaths();
                IniFileLib.IniFile rdFile = new IniFileLib.IniFile(ccurefp.idInfoFile);
                // Reads the Device key in the windows section; if the key is absent the queue path
                // default is returned instead.
                device = rdFile.GetString("windows", "Device", ccurefp.rootDir + "\\Queue\\");
                // Keeps the text before the first comma, so "PrinterA,driver,port" becomes
                // "PrinterA"; a comma at index 0 leaves the value unchanged.
                int indx = device.IndexOf(",");
                if(indx > 0)
                    device = device.Substring(0, indx);
            }
            else
            {
                device = m_printerName;
            }

            return device;
        }

        //=================================================================================
        // private LoadSheetParameters
        //
        // This method loads the local parameters that define the sheet parameters
        //
        //=================================================================================

        private void LoadSheetParameters()
        {
            IniFileLib.SheetLayoutInfo sheetInfo = new IniFileLib.SheetLayoutInfo();
            sheetInfo.Read();
            // Copies the layout verbatim; GetBadgeCoordinates combines these values with the
            // margins without converting units.
            m_cols = sheetInfo.badgeColumns;
            m_rows = sheetInfo.badgeRows;
            m_badgeWidth = sheetInfo.badgeWidth;
            m_badgeHeight = sheetInfo.badgeHeight;
            m_xOffset = sheetInfo.firstX;
            m_yOffset = sheetInfo.firstY;
            m_horizontalSpacing = sheetInfo.horizSpacing;
            m_verticalSpacing = sheetInfo.vertSpacing;
            m_colOrder = sheetInfo.colOrder;
        }
        

        //=================================================================================
        // private LoadServerParameters
        //
        // This method loads the parameters that are server specific.  
        //
        //=================================================================================
        private void LoadServerParameters()
        {
            IniFileLib.ServerInfo svrInfo = new IniFileLib.ServerInfo(); 
            // Supplies the configured name that GetPrinterDevice resolves and that GetPrinterInfo
            // must match exactly.
            m_printerName = svrInfo.ReadSelected2();
            m_queuePath = svrInfo.ReadQueDir();
        }

        //=================================================================================
        // public GetPrinterInfo
        //
        // This method searches for the specified printer and fills in local printer members
        //
        // Parameters:
        //  prName (in)     printer name as defined in Controller property panel.
        //
        // Return value - TRUE if printer is found.
        //
        //=================================================================================

        public bool GetPrinterInfo(string prName)
        {
            System.Drawing.Printing.PrinterSettings Settings = new System.Drawing.Printing.PrinterSettings();
            String result = "";

            // cycle through all the valid printers
            foreach (String sPrinters in PrinterSettings.InstalledPrinters)
            {
                result = sPrinters;
                if (result == prName)
                {
                    Settings.PrinterName = result;

                    // A matching but invalid printer does not break the loop, so result moves on
                    // to later names and the method then returns false unless that printer was the
                    // last one listed.
                    if (Settings.IsValid)
                    {

                        System.Drawing.Graphics graphics = Settings.CreateMeasurementGraphics();
                        // DPI comes from the printer's measurement graphics and is the divisor for
                        // the pixel-to-hundredths conversions below.
                        m_printerDpiX = System.Convert.ToInt32(graphics.DpiX);
                        m_printerDpiY = System.Convert.ToInt32(graphics.DpiY);

                        IntPtr HDC = graphics.GetHdc();

                        int OffsetX = GetDeviceCaps(HDC, PHYSICALOFFSETX);
                        int OffsetY = GetDeviceCaps(HDC, PHYSICALOFFSETY);
                        int printableWidth = GetDeviceCaps(HDC, HORZRES);
                        int printableHeight = GetDeviceCaps(HDC, VERTRES);

                        // Pixels to hundredths of an inch with integer division. Example at 600
                        // DPI: offset 50 gives 5000/600 = 8; Right with printable width 4800 gives
                        // 4850*100/600 = 808, so width is 800, eight inches.
                        m_margins.Left = System.Convert.ToInt32((OffsetX * 100) / m_printerDpiX);
                        m_margins.Top = System.Convert.ToInt32((OffsetY * 100) / m_printerDpiY);
                        m_margins.Right = System.Convert.ToInt32(((OffsetX + printableWidth) * 100) / m_printerDpiX);
                        m_margins.Bottom = System.Convert.ToInt32(((OffsetY + printableHeight) * 100) / m_printerDpiY);

                        m_printerWidth = m_margins.Right - m_margins.Left;
                        m_printerHeight = m_margins.Bottom - m_margins.Top;

                        // The HDC from GetHdc must be released before the Graphics is disposed.
                        graphics.ReleaseHdc(HDC);
                        graphics.Dispose();

                        // Duplex is set only when the printer supports it and its default setting
                        // is not simplex; otherwise it keeps the false set by Initialize.
                        if(Settings.CanDuplex)
                        {
                            if(Settings.Duplex != Duplex.Simplex)
                                m_duplex = true;
                        }
                        break;
                    }
                }
            }

            // True when the loop broke on a valid match, or when the matching printer was the last
            // one enumerated.
            if (result == prName)
            {
                return true;
            }
            return false;
        }


        //=================================================================================
        // public GetLanguageResource
        //
        // This method is used to set the culture Language attributes for the application
        //
        // Return value - the resource manager initialized to the correct language
        //=================================================================================
        public System.Resources.ResourceManager GetLanguageResource(string name)
        {
            string shortLang;
            // Copies the thread's formatting culture into its UI culture, a side effect that lasts
            // on the calling thread after this method returns.
            shortLang = Thread.CurrentThread.CurrentCulture.Name;
            ResourceManager Strings = null;


            try
            {
                CultureInfo setUiCulture = new CultureInfo(shortLang, false);
                Thread.CurrentThread.CurrentUICulture = setUiCulture;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "CCUREID Print Lib",
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Hand);
                // A null return here reaches GetPrinterDevice, which calls GetString on the
                // result.
                return null;
            }

            try
            {
                // Creating the manager loads nothing yet; a missing resource name surfaces only at
                // the first GetString call.
                Strings = new ResourceManager(name, Assembly.GetExecutingAssembly());
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }

            return Strings;
        }


        /// <summary>
        /// The read-only properties return the fields as loaded, -1 or empty until Initialize;
        /// width and height are in hundredths of an inch.
        /// </summary>
        public string printerName
        {
            get { return m_printerName; }
        }
        public int printerWidth 
        {
            get { return m_printerWidth; }
        }

        public int printerHeight 
        {
            get { return m_printerHeight; }
        }

        public int printerDpiX 
        {
            get { return m_printerDpiX; }
        }
 
        public int printerDpiY 
        {
            get { return m_printerDpiY; }
        }

        public string queuePath
        {
            get { return m_queuePath; }
        }

        public int rows
        {
            get { return m_rows; }
        }
        public int columns
        {
            get { return m_cols; }
        }

        public bool duplex
        {
            get { return m_duplex; }
        }

    }
}
