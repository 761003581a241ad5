/*
 * Drives a capture board through public delegate fields that the caller assigns, and keeps its
 * video and serial settings as val/min/max triples. A caller sets camera and the min/max limits,
 * calls LocateBoard, then Init(section), which hooks the camera's serial writer to
 * m_FPWriteSerialBytes and loads saved values clamped to those limits. StartVideo with initialize
 * true then loads and initialises the board, sets up the serial port, video input, adjustments and
 * camera, and shows live video in a window. CaptureVideo grabs a frame and passes a zoom-scaled
 * rectangle to m_FPScreenToDIB, and StopVideo stops live video and can clean up. Most board calls
 * catch exceptions, including those from an unassigned delegate, and return -1, and SaveSettings
 * writes the current values back through VideoInfo and SerialInfo.
 */
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System;
using VideoCameraLib;
using IniFileLib;

namespace CaptureBoardLib
{
    public class FlashPoint : CaptureBoard
    {
        /// <summary>
        /// The m_FP delegate fields are null until the caller assigns them, and this class only
        /// calls them. A call through a null field throws NullReferenceException. In methods that
        /// wrap the call in try/catch this becomes a -1 result, and elsewhere the exception reaches
        /// the caller.
        /// </summary>
        public FPLocateDelagate m_FPLocate;
        public FPLoadConfigDelagate m_FPLoadConfig;
        public FPInitDelagate m_FPInit;
        public FPWriteSerialBytesDelagate m_FPWriteSerialBytes;
        public FPSetVideoConfigDelegate m_FPSetVideoConfig;
        public FPSetupSerialDelegate m_FPSetupSerial;
        public FPCheckSwitchDelegate m_FPCheckSwitch;
        public FPSetVideoAdjustmentsDelegate m_FPSetVideoAdjustments;
        public FPAutoWindowDelegate m_FPAutoWindow;
        public FPVideoLiveDelegate m_FPVideoLive;
        public FPCleanupDelegate m_FPCleanup;
        public FPVideoGrabDelegate m_FPVideoGrab;
        public FPGetVideoRectDelegate m_FPGetVideoRect;
        public FPScreenToDIBDelegate m_FPScreenToDIB;
        /// <summary>
        /// Each MinMaxVal starts at all zeros from the constructor, so loading clamps every value
        /// to 0 unless the xMin/xMax setters run first.
        /// </summary>
        private StdVideo m_videoSettings;
        /// <summary>
        /// BaseAddress is kept as a hex string. IRQ, Baud and DataBits values are indexes into
        /// IRQArray, BaudRateArray and DataBitsArray when SetupSerial runs.
        /// </summary>
        private StdSerial m_serialSettings;
        /// <summary>
        /// Dereferenced with no null check by Init, StartVideo, CaptureVideo and DisplayVideo, so
        /// the camera property has to be set before any of them run.
        /// </summary>
        private VideoCamera m_camera;
        /// <summary>
        /// Filled only through the version, busType, serialNumber, boardRevision and vgaMemory
        /// properties, because GetVersionInfo does not read the board.
        /// </summary>
        private VersionInformation m_versionInfo;
        /// <summary>
        /// Set to true by LocateBoard on a 0 result. Being private, nothing in this class sets it
        /// back to false.
        /// </summary>
        private bool m_located;
        private string m_id;

        /// <summary>
        /// ConvertHexStrToShort maps these eight strings to 512 through 736 in steps of 32. Any
        /// other text maps to 512, the same as "0x200".
        /// </summary>
        public string[] IOAddressArray = new string[8]
                                                    {"0x200",
                                                     "0x220",
                                                     "0x240",
                                                     "0x260",
                                                     "0x280",
                                                     "0x2A0",
                                                     "0x2C0",
                                                     "0x2E0"};
        /// <summary>
        /// Indexed by Baud.val in SetupSerial, so that value has to stay within 0 to 12. 38400 is
        /// the one entry above 32767 and gets folded into a short there.
        /// </summary>
        public int[] BaudRateArray = new int[13]
                                                    {50,
                                                     110,
                                                     134,
                                                     200,
                                                     300,
                                                     600,
                                                     1200,
                                                     1800,
                                                     2400,
                                                     4800,
                                                     7200,
                                                     9600,
                                                     38400};
        /// <summary>
        /// Holds three labels in the order 0, 1, 2. SetupSerial passes Parity.val as a raw number
        /// and does not read this array.
        /// </summary>
        public string[] ParityArray = new string[3]
                                                    {"NONE",
                                                     "ODD",
                                                     "EVEN"};
        /// <summary>
        /// Indexed by DataBits.val in SetupSerial, so that value has to stay within 0 to 3. For
        /// example, index 3 sends 8 data bits.
        /// </summary>
        public short[] DataBitsArray = new short[4]
                                                    {5,
                                                     6,
                                                     7,
                                                     8};
        /// <summary>
        /// Indexed by IRQ.val in SetupSerial, so that value has to stay within 0 to 3. For example,
        /// index 2 sends IRQ 12.
        /// </summary>
        public short[] IRQArray = new short[4]
                                                    {3,
                                                     4,
                                                     12,
                                                     15};

        /// <summary>
        /// The AB values 1, 2 and 4 are separate bits, so they can be OR-ed together.
        /// </summary>
        public enum AB : short
        {
            SetPal = 1,
            Gray8 = 2,
            NoScale = 4,
        }

        public enum AGI : short
        {
            Disable = 0,
            Enable = 1,
            SetCurFrame = 2,
            GetCurFrame = 3,
            SetCurFiedl = 4,
            GetCurField = 5,
            GetDMAState = 6,
            DemandSignal = 7,
            DemandUnsignal = 8,
        }

