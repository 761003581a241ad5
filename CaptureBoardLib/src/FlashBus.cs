/*
 * Wraps the native capture-board library fbus32.dll and exposes part of it to the FlashPoint base
 * through inherited delegate fields that the constructor binds to private wrappers. Every wrapper
 * except Locate returns -1 without calling into the library while the inherited located flag is
 * false; otherwise it returns the native Int16 result unchanged. Init(section) first writes this
 * board's parameter ranges into inherited min/max fields and then hands over to the base Init.
 * GetVersionInfo fills a packed VersionInfo struct through the library and turns selected fields
 * into inherited string properties.
 */
using System;
using VideoCameraLib;

namespace CaptureBoardLib
{
	/// <summary>
	/// FlashBus defines the interface for all FlashBus compatible boards
	/// </summary>
	public class FlashBus : FlashPoint
	{
        /// <summary>
        /// Class constructor with VideoCamera passed in
        /// </summary>
        /// <param name="camera"></param>
        public FlashBus(VideoCamera camera)
        {
            // Short board tag kept in the inherited id field; it is set before any delegate is
            // bound.
            this.id = "FB";
            this.camera = camera;
            // Each inherited delegate field is pointed at this instance's private wrapper of the
            // matching name. A call made through one of these fields therefore lands in the
            // wrapper below and gets -1 back until located is true.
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

        /// <summary>
        /// Sets the allowed ranges and initializes the board from the given section
        /// </summary>
        /// <param name="section"></param>
        /// <returns></returns>
        public override Int16 Init(string section)
        {
            // The ranges are rewritten on every Init call, before base.Init runs, so they are
            // already in place while the base initialisation executes.
            SetMinMaxValues();
            return base.Init(section);
        }

        /// <summary>
        /// SetMinMaxValues
        /// </summary>
        private void SetMinMaxValues()
        {
            // Every minimum is zero; each maximum is the highest value recorded for that
            // parameter.
            sourceMin = 0;
            sourceMax = 5;
            formatMin = 0;
            formatMax = 2;
            standardMin = 0;
            standardMax = 1;
            brightnessMin = 0;
            // Brightness, contrast, saturation and hue share the range 0 to 63.
            brightnessMax = 63;
            contrastMin = 0;
            contrastMax = 63;
            saturationMin = 0;
            saturationMax = 63;
            hueMin = 0;
            hueMax = 63;
            gainMin = 0;
            // Gain gets a narrower top value, 50, than the four picture adjustments above.
            gainMax = 50;
            // IRQ range 0 to 4.
            irqMin = 0;
            irqMax = 4;
            baudMin = 0;
            // GetUpperBound(0) is the last index of the array, not its length, so these maxima
            // count array positions. For example, a five-entry BaudRateArray gives baudMax = 4,
            // making 0 to 4 the usable indexes. The result is cast to Int16.
            baudMax = (Int16)BaudRateArray.GetUpperBound(0);
            dataBitsMin = 0;
            dataBitsMax = (Int16)DataBitsArray.GetUpperBound(0);
            stopBitsMin = 0;
            // Stop bits have two settings, 0 and 1, fixed here rather than taken from an array.
            stopBitsMax = 1;
            parityMin = 0;
            parityMax = (Int16)ParityArray.GetUpperBound(0);
        }

        // Locate
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_Locate();

        /// <summary>
        /// Locate
        /// </summary>
        /// <returns></returns>
        private Int16 Locate()
        {
            // Unlike every other wrapper, this one does not check located, so it can be called
            // before the board is known to be present. Its native result is returned as is.
            return FB_Locate();
        }

        // FB_Init

        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_Init();

        /// <summary>
        /// Init
        /// </summary>
        /// <returns></returns>
        private Int16 Init()
        {
            // -1 is the value returned when the board has not been located; the same pattern is
            // repeated in each wrapper below.
            Int16 rValue = -1;

            // The native init call is skipped entirely while located is false.
            if (located)
                rValue = FB_Init();

            return rValue;
        }

        /// <summary>
        /// LoadConfig
        /// </summary>
        /// <returns></returns>
        private Int16 LoadConfig()
        {
            Int16 rValue = -1;
            // A zero IntPtr is passed by reference to FB_LoadConfig. Only the native return code
            // is handed back to the caller.
            IntPtr val = System.IntPtr.Zero;

            if (located)
                rValue = FB_LoadConfig(ref val);

            return rValue;
        }

        // FB_LoadConfig
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_LoadConfig(ref IntPtr val);

        // FB_SaveConfig
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SaveConfig(string szIniFile);

        // FB_Cleanup
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_Cleanup();

        /// <summary>
        /// Cleanup
        /// </summary>
        /// <returns></returns>
        private Int16 Cleanup()
        {
            // Defaults to -1 so that a cleanup request before location never reaches the native
            // library.
            Int16 rValue = -1;

            if (located)
                rValue = FB_Cleanup();

            return rValue;
        }

        // FB_SetI2CReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetI2CReg(Int16 nAddr, Int16 nSubAddr, Int16 nVal);

        // FB_GetI2CReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetI2CReg(Int16 nAddr, Int16 nSubAddr);

        // FB_SaveConfigToEEPROM
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SaveConfigToEEPROM(Int16 wValid, Int16 wBoardRev, int dwSerialNum, int dwBoardCfg);

        // FB_SetViperReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetViperReg(Int16 nRegNum, Int16 nVal);

        // FB_GetViperReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetViperReg(Int16 nRegNum);

        // FB_SetW32ReadSeg - Set DISPR Bank Register
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetW32ReadSeg(Int16 wSeg);

        // FB_SetIMAReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetIMAReg(Int16 nReg, Int16 nVal);

        // FB_GetIMAReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetIMAReg(Int16 nReg);

        // FB_SendViperFS
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SendViperFS(Int16 nAlign);

        // FB_SetColorSpace
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern int FB_SetColorSpace(int nInSpace, int nOutSpace);

        // FB_GetVersionInfo

        // VersionInfo structure
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
        public struct VersionInfo
        {
            /// <summary>
            /// Field order, types and Pack = 2 must match the native structure byte for byte,
            /// because the struct is marshalled by reference. Reordering or retyping any field
            /// shifts every later offset.
            /// </summary>
            public Int16 wLibVersion;
            public Int16 wBetaVersion;
            public Int16 wDebugStatus;
            public Int16 wBusType;
            public Int16 wVGAMem;
            public Int16 wSClk;
            public Int16 wBWidthLimit;
            public Int16 wBIOSVersion;
            /// <summary>
            /// With Pack = 2 the two int fields need only 2-byte alignment. The eight Int16 fields
            /// before them take bytes 0 to 15, so dwBoardCfg sits at offset 16 and dwSerialNum at
            /// 20. The six Int16 fields that follow fill bytes 24 to 35.
            /// </summary>
            public int dwBoardCfg;
            public int dwSerialNum;
            public Int16 wBoardRev;
            public Int16 wScalerRev;
            public Int16 wVGAType;
            public Int16 wDecoderType;
            public Int16 wEEPROMVer;
            public Int16 wMicoPVer;
            /// <summary>
            /// ByValArray with SizeConst = 14 places 14 Int16 values (28 bytes) inline at offset
            /// 36, which brings the struct to 64 bytes in total.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 14)]
            public Int16[] wReserved;
        }

        /// <summary>
        /// Version Info overloaded function
        /// </summary>
        /// <returns></returns>
        public override Int16 GetVersionInfo()
        {
            // Stays -1 when the board has not been located; in that case the version, serial
            // number, revision, memory and bus-type properties keep their previous values.
            Int16 rtn = -1;

            if (located)
            {
                // A new struct starts with all numeric fields at zero and wReserved null before
                // the native call fills it.
                VersionInfo version = new VersionInfo();
                // The fields are copied into the properties below whatever value FB_GetVersionInfo
                // returns.
                rtn = FB_GetVersionInfo(ref version);

                // The division by the double 10.0 keeps the fractional part; for example,
                // wLibVersion 23 gives 2.3 and the string "2.3". Convert.ToString uses the current
                // culture, so the decimal separator can differ between systems.
                this.version = Convert.ToString((float)(version.wLibVersion / 10.0));
                this.serialNumber = version.dwSerialNum.ToString();
                this.boardRevision = version.wBoardRev.ToString();
                this.vgaMemory = version.wVGAMem.ToString();

                // A bus type of 0 is shown as "ISA", and any other value is shown as "PCI".
                if (version.wBusType == 0)
                    this.busType = "ISA";
                else
                    this.busType = "PCI";
            }
            return rtn;
        }

        /// <summary>
        /// Receives the VersionInfo struct by reference, so the native side writes the 64-byte
        /// layout straight into the managed struct.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetVersionInfo(ref VersionInfo version);

        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVGAMode(Int16 nMode, Int16 nBitsPerPix);

        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetVGAMode(bool bVESA);

        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ConvertPixel(Int16 nWidth, Int16 nDepthCur, Int16 nDepthNew, ref IntPtr lpValCur, ref IntPtr lpValNew, ref IntPtr lpCMap);

        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVGAPixel(Int16 nX, Int16 nY, int lVal);

        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVGARect(Int16 nX, Int16 nY, Int16 nWidth, Int16 nHeight, int lVal);

        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_CopyVGARect(Int16 nX, Int16 nY, Int16 nWidth, Int16 nHeight, ref IntPtr hpPixBuf, Int16 nPitch, Int16 nCopyDir);

        /// <summary>
        /// Unlike most buffer parameters in this file, hpDIBBuf is passed by value, so the pointer
        /// itself goes to the native side rather than the address of an IntPtr variable.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ScreenToDIB(Int16 nX, Int16 nY, Int16 nWidth, Int16 nHeight, Int16 nFlags, IntPtr hpDIBBuf);

        /// <summary>
        /// ScreenToDIB
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="where"></param>
        /// <param name="addr"></param>
        /// <returns></returns>
        private Int16 ScreenToDIB(Int16 x, Int16 y, Int16 width, Int16 height, Int16 where, IntPtr addr)
        {
            // The arguments map one to one onto FB_ScreenToDIB, with where passed as nFlags. The
            // buffer at addr is passed through unchanged; this wrapper allocates nothing and does
            // not check the buffer's size.
            Int16 rValue = -1;

            if (located)
                rValue = FB_ScreenToDIB(x, y, width, height, where, addr);

            return rValue;
        }

        // FB_SetVideoConfig
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVideoConfig(Int16 nType, Int16 nStandard, Int16 nSource, bool bSyncOnGreen);

        // FB_GetVideoType
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetVideoType();

        // FB_GetVideoStandard
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetVideoStandard();

        // FB_GetVideoSource
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetVideoSource();

        // FB_GetMiscParm
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetMiscParm(Int16 nIndex, ref IntPtr lpRetBuf);

        // FB_SetMiscParm
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetMiscParm(Int16 nIndex, int lVal);

        // FB_SetMiscReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetMiscReg(Int16 nIndex, int dwReg, int dwVal);

        // FB_GetMiscReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetMiscReg(Int16 nIndex, int dwReg);

        // FB_SetPalette
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetPalette(Int16 nType, int lHandle);

        // FB_SetInputWindow
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetInputWindow(Int16 nSrcX, Int16 nSrc, Int16 nSrcY, Int16 nSrcHeight);

        // FB_SetInputOffset
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetInputOffset(Int16 nOffX, Int16 nOffY);

        // FB_SetVideoWindow
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVideoWindow(Int16 nDstX, Int16 nDst, int nDstWidth, int nDstHeight, int bScale);

        // FB_VideoOffscreen
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_VideoOffscreen(Int16 nDstWidth, Int16 nDstHeight, Int16 nDstDepth, bool bScale);

        // FB_SetAcqRect
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetAcqRect(Int16 nAcqX, Int16 nAcqY, Int16 nAcqWidth, Int16 nAcqHeight);

        // FB_SetXYDelay
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetXYDelay(Int16 nXDelay, Int16 nYDelay);

        // FB_GetXDelay
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetXDelay();

        // FB_GetYDelay
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetYDelay();

        /// <summary>
        /// GetVideoRect
        /// </summary>
        /// <param name="recType"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private Int16 GetVideoRect(Int16 recType, ref Int16 x, ref Int16 y, ref Int16 width, ref Int16 height)
        {
            // The four coordinates are passed by reference, so the native call writes the
            // rectangle of the type given by recType back into the caller's variables. When the
            // board is not located, they keep the values the caller passed in and -1 is returned.
            Int16 rValue = -1;

            if(located)
                rValue = FB_GetVideoRect(recType, ref x, ref y, ref width, ref height);
            return rValue;
        }

        // FB_GetVideoRect
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetVideoRect(Int16 nRectType, ref Int16 pnX, ref Int16 pnY, ref Int16 pnWidth, ref Int16 pnHeight);

        // FB_GetFieldType
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetFieldType();

        // FB_WaitFieldType
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WaitFieldType(Int16 nFieldType);

        // FB_WaitVSync
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WaitVSync(Int16 nSyncCnt);

        // FB_WaitHSync
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WaitHSync(Int16 nSyncCnt);

        // FB_WaitMS
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WaitMS(Int16 nMSCnt);

        // FB_SetVideoAdjustments
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVideoAdjustments(Int16 nType, Int16 nVal);

        // FB_GetVideoAdjustments
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetVideoAdjustments(Int16 nType);

        // FB_GetSTVideoAdjustments
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetSTVideoAdjustments(Int16 nStandard, Int16 nVideoType, Int16 nType);

        /// <summary>
        /// VideoGrab
        /// </summary>
        /// <param name="align"></param>
        /// <param name="flashType"></param>
        /// <param name="Fdelay"></param>
        /// <param name="Ldelay"></param>
        /// <returns></returns>
        private Int16 VideoGrab(Int16 align, Int16 flashType, Int16 Fdelay, Int16 Ldelay)
        {
            // The arguments are passed in order as nAlign, nFlashType, nFlashDelayF and
            // nFlashDelayL; no value is checked or converted here.
            Int16 rValue = -1;

            if (located)
                rValue = FB_VideoGrab(align, flashType, Fdelay, Ldelay);

            return rValue;
        }

        // FB_VideoGrab
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_VideoGrab(Int16 nAlign, Int16 nFlashType, Int16 nFlashDelayF, Int16 nFlashDelayL);

        /// <summary>
        /// VideoLive
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="align"></param>
        /// <returns></returns>
        private Int16 VideoLive(bool mode, Int16 align)
        {
            // mode becomes the native bLive argument. With default P/Invoke marshalling, a C# bool
            // crosses as a 4-byte Win32 BOOL.
            Int16 rValue = -1;
            if (located)
                rValue = FB_VideoLive(mode, align);

            return rValue;
        }

        // FB_VideoLive
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_VideoLive(bool bLive, Int16 nAlign);

        // FB_GetLiveStatus
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetLiveStatus();

        // FB_EnableVideoMask
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_EnableVideoMask(bool bEnable);

        // FB_SetVideoMask
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVideoMask(Int16 nX, Int16 nY, Int16 nWidth, Int16 nHeight, Int16 nPitch, ref IntPtr lpMaskBuf);

        // FB_SetMaskDelay
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetMaskDelay(Int16 nMDelay);

        // FB_VGARectToMask
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_VGARectToMask(int dwKeyColor, Int16 nX, Int16 nY, Int16 nWidth, Int16 nHeight, ref IntPtr lpMaskBuf, Int16 nPitch);

        // FB_MaskDraw
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_MaskDraw(Int16 nOp, Int16 nX1, Int16 nY1, Int16 nX2, Int16 nY2, int dwParam1, int dwParam2);

        // FB_CheckSwitch
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_CheckSwitch(Int16 nBaseAddr, Int16 nTimeOutMS);

        /// <summary>
        /// CheckSwitch
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        private Int16 CheckSwitch(Int16 address)
        {
            // The caller chooses only the base address; the timeout argument is fixed at 1000,
            // passed as nTimeOutMS.
            Int16 rValue = -1;

            if(located)
                rValue = FB_CheckSwitch(address, 1000);

            return rValue;
        }

        // FB_EnableIRQ
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_EnableIRQ(Int16 nIRQType, Int16 nIRQNum, bool bEnable, ref IntPtr lpISR);

        // FB_ClearIRQ
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ClearIRQ(Int16 nIRQType, Int16 nIRQNum);

        // FB_GetIRQNumber
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetIRQNumber();

        /// <summary>
        /// AutoWindow
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        private Int16 AutoWindow(IntPtr hWnd, int flags)
        {
            // The x and y offsets and the width and height adjustments are all passed as 0. Only
            // the window handle and the flags come from the caller.
            Int16 rValue = -1;
            if (located)
                rValue = FB_AutoWindow(hWnd, 0, 0, 0, 0, flags);
            return rValue;
        }

        // FB_AutoWindow
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_AutoWindow(IntPtr hWnd, Int16 nXOff, Int16 nYOff, Int16 nWidthAdj, Int16 nHeightAdj, int lFlags);

        // FB_AutoWindowInfo
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_AutoWindowInfo(ref IntPtr pAWInfo);

        // FB_SetupSerial
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetupSerial(Int16 nBaseIO, Int16 nIRQ, Int16 nBaud, Int16 nDataBits, Int16 nParity, Int16 nStopBits);

        /// <summary>
        /// SetupSerial
        /// </summary>
        /// <param name="address"></param>
        /// <param name="irq"></param>
        /// <param name="baud"></param>
        /// <param name="dataBits"></param>
        /// <param name="parity"></param>
        /// <param name="stopBits"></param>
        /// <returns></returns>
        private Int16 SetupSerial(Int16 address, Int16 irq, Int16 baud, Int16 dataBits, Int16 parity, Int16 stopBits)
        {
            // All six values are passed straight to the native call. This wrapper does not compare
            // them with the irq, baud, data-bits, parity or stop-bit ranges set in
            // SetMinMaxValues.
            Int16 rValue = -1;

            if(located)
                rValue = FB_SetupSerial(address, irq, baud, dataBits, parity, stopBits);

            return rValue;
        }

        // FB_ReadSerialBytes
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ReadSerialBytes(ref IntPtr lpRcvBuf, Int16 nRcvCnt, Int16 nTimeOutMS);

        // FB_WriteSerialBytes
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WriteSerialBytes(string lpTxBuf, Int16 nTxCnt, Int16 nTimeOutMS);

        /// <summary>
        /// WriteSerialBytes
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private Int16 WriteSerialBytes(string cmd)
        {
            // Returns -1 without sending anything while the board is not located.
            Int16 rValue = -1;

            // The byte count is cmd.Length cast to Int16, and the timeout is fixed at 100. The
            // string is marshalled with the default ANSI character set, one byte per character for
            // plain ASCII text. In the default unchecked context, a length above 32767 wraps to a
            // negative count. A null cmd throws here, but only when located is true.
            if (located)
                rValue = FB_WriteSerialBytes(cmd, (Int16)cmd.Length, 100);
            return rValue;
        }

        // FB_GetSerialReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetSerialReg(Int16 nReg);

        // FB_SetSerialReg
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetSerialReg(Int16 nReg, Int16 nRegVal);

        // FB_GetPrivateProfileString
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetPrivateProfileString(string lpszSection, string lpszEntry, string lpszDefault, string lpszReturnBuffer, Int16 cbReturnBytes, string lpszFileName);

        // FB_WritePrivateProfileString
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WritePrivateProfileString(string lpszSection, string lpszEntry, string lpszString, string lpszFileName);

        // FB_OpenPrivateProfileString
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_OpenPrivateProfileString(string lpszFileName, bool bWrite);

        // FB_ClosePrivateProfileString
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ClosePrivateProfileString(bool bWrite);

        // FB_LoadFile
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_LoadFile(string szPathName, Int16 nX, Int16 nY, Int16 nWidth, Int16 nHeight, Int16 nFlags, ref IntPtr hpPixBuf, Int16 nPitch);

        // FB_SaveFile
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SaveFile(string szPathName, Int16 nX, Int16 nY, Int16 nWidth, Int16 nHeight, Int16 nDepth, Int16 nFlags, ref IntPtr hpPixBuf, Int16 nPitch);

        // FB_SetVidFreq
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetVidFreq(Int16 nNTSCBits, Int16 nPALBits);

        // FB_SetIrisLevel
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetIrisLevel(Int16 nIrisBits);

        // FB_DumpViperRegs
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_DumpViperRegs();

        // FB_GetKeyMode
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetKeyMode();

        // FB_SetKeyMode
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetKeyMode(Int16 nMode);

        // FB_SetKeyValue
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetKeyValue(Int16 nMode, Int16 nRedLow, Int16 nRedHigh, Int16 nGreenLow, Int16 nGreenHigh, Int16 nBlueLow, Int16 nBlueHigh);

        // FB_GetKeyValue
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetKeyValue(Int16 mode, ref Int16 pRedLow, ref Int16 pRedHigh, ref Int16 pGreenLow, ref Int16 pGreenHigh, ref Int16 pBlueLow, ref Int16 pBlueHigh);

        // FB_OverlayEnable
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_OverlayEnable(bool bEnable);

        // FB_IsOverlayEnabled
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_IsOverlayEnabled();

        // FB_GetFrameBufferPointer
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern int FB_GetFrameBufferPointer();

        // FB_GetCaptureBufferOffset
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern int FB_GetCaptureBufferOffset();

        // FB_SetRS170LUT
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_SetRS170LUT(Int16 ix, Int16 val);

        // FB_ReadVideoByte
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ReadVideoByte(Int16 nAddress);

        // FB_WriteVideoByte
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WriteVideoByte(Int16 nAddress, Int16 nByte);

        // FB_ReadVideoMemory
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ReadVideoMemory(Int16 nAddress, ref IntPtr pDest, Int16 nCount);

        // FB_WriteVideoMemory
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_WriteVideoMemory(Int16 nAddress, ref IntPtr pSource, Int16 nCount);

        // FB_GetLibBuild
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetLibBuild();

        // FB_GetOverlayRect
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_GetOverlayRect(Int16 X, Int16 y, Int16 nWidth, Int16 nHeight, ref IntPtr pDest, Int16 nDestDepth, Int16 nPitch);

        // FB_ReadOverlayMemory
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ReadOverlayMemory(int nOffset, int nSize, ref IntPtr pDest);

        // FB_ConvertYuvToRgb
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ConvertYuvToRgb(ref IntPtr pSource, ref IntPtr pDest, Int16 nWidth, Int16 nHeight, Int16 nSourcePitch, Int16 nDestPitch, Int16 nFlags);

        // FB_ConvertRgbToYuv
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_ConvertRgbToYuv(ref IntPtr pSource, ref IntPtr pDest, Int16 nWidth, Int16 nHeight, Int16 nSourcePitch, Int16 nDestPitch, Int16 nFlags);

        // FB_PackYuv
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_PackYuv(ref IntPtr sSource, ref IntPtr sDest, Int16 nWidth);

        // FB_UnpackYuv
        [System.Runtime.InteropServices.DllImport("fbus32.dll")]
        private static extern Int16 FB_UnpackYuv(ref IntPtr sSource, ref IntPtr sDest, Int16 nWidth);

        /// <summary>
        /// Sets the video processor configuration.
        /// </summary> 
        /// <param name="format">OVMT_YUV_422, OVMT_AUYUV, OVMT_DVO_656, OVMT_YUV_422_DQ</param> 
        /// <param name="standard">OVST_NTSC, OVST_PAL</param>
        /// <param name="source">OVSC_COMPOSITE, OVSC_SVIDEO, OVSC_RGB_OVERLAY, OVSC_RGB_MAIN</param>
        /// <returns>N/A</returns>
        private Int16 SetVideoConfig(Int16 format, Int16 standard, Int16 source)
        {
            // The sync-on-green argument is always false, so callers of this wrapper cannot turn
            // it on.
            Int16 rValue = -1;
            if (located)
                rValue = FB_SetVideoConfig(format, standard, source, false);
            return rValue;
        }

        /// <summary>
        /// Sets the video adjustments.
        /// </summary>
        /// <param name="type">0 = Contrast, 1 = Brightness, 2 = Saturation, 3 = Hue, 4 = Gain</param>
        /// <param name="val">1-63, 1-63, 1-63, 1-63, 3-50</param>
        /// <returns>N/A</returns>
        private Int16 SetVideoAdjustments(Int16 type, Int16 val)
        {
            // type selects the adjustment and val is passed through unclamped. The brightness,
            // contrast, saturation, hue and gain ranges from SetMinMaxValues are not applied here.
            Int16 rValue = -1;

            if (located)
                rValue = FB_SetVideoAdjustments(type, val);
            return rValue;
        }
    }
}
