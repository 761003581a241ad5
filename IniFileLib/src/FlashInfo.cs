/*
 * Holds flash and lighting settings for one capture type, stored in a section named by adding
 * "_Flash" to the type passed to Read or Write. Unlike FingerprintInfo, it does not derive from
 * InfoFile and opens its own IniFile handle. Read fills five fields that the properties expose,
 * and Write saves them to the section built from its own argument. Both calls therefore need the
 * same type string to work on the same section.
 */
namespace IniFileLib
{
    public class FlashInfo
    {
        private IniFile m_infoFile;

        private int m_flashType;
        private int m_align;
        private int m_fDelay;
        private int m_lDelay;
        private int m_lightingType;
        /// <summary>
        /// This is only a suffix; each call builds the full section name from its type argument.
        /// </summary>
        private string m_section = "_Flash";

        /// <summary>
        /// Opens the info file named by idInfoFile on the file-paths helper.
        /// </summary>
        public FlashInfo()
        {
            CCUREIDFilePaths filePaths = new CCUREIDFilePaths();
            m_infoFile = new IniFile(filePaths.idInfoFile);
        }

        public FlashInfo(string filePath)
        {
            m_infoFile = new IniFile(filePath);
        }

        public void Write(string type)
        {
            // For example, type "Portrait" gives section "Portrait_Flash", the same name that
            // InfoFile.ReadFlash builds.
            string section = type + m_section;
            m_infoFile.WriteInt(section, "FlashType", m_flashType);
            m_infoFile.WriteInt(section, "Align", m_align);
            m_infoFile.WriteInt(section, "FDelay", m_fDelay);
            m_infoFile.WriteInt(section, "LDelay", m_lDelay);
            m_infoFile.WriteInt(section, "LightingType", m_lightingType);
        }

        public void Read(string type)
        {
            string section = type + m_section;

            // The third argument of each ReadInt is that key's default. LightingType defaults to
            // 0, which InfoFile.ReadFlash reports as false.
            m_flashType = m_infoFile.ReadInt(section, "FlashType", 1);
            m_align = m_infoFile.ReadInt(section, "Align", 1);
            m_fDelay = m_infoFile.ReadInt(section, "FDelay", 2);
            m_lDelay = m_infoFile.ReadInt(section, "LDelay", 0);
            m_lightingType = m_infoFile.ReadInt(section, "LightingType", 0);
        }

        public int flashType
        {
            get
            {
                return m_flashType;
            }
            set
            {
                m_flashType = value;
            }
        }

        public int align
        {
            get
            {
                return m_align;
            }
            set
            {
                m_align = value;
            }
        }

        public int fDelay
        {
            get
            {
                return m_fDelay;
            }
            set
            {
                m_fDelay = value;
            }
        }

        public int lDelay
        {
            get
            {
                return m_lDelay;
            }
            set
            {
                m_lDelay = value;
            }
        }

        public int lightingType
        {
            get
            {
                return m_lightingType;
            }
            set
            {
                m_lightingType = value;
            }
        }
    }
}
