using System;
using IniFileLib;

namespace VideoCameraLib
{
    /// <summary>
    /// A badging camera driven over the capture board's serial line: each model (CCD1000, CCD2000,
    /// VideoAssociates) sends its own commands through m_writeSerialBytes, and sets the ranges of
    /// its settings before LoadValues reads them. The settings are stored per image type in the
    /// "&lt;type&gt;_Camera" (picture, iris, zoom) and "&lt;type&gt;_Flash" (flash, field alignment,
    /// delays, lighting) sections of the ID info file.
    /// </summary>
    public abstract class VideoCamera
    {
        /// <summary>
        /// Writes one command to the camera's serial line and gives the board's result.
        /// </summary>
        public delegate short WriteSerialBytesDelagate(string cmd);

        /// <summary>
        /// A setting and its range. Reading a setting gives a copy; change it through the matching
        /// Value, Min and Max setters.
        /// </summary>
        public struct MinMaxVal
        {
            public short val;
            public short min;
            public short max;
        }

        /// <summary>
        /// The lighting type setting: a portrait light, the flash, or room light.
        /// </summary>
        public enum UsesFlash : short
        {
            PORTRAIT = 0,
            FLASH = 1,
            LIGHT = 2
        }

        /// <summary>
        /// The capture board's video input format setting: composite, S-Video or RGB.
        /// </summary>
        public enum Format : short
        {
            CVBS = 0,
            SVIDEO = 1,
            RGB = 2
        }

        /// <summary>
        /// The flash types that the capture board's grab takes, in the order of their numbers.
        /// </summary>
        public string[] FlashTypeArray = new string[12]
            { "None", "Universal", "CCD4000", "DualField", "DUALPULSE", "SonyLte", "WaitSwitch", "Canon", "WaitFlash", "WaitFlashField", "AsyncReset", "AsyncResetH" };

        /// <summary>
        /// The video field alignments that the capture board's grab and live calls take, in the
        /// order of their numbers.
        /// </summary>
        public string[] AlignArray = new string[4] { "Even", "Odd", "Any", "None" };

        /// <summary>
        /// The hex digits by value, for the models whose commands carry hex text.
        /// </summary>
        protected string[] HexChar = new string[16] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };

        /// <summary>
        /// The model's name.
        /// </summary>
        protected string id;

        /// <summary>
        /// The capture board's serial writer, set by the board before it initialises the camera.
        /// </summary>
        public WriteSerialBytesDelagate writeSerialBytes;

        private MinMaxVal m_flashType;
        private MinMaxVal m_align;
        private MinMaxVal m_fDelay;
        private MinMaxVal m_lDelay;
        private MinMaxVal m_lightingType;
        private MinMaxVal m_brightness;
        private MinMaxVal m_contrast;
        private MinMaxVal m_saturation;
        private MinMaxVal m_hue;
        private MinMaxVal m_detail;
        private MinMaxVal m_focusMode;
        private MinMaxVal m_zoomSpeed;
        private MinMaxVal m_zoomLevel;
        private MinMaxVal m_flashIris;
        private MinMaxVal m_flashIrisDelay;
        private MinMaxVal m_liveIris;
        private MinMaxVal m_backLight;
        private MinMaxVal m_colorCorrection;

        protected VideoCamera()
        {
        }

        /// <summary>
        /// Sets the model's ranges and loads the settings of the image type.
        /// </summary>
        public abstract int Init(string section);

        /// <summary>
        /// Sends the model's start-up commands and the loaded settings.
        /// </summary>
        public abstract int SetupCamera();

        public abstract int ZoomIn();

        public abstract int ZoomOut();

        public abstract int StopZoom();

        public abstract int SetFocusMode(bool auto);

        public abstract int SetFocusRange(bool far);

        public abstract int SetFlash(bool useFlash);

        public abstract int SetBrightness(int level);

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int SetBackLight(int level)
        {
            return 0;
        }

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int SetIrisLevel(int level)
        {
            return 0;
        }

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int SetSharpness(int level)
        {
            return 0;
        }

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int SetSaturation(int level)
        {
            return 0;
        }

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int SetContrast(int level)
        {
            return 0;
        }

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int SetHue(int level)
        {
            return 0;
        }

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int SetWhiteBalance(bool mode)
        {
            return 0;
        }

        /// <summary>
        /// A model without this command sends nothing.
        /// </summary>
        public virtual int ApplyWhiteBalance()
        {
            return 0;
        }

        /// <summary>
        /// Writes a command through the board's serial writer; -1 when no board has set one.
        /// </summary>
        protected short m_writeSerialBytes(string cmd)
        {
            if (writeSerialBytes == null)
                return -1;
            return writeSerialBytes(cmd);
        }