        /// <summary>
        /// Each member is a single bit from 2^22 (AlignEven) to 2^29 (Wait), so they can be
        /// combined with | in one int.
        /// </summary>
        public enum AGrab : int
        {
            Wait = 536870912,
            Cont = 268435456,
            Demand = 134217728,
            TrigEnable = 67108864,
            TrigHigh = 33554432,
            TrigLevel = 16777216,
            AlignOdd = 8388608,
            AlignEven = 4194304
        }

        /// <summary>
        /// Several names share a value, for example UARTCtrl and PCF8574CtrlW are both 64, and
        /// Analog and TDA8444 are both 72. Such names compare equal, a switch cannot have a case
        /// for both, and ToString on the value gives only one of them.
        /// </summary>
        public enum Addr : short
        {
            UARTCtrl = 64,
            UARTData = 66,
            GPIOR = 68,
            Divider = 70,
            Analog = 72,
            MC44011W = 138,
            MC44011R = 139,
            EEPROMW = 160,
            EEPROMR = 161,
            SAA7186 = 184,
            SAA7110W = 156,
            SAA7110R = 157,
            TDA8444 = 72,
            PCF8574CtrlW = 64,
            PCF8574CtrlR = 65,
            PCF8574DataW = 66,
            PCF8574DataR = 67,
            Data = 68,
            Control = 70,
        }

        /// <summary>
        /// These are the adjustment numbers. The Set methods below pass the same literals, such as
        /// 0 for Hue and 11 for Gain.
        /// </summary>
        public enum Adjust : short
        {
            Hue = 0,
            Saturation = 1,
            Brightness = 2,
            Contrast = 3,
            RedBright = 4,
            BlueBright = 5,
            Sharpness = 6,
            CompMono = 7,
            SyncMode = 8,
            Filter = 9,
            GreenBright = 10,
            Gain = 11,
            RedContrast = 12,
            BlueContrast = 13,
            GreenContrast = 14,
        }

        /// <summary>
        /// Values 0 to 3 are plain choices, while 2048 to 32768 are single bits that can be OR-ed
        /// on top of one of them.
        /// </summary>
        public enum Align : int
        {
            Even = 0,
            Odd = 1,
            Any = 2,
            None = 3,
            NoRefresh = 32768,
            LTE = 16384,
            ConsecWait = 8192,
            ConsecOnce = 4096,
            ConsecCont = 2048
        }

        /// <summary>
        /// Each member is a single bit, except DrawKey and MaskBleedFixTop, which are both 65536
        /// and so compare equal.
        /// </summary>
        public enum AutoWin : int
        {
            Freeze = 1,
            Clip = 2,
            Pos = 4,
            Size = 8,
            Aspect = 16,
            AdjustWindow = 32,
            ForcePaint = 64,
            OverSize = 128,
            Refresh = 256,
            TopMost = 512,
            LiveDACTWind = 1024,
            LiveDACTApp = 2048,
            ForceAW1 = 4096,
            ForceAw2 = 8192,
            MaskBleedFix = 16384,
            DCIFreezeFix = 32768,
            DrawKey = 65536,
            MaskBleedFixTop = 65536
        }

        /// <summary>
        /// SyncGen135 is 33792, which is 32768 + 1024, so it already contains the VidOut bit. A
        /// test for VidOut on a value holding SyncGen135 is therefore true.
        /// </summary>
        public enum CFG : int
        {
            IntpolFix = 1,
            NoSerial = 2,
            progFreq = 4,
            irisCtrl = 8,
            Gray8 = 16,
            NoRGB = 32,
            MV = 64,
            InvFlash = 128,
            microP = 256,
            RS170 = 512,
            SyncGen135 = 33792,
            RS170_RGMux = 2048,
            VidOut = 1024
        }

        /// <summary>
        /// Several members are 0 (WenRise, IntPixClk, PllADClk, HSCtlHRefPll, VSCtlSSep), so a
        /// HasFlag test for them is always true. HSCtl uses the two bits 256 and 512, with
        /// HSCtlSSep being both (768). VSCtl likewise uses 1024 and 2048, with 3072 being both.
        /// </summary>
        public enum CS : int
        {
            CustomSync = 32768,
            WenRise = 0,
            WenFall = 16,
            IntPixClk = 0,
            ExtPixClk = 32,
            PllADClk = 0,
            S7110ADClk = 64,
            TwoSync = 128,
            HSCtlHRefPll = 0,
            HSCtl7110 = 256,
            HSCtlExt = 512,
            HSCtlSSep = 768,
            VSCtlSSep = 0,
            VSCtl7110 = 1024,
            VSCtlExt = 2048,
            VSCtlExtPS = 3072,
        }

        public enum CameraType : short
        {
            DC330 = 1,
            Sony950 = 2,
            DAGESLG = 3,
            AsyncNoVSync = 4,
            AsyncHNoVSync = 5,
            GenericMaster = 16384,
        }

        public enum CapBuf : short
        {
            PtrToOffset = 0,
            SetVideo = 1,
            SetVideoDefaults = 2,
            setOverlay = 3,
            SetOverlayDefaults = 4,
            SingleBuffer = 5,
            DoubleBuffer = 6,
            TrippleBuffer = 7,
            DefaultBuffer = 8
        }

        /// <summary>
        /// FromYUV and FromYUVPacked share 4, and ToYUV and ToYUVPacked share 6, so those pairs
        /// compare equal.
        /// </summary>
        public enum CopyDir : short
        {
            ToVGA = 0,
            FromVGA = 1,
            FromOffScreen = 2,
            FromYUV = 4,
            FromYUVPacked = 4,
            FromYUVUnpacked = 5,
            ToYUV = 6,
            ToYUVPacked = 6,
            ToYUVUnpacked = 7,
            ToDisplayem = 8,
            FromDisplayMem = 9,
            BlendOverlayVideo = 10,
            FromOffScreenYUV = 11,
            ToOffScreenYUV = 12
        }

