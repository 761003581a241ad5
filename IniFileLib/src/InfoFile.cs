/*
 * Base class for settings files that opens an IniFile handle and shares it with subclasses through
 * the protected field. It offers section-based helpers for image import, camera, capture board,
 * flash and path settings. ReadImport and WriteImport move the import values between the file and
 * private fields that the properties expose, while the other helpers read or write single keys
 * directly. ReadBoardType and WriteBoardType also share the useBothCaptureDevices field, so that
 * field must hold the intended value before WriteBoardType runs. Several keys are stored in a
 * different form from how they are used, such as the crop method and the camera type with its
 * Other flag.
 */
using System;

namespace IniFileLib
{
    public class InfoFile
    {
        /// <summary>
        /// Protected so that subclasses such as FingerprintInfo read and write their own sections
        /// through this same handle.
        /// </summary>
        protected IniFile m_infoFile;

        private int m_width;
        private int m_height;
        private int m_fileFormat;
        private int m_jpgQuality;
        private bool m_autoCrop;
        private bool m_doAdjustments;
        private string m_lastImportPath;
        private bool m_useBothCaptureDevices;

        /// <summary>
        /// Without a path, the constructor uses the file named by idInfoFile on the file-paths
        /// helper.
        /// </summary>
        public InfoFile()
        {
            CCUREIDFilePaths filePaths = new CCUREIDFilePaths();
            m_infoFile = new IniFile(filePaths.idInfoFile);
        }

        public InfoFile(string filePath)
        {
            m_infoFile = new IniFile(filePath);
        }

        public void WriteImport(string section)
        {
            m_infoFile.WriteInt(section, "Width", m_width);
            m_infoFile.WriteInt(section, "Height", m_height);
            m_infoFile.WriteInt(section, "Format", m_fileFormat);
            m_infoFile.WriteInt(section, "JPEGQuality", m_jpgQuality);
            // Auto-crop is stored as crop method 2 and anything else as 0, and ReadImport treats
            // only 2 as true.
            if (m_autoCrop)
            {
                m_infoFile.WriteInt(section, "CropMethod", 2);
            }
            else
            {
                m_infoFile.WriteInt(section, "CropMethod", 0);
            }
            m_infoFile.WriteInt(section, "ImgProcBrightCont", Convert.ToInt16(m_doAdjustments));
            m_infoFile.WriteString(section, "LastImportPath", m_lastImportPath);
        }

        public void WritePath(string section, string path)
        {
            m_infoFile.WriteString(section, "PATH", path);
        }

        public void WriteCameraControl(string section, bool setting)
        {
            m_infoFile.WriteInt(section, "SerialCamCtrl", Convert.ToInt16(setting));
        }
        /// <summary>
        /// Writes the board name, then writes the UseBothCaptureDevices flag from the cached field
        /// rather than from a parameter; that field is set by ReadBoardType or the property.
        /// </summary>
        public void WriteBoardType(string section, string type)
        {
            m_infoFile.WriteString(section, "CustomDevice25", type);
            m_infoFile.WriteBool(section, "UseBothCaptureDevices", this.m_useBothCaptureDevices);
        }