        /// <summary>
        /// Reads the image type's settings, each kept within the range the model has set.
        /// </summary>
        protected void LoadValues(string section)
        {
            CameraInfo cameraInfo = new CameraInfo();
            cameraInfo.Read(section);
            FlashInfo flashInfo = new FlashInfo();
            flashInfo.Read(section);

            m_flashType.val = InBetweenMinMax(flashInfo.flashType, m_flashType);
            m_align.val = InBetweenMinMax(flashInfo.align, m_align);
            m_fDelay.val = InBetweenMinMax(flashInfo.fDelay, m_fDelay);
            m_lDelay.val = InBetweenMinMax(flashInfo.lDelay, m_lDelay);
            m_lightingType.val = InBetweenMinMax(flashInfo.lightingType, m_lightingType);
            m_brightness.val = InBetweenMinMax(cameraInfo.brightness, m_brightness);
            m_contrast.val = InBetweenMinMax(cameraInfo.contrast, m_contrast);
            m_saturation.val = InBetweenMinMax(cameraInfo.saturation, m_saturation);
            m_hue.val = InBetweenMinMax(cameraInfo.hue, m_hue);
            m_detail.val = InBetweenMinMax(cameraInfo.detail, m_detail);
            m_focusMode.val = InBetweenMinMax(cameraInfo.focusMode, m_focusMode);
            m_zoomSpeed.val = InBetweenMinMax(cameraInfo.zoomSpeed, m_zoomSpeed);
            m_zoomLevel.val = InBetweenMinMax(cameraInfo.zoomLevel, m_zoomLevel);
            m_flashIris.val = InBetweenMinMax(cameraInfo.flashIris, m_flashIris);
            m_flashIrisDelay.val = InBetweenMinMax(cameraInfo.flashIrisDelay, m_flashIrisDelay);
            m_liveIris.val = InBetweenMinMax(cameraInfo.liveIris, m_liveIris);
            m_backLight.val = InBetweenMinMax(cameraInfo.backLight, m_backLight);
            m_colorCorrection.val = InBetweenMinMax(cameraInfo.colorCorrection, m_colorCorrection);
        }

        /// <summary>
        /// Saves the current settings under the image type.
        /// </summary>
        public void SaveSettings(string section)
        {
            CameraInfo cameraInfo = new CameraInfo();
            FlashInfo flashInfo = new FlashInfo();

            flashInfo.flashType = m_flashType.val;
            flashInfo.align = m_align.val;
            flashInfo.fDelay = m_fDelay.val;
            flashInfo.lDelay = m_lDelay.val;
            flashInfo.lightingType = m_lightingType.val;
            cameraInfo.brightness = m_brightness.val;
            cameraInfo.contrast = m_contrast.val;
            cameraInfo.saturation = m_saturation.val;
            cameraInfo.hue = m_hue.val;
            cameraInfo.detail = m_detail.val;
            cameraInfo.focusMode = m_focusMode.val;
            cameraInfo.zoomSpeed = m_zoomSpeed.val;
            cameraInfo.zoomLevel = m_zoomLevel.val;
            cameraInfo.flashIris = m_flashIris.val;
            cameraInfo.flashIrisDelay = m_flashIrisDelay.val;
            cameraInfo.liveIris = m_liveIris.val;
            cameraInfo.backLight = m_backLight.val;
            cameraInfo.colorCorrection = m_colorCorrection.val;
            cameraInfo.Write(section);
            flashInfo.Write(section);
        }

        private static short InBetweenMinMax(int testVal, MinMaxVal range)
        {
            if (testVal < range.min)
                return range.min;
            if (testVal > range.max)
                return range.max;
            return (short)testVal;
        }

        public MinMaxVal flashType
        {
            get { return m_flashType; }
        }

        public short flashTypeValue
        {
            set { m_flashType.val = value; }
        }

        public short flashTypeMin
        {
            set { m_flashType.min = value; }
        }

        public short flashTypeMax
        {
            set { m_flashType.max = value; }
        }

        public MinMaxVal align
        {
            get { return m_align; }
        }

        public short alignValue
        {
            set { m_align.val = value; }
        }

        public short alignMin
        {
            set { m_align.min = value; }
        }

        public short alignMax
        {
            set { m_align.max = value; }
        }

        public MinMaxVal fDelay
        {
            get { return m_fDelay; }
        }

        public short fDelayValue
        {
            set { m_fDelay.val = value; }
        }

        public short fDelayMin
        {
            set { m_fDelay.min = value; }
        }

