/*
 * Wraps a SecuGen fingerprint manager so that one live fingerprint can be captured and checked
 * against two stored templates given by the caller. Both constructors create the manager and run
 * InitializeSecugen, which sets the template format, sizes the template buffers and may open the
 * reader. DoMatch then uses those buffers and image dimensions. Results are not returned; they are
 * left in shared state: LastErrorNo and LastErrorString hold a status code and message, LastScore
 * holds the last match outcome, and LastImage holds a resized bitmap. DoMatch resets that state on
 * entry, so it must be read after each call.
 */
using System;
using System.Drawing;
using SecuGen.FDxSDKPro.Windows;
using System.Windows.Forms;

namespace Pelvevel.Secugen
{
    public class SecugenWrapper
    {
        public String LastErrorString { get; set; }
        public int LastErrorNo { get; set; }
        public Bitmap LastImage { get; set; }
        public int LastScore { get; set; }
        /// <summary>
        /// Target size for LastImage; every captured bitmap is stretched to 352 by 544 regardless
        /// of the reader's own dimensions.
        /// </summary>
        private const int COMPOSITE_IMAGE_WIDTH = 352;
        private const int COMPOSITE_IMAGE_HEIGHT = 544;
        private bool m_useAnsiTemplate = true;
        private SGFingerPrintManager m_FPM; // Fingerprint Manager
        /// <summary>
        /// Default capture size, used to size the raw buffer in DoMatch unless device info replaces
        /// it during initialization.
        /// </summary>
        private int m_ImageWidth = 260;
        private int m_ImageHeight = 300;
        private int m_Dpi = 500;
        private SGFPMSecurityLevel
                 m_SecurityLevel = SGFPMSecurityLevel.NORMAL;
        private byte[] m_RegMin1;
        private byte[] m_RegMin2;
        private byte[] m_VrfMin;
        private byte[] m_StoredTemplate;
        private Boolean m_DeviceOpened;
        public Boolean isVerified;
        byte[] finger1 = new byte[1024];
        byte[] finger2 = new byte[1024];
        byte[] probe = new byte[2000];
        int passScore = 50;


       

        /// <summary>
        /// Keeps the two caller arrays as the templates DoMatch compares against. On init failure
        /// the code is overwritten with -1 and a generic message, hiding the -2 or -3 detail set
        /// inside InitializeSecugen.
        /// </summary>
        public SecugenWrapper(byte[] _f1, byte[] _f2)
        {
            finger1 = _f1;
            finger2 = _f2;
            m_FPM = new SGFingerPrintManager();
            if (!InitializeSecugen())
            {
                LastErrorString = "Unable to initialize Secugen reader";
                this.LastErrorNo = -1;
            }
        }

        public SecugenWrapper ()
        {
            m_FPM = new SGFingerPrintManager();
            if (!InitializeSecugen())
            {
                LastErrorString = "Unable to initialize Secugen reader";
                this.LastErrorNo = -1;
            }
        }

        /// <summary>
        /// Returns false with LastErrorNo -2 when Init or InitEx fails, or -3 when the later
        /// OpenDevice fails; returns true otherwise.
        /// </summary>
        private Boolean InitializeSecugen()
        {
            Int32 error;
            SGFPMDeviceName device_name = SGFPMDeviceName.DEV_UNKNOWN;
            Int32 iError;
            int device_id = (int)SGFPMPortAddr.USB_AUTO_DETECT;
            m_DeviceOpened = false;

            // The device name comes from a cast of a fixed value, and the branch below depends on
            // whether that equals DEV_UNKNOWN.
            device_name = (SGFPMDeviceName)System.Convert.ToInt32(255);
            if (device_name == SGFPMDeviceName.DEV_UNKNOWN)
            {
                iError = m_FPM.InitEx(
                    m_ImageWidth,
                    m_ImageHeight,
                    m_Dpi);
            }
            else
            {
                iError = m_FPM.Init(
                    device_name);
                if (iError == (Int32)SGFPMError.ERROR_NONE)
                {
                    // Closes any open handle before reopening, then reads the actual image width
                    // and height from the device.
                    m_FPM.CloseDevice();
                    iError = m_FPM.OpenDevice(
                        device_id);

                    if (iError == (Int32)SGFPMError.ERROR_NONE)
                    {
                        SGFPMDeviceInfoParam tempVar = new SGFPMDeviceInfoParam();
                        m_FPM.GetDeviceInfo(tempVar);
                        m_ImageWidth = tempVar.ImageWidth;
                        m_ImageHeight = tempVar.ImageHeight;
                    }
                }
            }
            if (iError != (Int32)SGFPMError.ERROR_NONE)
            {
                LastErrorString = "Init() Error " + iError;
                LastErrorNo = -2;
                return false;
            }
            LastErrorString = "Initialization Success";
            LastErrorNo = 0;
            // Chooses the ANSI 378 format, matching the MatchAnsiTemplate calls used in DoMatch.
            if (m_useAnsiTemplate)
            {
                error = m_FPM.SetTemplateFormat(
                    SGFPMTemplateFormat.ANSI378);
            }
            else
            {
                error = m_FPM.SetTemplateFormat(
                    SGFPMTemplateFormat.SG400);
            }

            // Queried after SetTemplateFormat, so the three buffers are sized for the format then
            // in force.
            Int32 maxTemplateSize = 0;
            error = m_FPM.GetMaxTemplateSize(ref maxTemplateSize);
            m_RegMin1 = new byte[maxTemplateSize];
            m_RegMin2 = new byte[maxTemplateSize];
            m_VrfMin = new byte[maxTemplateSize];

            // The reader is opened here only on the named-device path, and m_DeviceOpened becomes
            // true only when this open succeeds.
            if (device_name != SGFPMDeviceName.DEV_UNKNOWN)
            {
                error = m_FPM.OpenDevice(
                    (Int32)SGFPMPortAddr.USB_AUTO_DETECT);
                if (error == (Int32)SGFPMError.ERROR_NONE)
                {
                    m_DeviceOpened = true;
                }
                else
                {
                    LastErrorString = "OpenDevice() Error : " + error;
                    LastErrorNo = -3;
                    return false;
                }
            }
            return true;
        }

