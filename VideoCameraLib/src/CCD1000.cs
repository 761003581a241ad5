/*
 * Drives a camera over a serial link by sending short ASCII commands through the base class's
 * m_writeSerialBytes, each ending in CR LF. Each command is a prefix, an optional sign and a
 * decimal level. Init must run before SetupCamera: it sets the allowed range of each setting and
 * then calls LoadValues with the section name. SetupCamera then sends the stored values (liveIris,
 * saturation, brightness, contrast and the rest) to the camera. Most methods ignore the write
 * result and return 0.
 */
using System;
using IniFileLib;
using System.IO.Ports;




namespace VideoCameraLib
{
    public class CCD1000 : VideoCamera
    {
        private const string cmdInit = "PR1";
        private const string cmdWhiteAuto = "WBA";
        private const string cmdWhiteLight = "WLK";
        private const string cmdApply = "PW1";
        private const string cmdDefaultContrast = "+00";
        private const string cmdAutoFocus = "FCA";
        private const string cmdManualFocus = "FCS";
        private const string cmdFocusFar = "FCF";
        private const string cmdFocusNear = "FCN";
        private const string cmdZoomIn = "ZHT";
        private const string cmdZoomOut = "ZHW";
        private const string cmdWZoomIn = "ZMT";
        private const string cmdZoomStop = "ZMS";
        private const string cmdBackLight = "BL";
        private const string cmdLiveIris = "IR";
        private const string cmdDetail = "DT";
        private const string cmdHue = "TN";
        private const string cmdSaturation = "CR";
        private const string cmdBrightness = "BR";
        private const string cmdContrast = "GN";

        /// <summary>
        /// The CR LF terminator appended to every command in this class. It is an instance field
        /// rather than a const because it is built with Convert calls at run time.
        /// </summary>
        private string cmdSerialEnd = Convert.ToString(Convert.ToChar(0x0D)) + Convert.ToString(Convert.ToChar(0x0A));



        public CCD1000()
            : base()
        {
            // Fixes this model's id before Init or SetupCamera can use it.
            id = "1000";
        }

        /// <summary>
        /// Ranges are set before LoadValues runs, so they are already in place when the section's
        /// values are read. Always returns 0.
        /// </summary>
        public override int Init(string section)
        {
            SetMinMaxValues();
            LoadValues(section);
            return 0;
        }

        /// <summary>
        /// Sends init, automatic white balance, the stored iris level and auto focus. Then it sends
        /// a zero contrast offset twice before the stored picture settings follow. The stored
        /// contrast is sent later by SetContrast, so it replaces that zero. Returns 0 whatever the
        /// writes report.
        /// </summary>
        public override int SetupCamera()
        {
            m_writeSerialBytes(cmdInit + cmdSerialEnd);
            m_writeSerialBytes(cmdWhiteAuto + cmdSerialEnd);
            SetIrisLevel(liveIris.val);
            m_writeSerialBytes(cmdAutoFocus + cmdSerialEnd);
            m_writeSerialBytes(cmdContrast + cmdDefaultContrast + cmdSerialEnd);
            m_writeSerialBytes(cmdContrast + cmdDefaultContrast + cmdSerialEnd);
            SetSaturation(saturation.val);
            SetBrightness(brightness.val);
            SetContrast(contrast.val);
            SetHue(hue.val);
            SetBackLight(backLight.val);
            SetSharpness(detail.val);
            return 0;
        }

        public override int ZoomIn()
        {
            m_writeSerialBytes(cmdZoomIn + cmdSerialEnd);
            return 0;
        }

        public override int ZoomOut()
        {
            m_writeSerialBytes(cmdZoomOut + cmdSerialEnd);
            return 0;
        }

        public override int StopZoom()
        {
            m_writeSerialBytes(cmdZoomStop + cmdSerialEnd);
            return 0;
        }

        public override int SetBackLight(int level)
        {
            // GetSign adds '+' only for zero or positive levels, because a negative level already
            // starts with '-' from Convert.ToString. So 12 becomes "BL+12" and -12 becomes
            // "BL-12". Like every level setter in this class, it sends the same command twice in a
            // row.
            string cmdStr = cmdBackLight + GetSign(level) + (Convert.ToString(level));
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            return 0;
        }

