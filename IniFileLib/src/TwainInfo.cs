/*
 * Stores and reads one DataSource string in an INI file, under a section built from the caller's
 * type plus the suffix "_Twain". The file is the ID info file from CCUREIDFilePaths or a path
 * passed in.
 */
namespace IniFileLib
{
    public class TwainInfo
    {
        private string m_section = "_Twain";

        private IniFile m_infoFile;

        public TwainInfo()
        {
            CCUREIDFilePaths path = new CCUREIDFilePaths();
            m_infoFile = new IniFile(path.idInfoFile);
        }
        public TwainInfo(string filePath)
        {
            m_infoFile = new IniFile(filePath);
        }
        public void WriteDataSource(string type, string val)
        {
            // For example, type "Camera" gives section "Camera_Twain". Read and write build it the
            // same way, so they meet.
            string section = type + m_section;

            m_infoFile.WriteString(section, "DataSource", val);
        }

        public string ReadDataSource(string type, string defStr)
        {
            string section = type + m_section;

            return m_infoFile.ReadString(section, "DataSource", defStr);
        }
    }
}