        public enum DecType : short
        {
            MCC44011 = 0,
            BT252 = 1,
            SAA7110 = 2
        }

        public enum EEProm : short
        {
            Size = 256,
        }

        /// <summary>
        /// Every board delegate returns a short status. The methods of this class treat 0 as
        /// success and use -1 for a caught exception.
        /// </summary>
        public delegate short FPAutoWindowDelegate(IntPtr hWnd, int flags);

        public delegate short FPCheckSwitchDelegate(short address);

        public delegate short FPCleanupDelegate();

        /// <summary>
        /// Writes the rectangle through its four ref parameters. CaptureVideo passes recType 2, the
        /// value RectTypes.Dest has.
        /// </summary>
        public delegate short FPGetVideoRectDelegate(short recType, ref short x, ref short y, ref short width, ref short height);

        public delegate short FPInitDelagate();

        public delegate short FPLoadConfigDelagate();

        public delegate short FPLocateDelagate();

        /// <summary>
        /// CaptureVideo passes where = 1, the value STD.ClipBoard has, and IntPtr.Zero as addr.
        /// </summary>
        public delegate short FPScreenToDIBDelegate(short x, short y, short width, short height, short where, IntPtr addr);

        public delegate short FPSetVideoAdjustmentsDelegate(short type, short val);

        public delegate short FPSetVideoConfigDelegate(short format, short standard, short source);

        public delegate short FPSetupSerialDelegate(short address, short irq, short baud, short dataBits, short parity, short stopBits);

        /// <summary>
        /// CaptureVideo fills these from the camera: align, then 0 or the camera flash type, then
        /// fDelay, then lDelay or flashIrisDelay.
        /// </summary>
        public delegate short FPVideoGrabDelegate(short align, short flashType, short Fdelay, short Ldelay);

        public delegate short FPVideoLiveDelegate(bool mode, short align);

        public delegate short FPWriteSerialBytesDelagate(string cmd);

        /// <summary>
        /// Each member is a single bit from 2048 to 32768, so several can be combined.
        /// </summary>
        public enum FlashFlag : int
        {
            FieldRep = 32768,
            REdgeSmooth = 16384,
            FieldRepo = 8192,
            ForceLive = 4096,
            FieldRepAvg = 2048
        }

        public enum FlashType : short
        {
            None = 0,
            Universal = 1,
            CCD4000 = 2,
            DualField = 3,
            DUALPULSE = 4,
            SonyLte = 5,
            WaitSwitch = 6,
            Canon = 7,
            WaitFlash = 8,
            WaitFlashField = 9,
            AsyncReset = 10,
            AsyncResetH = 11
        }

        public enum IRQ : short
        {
            Video = 0,
            VGA = 1,
            Trigger = 2
        }

        public enum KeyMode : short
        {
            None = 0,
            ColorKey = 1,
            ChromaKey = 2,
            DesktopOnly = 3
        }

        public enum MD : short
        {
            Init = 0,
            CleanUp = 1,
            Setup = 2,
            Reset = 3,
            update = 4,
            Line = 5,
            UnLine = 6,
            Box = 7,
            UnBox = 8,
            CrossHair = 9,
            UnCrossHair = 10,
            Circle = 11,
            UnCircle = 12,
            Rect = 13,
            UnRect = 14
        }

        /// <summary>
        /// 63 is 2^6 - 1 and 4095 is 2^12 - 1, the top of a 6-bit and a 12-bit range.
        /// </summary>
        public enum MinMax : short
        {
            MinAdjust = 0,
            MaxAdjust = 63,
            MaxIris = 4095,
        }

        /// <summary>
        /// A setting value with its allowed range. Because this is a struct, a copy returned by a
        /// getter can be changed without affecting the stored settings.
        /// </summary>
        public struct MinMaxVal
        {
            public short val;
            public short min;
            public short max;
        }

        /// <summary>
        /// Many names share a value, for example MemSize and RSV (4), OutSwitch and AlwaysAlive
        /// (12), and YUVCapturePitch and Board (46). Names that share a value compare equal.
        /// </summary>
        public enum MiscParm : short
        {
            InputVid = 1,
            AWSelBox = 2,
            MemPtr = 3,
            MemSize = 4,
            RSV = 4,
            MemFrames = 5,
            SingleField = 6,
            MemPhysAddr = 7,
            MemOffset = 8,
            AWKillpaintMsg = 8,
            MemCopyOffset = 9,
            VideoLock = 10,
            AWBaseMask = 11,
            OutSwitch = 12,
            AlwaysAlive = 12,
            WSTimeOut = 13,
            Ltems = 13,
            PixBufDepth = 14,
            Reserved = 15,
            AlwaysLive = 16,
            WaitFlashParams = 16,
            LTEMS = 17,
            CameraType = 18,
            SyncMode = 19,
            WaitFlashparms = 20,
            AGCEnable = 21,
            PowerOut = 22,
            ClearSwitch = 23,
            InvertVideo = 24,
            SelBoxWidth = 25,
            SelBoxColor = 26,
            UpdateMask = 27,
            AWKillPaintMsg = 28,
            OneField = 29,
            NonInterlaced = 30,
            MirrorVideo = 31,
            FrameMask = 32,
            IoTriggers = 33,
            WindowNumber = 34,
            LatchInSwitch = 35,
            CurConsecFrame = 36,
            MicroPHWReset = 37,
            CurConsecField = 38,
            KeyMode = 39,
            KeyColorLow = 40,
            KeyColorHigh = 41,
            YUVCaptureWidth = 43,
            YUVCaptureHeight = 44,
            ConvertLumaOnly = 45,
            YUVCapturePitch = 46,
            Board = 46,
            CCIR601 = 48,
            NoVidOutResetOnTerminate = 49,
            PicVer = 50,
            InputLatch = 51,
            ForceOneField = 52,
            MaxVidSources = 53,
            ScaleMode = 54,
            ForceBoard = 55
        }

