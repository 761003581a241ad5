// Stand-in for SecuGen.FDxSDKPro.Windows (SGFingerPrintManager and its enums), the fingerprint
// reader SDK, a device that is not here: no reader is attached, so every call that needs the
// reader or the SDK's own image processing answers ERROR_DEVICE_NOT_FOUND.
namespace SecuGen.FDxSDKPro.Windows
{
    public enum SGFPMError
    {
        ERROR_NONE = 0,
        ERROR_DEVICE_NOT_FOUND = 1
    }

    public enum SGFPMDeviceName
    {
        DEV_UNKNOWN = 255
    }

    public enum SGFPMPortAddr
    {
        USB_AUTO_DETECT
    }

    public enum SGFPMTemplateFormat
    {
        ANSI378,
        SG400
    }

    public enum SGFPMSecurityLevel
    {
        NORMAL
    }

    public class SGFPMDeviceInfoParam
    {
        public int ImageWidth;
        public int ImageHeight;
    }

    public class SGFingerPrintManager
    {
        public int Init(SGFPMDeviceName deviceName)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        /// <summary>
        /// The SecuGen SDK's InitEx needs no attached reader, since it sets up template work only;
        /// this stub still answers ERROR_DEVICE_NOT_FOUND.
        /// </summary>
        public int InitEx(int width, int height, int dpi)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int OpenDevice(int portAddr)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int CloseDevice()
        {
            return (int)SGFPMError.ERROR_NONE;
        }

        public int GetDeviceInfo(SGFPMDeviceInfoParam info)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int SetTemplateFormat(SGFPMTemplateFormat format)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int GetMaxTemplateSize(ref int size)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int GetImageEx(byte[] buffer, int timeout, int windowHandle, int quality)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int GetImageQuality(int width, int height, byte[] image, ref int quality)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int CreateTemplate(byte[] image, byte[] template)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }

        public int MatchAnsiTemplate(byte[] template1, int index1, byte[] template2, int index2, SGFPMSecurityLevel level, ref bool matched)
        {
            return (int)SGFPMError.ERROR_DEVICE_NOT_FOUND;
        }
    }
}