        public void WriteCameraType(string section, int val)
        {
            // Values above 4 collapse to Other 1 with CameraType 1, so ReadCameraType returns 6
            // for any of them. Values up to 4 are stored as given, with Other 0.
            if (val > 4)
            {
                m_infoFile.WriteInt(section, "Other", 1);
                m_infoFile.WriteInt(section, "CameraType", 1);
            }
            else
            {
                m_infoFile.WriteInt(section, "Other", 0);
                m_infoFile.WriteInt(section, "CameraType", val);
            }
        }
        public void ReadImport(string section)
        {
            // The section name is upper-cased before the comparison, so "portrait" and "Portrait"
            // both get 300 by 375 defaults, and any other section gets 375 by 300.
            if (section.ToUpper() == "PORTRAIT")
            {
                m_width = m_infoFile.ReadInt(section, "Width", 300);
                m_height = m_infoFile.ReadInt(section, "Height", 375);
            }
            else
            {
                m_width = m_infoFile.ReadInt(section, "Width", 375);
                m_height = m_infoFile.ReadInt(section, "Height", 300);
            }
            m_fileFormat = m_infoFile.ReadInt(section, "Format", 0);
            m_jpgQuality = m_infoFile.ReadInt(section, "JPEGQuality", 70);
            int temp = m_infoFile.ReadInt(section, "CropMethod", 0);
            // Only crop method 2 means auto-crop, so a stored 1 reads as false and WriteImport
            // later saves it as 0.
            if (temp == 2)
            {
                m_autoCrop = true;
            }
            else
            {
                m_autoCrop = false;
            }
            temp = m_infoFile.ReadInt(section, "ImgProcBrightCont", 0);
            // Any nonzero value reads as true, and WriteImport writes it back as 1.
            m_doAdjustments = Convert.ToBoolean(temp);
            m_lastImportPath = m_infoFile.ReadString(section, "LastImportPath", "");
        }

        public string ReadPath(string section)
        {
            CCUREIDFilePaths filePaths = new CCUREIDFilePaths();
            // The default path puts the section name under the badge directory with a trailing
            // backslash, so section "Sign" gives badgeDir + "\Sign\".
            string defPath = filePaths.badgeDir + @"\" + section + @"\";
            return m_infoFile.ReadString(section, "PATH", defPath);
        }

        public bool ReadFlash(string type)
        {
            
            // Uses the same section naming as FlashInfo. Only LightingType 1 returns true, so 0, 2
            // or the default 0 all give false.
            string section = type + "_Flash";
            if (m_infoFile.ReadInt(section, "LightingType", 0) == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int ReadCameraType(string section)
        {
            int cameraType = m_infoFile.ReadInt(section, "CameraType", 1);
            int other = m_infoFile.ReadInt(section, "Other", 0);
            // Other 1 shifts the stored type up by 5, so CameraType 1 with Other 1 returns 6,
            // matching what WriteCameraType stores for values above 4.
            if (other == 1)
            {
                cameraType = cameraType + 5;
            }
            return cameraType;
        }

        public string ReadBoardType(string section)
        {
            // The board name is upper-cased before it is returned, so callers must compare against
            // upper-case names. The capture-devices flag is read into the field as a side effect.
            string type = m_infoFile.ReadString(section, "CustomDevice25", "FlashBus VGA").ToUpper();
            m_useBothCaptureDevices = m_infoFile.ReadBool(section, "UseBothCaptureDevices", false);
            return type;
        }

        /// <summary>
        /// Returns the raw integer, while WriteCameraControl takes a bool and stores it as 1 or 0.
        /// </summary>
        public int ReadCameraControl(string section)
        {
            return m_infoFile.ReadInt(section, "SerialCamCtrl", 0);
        }

        public int width
        {
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
            }
        }

        public int height
        {
            get
            {
                return m_height;
            }
            set
            {
                m_height = value;
            }
        }

        public int fileFormat
        {
            get 
            { 
                return m_fileFormat; 
            }
            set
            {
                m_fileFormat = value;
            }
        }

        public int jpgQuality
        {
            get 
            { 
                return m_jpgQuality; 
            }
            set
            {
                m_jpgQuality = value;
            }
        }

        public bool autoCrop
        {
            get 
            { 
                return m_autoCrop; 
            }
            set
            {
                m_autoCrop = value;
            }
        }

        public bool doAdjustments
        {
            get 
            { 
                return m_doAdjustments; 
            }
            set
            {
                m_doAdjustments = value;
            }
        }

        public string lastImportPath
        {
            get
            {
                return m_lastImportPath;
            }
            set
            {
                m_lastImportPath = value;
            }
        }

        public bool useBothCaptureDevices
        {
            get
            {
                return this.m_useBothCaptureDevices;
            }
            set
            {
                this.m_useBothCaptureDevices = value;
            }
        }
    }
}