        public enum MiscReg : short
        {
            BT252 = 0,
            R74ACT715 = 1,
            RC6601 = 2,
            MVEPLD = 3,
            DEBI = 4,
            MMIO = 1,
            PortIO = 2,
            Bios = 3
        }

        /// <summary>
        /// MaxBoards (4) is a count, while 0 to 3 are operation codes, so the members are not one
        /// series.
        /// </summary>
        public enum MultiB : short
        {
            MaxBoards = 4,
            Init = 0,
            CleanUp = 1,
            SwitchBoard = 2,
            SetBoard = 3
        }

        public enum RectTypes : short
        {
            ACQ = 0,
            Source = 1,
            Dest = 2
        }

        /// <summary>
        /// Several names share 0 or 1 (Success, IniConfig, AWFulDCI, and DefConfig, Unsupported,
        /// TimeOut and others), so a result's meaning depends on which call returned it.
        /// </summary>
        public enum Ret : short
        {
            Success = 0,
            Error = -1,
            IniConfig = 0,
            DefConfig = 1,
            EEPromConfig = 2,
            AWFulDCI = 0,
            AWPartialDCI = 1,
            AWNoDCI = 2,
            Unsupported = 1,
            TimeOut = 1,
        }

        /// <summary>
        /// The stop bits setting, as the index that stopBitsValue takes: 0 is one stop bit, 1 two.
        /// </summary>
        public enum Stop_Bits : short
        {
            STOP1 = 0,
            STOP2 = 1,
        }

        public enum STD : int
        {
            OnScreen = 0,
            ClipBoard = 1,
            Gray8 = 512,
            OverLay = 16384,
            OffScreen = 32768
        }

        public enum SaveFile : int
        {
            RLE = 256,
            Gray8 = 512,
            FlipX = 1024,
            Color8 = 2048,
            FlipY = 4096,
            FromOffScreen = 32768,
            FromYUV = 8192,
            BlendOverlayVideo = 16384
        }

        public enum SetPal : short
        {
            CreateGray8 = 0,
            DelGray8 = 1,
            SetCurrent = 2,
            SelHwnd = 3,
            DeselHwnd = 4,
            SelHDC = 5,
            DeselHDC = 6,
            ILUT = 7,
            ILUT2 = 8,
            ILUT3 = 9,
            ILUT4 = 10
        }

        /// <summary>
        /// MaxVidStandard equals PAL (1), the highest index, while Standards (2) is the count.
        /// </summary>
        public enum Standard : short
        {
            NTSC = 0,
            PAL = 1,
            MaxVidStandard = 1,
            Standards = 2,
        }

        public struct StdSerial
        {
            public string BaseAddress;
            public MinMaxVal IRQ;
            public MinMaxVal Baud;
            public MinMaxVal DataBits;
            public MinMaxVal StopBits;
            public MinMaxVal Parity;
        }

        public struct StdVideo
        {
            public MinMaxVal Source;
            public MinMaxVal Format;
            public MinMaxVal Standard;
            public MinMaxVal Brightness;
            public MinMaxVal Contrast;
            public MinMaxVal Saturation;
            public MinMaxVal Hue;
            public MinMaxVal Gain;
        }

        /// <summary>
        /// MaxVidType equals RS170 (4) and Types (5) is the count. ProgressiveScan (128) is a bit
        /// outside that index range.
        /// </summary>
        public enum Type : short
        {
            Composite = 0,
            SVideo = 1,
            RGB = 2,
            Beta = 3,
            RS170 = 4,
            ProgressiveScan = 128,
            MaxVidType = 4,
            Types = 5
        }

        public enum VCM : int
        {
            GetConfig = 65536,
            SetMemBuffer = 131072,
            SretOffset = 524288,
            SetCopyOffset = 1048576,
            SetPitch = 2097152
        }

        public enum VGAMode : short
        {
            VESA = -1,
        }

        public enum VGAType : short
        {
            W32I = 0,
            W32P = 1,
            ET6000 = 2
        }

        private struct VersionInformation
        {
            public string version;
            public string busType;
            public string serialNumber;
            public string boardRevision;
            public string vgaMemory;
        }

        private enum VideoSizes : short
        {
            NTSCVideoWidth = 640,
            NTSCVideoHeight = 480,
            PALVideoWidth = 760,
            PALVideoHeight = 570
        }

        public enum VideoSources : short
        {
            MaxVidSource = 9
        }

        /// <summary>
        /// FullScale (4120 = 4096 + 16 + 8) and CCIR601/Depth (8216 = 8192 + 16 + 8) both contain
        /// bit 8, the value of Conv16.
        /// </summary>
        public enum YUV : int
        {
            FullScale = 4120,
            CCIR601 = 8216,
            Depth = 8216,
            Packed = 16384,
            Conv24 = 32768,
            Conv16 = 8,
            Conv8 = 4
        }

        public enum YUVConv : short
        {
            LumaOnly = 1,
            CCIR601 = 2,
            Packed = 4,
            Out32 = 8
        }

        public FlashPoint()
        {
            // default() leaves every val, min and max at 0 and BaseAddress null, so limits and
            // address have to be set before Init and SetupSerial give useful results.
            m_videoSettings = default(StdVideo);
            m_serialSettings = default(StdSerial);
            m_located = false;
            m_id = "";
        }

