/*
 * Adapts the native FPV32.DLL capture library to the FlashPoint base class for one board model.
 * The constructor stores the camera, sets the id and points fourteen inherited delegate fields at
 * private wrappers, each of which forwards to one P/Invoke entry point. Every wrapper except
 * Locate returns -1 without touching the DLL while the inherited located flag is false, so a
 * successful locate must come first. Init(string) loads the allowed ranges for video and serial
 * parameters before handing over to the base Init. GetVersionInfo copies fields of a marshalled
 * native struct into inherited display strings.
 */
namespace CaptureBoardLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using VideoCameraLib;

    public class Flash128 : FlashPoint
    {
        /// <summary>
        /// Mirrors the native version record byte for byte: sequential order with 2-byte packing,
        /// so int fields such as dwBoardCfg and dwSerialNum start on 2-byte boundaries with no
        /// padding inserted before them. Reordering fields, changing a type or changing the Pack
        /// value shifts every later offset and corrupts what FPV_GetVersionInfo writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct VersionInfo
        {
            // version of library
            public short wLibVersion;
            public short wBetaVersion;
            public short wDebugStatus;

            // information about board VGA capabilities
            public short wBusType;
            public short wVGAMem;

            public short wSClk;
            public short wBWidthLimit;
            public short wBIOSVersion;

            // information about board
            public int dwBoardCfg;
            public short wBoardRev;
            public int dwSerialNum;
            public short wScalerRev;
            public short wVGAType;
            public short wDecoderType;
            public short wEEPROMVer;
            /// <summary>
            /// The 15 reserved shorts are marshalled inline as 30 bytes at the end of the record
            /// rather than as a pointer; SizeConst fixes that length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public short[] wReserved;
        }

        /// <summary>
        /// ExactSpelling makes the runtime bind only the export with exactly this name, without
        /// trying A or W suffixed variants; string parameters in these declarations use the default
        /// ANSI marshalling.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_Locate", ExactSpelling = true)]
        private static extern short FPV_Locate();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_Init", ExactSpelling = true)]
        private static extern short FPV_Init();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_Cleanup", ExactSpelling = true)]
        private static extern short FPV_Cleanup();

        /// <summary>
        /// Receives the address of a pointer-sized value; LoadConfig supplies zero and does not
        /// read it afterwards.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_LoadConfig", ExactSpelling = true)]
        private static extern short FPV_LoadConfig(ref nint val);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SaveConfig", ExactSpelling = true)]
        private static extern short FPV_SaveConfig(string szIniFile);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SaveConfigToEEPROM", ExactSpelling = true)]
        private static extern short FPV_SaveConfigToEEPROM(short wValid, short wBoardRev, int dwSerialNum, int dwBoardCfg);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetI2CReg", ExactSpelling = true)]
        private static extern short FPV_SetI2CReg(short nAddr, short nSubAddr, short nVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetI2CReg", ExactSpelling = true)]
        private static extern short FPV_GetI2CReg(short nAddr, short nSubAddr);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetViperReg", ExactSpelling = true)]
        private static extern short FPV_SetViperReg(short nRegNum, short nVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetViperReg", ExactSpelling = true)]
        private static extern short FPV_GetViperReg(short nRegNum);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetW32ReadSeg", ExactSpelling = true)]
        private static extern short FPV_SetW32ReadSeg(short wSeg);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetIMAReg", ExactSpelling = true)]
        private static extern short FPV_SetIMAReg(short nReg, short nVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetIMAReg", ExactSpelling = true)]
        private static extern short FPV_GetIMAReg(short nReg);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SendViperFS", ExactSpelling = true)]
        private static extern short FPV_SendViperFS(short nAlign);

        /// <summary>
        /// Unlike most entry points here, this one returns an int status.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetColorSpace", ExactSpelling = true)]
        private static extern int FPV_SetColorSpace(int nInSpace, int nOutSpace);

        /// <summary>
        /// The struct goes by reference, so the native code fills the caller's VersionInfo in
        /// place.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetVersionInfo", ExactSpelling = true)]
        private static extern short FPV_GetVersionInfo(ref VersionInfo version);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVGAMode", ExactSpelling = true)]
        private static extern short FPV_SetVGAMode(short nMode, short nBitsPerPix);

        /// <summary>
        /// A bool parameter is marshalled by default as a 4-byte Win32 BOOL, as are the other bool
        /// parameters below.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetVGAMode", ExactSpelling = true)]
        private static extern short FPV_GetVGAMode(bool bVESA);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ConvertPixel", ExactSpelling = true)]
        private static extern short FPV_ConvertPixel(short nWidth, short nDepthCur, short nDepthNew, ref nint lpValCur, ref nint lpValNew, ref nint lpCMap);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVGAPixel", ExactSpelling = true)]
        private static extern short FPV_SetVGAPixel(short nX, short nY, int lVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVGARect", ExactSpelling = true)]
        private static extern short FPV_SetVGARect(short nX, short nY, short nWidth, short nHeight, int lVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_CopyVGARect", ExactSpelling = true)]
        private static extern short FPV_CopyVGARect(short nX, short nY, short nWidth, short nHeight, ref nint hpPixBuf, short nPitch, short nCopyDir);

        /// <summary>
        /// hpDIBBuf is passed by value as a raw address, so the native side writes into memory the
        /// caller owns rather than into a managed variable as with the ref nint parameters.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_ScreenToDIB", ExactSpelling = true)]
        private static extern short FPV_ScreenToDIB(short nX, short nY, short nWidth, short nHeight, short nFlags, nint hpDIBBuf);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVideoConfig", ExactSpelling = true)]
        private static extern short FPV_SetVideoConfig(short nType, short nStandard, short nSource, bool bSyncOnGreen);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetVideoType", ExactSpelling = true)]
        private static extern short FPV_GetVideoType();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetVideoStandard", ExactSpelling = true)]
        private static extern short FPV_GetVideoStandard();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetVideoSource", ExactSpelling = true)]
        private static extern short FPV_GetVideoSource();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetMiscParm", ExactSpelling = true)]
        private static extern short FPV_GetMiscParm(short nIndex, ref nint lpRetBuf);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetMiscParm", ExactSpelling = true)]
        private static extern short FPV_SetMiscParm(short nIndex, int lVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetMiscReg", ExactSpelling = true)]
        private static extern short FPV_SetMiscReg(short nIndex, int dwReg, int dwVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetMiscReg", ExactSpelling = true)]
        private static extern short FPV_GetMiscReg(short nIndex, int dwReg);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetPalette", ExactSpelling = true)]
        private static extern short FPV_SetPalette(short nType, int lHandle);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetInputWindow", ExactSpelling = true)]
        private static extern short FPV_SetInputWindow(short nSrcX, short nSrc, short nSrcY, short nSrcHeight);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetInputOffset", ExactSpelling = true)]
        private static extern short FPV_SetInputOffset(short nOffX, short nOffY);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVideoWindow", ExactSpelling = true)]
        private static extern short FPV_SetVideoWindow(short nDstX, short nDst, int nDstWidth, int nDstHeight, int bScale);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_VideoOffscreen", ExactSpelling = true)]
        private static extern short FPV_VideoOffscreen(short nDstWidth, short nDstHeight, short nDstDepth, bool bScale);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetAcqRect", ExactSpelling = true)]
        private static extern short FPV_SetAcqRect(short nAcqX, short nAcqY, short nAcqWidth, short nAcqHeight);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetXYDelay", ExactSpelling = true)]
        private static extern short FPV_SetXYDelay(short nXDelay, short nYDelay);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetXDelay", ExactSpelling = true)]
        private static extern short FPV_GetXDelay();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetYDelay", ExactSpelling = true)]
        private static extern short FPV_GetYDelay();

        /// <summary>
        /// Each ref short is a slot the native code writes one coordinate or size into.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetVideoRect", ExactSpelling = true)]
        private static extern short FPV_GetVideoRect(short nRectType, ref short pnX, ref short pnY, ref short pnWidth, ref short pnHeight);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetFieldType", ExactSpelling = true)]
        private static extern short FPV_GetFieldType();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_WaitFieldType", ExactSpelling = true)]
        private static extern short FPV_WaitFieldType(short nFieldType);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_WaitVSync", ExactSpelling = true)]
        private static extern short FPV_WaitVSync(short nSyncCnt);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_WaitHSync", ExactSpelling = true)]
        private static extern short FPV_WaitHSync(short nSyncCnt);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_WaitMS", ExactSpelling = true)]
        private static extern short FPV_WaitMS(short nMSCnt);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVideoAdjustments", ExactSpelling = true)]
        private static extern short FPV_SetVideoAdjustments(short nType, short nVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetVideoAdjustments", ExactSpelling = true)]
        private static extern short FPV_GetVideoAdjustments(short nType);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetSTVideoAdjustments", ExactSpelling = true)]
        private static extern short FPV_GetSTVideoAdjustments(short nStandard, short nVideoType, short nType);

        /// <summary>
        /// The flash type and both delays reach the DLL exactly as the VideoGrab wrapper receives
        /// them; no range check happens in managed code.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_VideoGrab", ExactSpelling = true)]
        private static extern short FPV_VideoGrab(short nAlign, short nFlashType, short nFlashDelayF, short nFlashDelayL);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_VideoLive", ExactSpelling = true)]
        private static extern short FPV_VideoLive(bool bLive, short nAlign);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetLiveStatus", ExactSpelling = true)]
        private static extern short FPV_GetLiveStatus();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_EnableVideoMask", ExactSpelling = true)]
        private static extern short FPV_EnableVideoMask(bool bEnable);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVideoMask", ExactSpelling = true)]
        private static extern short FPV_SetVideoMask(short nX, short nY, short nWidth, short nHeight, short nPitch, ref nint lpMaskBuf);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetMaskDelay", ExactSpelling = true)]
        private static extern short FPV_SetMaskDelay(short nMDelay);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_VGARectToMask", ExactSpelling = true)]
        private static extern short FPV_VGARectToMask(int dwKeyColor, short nX, short nY, short nWidth, short nHeight, ref nint lpMaskBuf, short nPitch);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_MaskDraw", ExactSpelling = true)]
        private static extern short FPV_MaskDraw(short nOp, short nX1, short nY1, short nX2, short nY2, int dwParam1, int dwParam2);

        /// <summary>
        /// The CheckSwitch wrapper always passes 1000 for nTimeOutMS.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_CheckSwitch", ExactSpelling = true)]
        private static extern short FPV_CheckSwitch(short nBaseAddr, short nTimeOutMS);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_EnableIRQ", ExactSpelling = true)]
        private static extern short FPV_EnableIRQ(short nIRQType, short nIRQNum, bool bEnable, ref nint lpISR);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ClearIRQ", ExactSpelling = true)]
        private static extern short FPV_ClearIRQ(short nIRQType, short nIRQNum);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetIRQNumber", ExactSpelling = true)]
        private static extern short FPV_GetIRQNumber();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetupSerial", ExactSpelling = true)]
        private static extern short FPV_SetupSerial(short nBaseIO, short nIRQ, short nBaud, short nDataBits, short nParity, short nStopBits);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ReadSerialBytes", ExactSpelling = true)]
        private static extern short FPV_ReadSerialBytes(ref nint lpRcvBuf, short nRcvCnt, short nTimeOutMS);

        /// <summary>
        /// The managed string is converted to an ANSI buffer for the call; the count is passed
        /// separately in nTxCnt.
        /// </summary>
        [DllImport("FPV32.DLL", EntryPoint = "FPV_WriteSerialBytes", ExactSpelling = true)]
        private static extern short FPV_WriteSerialBytes(string lpTxBuf, short nTxCnt, short nTimeOutMS);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetSerialReg", ExactSpelling = true)]
        private static extern short FPV_GetSerialReg(short nReg);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetSerialReg", ExactSpelling = true)]
        private static extern short FPV_SetSerialReg(short nReg, short nRegVal);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetPrivateProfileString", ExactSpelling = true)]
        private static extern short FPV_GetPrivateProfileString(string lpszSection, string lpszEntry, string lpszDefault, string lpszReturnBuffer, short cbReturnBytes, string lpszFileName);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_WritePrivateProfileString", ExactSpelling = true)]
        private static extern short FPV_WritePrivateProfileString(string lpszSection, string lpszEntry, string lpszString, string lpszFileName);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_OpenPrivateProfileString", ExactSpelling = true)]
        private static extern short FPV_OpenPrivateProfileString(string lpszFileName, bool bWrite);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ClosePrivateProfileString", ExactSpelling = true)]
        private static extern short FPV_ClosePrivateProfileString(bool bWrite);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_LoadFile", ExactSpelling = true)]
        private static extern short FPV_LoadFile(string szPathName, short nX, short nY, short nWidth, short nHeight, short nFlags, ref nint hpPixBuf, short nPitch);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SaveFile", ExactSpelling = true)]
        private static extern short FPV_SaveFile(string szPathName, short nX, short nY, short nWidth, short nHeight, short nDepth, short nFlags, ref nint hpPixBuf, short nPitch);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetVidFreq", ExactSpelling = true)]
        private static extern short FPV_SetVidFreq(short nNTSCBits, short nPALBits);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetIrisLevel", ExactSpelling = true)]
        private static extern short FPV_SetIrisLevel(short nIrisBits);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_AutoWindow", ExactSpelling = true)]
        private static extern short FPV_AutoWindow(nint hWnd, short nXOff, short nYOff, short nWidthAdj, short nHeightAdj, int lFlags);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_AutoWindowInfo", ExactSpelling = true)]
        private static extern short FPV_AutoWindowInfo(ref nint pAWInfo);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_DumpViperRegs", ExactSpelling = true)]
        private static extern short FPV_DumpViperRegs();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetKeyMode", ExactSpelling = true)]
        private static extern short FPV_GetKeyMode();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetKeyMode", ExactSpelling = true)]
        private static extern short FPV_SetKeyMode(short nMode);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetKeyValue", ExactSpelling = true)]
        private static extern short FPV_SetKeyValue(short nMode, short nRedLow, short nRedHigh, short nGreenLow, short nGreenHigh, short nBlueLow, short nBlueHigh);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetKeyValue", ExactSpelling = true)]
        private static extern short FPV_GetKeyValue(short mode, ref short pRedLow, ref short pRedHigh, ref short pGreenLow, ref short pGreenHigh, ref short pBlueLow, ref short pBlueHigh);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_OverlayEnable", ExactSpelling = true)]
        private static extern short FPV_OverlayEnable(bool bEnable);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_IsOverlayEnabled", ExactSpelling = true)]
        private static extern short FPV_IsOverlayEnabled();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetFrameBufferPointer", ExactSpelling = true)]
        private static extern int FPV_GetFrameBufferPointer();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetCaptureBufferOffset", ExactSpelling = true)]
        private static extern int FPV_GetCaptureBufferOffset();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_SetRS170LUT", ExactSpelling = true)]
        private static extern short FPV_SetRS170LUT(short ix, short val);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ReadVideoByte", ExactSpelling = true)]
        private static extern short FPV_ReadVideoByte(short nAddress);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_WriteVideoByte", ExactSpelling = true)]
        private static extern short FPV_WriteVideoByte(short nAddress, short nByte);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ReadVideoMemory", ExactSpelling = true)]
        private static extern short FPV_ReadVideoMemory(short nAddress, ref nint pDest, short nCount);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_WriteVideoMemory", ExactSpelling = true)]
        private static extern short FPV_WriteVideoMemory(short nAddress, ref nint pSource, short nCount);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetLibBuild", ExactSpelling = true)]
        private static extern short FPV_GetLibBuild();

        [DllImport("FPV32.DLL", EntryPoint = "FPV_GetOverlayRect", ExactSpelling = true)]
        private static extern short FPV_GetOverlayRect(short X, short y, short nWidth, short nHeight, ref nint pDest, short nDestDepth, short nPitch);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ReadOverlayMemory", ExactSpelling = true)]
        private static extern short FPV_ReadOverlayMemory(int nOffset, int nSize, ref nint pDest);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ConvertYuvToRgb", ExactSpelling = true)]
        private static extern short FPV_ConvertYuvToRgb(ref nint pSource, ref nint pDest, short nWidth, short nHeight, short nSourcePitch, short nDestPitch, short nFlags);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_ConvertRgbToYuv", ExactSpelling = true)]
        private static extern short FPV_ConvertRgbToYuv(ref nint pSource, ref nint pDest, short nWidth, short nHeight, short nSourcePitch, short nDestPitch, short nFlags);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_PackYuv", ExactSpelling = true)]
        private static extern short FPV_PackYuv(ref nint sSource, ref nint sDest, short nWidth);

        [DllImport("FPV32.DLL", EntryPoint = "FPV_UnpackYuv", ExactSpelling = true)]
        private static extern short FPV_UnpackYuv(ref nint sSource, ref nint sDest, short nWidth);

        /// <summary>
        /// Target-typed new builds each delegate with the type of the inherited field it is
        /// assigned to, so a wrapper's parameter list and short return must match that field's
        /// delegate type or this does not compile. The constructor itself makes no native call.
        /// </summary>
        public Flash128(VideoCamera camera)
        {
            // Identifier for this board model, kept in the inherited id field.
            id = "FP128";

            this.camera = camera;

            m_FPLocate = new(Locate);
            m_FPLoadConfig = new(LoadConfig);
            m_FPInit = new(Init);
            m_FPSetVideoConfig = new(SetVideoConfig);
            m_FPSetVideoAdjustments = new(SetVideoAdjustments);
            m_FPSetupSerial = new(SetupSerial);
            m_FPCheckSwitch = new(CheckSwitch);
            m_FPWriteSerialBytes = new(WriteSerialBytes);
            m_FPAutoWindow = new(AutoWindow);
            m_FPVideoLive = new(VideoLive);
            m_FPCleanup = new(Cleanup);
            m_FPVideoGrab = new(VideoGrab);
            m_FPGetVideoRect = new(GetVideoRect);
            m_FPScreenToDIB = new(ScreenToDIB);
        }

        /// <summary>
        /// The only wrapper without the located guard, because it is the probe that has to run
        /// before any board is known; its native status is returned unchanged.
        /// </summary>
        private short Locate()
        {
            return FPV_Locate();
        }

        private short LoadConfig()
        {
            // A zero pointer-sized value whose address is handed to the DLL; whatever the call
            // leaves in it is discarded.
            nint val = IntPtr.Zero;
            // -1 is what callers get when no board has been located; otherwise the native status
            // replaces it.
            short ret = -1;
            if (located)
            {
                ret = FPV_LoadConfig(ref val);
            }
            return ret;
        }

        /// <summary>
        /// With two Init overloads in this class, new(Init) in the constructor picks this
        /// parameterless one only because m_FPInit's delegate type matches it; renaming or changing
        /// its signature changes that binding.
        /// </summary>
        private short Init()
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_Init();
            }
            return ret;
        }

        /// <summary>
        /// Sync-on-green is always passed as false; format is passed as the native type argument,
        /// and standard and source go through unchanged.
        /// </summary>
        private short SetVideoConfig(short format, short standard, short source)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_SetVideoConfig(format, standard, source, false);
            }
            return ret;
        }

        /// <summary>
        /// type and val are forwarded unchanged; no clamping to the ranges from SetMinMaxValues
        /// happens here.
        /// </summary>
        private short SetVideoAdjustments(short type, short val)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_SetVideoAdjustments(type, val);
            }
            return ret;
        }

        /// <summary>
        /// All six serial parameters go to the DLL unchanged; nothing here translates the baud,
        /// data bits or parity values bounded in SetMinMaxValues.
        /// </summary>
        private short SetupSerial(short address, short irq, short baud, short dataBits, short parity, short stopBits)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_SetupSerial(address, irq, baud, dataBits, parity, stopBits);
            }
            return ret;
        }

        /// <summary>
        /// Uses a fixed 1000 ms timeout; only the base address varies between calls.
        /// </summary>
        private short CheckSwitch(short address)
        {
            short ret = -1;

            if (located)
            {
                ret = FPV_CheckSwitch(address, 1000);
            }

            return ret;
        }

        /// <summary>
        /// Offsets and width and height adjustments are all zero, so only hWnd and flags vary
        /// between calls.
        /// </summary>
        private short AutoWindow(nint hWnd, int flags)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_AutoWindow(hWnd, 0, 0, 0, 0, flags);
            }
            return ret;
        }

        /// <summary>
        /// mode is passed as the native bLive argument and align as nAlign.
        /// </summary>
        private short VideoLive(bool mode, short align)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_VideoLive(mode, align);
            }
            return ret;
        }

        /// <summary>
        /// Guarded like the rest, so when located is false it makes no native call and returns -1.
        /// </summary>
        private short Cleanup()
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_Cleanup();
            }
            return ret;
        }

        private short VideoGrab(short align, short flashType, short Fdelay, short Ldelay)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_VideoGrab(align, flashType, Fdelay, Ldelay);
            }
            return ret;
        }

        /// <summary>
        /// When no board is located the ref arguments keep whatever the caller put in them, so x,
        /// y, width and height carry no new data unless the result is other than -1.
        /// </summary>
        private short GetVideoRect(short recType, ref short x, ref short y, ref short width, ref short height)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_GetVideoRect(recType, ref x, ref y, ref width, ref height);
            }
            return ret;
        }

        /// <summary>
        /// where is forwarded as the native nFlags argument and addr as the raw destination
        /// address; the memory behind addr has to stay valid for the whole call, as nothing here
        /// pins or checks it.
        /// </summary>
        private short ScreenToDIB(short x, short y, short width, short height, short where, nint addr)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_ScreenToDIB(x, y, width, height, where, addr);
            }
            return ret;
        }

        /// <summary>
        /// The count comes from cmd.Length cast to short in the default unchecked context, so a
        /// 40000-character string would be sent with a count of -25536. A null cmd throws only when
        /// located is true, since only then is Length read. The timeout is fixed at 100 ms.
        /// </summary>
        private short WriteSerialBytes(string cmd)
        {
            short ret = -1;
            if (located)
            {
                ret = FPV_WriteSerialBytes(cmd, (short)cmd.Length, 100);
            }
            return ret;
        }

        /// <summary>
        /// Reads the native version record and turns selected fields into the inherited text fields
        /// version, serialNumber, boardRevision, vgaMemory and busType. While located is false
        /// nothing is read and those fields keep their earlier values.
        /// </summary>
        public override short GetVersionInfo()
        {
            short ret = -1;
            if (located)
            {
                VersionInfo version = new();
                ret = FPV_GetVersionInfo(ref version);
                // wLibVersion holds tenths: 23 becomes 2.3, then is formatted with the current
                // culture, giving "2.3" or "2,3" depending on the decimal separator.
                this.version = Convert.ToString((float)(version.wLibVersion/10.0));
                // The serial number becomes the plain decimal text of the signed int.
                this.serialNumber = version.dwSerialNum.ToString();
                this.boardRevision = version.wBoardRev.ToString();
                // wVGAMem is stored as its decimal text with no unit conversion.
                this.vgaMemory = version.wVGAMem.ToString();
                // Bus type 0 maps to ISA; every other value, including unexpected ones, is
                // reported as PCI.
                if (version.wBusType == 0)
                {
                    this.busType = "ISA";
                }
                else
                {
                    this.busType = "PCI";
                }
            }
            return ret;
        }

        /// <summary>
        /// The ranges are written first, so they are already in place for whatever the base Init
        /// does with the section; the base result is returned unchanged.
        /// </summary>
        public override short Init(string section)
        {
            SetMinMaxValues();
            return base.Init(section);
        }

        /// <summary>
        /// Loads this board's bounds into the inherited min and max fields; every minimum is 0.
        /// </summary>
        private void SetMinMaxValues()
        {
            sourceMin = 0;
            // Six source values, 0 through 5.
            sourceMax = 5;

            formatMin = 0;
            formatMax = 2;

            standardMin = 0;
            standardMax = 1;

            // Brightness, contrast, saturation and hue all span 0 to 63, which gives 64 steps
            // each.
            brightnessMin = 0;
            brightnessMax = 63;

            contrastMin = 0;
            contrastMax = 63;

            saturationMin = 0;
            saturationMax = 63;

            hueMin = 0;
            hueMax = 63;

            // Gain has its own narrower range of 0 to 50.
            gainMin = 0;
            gainMax = 50;

            // Five IRQ choices, 0 through 4.
            irqMin = 0;
            irqMax = 4;

            baudMin = 0;
            // GetUpperBound(0) is the last valid index, so a 6-entry BaudRateArray would give
            // baudMax 5, and every value from 0 to baudMax can index the array; data bits and
            // parity below follow the same rule.
            baudMax = (short)BaudRateArray.GetUpperBound(0);

            dataBitsMin = 0;
            dataBitsMax = (short)DataBitsArray.GetUpperBound(0);

            stopBitsMin = 0;
            // Stop bits are a fixed pair, 0 or 1, not tied to an array.
            stopBitsMax = 1;

            parityMin = 0;
            parityMax = (short)ParityArray.GetUpperBound(0);
        }
    }
}
