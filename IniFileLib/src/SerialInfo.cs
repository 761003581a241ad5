namespace IniFileLib
{
    /// <summary>
    /// The capture board's serial port settings for one capture type, in the "&lt;type&gt;_Serial"
    /// section of the same settings file that InfoFile uses. Apart from the base address text
    /// (such as "0x200"), each value is a position in the board's list of choices.
    /// </summary>
    public class SerialInfo
    {
        private IniFile m_infoFile;

        private string m_baseAddress;
        private int m_irq;
        private int m_parity;
        private int m_baud;
        private int m_dataBits;
        private int m_stopBits;
        private string m_section = "_Serial";

        public SerialInfo()
        {
            CCUREIDFilePaths filePaths = new CCUREIDFilePaths();
            m_infoFile = new IniFile(filePaths.idInfoFile);
        }

        public void Write(string type)
        {
            string section = type + m_section;
            m_infoFile.WriteString(section, "BaseAddress", m_baseAddress);
            m_infoFile.WriteInt(section, "IRQ", m_irq);
            m_infoFile.WriteInt(section, "Parity", m_parity);
            m_infoFile.WriteInt(section, "Baud", m_baud);
            m_infoFile.WriteInt(section, "DataBits", m_dataBits);
            m_infoFile.WriteInt(section, "StopBits", m_stopBits);
        }

        /// <summary>
        /// Missing keys take the configuration's defaults: address 0x200, IRQ, parity and stop bits
        /// the first choice, baud the twelfth and data bits the fourth.
        /// </summary>
        public void Read(string type)
        {
            string section = type + m_section;
            m_baseAddress = m_infoFile.ReadString(section, "BaseAddress", "0x200");
            m_irq = m_infoFile.ReadInt(section, "IRQ", 0);
            m_parity = m_infoFile.ReadInt(section, "Parity", 0);
            m_baud = m_infoFile.ReadInt(section, "Baud", 11);
            m_dataBits = m_infoFile.ReadInt(section, "DataBits", 3);
            m_stopBits = m_infoFile.ReadInt(section, "StopBits", 0);
        }

        public string baseAddress
        {
            get { return m_baseAddress; }
            set { m_baseAddress = value; }
        }

        public int irq
        {
            get { return m_irq; }
            set { m_irq = value; }
        }

        public int parity
        {
            get { return m_parity; }
            set { m_parity = value; }
        }

        public int baud
        {
            get { return m_baud; }
            set { m_baud = value; }
        }

        public int dataBits
        {
            get { return m_dataBits; }
            set { m_dataBits = value; }
        }

        public int stopBits
        {
            get { return m_stopBits; }
            set { m_stopBits = value; }
        }
    }
}