        public override short Init(string section)
        {
            // The camera's delegate is only set if it is still null, so a writer the caller
            // already gave the camera is kept.
            if (m_camera.writeSerialBytes == null)
            {
                // Wraps the delegate m_FPWriteSerialBytes holds at this moment, so that field has
                // to be assigned first. Assigning a new delegate to m_FPWriteSerialBytes later
                // does not change what the camera calls.
                m_camera.writeSerialBytes = new VideoCamera.WriteSerialBytesDelagate(m_FPWriteSerialBytes);
            }
            // The camera is initialised before this board's values are loaded. Init returns 0
            // whatever either step does.
            m_camera.Init(section);
            LoadValues(section);
            return 0;
        }

        public override short LocateBoard()
        {
            short ret;
            try
            {
                // A 0 result marks the board as located. An exception, for example from an
                // unassigned m_FPLocate, becomes -1 and leaves m_located unchanged.
                ret = m_FPLocate();
            }
            catch
            {
                ret = -1;
            }
            if (ret == 0)
            {
                m_located = true;
            }
            return ret;
        }

        public override short StartVideo(IntPtr videoBox, bool initialize)
        {
            // Starts at 0 so that with initialize false the config steps are skipped and the code
            // goes straight to DisplayVideo.
            short ret = 0;
            if (initialize)
            {
                try
                {
                    ret = m_FPLoadConfig();
                }
                catch
                {
                    ret = -1;
                }
                try
                {
                    // Overwrites the m_FPLoadConfig result, so only the m_FPInit result decides
                    // whether the setup below runs.
                    ret = m_FPInit();
                }
                catch
                {
                    ret = -1;
                }
            }
            if (ret == 0)
            {
                if (initialize)
                {
                    // Each setup result replaces the previous one and is then replaced by
                    // DisplayVideo, so the method returns the display result or the init failure.
                    ret = SetupSerial();
                    ret = SetupVideo();
                    ret = (short)m_camera.SetupCamera();
                }
                ret = DisplayVideo(videoBox);
            }
            return ret;
        }

        public override short StopVideo(bool cleanUp)
        {
            short ret;
            try
            {
                // Leaves live mode first, with align 2, then detaches the window with IntPtr.Zero
                // and flags 0. Cleanup, when asked for, runs last, and the returned value is the
                // result of the last call made.
                ret = m_FPVideoLive(false, 2);
            }
            catch
            {
                ret = -1;
            }
            try
            {
                ret = m_FPAutoWindow(IntPtr.Zero, 0);
            }
            catch
            {
                ret = -1;
            }
            if (cleanUp)
            {
                try
                {
                    ret = m_FPCleanup();
                }
                catch
                {
                    ret = -1;
                }
            }
            return ret;
        }

        public override short CaptureVideo(bool useFlash)
        {
            short lastDelay;
            short ld;
            short flashType;
            // With flash, the camera's flashIrisDelay becomes the last delay and its flashType is
            // used. Without flash, lDelay is used and the flash type is 0, the FlashType.None
            // value.
            if (useFlash)
            {
                lastDelay = m_camera.flashIrisDelay.val;
                flashType = m_camera.flashType.val;
            }
            else
            {
                lastDelay = m_camera.lDelay.val;
                flashType = 0;
            }
            // This call is not wrapped in try/catch, so an unassigned delegate here throws to the
            // caller, and its status is not checked.
            m_FPVideoGrab(m_camera.align.val, flashType, m_camera.fDelay.val, lastDelay);
            float zoomFactor;
            short rectX = 0;
            short rectY = 0;
            short w = 0;
            short h = 0;
            // zoomLevel is a percentage. For example, 200 gives zoomFactor = 2.0, so a 640x480
            // destination rectangle becomes a 320x240 copy, the card area behind the zoomed view.
            zoomFactor = m_camera.zoomLevel.val / 100f;
            // Reads rectangle type 2 into rectX, rectY, w and h, which start at 0 in case the call
            // leaves them unset.
            m_FPGetVideoRect(2, ref rectX, ref rectY, ref w, ref h);
            // zoomLevel has to be positive: 0 makes zoomFactor 0, and w / 0f is infinite (or NaN
            // when w is 0) before the cast to short.
            short copyWidth = (short)(w / zoomFactor);
            short copyHeight = (short)(h / zoomFactor);
            m_FPScreenToDIB(rectX, rectY, copyWidth, copyHeight, 1, IntPtr.Zero);
            // The grab and copy results are not returned. The caller gets the result of detaching
            // the window.
            return m_FPAutoWindow(IntPtr.Zero, 0);
        }

        public override short SetHue(short level)
        {
            try
            {
                // The level goes to the board as given, with no clamping, and m_videoSettings is
                // not updated. SaveSettings therefore keeps the old hue unless hueValue is also
                // set.
                return m_FPSetVideoAdjustments(0, level);
            }
            catch
            {
                return -1;
            }
        }

        public override short SetSaturation(short level)
        {
            try
            {
                // Adjustment type 1 is Saturation in the Adjust enum. As with SetHue, the level is
                // neither clamped nor stored.
                return m_FPSetVideoAdjustments(1, level);
            }
            catch
            {
                return -1;
            }
        }

        public override short SetBrightness(short level)
        {
            try
            {
                // Adjustment type 2 is Brightness in the Adjust enum. The level is neither clamped
                // nor stored.
                return m_FPSetVideoAdjustments(2, level);
            }
            catch
            {
                return -1;
            }
        }

        public override short SetContrast(short level)
        {
            try
            {
                // Adjustment type 3 is Contrast in the Adjust enum. The level is neither clamped
                // nor stored.
                return m_FPSetVideoAdjustments(3, level);
            }
            catch
            {
                return -1;
            }
        }

