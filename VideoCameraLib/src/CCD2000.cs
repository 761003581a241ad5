/*
 * Drives a second camera model over a serial link using 11-character packets. Each packet starts
 * with '*' and ends in two hex characters taken from a sum of character codes; no terminator is
 * added. Fixed packets are constants. Level setters build their packets at run time: they split
 * the level's magnitude into hex digits with the base class's HexChar table and compute the two
 * closing characters themselves. Sends in SetupCamera, the level setters and SetFlash are followed
 * by a blocking Thread.Sleep. Init sets ranges before loading the stored values that SetupCamera
 * later sends.
 */
using System;
using IniFileLib;
using System.Threading;
using System.IO.Ports;

namespace VideoCameraLib
{
    public class CCD2000 : VideoCamera
    {
        private const string cmdWhiteAuto = "*00B20000BE";
        private const string cmdAutoFocus = "*004E0000C3";
        private const string cmdManualFocus = "*004F0000C4";
        private const string cmdFocusFar = "*00750500BB";
        private const string cmdFocusNear = "*00750600BC";
        private const string cmdZoomIn = "*00750100B7";
        private const string cmdZoomOut = "*00750300B9";
        private const string cmdWZoomIn = "*00750200B8";
        private const string cmdWZoomOut = "*00750400BA";
        private const string cmdZoomStop = "*00750900BF";
        private const string cmdIDOO = "*00740000B5";
        private const string cmdReset = "*00710000B2";
        private const string cmdMovePre = "*00D00100BF";
        private const string cmdStopKeyAction = "*00750900BF";
        private const string cmdAGCLevel0 = "*00870000B9";
        private const string cmdExpModeAuto = "*00810000B3";
        private const string cmdExpModeShutMan = "*00810100B4";
        private const string cmdExpModeirisMan = "*00810200B5";
        private const string cmdExpModeAGCMan = "*00810300B6";
        private const string cmdExpModeAllMan = "*00810400B7";
        private const string cmdExpModeACGOff = "*00810500B8";
        private const string cmdEnabTrCmdResPack = "*00A80000C3";
        private const string cmdDisabTrCmdResPack = "*00A80100C4";
        private const string cmdBackLightModeOn = "*00820100B5";
        private const string cmdBackLightModeOff = "*00820000B4";
        private const string cmdWhiteBalModeOut = "*00B20300C1";
        private const string cmdSavePreset1 = "*00C70100C5";


        public CCD2000()
            : base()
        {
            // Fixes this model's id before Init or SetupCamera can use it.
            id = "2000";
        }

        public override int Init(string section)
        {
            SetMinMaxValues();
            LoadValues(section);
            return 0;
        }

        /// <summary>
        /// Blocks the caller for at least 7.5 seconds: nine explicit 500 ms sleeps, plus six level
        /// setters that each sleep 500 ms. cmdIDOO and the auto-focus packet are each sent twice.
        /// Contrast is first set to 0 and then to the stored value. Returns 0 whatever the writes
        /// report.
        /// </summary>
        public override int SetupCamera()
        {
            m_writeSerialBytes(cmdIDOO);
            Thread.Sleep(500);
            m_writeSerialBytes(cmdIDOO);
            Thread.Sleep(500);
            m_writeSerialBytes(cmdMovePre);
            Thread.Sleep(500);
            m_writeSerialBytes(cmdAGCLevel0);
            Thread.Sleep(500);
            m_writeSerialBytes(cmdExpModeAuto);
            Thread.Sleep(500);
            m_writeSerialBytes(cmdBackLightModeOn);
            Thread.Sleep(500);
            m_writeSerialBytes(cmdAutoFocus);
            Thread.Sleep(500);
            m_writeSerialBytes(cmdWhiteAuto);
            Thread.Sleep(500);
            SetIrisLevel(liveIris.val);
            SetBackLight(backLight.val);
            m_writeSerialBytes(cmdAutoFocus);
            Thread.Sleep(500);
            SetContrast(0);
            SetSharpness(detail.val);
            SetBrightness(brightness.val);
            SetContrast(contrast.val);

         
            return 0;
        }

        
        /// <summary>
        /// Zoom packets are sent without a pause, unlike the setup and level packets.
        /// </summary>
        public override int ZoomIn()
        {
            m_writeSerialBytes(cmdZoomIn);
            return 0;
        }


        public override int ZoomOut()
        {
            m_writeSerialBytes(cmdZoomOut);
            return 0;
        }


        /// <summary>
        /// Sends cmdStopKeyAction, which holds the same string as cmdZoomStop.
        /// </summary>
        public override int StopZoom()
        {
            m_writeSerialBytes(cmdStopKeyAction);
            return 0;
        }


