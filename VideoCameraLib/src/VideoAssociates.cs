/*
 * Controls a camera over a serial link by sending prebuilt command byte strings, with the 0xFF
 * terminator appended at each send. Init sets the allowed ranges and then calls LoadValues with
 * the ini section, and SetupCamera later reads values such as brightness.val from that load. The
 * zoom, focus and flash methods each send one or a few fixed commands. SetBrightness and SetIris
 * rescale the shared -30..30 settings onto the narrower range the camera takes before appending
 * the value to a command prefix.
 */
using System;
using IniFileLib;
using System.Threading; 


namespace VideoCameraLib
{
    /// <summary>
    /// Driver for the VideoAssociates model. Commands are raw byte strings, each ended by
    /// cmdSerialEnd (0xFF).
    /// </summary>
    public class VideoAssociates : VideoCamera
    {
        /// <summary>
        /// Three bytes, 0x88 0x30 0x01. Every other command here starts with 0x81 0x01 0x04
        /// instead.
        /// </summary>
        private string cmdInit =
            Convert.ToString(Convert.ToChar(0x88)) + Convert.ToString(Convert.ToChar(0x30)) + Convert.ToString(Convert.ToChar(0x01));

        /// <summary>
        /// Kept apart from the commands so that a variable value, such as the brightness bytes or
        /// iris text, can sit between a command prefix and this terminator.
        /// </summary>
        private string cmdSerialEnd = Convert.ToString(Convert.ToChar(0xFF));
        private string cmdWhiteAuto =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x35)) + Convert.ToString(Convert.ToChar(0x00));
        private string cmdAutoFocus =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x38)) + Convert.ToString(Convert.ToChar(0x02));
        private string cmdManualFocus =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x38)) + Convert.ToString(Convert.ToChar(0x03));
        private string cmdFocusFar =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x08)) + Convert.ToString(Convert.ToChar(0x02));
        private string cmdFocusNear =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x08)) + Convert.ToString(Convert.ToChar(0x03));
        private string cmdZoomIn =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x07)) + Convert.ToString(Convert.ToChar(0x22));
        private string cmdZoomOut =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x07)) + Convert.ToString(Convert.ToChar(0x32));
        private string cmdWZoomIn =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x07)) + Convert.ToString(Convert.ToChar(0x32));
        private string cmdWZoomOut =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x07)) + Convert.ToString(Convert.ToChar(0x37));
        private string cmdZoomStop =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x07)) + Convert.ToString(Convert.ToChar(0x00));
        private string cmdManualMode =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x39)) + Convert.ToString(Convert.ToChar(0x03));
        /// <summary>
        /// Eight bytes: after 0x4A come four zero bytes. The flash shutter value is therefore fixed
        /// and never taken from the loaded settings.
        /// </summary>
        private string cmdSetShutterForFlash =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04))
            + Convert.ToString(Convert.ToChar(0x4A)) + Convert.ToString(Convert.ToChar(0x00)) + Convert.ToString(Convert.ToChar(0x00))
            + Convert.ToString(Convert.ToChar(0x00)) + Convert.ToString(Convert.ToChar(0x00));
        private string cmdColorBalance =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x35)) + Convert.ToString(Convert.ToChar(0x02));
        /// <summary>
        /// Only a four-byte prefix. SetBrightness appends four value bytes and then the terminator.
        /// </summary>
        private string cmdSetBrightness =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x4E));
        private string cmdSetAutoIris1 =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x39)) + Convert.ToString(Convert.ToChar(0x00));
        private string cmdSetAutoIris2 =
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x3E)) + Convert.ToString(Convert.ToChar(0x02));
        /// <summary>
        /// The prefix ends in three zero bytes. SetIris appends the level as text after them.
        /// </summary>
        private string cmdSetIris = 
            Convert.ToString(Convert.ToChar(0x81)) + Convert.ToString(Convert.ToChar(0x01)) + Convert.ToString(Convert.ToChar(0x04)) + Convert.ToString(Convert.ToChar(0x42)) 
            + Convert.ToString(Convert.ToChar(0x00))+ Convert.ToString(Convert.ToChar(0x00))+ Convert.ToString(Convert.ToChar(0x00));



        public VideoAssociates()
        : base()
        {
            id = "VA";
        }

        /// <summary>
        /// SetMinMaxValues runs before LoadValues so that the limits are in place when the values
        /// are loaded. The method returns 0 whatever happens.
        /// </summary>
        public override int Init(string section)
        {
            SetMinMaxValues();
            LoadValues(section);
            return 0;
        }

        /// <summary>
        /// Init is sent twice, followed by auto white balance, auto iris, auto focus and then the
        /// stored brightness.
        /// </summary>
        public override int SetupCamera()
        {
            //init cam:
            m_writeSerialBytes(cmdInit + cmdSerialEnd);
            // The two init frames go out back to back with no pause, unlike the two auto-iris
            // commands.
            m_writeSerialBytes(cmdInit + cmdSerialEnd);
            //white auto
            m_writeSerialBytes(cmdWhiteAuto + cmdSerialEnd);
            // AutoIris sleeps between its commands, so SetupCamera blocks the calling thread for
            // at least 250 ms.
            AutoIris();
            //auto focus
            m_writeSerialBytes(cmdAutoFocus + cmdSerialEnd);

            //default brightness
            SetBrightness(brightness.val);

            // The write results are discarded, so a failed write does not change the return value.
            return 0;

        }

        /// <summary>
        /// The result of the write is dropped and 0 is returned, unlike SetFocusMode and
        /// SetFocusRange.
        /// </summary>
        public override int ZoomIn()
        {
            m_writeSerialBytes(cmdZoomIn + cmdSerialEnd);
            return 0;
        }



        /// <summary>
        /// Sends the same 0x32 speed byte that cmdWZoomIn holds. The write result is discarded.
        /// </summary>
        public override int ZoomOut()
        {
            m_writeSerialBytes(cmdZoomOut + cmdSerialEnd);
            return 0;
        }


        /// <summary>
        /// Sends cmdZoomStop, whose last byte is 0x00.
        /// </summary>
        public override int StopZoom()
        {
            m_writeSerialBytes(cmdZoomStop + cmdSerialEnd);
            return 0;
        }


        /// <summary>
        /// The int divided by a double gives a double, and Convert.ToInt16 rounds it to the nearest
        /// value. Level 10 gives 2.459, or 2. Level -30 gives -7.38, or -7. Convert.ToInt16 throws
        /// OverflowException when the quotient falls outside the Int16 range.
        /// </summary>
        public override int SetBrightness(int level)
        {
            // The 61 steps of the configured range -30..30 are scaled onto the camera's 15 steps,
            // -7..7 (30 / 4.06667 rounds to 7); the clamps keep wider values within them.
            level = Convert.ToInt16(level / 4.06667);
            string slevel;

            // The clamps matter only for values outside -30..30. For example, 40 gives 9.84, which
            // rounds to 10 and is clamped to 7.
            if (level > 7) level = 7;
            if (level < -7) level = -7;

            // The level goes out as four bytes. A non-negative level is 0,0,0,level. A negative
            // level is 15,15,15,level + 16, so -3 gives 15,15,15,13.
            if (level >= 0)
                slevel = Convert.ToString(Convert.ToChar(0)) + Convert.ToString(Convert.ToChar(0)) + Convert.ToString(Convert.ToChar(0)) + Convert.ToString(Convert.ToChar(level));
            else 
                slevel = Convert.ToString(Convert.ToChar(15)) + Convert.ToString(Convert.ToChar(15)) + Convert.ToString(Convert.ToChar(15)) + Convert.ToString(Convert.ToChar(level + 16));

            //set camera  brightness
            return m_writeSerialBytes(cmdSetBrightness + slevel + cmdSerialEnd);
        }



        /// <summary>
        /// Returns the result of the write, so callers can see a failed send.
        /// </summary>
        public override int SetFocusMode(bool auto)
        {
            int ret;

            if (auto)
                ret = m_writeSerialBytes(cmdAutoFocus + cmdSerialEnd);
            else
                ret = m_writeSerialBytes(cmdManualFocus + cmdSerialEnd);

            return ret;

        }

        public override int SetFocusRange(bool far)
        {
            int ret;

            if (far)
                ret = m_writeSerialBytes(cmdFocusFar + cmdSerialEnd);
            else
                ret = m_writeSerialBytes(cmdFocusNear + cmdSerialEnd);

            return ret;
        }


        /// <summary>
        /// When useFlash is true, manual mode, manual focus and the flash shutter are set before
        /// color balance. The iris is set only when lightingType is 1. Nothing is sent when
        /// useFlash is false.
        /// </summary>
        public override int SetFlash(bool useFlash)
        {
            if (useFlash)
            {
                // The order is manual mode, then manual focus, then the fixed shutter. The
                // optional iris comes next and color balance last.
                m_writeSerialBytes(cmdManualMode + cmdSerialEnd);
                m_writeSerialBytes(cmdManualFocus + cmdSerialEnd);
                m_writeSerialBytes(cmdSetShutterForFlash + cmdSerialEnd);
                // For any other lightingType value, the iris is left as AutoIris or an earlier
                // SetIris call left it.
                if (lightingType.val == 1)
                    SetIris(flashIris.val);
                 // Color balance is sent whether or not the iris was set.
                 m_writeSerialBytes(cmdColorBalance + cmdSerialEnd);
            }
            return 0;
        }


        /// <summary>
        /// The two auto-iris commands are separated by a 250 ms pause.
        /// </summary>
        private int AutoIris()
        {
            m_writeSerialBytes(cmdSetAutoIris1 + cmdSerialEnd);
            Thread.Sleep(250);

            return m_writeSerialBytes(cmdSetAutoIris2 + cmdSerialEnd);

        }

        /// <summary>
        /// This method is public and not an override. Inside this class it is called only from
        /// SetFlash, with flashIris.val.
        /// </summary>
        public int SetIris(int level)
        {

            // Maps -30..30 onto 0..16. Convert.ToInt16 rounds to nearest. For example, -30 gives
            // 0.5 / 3.5882 = 0.14, which rounds to 0. 30 gives 60.5 / 3.5882 = 16.86, which rounds
            // to 17 and is clamped to 16.
            Int16 ilevel = Convert.ToInt16((level + 30.5)/3.5882);
            // These clamps catch inputs outside -30..30. Any level above about 29.6 rounds to 17
            // or more and is held at 16. Any level below about -32.3 rounds below 0 and is held at
            // 0.
            if (ilevel > 16) ilevel = 16;
            if (ilevel < 0) ilevel = 0;

            // The level is appended as decimal text, so it is one or two characters ("0" to "16")
            // rather than a single byte.
            string slevel = ilevel.ToString();

            // Values 10 to 16 add two characters, so the frame is one byte longer than for 0 to 9.
            return m_writeSerialBytes(cmdSetIris + slevel + cmdSerialEnd);

        }

        /// <summary>
        /// Same limits as CCD1000. SetBrightness scales the brightness range onto the ±7 that the
        /// camera takes.
        /// </summary>
        private void SetMinMaxValues()
        {
            //***********************  min  max values  ******************
            flashTypeMin = 0;
            // GetUpperBound(0) is the last valid index, so 0..flashTypeMax covers every entry of
            // FlashTypeArray.
            flashTypeMax = (short)(FlashTypeArray.GetUpperBound(0));

            alignMin = 0;
            // As with the flash type, this range covers every index of AlignArray.
            alignMax = (short)(AlignArray.GetUpperBound(0));

            fDelayMin = 0;
            fDelayMax = 63;

            lDelayMin = 0;
            lDelayMax = 300;

            lightingTypeMin = 0;
            lightingTypeMax = 2;

            // SetBrightness divides by 4.06667, which maps exactly these bounds onto -7..7.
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

            // flashIris uses the same -30..30 range that SetIris maps onto 0..16.
            flashIrisMin = -30;
            flashIrisMax = 30;

            flashIrisDelayMin = 0;
            flashIrisDelayMax = 3000;

            liveIrisMin = -30;
            liveIrisMax = 30;

            // Negative values are allowed here, but this class sends no backlight command.
            backLightMin = -30;
            backLightMax = 30;

            colorCorrectionMin = 0; 
            colorCorrectionMax = 1;
 
        }




 
    }
}