        public override short SetGain(short level)
        {
            try
            {
                // Adjustment type 11 is Gain in the Adjust enum, not the next number after
                // Contrast. The level is neither clamped nor stored.
                return m_FPSetVideoAdjustments(11, level);
            }
            catch
            {
                return -1;
            }
        }

        public override short SetupInput()
        {
            try
            {
                // Arguments go in the order format, standard, source, which is not the order the
                // StdVideo fields are declared in.
                return m_FPSetVideoConfig(m_videoSettings.Format.val, m_videoSettings.Standard.val, m_videoSettings.Source.val);
            }
            catch
            {
                return -1;
            }
        }

        public override short SetupSerial()
        {
            short ret;
            // A null BaseAddress makes ToUpper throw here, outside any try. Unknown text becomes
            // 512.
            short baseAddress = ConvertHexStrToShort(m_serialSettings.BaseAddress);
            // These index lookups run outside the try, so an out-of-range val throws
            // IndexOutOfRangeException instead of returning -1.
            int baudRate = BaudRateArray[m_serialSettings.Baud.val];
            if (baudRate > 32767)
            {
                // Only 38400 needs this: 38400 - 65536 = -27136, whose 16-bit pattern is the same
                // as unsigned 38400, so the short keeps the bits.
                baudRate -= 65536;
            }
            short dataBits = DataBitsArray[m_serialSettings.DataBits.val];
            short irq = IRQArray[m_serialSettings.IRQ.val];
            // StopBits.val 0 means one stop bit and any other value means two, so val 1 sends 2.
            int stopBits = m_serialSettings.StopBits.val == 0 ? 1 : 2;
            try
            {
                ret = m_FPSetupSerial(baseAddress, irq, (short)baudRate, dataBits, m_serialSettings.Parity.val, (short)stopBits);
            }
            catch
            {
                ret = -1;
            }
            try
            {
                // Checks the switch at the same base address. Its result replaces the setup
                // result, so SetupSerial returns only this value.
                ret = m_FPCheckSwitch(baseAddress);
            }
            catch
            {
                ret = -1;
            }
            return ret;
        }

        public override void SaveSettings(string section)
        {
            // Writes only the val fields of each setting; min and max are not saved.
            SaveVideoValues(section);
            SaveSerialValues(section);
        }

        public override short GetVersionInfo()
        {
            // Always returns -1 and does not fill the version fields.
            return -1;
        }

        private short SetupVideo()
        {
            // The input is configured before the adjustments. Only the gain result is returned,
            // and the earlier results are dropped.
            SetupInput();
            SetHue(m_videoSettings.Hue.val);
            SetSaturation(m_videoSettings.Saturation.val);
            SetBrightness(m_videoSettings.Brightness.val);
            SetContrast(m_videoSettings.Contrast.val);
            return SetGain(m_videoSettings.Gain.val);
        }

        private short DisplayVideo(IntPtr videoBox)
        {
            short ret;
            try
            {
                // Attaches the board output to videoBox with the fixed flag value 1356, then
                // starts live video using the camera's align value. The live-video result replaces
                // the attach result.
                ret = m_FPAutoWindow(videoBox, 1356);
            }
            catch
            {
                ret = -1;
            }
            try
            {
                ret = m_FPVideoLive(true, m_camera.align.val);
            }
            catch
            {
                ret = -1;
            }
            return ret;
        }

        protected void LoadValues(string section)
        {
            LoadVideoValues(section);
            LoadSerialValues(section);
        }

        /// <summary>
        /// Accepts "0x2A0", "0X2a0" or "2A0". IndexOf finds the X at index 1, so "0X2A0" leaves
        /// "2A0", which gives 672. A string that starts with X has ndx 0, keeps the X, and falls to
        /// the 512 default.
        /// </summary>
        protected short ConvertHexStrToShort(string hexString)
        {
            short adr;
            string hexPart;
            string upperString = hexString.ToUpper();
            int ndx = upperString.IndexOf("X");
            if (ndx > 0)
            {
                hexPart = upperString.Substring(ndx + 1);
            }
            else
            {
                hexPart = upperString;
            }
            switch (hexPart)
            {
                case "200":
                    adr = 512;
                    break;
                case "220":
                    adr = 544;
                    break;
                case "240":
                    adr = 576;
                    break;
                case "260":
                    adr = 608;
                    break;
                case "280":
                    adr = 640;
                    break;
                case "2A0":
                    adr = 672;
                    break;
                case "2C0":
                    adr = 704;
                    break;
                case "2E0":
                    adr = 736;
                    break;
                default:
                    adr = 512;
                    break;
            }
            return adr;
        }

        /// <summary>
        /// Clamps testVal into [minVal, maxVal]. With min 0 and max 63, 70 gives 63 and -5 gives 0.
        /// If min is above max, for example min 10 and max 5 with 7, the min branch wins and
        /// returns 10. The casts to short do not check for overflow.
        /// </summary>
        private short InBetweenMinMax(int testVal, int minVal, int maxVal)
        {
            short retVal;
            if (minVal <= testVal && maxVal >= testVal)
            {
                retVal = (short)testVal;
            }
            else if (minVal > testVal)
            {
                retVal = (short)minVal;
            }
            else
            {
                retVal = (short)maxVal;
            }
            return retVal;
        }