        /// <summary>
        /// Only the level's magnitude is encoded, so -20 and 20 give the same packet. h1 and h0 are
        /// its high and low hex digits. l1 and l0 are their character codes: 48 plus the digit for
        /// 0-9, 55 plus the digit for 10-15.
        /// </summary>
        public override int SetBackLight(int level)
        {

            Int16 i = 0;
            int lvl, h1, h0, l1, l0, sum256, sum;
            string cmd;

            lvl = level < 0 ? -level : level;
            h1 = lvl / 16;
            h0 = lvl - h1 * 16;

            string s1 = HexChar[h1];
            string s0 = HexChar[h0];

            l1 = h1 < 10 ? 48 + h1 : 55 + h1;
            l0 = h0 < 10 ? 48 + h0 : 55 + h0;

            // 246 equals the code sum of '*' and "0084", and the two 48s count the "00" that
            // follows the level. So sum covers every character before the last two. Example: level
            // 20 gives l1 49, l0 52 and sum 443. Its low byte is 187, so c1 and c0 are HexChar[11]
            // and HexChar[11].
            sum = 15 * 16 + 6 + l1 + l0 + 48 + 48;
            h1 = sum / 256;
            // Subtracting h1 * 256 leaves sum modulo 256, so the two closing characters always
            // describe one byte.
            sum256 = sum - h1 * 256;
            h1 = sum256 / 16;
            h0 = sum256 - h1 * 16;

            string c1 = HexChar[h1];
            string c0 = HexChar[h0];

            cmd = Convert.ToString(Convert.ToChar(0x2A)) + "0084" + (s1) + (s0) + "00" + (c1) + (c0);
            i = m_writeSerialBytes(cmd);
            Thread.Sleep(500);
            return i;
        }

        /// <summary>
        /// Same scheme as SetBackLight with prefix "0091", whose code sum with '*' is 244. Example:
        /// level 30 gives h1 1, h0 14, l1 49, l0 69 and sum 458. Its low byte is 202, so
        /// HexChar[12] and HexChar[10] close the packet.
        /// </summary>
        public override int SetBrightness(int level)
        {
            Int16 i = 0;
            int lvl, h1, h0, l1, l0, sum256, sum;
            string cmd;

            lvl = level < 0 ? -level : level;
            h1 = lvl / 16;
            h0 = lvl - h1 * 16;

            string s1 = HexChar[h1];
            string s0 = HexChar[h0];

            l1 = h1 < 10 ? 48 + h1 : 55 + h1;
            l0 = h0 < 10 ? 48 + h0 : 55 + h0;

            sum = 15 * 16 + 4 + l1 + l0 + 48 + 48;
            h1 = sum / 256;
            sum256 = sum - h1 * 256;
            h1 = sum256 / 16;
            h0 = sum256 - h1 * 16;

            string c1 = HexChar[h1];
            string c0 = HexChar[h0];

            cmd = Convert.ToString(Convert.ToChar(0x2A)) + "0091" + (s1) + (s0) + "00" + (c1) + (c0);
            i = m_writeSerialBytes(cmd);
            Thread.Sleep(500);

            return i;

        }

        /// <summary>
        /// Returns the write result instead of 0.
        /// </summary>
        public override int SetFocusMode(bool auto)
        {
            int ret;

            if (auto)
                ret = m_writeSerialBytes(cmdAutoFocus);
            else
                ret = m_writeSerialBytes(cmdManualFocus);

            return ret;

        }

        public override int SetFocusRange(bool far)
        {
            int ret;

            if (far)
                ret = m_writeSerialBytes(cmdFocusFar);
            else
                ret = m_writeSerialBytes(cmdFocusNear);

            return ret;
        }

        /// <summary>
        /// Same scheme with prefix "008A", whose code sum with '*' is 259. Since that base already
        /// exceeds 255, the modulo step always matters. Example: level -10 becomes magnitude 10
        /// with l1 48, l0 65 and sum 468. Its low byte is 212, so HexChar[13] and HexChar[4] close
        /// the packet.
        /// </summary>
        public override int SetIrisLevel(int level)
        {
            Int16 i = 0;
            int lvl, h1, h0, l1, l0, sum256, sum;
            string cmd;

            lvl = level < 0 ? -level : level;
            h1 = lvl / 16;
            h0 = lvl - h1 * 16;

            string s1 = HexChar[h1];
            string s0 = HexChar[h0];

            l1 = h1 < 10 ? 48 + h1 : 55 + h1;
            l0 = h0 < 10 ? 48 + h0 : 55 + h0;

            sum = 16 * 16 + 3 + l1 + l0 + 48 + 48;
            h1 = sum / 256;
            sum256 = sum - h1 * 256;
            h1 = sum256 / 16;
            h0 = sum256 - h1 * 16;

            string c1 = HexChar[h1];
            string c0 = HexChar[h0];

            cmd = Convert.ToString(Convert.ToChar(0x2A)) + "008A" + (s1) + (s0) + "00" + (c1) + (c0);
            i = m_writeSerialBytes(cmd);
            Thread.Sleep(500);

            return i;
        }