        public Boolean isDeviceOpened()
        {
            return m_DeviceOpened;
        }

        /// <summary>
        /// Copies image.Length bytes contiguously from Scan0 without regard to row stride, so the
        /// bytes must already be laid out as 24-bit rows; a 260-pixel-wide row needs 780 bytes.
        /// </summary>
        private void setImage(ref byte[] image, UInt32 width, UInt32 height)
        {
            Bitmap bmp = new Bitmap((int)width, (int)height,
            System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            System.Drawing.Imaging.BitmapData bmpData = bmp.LockBits(
              new Rectangle(0, 0, bmp.Width, bmp.Height),
              System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
            System.Runtime.InteropServices.Marshal.Copy(
               image, 0, bmpData.Scan0, image.Length);
            bmp.UnlockBits(bmpData);

            //resize  bmp here to the desired size

            LastImage = ResizeBitmap(bmp, COMPOSITE_IMAGE_WIDTH, COMPOSITE_IMAGE_HEIGHT);

        }

        /// <summary>
        /// Draws the source scaled into a new bitmap of the requested size; the source bitmap is
        /// not disposed here.
        /// </summary>
        public Bitmap ResizeBitmap(Bitmap image, int nWidth, int nHeight)
        {
            Bitmap result = new Bitmap(nWidth, nHeight);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(image, 0, 0, nWidth, nHeight);
            }
            return result;
        }

        /// <summary>
        /// The window handle of picFinger is handed to the capture call. LastScore stays 0 unless a
        /// stored template matches.
        /// </summary>
        public void DoMatch(ref PictureBox picFinger)
        {
            try
            {
                LastScore = 0;
                LastErrorString = "";
                LastErrorNo = 0;

                Int32 error;
                Int32 timeout = 10000;
                Int32 quality = 80;
                // One byte per pixel: with the defaults 260 by 300 this is 78,000 bytes.
                byte[] buffer = new byte[m_ImageWidth * m_ImageHeight];

                // A failed or timed-out capture is reported as -6 before the buffer is used.
                error = m_FPM.GetImageEx(buffer, timeout, picFinger.Handle.ToInt32(), quality);
                if (error != (Int32)SGFPMError.ERROR_NONE)
                {
                    LastErrorString = "GetImage() Error : " + error;
                    LastErrorNo = -6;
                    return;
                }

                Int32 img_qlty = 0;
                error = m_FPM.GetImageQuality(m_ImageWidth, m_ImageHeight, buffer, ref img_qlty);
                if (error == (Int32)SGFPMError.ERROR_NONE)
                {
                    // The new template is written into m_VrfMin, whose size was fixed by
                    // GetMaxTemplateSize during initialization.
                    error = m_FPM.CreateTemplate(
                        buffer, m_VrfMin);
                    if (error == (Int32)SGFPMError.ERROR_NONE)
                    {
                        LastErrorString = "Image captured (" + img_qlty + ")";
                        LastErrorNo = 0;

                        Boolean matched = false;
                        // Index 0 selects the first view in each template; the match decision
                        // depends on m_SecurityLevel (NORMAL).
                        error = m_FPM.MatchAnsiTemplate(
                                        finger1, 0,
                                        m_VrfMin, 0,
                                        m_SecurityLevel, ref matched);

                        if (matched == true)
                        {
                            // On a match the score recorded is the captured image quality from
                            // GetImageQuality, not a match score.
                            LastScore = img_qlty;
                        }
                        else
                        {
                            // The second stored template is tried only when the first did not
                            // match; if neither matches, LastScore remains 0 with LastErrorNo
                            // still 0.
                            error = m_FPM.MatchAnsiTemplate(
                                    finger2, 0,
                                    m_VrfMin, 0,
                                    m_SecurityLevel, ref matched);

                           if (matched == true)
                            {
                                LastScore = img_qlty;
                            }
                        }

                    }
                    else
                    {
                        // Template creation failed, reported as -5; -6 means the capture failed or
                        // quality could not be read from the captured image.
                        LastErrorString = "GetMinutiae() Error : " + error;
                        LastErrorNo = -5;
                        
                    }
                }
                else
                {
                    LastErrorString = "GetImage() Error : " + error;
                    LastErrorNo = -6;
                }
            }
            catch (Exception e)
            {
                // Any exception, for example from the picture box or the SDK, is reported as -7
                // with its full text instead of propagating.
                LastErrorString = "Secugen Exception: " + e.ToString();
                LastErrorNo = -7;
            }
        }


        /// <summary>
        /// Returns a fixed string that does not depend on the SDK or the device.
        /// </summary>
        public static String getVersion()
        {
            return "V1.0";
        }



    }
}
