/*
 * Enrollment settings, stored inside the DbParameters XML file as DBEnrollmentConfig, with
 * defaults set in the constructor.
 */
namespace WeldeLix.SqlConnector
{
    public class EnrollmentConfiguration
    {
        /// <summary>
        /// Properties not set here, such as AutoUpdate, MinMinutiae, MinMatchScore and the Id login
        /// fields, start at 0 or null; XmlSerializer replaces any of them that the file holds.
        /// </summary>
        public EnrollmentConfiguration()
        {
            SystemType = (int) ServerSystemType.CCureClient;
            FascnChuidFormat = "Full FASC-N CHUID Format";
            PivIChuidFormat = "PIV I CHUID Format";
            ForceVerify = 0;
            Scanner = 1;
            Port = 8001;
            UseSsl = 1;
            Host = null;
        }


        public int AutoUpdate { get; set; }
        public string FascnChuidFormat { get; set; }
        public string Folder { get; set; }
        public string Folder2 { get; set; }
        public string PivIChuidFormat { get; set; }
        public string Host { get; set; }
        public int Port { get; set; }
        public int SystemType { get; set; }
        public int UseSsl { get; set; }
        public string IdServer { get; set; }
        public string IdUsername { get; set; }
        public string IdPassword { get; set; }
        public int MinMinutiae { get; set; }
        public int MinMatchScore { get; set; }
        public int ForceVerify { get; set; }
        public int Scanner { get; set; }
    }
}