        public short fDelayMax
        {
            set { m_fDelay.max = value; }
        }

        public MinMaxVal lDelay
        {
            get { return m_lDelay; }
        }

        public short lDelayValue
        {
            set { m_lDelay.val = value; }
        }

        public short lDelayMin
        {
            set { m_lDelay.min = value; }
        }

        public short lDelayMax
        {
            set { m_lDelay.max = value; }
        }

        public MinMaxVal lightingType
        {
            get { return m_lightingType; }
        }

        public short lightingTypeValue
        {
            set { m_lightingType.val = value; }
        }

        public short lightingTypeMin
        {
            set { m_lightingType.min = value; }
        }

        public short lightingTypeMax
        {
            set { m_lightingType.max = value; }
        }

        public MinMaxVal brightness
        {
            get { return m_brightness; }
        }

        public short brightnessValue
        {
            set { m_brightness.val = value; }
        }

        public short brightnessMin
        {
            set { m_brightness.min = value; }
        }

        public short brightnessMax
        {
            set { m_brightness.max = value; }
        }

        public MinMaxVal contrast
        {
            get { return m_contrast; }
        }

        public short contrastValue
        {
            set { m_contrast.val = value; }
        }

        public short contrastMin
        {
            set { m_contrast.min = value; }
        }

        public short contrastMax
        {
            set { m_contrast.max = value; }
        }

        public MinMaxVal saturation
        {
            get { return m_saturation; }
        }

        public short saturationValue
        {
            set { m_saturation.val = value; }
        }

        public short saturationMin
        {
            set { m_saturation.min = value; }
        }

        public short saturationMax
        {
            set { m_saturation.max = value; }
        }

        public MinMaxVal hue
        {
            get { return m_hue; }
        }

        public short hueValue
        {
            set { m_hue.val = value; }
        }

        public short hueMin
        {
            set { m_hue.min = value; }
        }

        public short hueMax
        {
            set { m_hue.max = value; }
        }

        public MinMaxVal detail
        {
            get { return m_detail; }
        }

        public short detailValue
        {
            set { m_detail.val = value; }
        }

        public short detailMin
        {
            set { m_detail.min = value; }
        }

        public short detailMax
        {
            set { m_detail.max = value; }
        }

        public MinMaxVal focusMode
        {
            get { return m_focusMode; }
        }

        public short focusModeValue
        {
            set { m_focusMode.val = value; }
        }

        public short focusModeMin
        {
            set { m_focusMode.min = value; }
        }

        public short focusModeMax
        {
            set { m_focusMode.max = value; }
        }

        public short zoomSpeedMin
        {
            set { m_zoomSpeed.min = value; }
        }

        public short zoomSpeedMax
        {
            set { m_zoomSpeed.max = value; }
        }

        public MinMaxVal zoomLevel
        {
            get { return m_zoomLevel; }
        }

        public short zoomLevelMin
        {
            set { m_zoomLevel.min = value; }
        }

        public short zoomLevelMax
        {
            set { m_zoomLevel.max = value; }
        }

        public MinMaxVal flashIris
        {
            get { return m_flashIris; }
        }

        public short flashIrisValue
        {
            set { m_flashIris.val = value; }
        }

        public short flashIrisMin
        {
            set { m_flashIris.min = value; }
        }

        public short flashIrisMax
        {
            set { m_flashIris.max = value; }
        }

        public MinMaxVal flashIrisDelay
        {
            get { return m_flashIrisDelay; }
        }

        public short flashIrisDelayValue
        {
            set { m_flashIrisDelay.val = value; }
        }

        public short flashIrisDelayMin
        {
            set { m_flashIrisDelay.min = value; }
        }

        public short flashIrisDelayMax
        {
            set { m_flashIrisDelay.max = value; }
        }

        public MinMaxVal liveIris
        {
            get { return m_liveIris; }
        }

        public short liveIrisValue
        {
            set { m_liveIris.val = value; }
        }

        public short liveIrisMin
        {
            set { m_liveIris.min = value; }
        }

        public short liveIrisMax
        {
            set { m_liveIris.max = value; }
        }

        public MinMaxVal backLight
        {
            get { return m_backLight; }
        }

        public short backLightValue
        {
            set { m_backLight.val = value; }
        }

        public short backLightMin
        {
            set { m_backLight.min = value; }
        }

        public short backLightMax
        {
            set { m_backLight.max = value; }
        }

        public short colorCorrectionMin
        {
            set { m_colorCorrection.min = value; }
        }

        public short colorCorrectionMax
        {
            set { m_colorCorrection.max = value; }
        }
    }
}