        private void LoadVideoValues(string section)
        {
            VideoInfo videoInfo = new VideoInfo();
            videoInfo.Read(section);
            // Each loaded value is clamped against the limits already in m_videoSettings, so the
            // xMin and xMax setters have to run before Init.
            m_videoSettings.Hue.val = InBetweenMinMax(videoInfo.hue, m_videoSettings.Hue.min, m_videoSettings.Hue.max);
            m_videoSettings.Source.val = InBetweenMinMax(videoInfo.source, m_videoSettings.Source.min, m_videoSettings.Source.max);
            m_videoSettings.Format.val = InBetweenMinMax(videoInfo.format, m_videoSettings.Format.min, m_videoSettings.Format.max);
            m_videoSettings.Brightness.val = InBetweenMinMax(videoInfo.brightness, m_videoSettings.Brightness.min, m_videoSettings.Brightness.max);
            m_videoSettings.Contrast.val = InBetweenMinMax(videoInfo.contrast, m_videoSettings.Contrast.min, m_videoSettings.Contrast.max);
            m_videoSettings.Saturation.val = InBetweenMinMax(videoInfo.saturation, m_videoSettings.Saturation.min, m_videoSettings.Saturation.max);
            m_videoSettings.Standard.val = InBetweenMinMax(videoInfo.standard, m_videoSettings.Standard.min, m_videoSettings.Standard.max);
            m_videoSettings.Gain.val = InBetweenMinMax(videoInfo.gain, m_videoSettings.Gain.min, m_videoSettings.Gain.max);
        }

        private void LoadSerialValues(string section)
        {
            SerialInfo serialInfo = new SerialInfo();
            serialInfo.Read(section);
            // The base address is copied without any check. ConvertHexStrToShort maps unknown text
            // to 512 later.
            m_serialSettings.BaseAddress = serialInfo.baseAddress;
            m_serialSettings.IRQ.val = InBetweenMinMax(serialInfo.irq, m_serialSettings.IRQ.min, m_serialSettings.IRQ.max);
            m_serialSettings.Parity.val = InBetweenMinMax(serialInfo.parity, m_serialSettings.Parity.min, m_serialSettings.Parity.max);
            m_serialSettings.Baud.val = InBetweenMinMax(serialInfo.baud, m_serialSettings.Baud.min, m_serialSettings.Baud.max);
            m_serialSettings.DataBits.val = InBetweenMinMax(serialInfo.dataBits, m_serialSettings.DataBits.min, m_serialSettings.DataBits.max);
            m_serialSettings.StopBits.val = InBetweenMinMax(serialInfo.stopBits, m_serialSettings.StopBits.min, m_serialSettings.StopBits.max);
        }

        private void SaveVideoValues(string section)
        {
            // Builds a VideoInfo from the current val fields and writes it under section. The
            // values are written as they are, even ones set through xValue setters that skip
            // clamping.
            VideoInfo videoInfo = new VideoInfo
            {
                hue = m_videoSettings.Hue.val,
                source = m_videoSettings.Source.val,
                format = m_videoSettings.Format.val,
                brightness = m_videoSettings.Brightness.val,
                contrast = m_videoSettings.Contrast.val,
                saturation = m_videoSettings.Saturation.val,
                standard = m_videoSettings.Standard.val,
                gain = m_videoSettings.Gain.val
            };
            videoInfo.Write(section);
        }

        private void SaveSerialValues(string section)
        {
            // Stores BaseAddress as its string and the other settings as their index or val
            // numbers, mirroring what LoadSerialValues reads.
            SerialInfo serialInfo = new SerialInfo
            {
                baseAddress = m_serialSettings.BaseAddress,
                irq = m_serialSettings.IRQ.val,
                parity = m_serialSettings.Parity.val,
                baud = m_serialSettings.Baud.val,
                dataBits = m_serialSettings.DataBits.val,
                stopBits = m_serialSettings.StopBits.val
            };
            serialInfo.Write(section);
        }

        /// <summary>
        /// Returns a copy of the struct. Use sourceValue, sourceMin and sourceMax to change the
        /// stored triple.
        /// </summary>
        public MinMaxVal source
        {
            get { return m_videoSettings.Source; }
        }

        /// <summary>
        /// Write-only setters store the value directly with no clamping. Only LoadVideoValues
        /// clamps.
        /// </summary>
        public short sourceValue
        {
            set { m_videoSettings.Source.val = value; }
        }

        public short sourceMin
        {
            set { m_videoSettings.Source.min = value; }
        }

        public short sourceMax
        {
            set { m_videoSettings.Source.max = value; }
        }

        /// <summary>
        /// Returns a copy. formatValue, formatMin and formatMax change the stored setting.
        /// </summary>
        public MinMaxVal format
        {
            get { return m_videoSettings.Format; }
        }

        public short formatValue
        {
            set { m_videoSettings.Format.val = value; }
        }

        public short formatMin
        {
            set { m_videoSettings.Format.min = value; }
        }

        public short formatMax
        {
            set { m_videoSettings.Format.max = value; }
        }

        /// <summary>
        /// Returns a copy. standardValue and its Min and Max setters change the stored setting.
        /// </summary>
        public MinMaxVal standard
        {
            get { return m_videoSettings.Standard; }
        }

        public short standardValue
        {
            set { m_videoSettings.Standard.val = value; }
        }

        public short standardMin
        {
            set { m_videoSettings.Standard.min = value; }
        }

        public short standardMax
        {
            set { m_videoSettings.Standard.max = value; }
        }

        /// <summary>
        /// Returns a copy. The brightness setters below write into m_videoSettings.
        /// </summary>
        public MinMaxVal brightness
        {
            get { return m_videoSettings.Brightness; }
        }

        public short brightnessValue
        {
            set { m_videoSettings.Brightness.val = value; }
        }

        public short brightnessMin
        {
            set { m_videoSettings.Brightness.min = value; }
        }

        public short brightnessMax
        {
            set { m_videoSettings.Brightness.max = value; }
        }

        /// <summary>
        /// Returns a copy. The contrast setters below write into m_videoSettings.
        /// </summary>
        public MinMaxVal contrast
        {
            get { return m_videoSettings.Contrast; }
        }

