/*
 * Adapts the FlashPoint base class to the fp3d32.dll driver. It declares P/Invoke entry points and
 * binds the base class's delegate fields to small private wrappers around them. The constructor
 * sets the id and camera and wires 14 delegates. Each wrapper except Locate checks the inherited
 * located flag: when it is false the wrapper returns -1 without calling the driver, and otherwise
 * it returns the driver's result unchanged. GetVersionInfo copies the native VersionInfo block
 * into inherited string fields, and Init(string) sets this board's value ranges before handing off
 * to the base Init. The alias below makes every BoolValue a 16-bit signed integer, so arguments
 * and returns declared with it marshal as two bytes.
 */
using BoolValue = System.Int16; // int

using System;
using System.Runtime.InteropServices;

using VideoCameraLib;

namespace CaptureBoardLib
{
    /// <summary>
    /// Summary description for Flash3D.
    /// </summary>
    public class Flash3D : FlashPoint
    {
        #region Constructor
        /// <summary>
        /// Stores the camera and wires the hooks but makes no driver call, so constructing a
        /// Flash3D does not by itself need fp3d32.dll to load. The runtime binds each extern only
        /// when it is first invoked.
        /// </summary>
        public Flash3D(VideoCamera camera)
        {
            id = "FP3D";
            this.camera = camera;

            // Each inherited delegate field is paired one to one with the private hook of the same
            // name below, and calls made through these fields land in this class's wrappers.
            // Adding a hook means adding both the method and its assignment here.
            m_FPLocate = new FPLocateDelagate(Locate);
            m_FPLoadConfig = new FPLoadConfigDelagate(LoadConfig);
            m_FPInit = new FPInitDelagate(Init);
            m_FPSetVideoConfig = new FPSetVideoConfigDelegate(SetVideoConfig);
            m_FPSetVideoAdjustments = new FPSetVideoAdjustmentsDelegate(SetVideoAdjustments);
            m_FPSetupSerial = new FPSetupSerialDelegate(SetupSerial);
            m_FPCheckSwitch = new FPCheckSwitchDelegate(CheckSwitch);
            m_FPWriteSerialBytes = new FPWriteSerialBytesDelagate(WriteSerialBytes);
            m_FPAutoWindow = new FPAutoWindowDelegate(AutoWindow);
            m_FPVideoLive = new FPVideoLiveDelegate(VideoLive);
            m_FPCleanup = new FPCleanupDelegate(Cleanup);
            m_FPVideoGrab = new FPVideoGrabDelegate(VideoGrab);
            m_FPGetVideoRect = new FPGetVideoRectDelegate(GetVideoRect);
            m_FPScreenToDIB = new FPScreenToDIBDelegate(ScreenToDIB);
        }
        #endregion