        public override int SetIrisLevel(int level)
        {
            string cmdStr = cmdLiveIris + GetSign(level) + (Convert.ToString(level));
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            return 0;
        }

        /// <summary>
        /// Unlike the level setters, this returns the result of the single write instead of 0.
        /// </summary>
        public override int SetFocusMode(bool auto)
        {

            string cmdStr;

            if (auto)
                cmdStr = cmdAutoFocus;
            else
                cmdStr = cmdManualFocus;

            return m_writeSerialBytes(cmdStr + cmdSerialEnd);
        }

        public override int SetFocusRange(bool far)
        {
            string cmdStr;

            if (far)
                cmdStr = cmdFocusFar;
            else
                cmdStr = cmdFocusNear;

            return m_writeSerialBytes(cmdStr + cmdSerialEnd);
        }

        /// <summary>
        /// useFlash is not read. The iris moves to the stored flashIris level only when
        /// lightingType.val is 1; otherwise nothing is sent.
        /// </summary>
        public override int SetFlash(bool useFlash)
        {
            if (lightingType.val == 1)
                SetIrisLevel(flashIris.val);
            return 0;
        }

        public override int SetSharpness(int level)
        {
            // Same pattern as SetBackLight. For example, level -7 gives "DT-7" and level 0 gives
            // "DT+0".
            string cmdStr = cmdDetail + GetSign(level) + level.ToString();
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            return 0;
        }

        public override int SetBrightness(int level)
        {
            string cmdStr = cmdBrightness + GetSign(level) + (level).ToString();
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            return 0;
        }

        public override int SetSaturation(int level)
        {
            string cmdStr = cmdSaturation + GetSign(level) + level.ToString();
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            return 0;
        }

        public override int SetContrast(int level)
        {
            string cmdStr = cmdContrast + GetSign(level) + level.ToString();
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            return 0;
        }

        public override int SetHue(int level)
        {
            string cmdStr = cmdHue + GetSign(level) + (level).ToString();
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            m_writeSerialBytes(cmdStr + cmdSerialEnd);
            return 0;
        }

        /// <summary>
        /// true sends the automatic white-balance command and false the alternative one.
        /// ApplyWhiteBalance sends a separate command.
        /// </summary>
        public override int SetWhiteBalance(bool mode)
        {
            if (mode)
                m_writeSerialBytes(cmdWhiteAuto + cmdSerialEnd);
            else
                m_writeSerialBytes(cmdWhiteLight + cmdSerialEnd);

            return 0;
        }

        public override int ApplyWhiteBalance()
        {
            m_writeSerialBytes(cmdApply + cmdSerialEnd);
            return 0;
        }

        /// <summary>
        /// Returns an empty string for negatives so the sign is not doubled, since the number's own
        /// text already begins with '-'.
        /// </summary>
        private string GetSign(int val)
        {
            if (val >= 0)
                return "+";
            else
                return "";
        }

       /// <summary>
       /// Writes bounds for each adjustable setting into base-class fields. The picture settings
       /// (brightness, contrast, saturation, hue, detail, live and flash iris, backlight) share a
       /// symmetric range of -30 to 30, which suits the signed text the setters send.
       /// </summary>
       private void SetMinMaxValues()
        {
            //***********************  min  max values  ******************
            flashTypeMin = 0;
            // GetUpperBound(0) is the last valid index, so the range covers every entry of
            // FlashTypeArray; AlignArray below works the same way.
            flashTypeMax = (short)(FlashTypeArray.GetUpperBound(0));

            alignMin = 0;
            alignMax = (short)(AlignArray.GetUpperBound(0));

            fDelayMin = 0;
            fDelayMax = 63;

            lDelayMin = 0;
            lDelayMax = 300;

            lightingTypeMin = 0;
            lightingTypeMax = 2;

            brightnessMin = -30;
            brightnessMax = 30;

            contrastMin = -30;
            contrastMax = 30;

            saturationMin = -30;
            saturationMax = 30;

            hueMin = -30;
            hueMax = 30;

            detailMin = -30;
            detailMax = 30;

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

            backLightMin = -30;
            backLightMax = 30;

            colorCorrectionMin = 0; 
            colorCorrectionMax = 1;
 
        }




 
    }

}