        public short contrastValue
        {
            set { m_videoSettings.Contrast.val = value; }
        }

        public short contrastMin
        {
            set { m_videoSettings.Contrast.min = value; }
        }

        public short contrastMax
        {
            set { m_videoSettings.Contrast.max = value; }
        }

        /// <summary>
        /// Returns a copy. The saturation setters below write into m_videoSettings.
        /// </summary>
        public MinMaxVal saturation
        {
            get { return m_videoSettings.Saturation; }
        }

        public short saturationValue
        {
            set { m_videoSettings.Saturation.val = value; }
        }

        public short saturationMin
        {
            set { m_videoSettings.Saturation.min = value; }
        }

        public short saturationMax
        {
            set { m_videoSettings.Saturation.max = value; }
        }

        /// <summary>
        /// Returns a copy. The hue setters below write into m_videoSettings.
        /// </summary>
        public MinMaxVal hue
        {
            get { return m_videoSettings.Hue; }
        }

        public short hueValue
        {
            set { m_videoSettings.Hue.val = value; }
        }

        public short hueMin
        {
            set { m_videoSettings.Hue.min = value; }
        }

        public short hueMax
        {
            set { m_videoSettings.Hue.max = value; }
        }

        /// <summary>
        /// Returns a copy. The gain setters below write into m_videoSettings.
        /// </summary>
        public MinMaxVal gain
        {
            get { return m_videoSettings.Gain; }
        }

        public short gainValue
        {
            set { m_videoSettings.Gain.val = value; }
        }

        public short gainMin
        {
            set { m_videoSettings.Gain.min = value; }
        }

        public short gainMax
        {
            set { m_videoSettings.Gain.max = value; }
        }

        /// <summary>
        /// A hex text such as "0x220", which ConvertHexStrToShort turns into 544 when SetupSerial
        /// runs.
        /// </summary>
        public string baseAddress
        {
            get { return m_serialSettings.BaseAddress; }
            set { m_serialSettings.BaseAddress = value; }
        }

        /// <summary>
        /// Returns a copy. irqValue has to stay a valid index into IRQArray (0 to 3).
        /// </summary>
        public MinMaxVal irq
        {
            get { return m_serialSettings.IRQ; }
        }

        public short irqValue
        {
            set { m_serialSettings.IRQ.val = value; }
        }

        public short irqMin
        {
            set { m_serialSettings.IRQ.min = value; }
        }

        public short irqMax
        {
            set { m_serialSettings.IRQ.max = value; }
        }

        /// <summary>
        /// Returns a copy. baudValue has to stay a valid index into BaudRateArray (0 to 12).
        /// </summary>
        public MinMaxVal baud
        {
            get { return m_serialSettings.Baud; }
        }

        public short baudValue
        {
            set { m_serialSettings.Baud.val = value; }
        }

        public short baudMin
        {
            set { m_serialSettings.Baud.min = value; }
        }

        public short baudMax
        {
            set { m_serialSettings.Baud.max = value; }
        }

        /// <summary>
        /// Returns a copy. dataBitsValue has to stay a valid index into DataBitsArray (0 to 3).
        /// </summary>
        public MinMaxVal dataBits
        {
            get { return m_serialSettings.DataBits; }
        }

        public short dataBitsValue
        {
            set { m_serialSettings.DataBits.val = value; }
        }

        public short dataBitsMin
        {
            set { m_serialSettings.DataBits.min = value; }
        }

        public short dataBitsMax
        {
            set { m_serialSettings.DataBits.max = value; }
        }

        /// <summary>
        /// Returns a copy. A stored val of 0 sends one stop bit and any other value sends two.
        /// </summary>
        public MinMaxVal stopBits
        {
            get { return m_serialSettings.StopBits; }
        }

        public short stopBitsValue
        {
            set { m_serialSettings.StopBits.val = value; }
        }

        public short stopBitsMin
        {
            set { m_serialSettings.StopBits.min = value; }
        }

        public short stopBitsMax
        {
            set { m_serialSettings.StopBits.max = value; }
        }

        /// <summary>
        /// Returns a copy. Its val is passed to m_FPSetupSerial unchanged.
        /// </summary>
        public MinMaxVal parity
        {
            get { return m_serialSettings.Parity; }
        }

        public short parityValue
        {
            set { m_serialSettings.Parity.val = value; }
        }

        public short parityMin
        {
            set { m_serialSettings.Parity.min = value; }
        }

        public short parityMax
        {
            set { m_serialSettings.Parity.max = value; }
        }

        public string version
        {
            get { return m_versionInfo.version; }
            set { m_versionInfo.version = value; }
        }

        public string busType
        {
            get { return m_versionInfo.busType; }
            set { m_versionInfo.busType = value; }
        }

        public string serialNumber
        {
            get { return m_versionInfo.serialNumber; }
            set { m_versionInfo.serialNumber = value; }
        }

        public string boardRevision
        {
            get { return m_versionInfo.boardRevision; }
            set { m_versionInfo.boardRevision = value; }
        }

        public string vgaMemory
        {
            get { return m_versionInfo.vgaMemory; }
            set { m_versionInfo.vgaMemory = value; }
        }

        /// <summary>
        /// Has to be set before Init, StartVideo or CaptureVideo, which all use the camera without
        /// a null check.
        /// </summary>
        public VideoCamera camera
        {
            get { return m_camera; }
            set { m_camera = value; }
        }

        /// <summary>
        /// Read-only. It is true once LocateBoard has returned 0.
        /// </summary>
        public bool located
        {
            get { return m_located; }
        }

        public string id
        { get { return m_id; } set { m_id = value; } }
    }
}