        #region DLL Import
        /// <summary>
        /// Every import in this region shares the same settings. ExactSpelling stops the runtime
        /// from also trying A or W suffixed export names, so the name must match exactly.
        /// CharSet.None marshals string parameters as ANSI, and Winapi selects the platform's
        /// default calling convention. Parameters typed bool marshal as 4-byte Win32 BOOL values,
        /// while BoolValue ones pass as 16-bit integers.
        /// </summary>
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_Locate();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_Init();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_Cleanup();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_LoadConfig(ref IntPtr val);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SaveConfig(string szIniFile);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SaveConfigToEEPROM(BoolValue wValid, BoolValue wBoardRev, int dwSerialNum, int dwBoardCfg);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetI2CReg(BoolValue nAddr, BoolValue nSubAddr, BoolValue nVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetI2CReg(BoolValue nAddr, BoolValue nSubAddr);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetViperReg(BoolValue nRegNum, BoolValue nVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetViperReg(BoolValue nRegNum);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetW32ReadSeg(BoolValue wSeg);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetIMAReg(BoolValue nReg, BoolValue nVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetIMAReg(BoolValue nReg);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SendViperFS(BoolValue nAlign);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern int FPV_SetColorSpace(int nInSpace, int nOutSpace);
        /// <summary>
        /// Laid out to be filled by FPV_GetVersionInfo. Pack=2 caps every field's alignment at two
        /// bytes, so the eight leading shorts take offsets 0 to 15, dwBoardCfg sits at 16 and
        /// wBoardRev at 20. With the reserved shorts inlined, the marshaled size is 64 bytes.
        /// Adding, removing or reordering a field shifts every later offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=2)]
        public struct VersionInfo 
        {
            /// <summary>
            /// GetVersionInfo divides this by 10.0 to build the version string, so 23 becomes 2.3.
            /// </summary>
            public short wLibVersion;
            public short wBetaVersion;
            public short wDebugStatus;
            /// <summary>
            /// GetVersionInfo maps 0 to "ISA" and every other value to "PCI".
            /// </summary>
            public short wBusType;
            public short wVGAMem;
            public short wSClk;
            public short wBWidthLimit;
            public short wBIOSVersion;
            public int dwBoardCfg;
            public short wBoardRev;
            /// <summary>
            /// The byte lands at offset 22. Because the following int may start only on a 2-byte
            /// boundary under Pack=2, the byte moves dwSerialNum from offset 22 to 24.
            /// </summary>
            public byte  filler;  /* to align for pack=2 */
            /// <summary>
            /// Occupies offsets 24 to 27 and is turned into the serialNumber string with its
            /// default decimal formatting.
            /// </summary>
            public int dwSerialNum;
            public short wScalerRev;
            public short wDecoderType;
            public short wEEPROMVer;
            /// <summary>
            /// SizeConst makes the marshaler copy exactly 15 shorts, 30 bytes, inline after
            /// wEEPROMVer at offsets 34 to 63 rather than passing a pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=15)]
            public short[] wReserved;
        }
        /// <summary>
        /// The struct is passed by ref, so the driver receives the address of a marshaled copy and
        /// its contents are copied back into the caller's variable after the call.
        /// </summary>
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi, PreserveSig=true)]
        private static extern BoolValue FPV_GetVersionInfo(ref VersionInfo version);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVGAMode(BoolValue nMode, BoolValue nBitsPerPix);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetVGAMode(bool bVESA);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ConvertPixel(BoolValue nWidth, BoolValue nDepthCur, BoolValue nDepthNew, ref IntPtr lpValCur, ref IntPtr lpValNew, ref IntPtr lpCMap);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVGAPixel(BoolValue nX, BoolValue nY, int lVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVGARect(BoolValue nX, BoolValue nY, BoolValue nWidth, BoolValue nHeight, int lVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_CopyVGARect(BoolValue nX, BoolValue nY, BoolValue nWidth, BoolValue nHeight, ref IntPtr hpPixBuf, BoolValue nPitch, BoolValue nCopyDir);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ScreenToDIB(BoolValue nX, BoolValue nY, BoolValue nWidth, BoolValue nHeight, BoolValue nFlags, IntPtr hpDIBBuf);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVideoConfig(BoolValue nType, BoolValue nStandard, BoolValue nSource, bool bSyncOnGreen);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetVideoType();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetVideoStandard();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetVideoSource();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetMiscParm(BoolValue nIndex, ref IntPtr lpRetBuf);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetMiscParm(BoolValue nIndex, int lVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetMiscReg(BoolValue nIndex, int dwReg, int dwVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetMiscReg(BoolValue nIndex, int dwReg);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetPalette(BoolValue nType, int lHandle);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetInputWindow(BoolValue nSrcX, BoolValue nSrc, BoolValue nSrcY, BoolValue nSrcHeight);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetInputOffset(BoolValue nOffX, BoolValue nOffY);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVideoWindow(BoolValue nDstX, BoolValue nDst, int nDstWidth, int nDstHeight, int bScale);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_VideoOffscreen(BoolValue nDstWidth, BoolValue nDstHeight, BoolValue nDstDepth, bool bScale);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetAcqRect(BoolValue nAcqX, BoolValue nAcqY, BoolValue nAcqWidth, BoolValue nAcqHeight);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetXYDelay(BoolValue nXDelay, BoolValue nYDelay);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetXDelay();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetYDelay();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetVideoRect(BoolValue nRectType, ref BoolValue pnX, ref BoolValue pnY, ref BoolValue pnWidth, ref BoolValue pnHeight);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetFieldType();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WaitFieldType(BoolValue nFieldType);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WaitVSync(BoolValue nSyncCnt);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WaitHSync(BoolValue nSyncCnt);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WaitMS(BoolValue nMSCnt);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVideoAdjustments(BoolValue nType, BoolValue nVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetVideoAdjustments(BoolValue nType);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetSTVideoAdjustments(BoolValue nStandard, BoolValue nVideoType, BoolValue nType);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_VideoGrab(BoolValue nAlign, BoolValue nFlashType, BoolValue nFlashDelayF, BoolValue nFlashDelayL);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_VideoLive(bool bLive, BoolValue nAlign);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetLiveStatus();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_EnableVideoMask(bool  bEnable);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVideoMask(BoolValue nX, BoolValue nY, BoolValue nWidth, BoolValue nHeight, BoolValue nPitch, ref IntPtr lpMaskBuf);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetMaskDelay(BoolValue nMDelay);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_VGARectToMask(int dwKeyColor, BoolValue nX, BoolValue nY, BoolValue nWidth, BoolValue nHeight, ref IntPtr lpMaskBuf, BoolValue nPitch);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_MaskDraw(BoolValue nOp, BoolValue nX1, BoolValue nY1, BoolValue nX2, BoolValue nY2, int dwParam1, int dwParam2);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_CheckSwitch(BoolValue  nBaseAddr, BoolValue nTimeOutMS);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_EnableIRQ(BoolValue nIRQType, BoolValue nIRQNum, bool bEnable, ref IntPtr lpISR);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ClearIRQ(BoolValue nIRQType, BoolValue nIRQNum);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetIRQNumber();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetupSerial(BoolValue nBaseIO, BoolValue nIRQ, BoolValue nBaud, BoolValue nDataBits, BoolValue nParity, BoolValue nStopBits);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ReadSerialBytes(ref IntPtr lpRcvBuf, BoolValue nRcvCnt, BoolValue nTimeOutMS);
        /// <summary>
        /// The managed string is converted to an ANSI copy for the call. The count is a separate
        /// argument, which WriteSerialBytes takes from the string's length.
        /// </summary>
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WriteSerialBytes(string lpTxBuf, BoolValue nTxCnt, BoolValue nTimeOutMS);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetSerialReg(BoolValue nReg);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetSerialReg(BoolValue nReg, BoolValue nRegVal);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetPrivateProfileString(string lpszSection, string lpszEntry, string lpszDefault, string lpszReturnBuffer, BoolValue cbReturnBytes, string lpszFileName);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WritePrivateProfileString(string lpszSection, string lpszEntry, string lpszString, string lpszFileName);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_OpenPrivateProfileString(string lpszFileName, bool bWrite);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ClosePrivateProfileString(bool bWrite);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_LoadFile(string szPathName, BoolValue nX, BoolValue nY, BoolValue nWidth, BoolValue nHeight, BoolValue nFlags, ref IntPtr hpPixBuf, BoolValue nPitch);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SaveFile(string szPathName, BoolValue nX, BoolValue nY, BoolValue nWidth, BoolValue nHeight, BoolValue nDepth, BoolValue nFlags, ref IntPtr hpPixBuf, BoolValue nPitch);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetVidFreq(BoolValue nNTSCBits, BoolValue nPALBits);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetIrisLevel(BoolValue nIrisBits);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_AutoWindow(IntPtr hWnd, BoolValue nXOff, BoolValue nYOff, BoolValue nWidthAdj, BoolValue nHeightAdj, int lFlags);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_AutoWindowInfo(ref IntPtr pAWInfo);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_DumpViperRegs();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetKeyMode();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetKeyMode(BoolValue nMode);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetKeyValue(BoolValue nMode, BoolValue nRedLow, BoolValue nRedHigh, BoolValue nGreenLow, BoolValue nGreenHigh, BoolValue nBlueLow, BoolValue nBlueHigh);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetKeyValue(BoolValue mode, ref BoolValue pRedLow, ref BoolValue pRedHigh, ref BoolValue pGreenLow, ref BoolValue pGreenHigh, ref BoolValue pBlueLow, ref BoolValue pBlueHigh);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_OverlayEnable(bool bEnable);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_IsOverlayEnabled();
        /// <summary>
        /// This import and the next return a full 32-bit int, as FPV_SetColorSpace does, rather
        /// than the 16-bit alias; declaring them with BoolValue would cut the value to 16 bits.
        /// </summary>
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern int FPV_GetFrameBufferPointer();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern int FPV_GetCaptureBufferOffset();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_SetRS170LUT(BoolValue ix, BoolValue val);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ReadVideoByte(BoolValue nAddress);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WriteVideoByte(BoolValue nAddress, BoolValue nByte);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ReadVideoMemory(BoolValue nAddress, ref IntPtr pDest, BoolValue nCount);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_WriteVideoMemory(BoolValue nAddress, ref IntPtr pSource, BoolValue nCount);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetLibBuild();
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_GetOverlayRect(BoolValue X, BoolValue y, BoolValue nWidth, BoolValue nHeight, ref IntPtr pDest, short nDestDepth, BoolValue nPitch);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ReadOverlayMemory(int nOffset, int nSize, ref IntPtr pDest);

        // Extra References
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ConvertYuvToRgb(ref IntPtr pSource, ref IntPtr pDest, BoolValue nWidth, BoolValue nHeight, BoolValue nSourcePitch, BoolValue nDestPitch, BoolValue nFlags);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_ConvertRgbToYuv(ref IntPtr pSource, ref IntPtr pDest, BoolValue nWidth, BoolValue nHeight, BoolValue nSourcePitch, BoolValue nDestPitch, BoolValue nFlags);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_PackYuv(ref IntPtr sSource, ref IntPtr sDest, BoolValue nWidth);
        [DllImport("fp3d32.dll", CharSet=CharSet.None, ExactSpelling=true, CallingConvention=CallingConvention.Winapi)]
        private static extern BoolValue FPV_UnpackYuv(ref IntPtr sSource, ref IntPtr sDest, BoolValue nWidth);
        #endregion // DLL Include

        #region Low-Level Driver Hooks
        /// <summary>
        /// The only hook that calls the driver without checking located. It returns the driver's
        /// value unchanged and does not change located itself.
        /// </summary>
        private BoolValue Locate()
        {
            BoolValue ret = -1;

            ret = FPV_Locate();

            return(ret);
        }
        /// <summary>
        /// Gives the driver the address of a local IntPtr that starts at zero. Whatever the driver
        /// writes there is discarded on return, so only the status code reaches the caller.
        /// </summary>
        private BoolValue LoadConfig()
        {
            // -1 is what the caller gets when located is false, as in every guarded hook here. A
            // driver call that itself returns -1 looks the same to the caller.
            BoolValue ret = -1;
            IntPtr val = IntPtr.Zero;

            if (located)
            {
                ret = FPV_LoadConfig(ref val);
            }

            return(ret);
        }
        /// <summary>
        /// Parameterless private hook bound to m_FPInit. The public Init(string) override below is
        /// a separate overload and calls base.Init, not this method.
        /// </summary>
        private BoolValue Init()
        {
            BoolValue ret = -1;

            if (located)
            {
                ret = FPV_Init();
            }

            return(ret);
        }
        /// <summary>
        /// format, standard and source go to the driver exactly as given. SetMinMaxValues records
        /// ranges of 0 to 2, 0 to 1 and 0 to 5 for them, but nothing here applies those ranges.
        /// </summary>
        private BoolValue SetVideoConfig(BoolValue format, BoolValue standard, BoolValue source)
        {
            BoolValue ret = -1;

            if (located)
            {
                // The fourth argument, bSyncOnGreen, is the constant false, so this hook cannot
                // enable that option.
                ret = FPV_SetVideoConfig(format, standard, source, false);
            }

            return(ret);
        }
        /// <summary>
        /// Both values are forwarded unchanged. The 0 to 63 and 0 to 50 limits set in
        /// SetMinMaxValues are not applied at this point.
        /// </summary>
        private BoolValue SetVideoAdjustments(BoolValue type, BoolValue val)
        {
            BoolValue ret = -1;

            if (located)
            {
                ret = FPV_SetVideoAdjustments(type, val);
            }

            return(ret);
        }
        /// <summary>
        /// The six values reach FPV_SetupSerial unchanged and in the same order. Swapping two
        /// arguments here would set the wrong port parameter without any error from this code.
        /// </summary>
        private BoolValue SetupSerial(BoolValue address, BoolValue irq, BoolValue baud, BoolValue dataBits, BoolValue parity, BoolValue stopBits)
        {
            BoolValue ret = -1;

            if (located)
            {
                ret = FPV_SetupSerial(address, irq, baud, dataBits, parity, stopBits);
            }

            return(ret);
        }
        private BoolValue CheckSwitch(BoolValue address)
        {
            BoolValue ret = -1;

            if (located)
            {
                // The constant 1000 is passed to the driver's nTimeOutMS parameter, so callers of
                // this hook cannot choose a different timeout.
                ret = FPV_CheckSwitch(address, 1000);
            }

            return(ret);
        }
        private BoolValue AutoWindow(IntPtr hWnd, int flags)
        {
            BoolValue ret = -1;

            if (located)
            {			
                // The two offsets and the two size adjustments are all passed as 0, so only hWnd
                // and flags vary. flags stays 32 bits wide to match lFlags.
                ret = FPV_AutoWindow(hWnd, 0, 0, 0, 0, flags);
            }

            return(ret);
        }
        private BoolValue VideoLive(bool mode, BoolValue align)
        {
            BoolValue ret = -1;

            if (located)
            {
                // mode marshals as a 4-byte BOOL to bLive, and align is forwarded unchanged.
                ret = FPV_VideoLive(mode, align);
            }

            return(ret);
        }
        /// <summary>
        /// Guarded like the other hooks, so calling it while located is false makes no driver call
        /// and returns -1.
        /// </summary>
        private BoolValue Cleanup()
        {
            BoolValue ret = -1;

            if (located)
            {
                ret = FPV_Cleanup();				
            }

            return(ret);
        }
        /// <summary>
        /// Forwards alignment, flash type and the two flash delays in the order the driver declares
        /// them. No delay is clamped or defaulted here.
        /// </summary>
        private BoolValue VideoGrab(BoolValue align, BoolValue flashType, BoolValue Fdelay, BoolValue Ldelay)
        {
            BoolValue ret = -1;

            if (located)
            {
                ret = FPV_VideoGrab(align, flashType, Fdelay, Ldelay);
            }

            return(ret);
        }
        /// <summary>
        /// The four coordinates are ref, so the driver writes its values straight into the caller's
        /// variables. When located is false the driver is not called, the variables keep whatever
        /// the caller put in them, and -1 tells the caller they hold no driver data.
        /// </summary>
        private BoolValue GetVideoRect(BoolValue recType, ref BoolValue x, ref BoolValue y, ref BoolValue width, ref BoolValue height)
        {
            BoolValue ret = -1;

            if (located)
            {
                ret = FPV_GetVideoRect
                    (
                        recType,
                        ref x,
                        ref y,
                        ref width,
                        ref height
                    );
            }

            return(ret);
        }
        /// <summary>
        /// addr is passed by value as a raw pointer to hpDIBBuf. This class neither allocates nor
        /// checks that memory, so the caller owns the buffer and its size for the region and the
        /// where flags requested.
        /// </summary>
        private BoolValue ScreenToDIB(BoolValue x, BoolValue y, BoolValue width, BoolValue height, BoolValue where, IntPtr addr)
        {
            BoolValue ret = -1;

            if (located)
            {
                ret = FPV_ScreenToDIB
                    (
                        x,
                        y,
                        width,
                        height,
                        where,
                        addr
                    );
            }

            return(ret);
        }
        /// <summary>
        /// The count sent is cmd.Length, the number of UTF-16 chars. It equals the ANSI byte count
        /// only when every char converts to a single byte. When located is true, a null cmd throws
        /// NullReferenceException at cmd.Length.
        /// </summary>
        private BoolValue WriteSerialBytes(string cmd)
        {
            BoolValue ret = -1;

            if (located)
            {
                // A length above 32767 wraps when cast to 16 bits, so 40000 is sent as -25536. The
                // constant 100 goes to nTimeOutMS.
                ret = FPV_WriteSerialBytes
                    (
                        cmd,
                        (BoolValue)(cmd.Length),
                        100
                    );
            }

            return(ret);
        }
        #endregion

        #region Configuration Functions
        /// <summary>
        /// Reads a fresh VersionInfo and turns selected fields into the inherited version,
        /// serialNumber, boardRevision, vgaMemory and busType strings. When located is false
        /// nothing is read, -1 is returned and those strings keep their previous values.
        /// </summary>
        public override BoolValue GetVersionInfo()
        {
            BoolValue ret = -1;
            VersionInfo versionInfo;

            if (located)
            {
                versionInfo = new VersionInfo();

                ret = FPV_GetVersionInfo(ref versionInfo);

                // Dividing by 10.0 gives one decimal place, so 23 becomes 2.3f. Convert.ToString
                // uses the current culture, so the separator may be a comma, as in "2,3".
                version = Convert.ToString((float)(versionInfo.wLibVersion/10.0));
                // These assignments run for any value of ret, so they follow the struct's contents
                // after the call whether or not the driver reported success.
                serialNumber = versionInfo.dwSerialNum.ToString();
                boardRevision = versionInfo.wBoardRev.ToString();
                vgaMemory = versionInfo.wVGAMem.ToString();
                // Only an exact 0 yields "ISA"; 1, 2 or any other value yields "PCI".
                if (versionInfo.wBusType == 0)
                {
                    busType = "ISA";
                }
                else
                {
                    busType = "PCI";
                }
            }

            return(ret);
        }

        /// <summary>
        /// Sets this board's ranges first so they are in place before base.Init(section) runs, then
        /// returns the base result unchanged. The section argument is only passed through.
        /// </summary>
        public override BoolValue Init(string section)
        {
            SetMinMaxValues ();

            return base.Init (section);
        }

        /// <summary>
        /// Writes min and max pairs into inherited fields. Most bounds are fixed numbers, while the
        /// baud, data bits and parity maxima follow the lengths of their lookup arrays.
        /// </summary>
        private void SetMinMaxValues ()
        {
            sourceMin = 0;
            // Source spans 0 to 5, six values, while format has three values and standard has two.
            sourceMax = 5;

            formatMin = 0;
            formatMax = 2;

            standardMin = 0;
            standardMax = 1;

            brightnessMin = 0;
            // Brightness, contrast, saturation and hue each span 0 to 63, 64 steps. Gain below
            // stops at 50, 51 steps.
            brightnessMax = 63;

            contrastMin = 0;
            contrastMax = 63;

            saturationMin = 0;
            saturationMax = 63;

            hueMin = 0;
            hueMax = 63;

            gainMin = 0;
            gainMax = 50;

            irqMin =  0;
            // IRQ choices span 0 to 4, five values, independent of any array.
            irqMax =  4;

            baudMin = 0;
            // GetUpperBound(0) returns the last index of the first dimension, so an 8-entry
            // BaudRateArray gives a baudMax of 7. The maximum always equals the array's last valid
            // index and moves with it if the array is resized.
            baudMax = (short)(BaudRateArray.GetUpperBound(0));
            dataBitsMin = 0;
            dataBitsMax = (short)(DataBitsArray.GetUpperBound(0));
            stopBitsMin = 0;
            // Stop bits are fixed at 0 to 1 rather than derived from an array, unlike the other
            // serial settings.
            stopBitsMax = 1;
            parityMin = 0;
            parityMax = (short)(ParityArray.GetUpperBound(0));
        }
        #endregion
    }
}
