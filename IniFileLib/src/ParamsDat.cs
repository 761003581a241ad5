namespace IniFileLib
{
    /// <summary>
    /// The parameters one program hands the next through Params.dat: the capture's caption and
    /// image type (whose settings sections the camera and board use), the site code, card number,
    /// user and file name of the record being captured. The constructor reads them; Write saves
    /// them all.
    /// </summary>
    public class ParamsDat
    {
        private const string SECTION = "Params";

        private IniFile m_paramsFile;

        public ParamsDat()
        {
            CCUREIDFilePaths filePaths = new CCUREIDFilePaths();
            m_paramsFile = new IniFile(filePaths.paramsFile);
            Read();
        }

        /// <summary>
        /// Missing keys read as empty, except the image type, which is "Portrait".
        /// </summary>
        public void Read()
        {
            caption = m_paramsFile.ReadString(SECTION, "Caption", "");
            imageTypeName = m_paramsFile.ReadString(SECTION, "ImageType", "Portrait");
            siteCode = m_paramsFile.ReadString(SECTION, "SiteCode", "");
            cardNum = m_paramsFile.ReadString(SECTION, "CardNum", "");
            user = m_paramsFile.ReadString(SECTION, "User", "");
            fileName = m_paramsFile.ReadString(SECTION, "FileName", "");
        }

        public void Write()
        {
            m_paramsFile.WriteString(SECTION, "Caption", caption);
            m_paramsFile.WriteString(SECTION, "ImageType", imageTypeName);
            m_paramsFile.WriteString(SECTION, "SiteCode", siteCode);
            m_paramsFile.WriteString(SECTION, "CardNum", cardNum);
            m_paramsFile.WriteString(SECTION, "User", user);
            m_paramsFile.WriteString(SECTION, "FileName", fileName);
        }

        public string caption { get; set; }

        public string imageTypeName { get; set; }

        public string siteCode { get; set; }

        public string cardNum { get; set; }

        public string user { get; set; }

        public string fileName { get; set; }
    }
}