        /// <summary>
        /// With flash it switches to manual focus and blocks for 2 seconds. Without flash it sends
        /// nothing. Returns 0 either way.
        /// </summary>
        public override int SetFlash(bool useFlash)
        {
            if (useFlash)
            {
                m_writeSerialBytes(cmdManualFocus);
                Thread.Sleep(2000);
            }
            return 0;
        }

        /// <summary>
        /// The level is sent as one hex digit after a fixed "0", and magnitudes above 15 are
        /// replaced by '0'. 306 is the code sum of '*' and "00B60". Example: level 5 gives l0 53
        /// and sum 455. Its low byte is 199, so the packet ends with HexChar[12] and HexChar[7].
        /// The 0-10 detail range set below always fits in one digit.
        /// </summary>
        public override int SetSharpness(int level)
        {
            Int16 i = 0;
            int lvl, h0, l0, sum;
            string ah, cmd;

            lvl = level < 0 ? -level : level;
            if(lvl > 0x0F)
            {
               ah = Convert.ToString(Convert.ToChar(0x30));
               l0 = 48;
            }
                
            else
            {
               ah = HexChar[lvl];
               l0 = lvl < 10 ? 48 + lvl : 55 + lvl;
            }
            
            sum = 19 * 16 + 2 + l0 + 48 + 48;
            h0 = sum / 256;
            int sum256 = sum - h0 * 256;
            h0 = sum256 / 16;
            int l00 = sum256 - h0 * 16;

            string s0 = HexChar[h0];
            string s00 = HexChar[l00];

            cmd = Convert.ToString(Convert.ToChar(0x2A)) + "00B60" + ah + "00" + (s0) + (s00);
            i = m_writeSerialBytes(cmd);
            Thread.Sleep(500);

            return i;

        }

        /// <summary>
        /// Clamping to 255 keeps both digits within 0-15. Prefix "0087" with '*' sums to 249.
        /// Example: level 100 gives h1 6, h0 4, l1 54, l0 52 and sum 451. Its low byte is 195, so
        /// HexChar[12] and HexChar[3] close the packet.
        /// </summary>
        public override int SetContrast(int level)
        {
            Int16 i = 0;
            int lvl, h0, h1, l1, l0, sum;
            string cmd;

            lvl = level < 0 ? -level : level;
            lvl = lvl > 0xFF ? 0xFF : lvl;
            h1 = lvl / 16;
            h0 = lvl - h1 * 16;

            string s1 = HexChar[h1];
            string s0 = HexChar[h0];

            l1 = h1 < 10 ? 48 + h1 : 55 + h1;
            l0 = h0 < 10 ? 48 + h0 : 55 + h0;

            sum = 15 * 16 + 9 + l1 + l0 + 48 + 48;
            h1 = sum / 256;
            int sum256 = sum - h1 * 256;
            h1 = sum256 / 16;
            h0 = sum256 - h1 * 16;

            string c1 = HexChar[h1];
            string c0 = HexChar[h0];

            cmd = Convert.ToString(Convert.ToChar(0x2A)) + "0087" + (s1) + (s0) + "00" + (c1) + (c0);
            i = m_writeSerialBytes(cmd);
            Thread.Sleep(500);

            return i;
        }

        /// <summary>
        /// Unlike the other model, brightness and backlight run 0-60, contrast 0-100 and detail
        /// 0-10. These are non-negative, in line with setters that send only magnitudes.
        /// Saturation, hue and both iris ranges stay at -30 to 30, though SetIrisLevel sends only
        /// the magnitude.
        /// </summary>
        private void SetMinMaxValues()
        {
            //***********************  min  max values  ******************
            flashTypeMin = 0;
            flashTypeMax = (short)(FlashTypeArray.GetUpperBound(0));

            alignMin = 0;
            alignMax = (short)(AlignArray.GetUpperBound(0));

            fDelayMin = 0;
            fDelayMax = 63;

            lDelayMin = 0;
            lDelayMax = 300;

            lightingTypeMin = 0;
            lightingTypeMax = 2;

            brightnessMin = 0;
            brightnessMax = 60;

            contrastMin = 0;
            contrastMax = 100;

            saturationMin = -30;
            saturationMax = 30;

            hueMin = -30;
            hueMax = 30;

            detailMin = 0;
            detailMax = 10;

            focusModeMin = 0;
            focusModeMax = 1;

            zoomSpeedMin = 0;
            zoomSpeedMax = 5;

            zoomLevelMin = 100;
            zoomLevelMax = 600;

            flashIrisMin = -30;
            flashIrisMax = 30;

            flashIrisDelayMin = 0;
            flashIrisDelayMax = 3000;

            liveIrisMin = -30;
            liveIrisMax = 30;

            backLightMin = 0;
            backLightMax = 60;

            colorCorrectionMin = 0;
            colorCorrectionMax = 1;

        }

    }
}
