/*
 * Loads and saves fingerprint-reader settings held in the "Fingerprint" section of an INI file,
 * using the IniFile handle that the InfoFile base class opens in its constructor. Read pulls all
 * eleven keys into private fields and replaces out-of-range port and device numbers. The
 * properties then expose those fields for editing, and Write puts the same eleven keys back. If
 * Read has not run, Write passes the unset field values (null strings and zeros). The base class's
 * image-import fields are neither read nor written here.
 */
using System;

namespace IniFileLib
{
    public class FingerprintInfo : InfoFile
    {
        private int m_sensorType;
        private int m_tokenType;
        private int m_port;
        private int m_device;
        private string m_baud;
        private int m_cardFmt;
        private bool m_displayPrint;
        private bool m_centralStorage;
        private string m_directory;
        private int m_maxPrints;
        private bool m_saveInReader;
        /// <summary>
        /// Section name used by every read and write in this class, including ReadSensorType.
        /// </summary>
        private string m_section = "Fingerprint";

        /// <summary>
        /// Implicitly calls the base constructor, which opens the default info file.
        /// </summary>
        public FingerprintInfo() 
        { 

        }

        /// <summary>
        /// Opens the INI file at filePath through the base class instead of the default path.
        /// </summary>
        public FingerprintInfo(string filePath) : base(filePath)
        {

        }

        public void Write()
        {
            m_infoFile.WriteString(m_section, "Path", m_directory);
            // Booleans are stored as 1 or 0 through Convert.ToInt16, a form that Read turns back
            // into bool.
            m_infoFile.WriteInt(m_section, "CentralStorage", Convert.ToInt16(m_centralStorage));
            m_infoFile.WriteInt(m_section, "Port", m_port);
            m_infoFile.WriteInt(m_section, "DeviceNumber", m_device);
            m_infoFile.WriteString(m_section, "Baud", m_baud);
            m_infoFile.WriteInt(m_section, "DisplayFingerPrint", Convert.ToInt16(m_displayPrint));
            m_infoFile.WriteInt(m_section, "SensorType", m_sensorType);
            m_infoFile.WriteInt(m_section, "TokenType", m_tokenType);
            m_infoFile.WriteInt(m_section, "cardfmt", m_cardFmt);
            m_infoFile.WriteInt(m_section, "MaxPrints", m_maxPrints);
            m_infoFile.WriteInt(m_section, "SaveInReader", Convert.ToInt16(m_saveInReader));
        }

        public void Read()
        {
            m_sensorType = m_infoFile.ReadInt(m_section, "SensorType", 1);
            m_tokenType = m_infoFile.ReadInt(m_section, "TokenType", 102);
            m_port = m_infoFile.ReadInt(m_section, "Port", 1);
            // Ports outside 1 to 255 fall back to 1, so a stored 0 or 300 reads as 1.
            if (m_port < 1 | m_port > 255)
            {
                m_port = 1;
            }
            m_device = m_infoFile.ReadInt(m_section, "DeviceNumber", 1);
            // Device numbers outside 1 to 65535 also fall back to 1, so a stored 70000 reads as 1.
            if (m_device < 1 | m_device > 65535)
            {
                m_device = 1;
            }
            // Baud is kept as the string found in the file, not parsed to a number.
            m_baud = m_infoFile.ReadString(m_section, "Baud", "57600");
            m_cardFmt = m_infoFile.ReadInt(m_section, "cardfmt", 2012);
            int temp = m_infoFile.ReadInt(m_section, "DisplayFingerPrint", 0);
            // Any nonzero value reads as true, so a stored 2 becomes true, and Write later saves
            // it as 1.
            m_displayPrint = Convert.ToBoolean(temp);
            temp = m_infoFile.ReadInt(m_section, "CentralStorage", 0);
            m_centralStorage = Convert.ToBoolean(temp);
            m_directory = m_infoFile.ReadString(m_section, "Path", @"C:\CCURE800\BADGING\FINGERPR\");
            m_maxPrints = m_infoFile.ReadInt(m_section, "MaxPrints", 2);
            temp = m_infoFile.ReadInt(m_section, "SaveInReader", 0);
            m_saveInReader = Convert.ToBoolean(temp);
        }

        /// <summary>
        /// Reads SensorType straight from the file with the same default as Read, but leaves the
        /// cached field and the sensorType property unchanged.
        /// </summary>
        public int ReadSensorType()
        {
            int val;

            val = m_infoFile.ReadInt(m_section, "SensorType", 1);
            return (val);
        }

        /// <summary>
        /// These properties only get or set cached fields, and a change reaches the file only when
        /// Write is called.
        /// </summary>
        public int sensorType
        {
            get
            {
                return m_sensorType;
            }
            set
            {
                m_sensorType = value;
            }
        }

        public int tokenType
        {
            get
            {
                return m_tokenType;
            }
            set
            {
                m_tokenType = value;
            }
        }

        public int port
        {
            get
            {
                return m_port;
            }
            set
            {
                m_port = value;
            }
        }

        public int device
        {
            get
            {
                return m_device;
            }
            set
            {
                m_device = value;
            }
        }

        public string baud
        {
            get
            {
                return m_baud;
            }
            set
            {
                m_baud = value;
            }
        }

        public int cardFmt
        {
            get
            {
                return m_cardFmt;
            }
            set
            {
                m_cardFmt = value;
            }
        }

        public int maxPrints
        {
            get
            {
                return m_maxPrints;
            }
            set
            {
                m_maxPrints = value;
            }
        }

        public bool displayPrint
        {
            get
            {
                return m_displayPrint;
            }
            set
            {
                m_displayPrint = value;
            }
        }

        public bool centralStorage
        {
            get
            {
                return m_centralStorage;
            }
            set
            {
                m_centralStorage = value;
            }
        }

        public string directory
        {
            get
            {
                return m_directory;
            }
            set
            {
                m_directory = value;
            }
        }

        public bool saveInReader
        {
            get
            {
                return m_saveInReader;
            }
            set
            {
                m_saveInReader = value;
            }
        }
    }
}
