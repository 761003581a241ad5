/*
 * Panel connection settings, stored in the DbParameters XML file as DBConnectionConfig, with a
 * default for every property set in the constructor.
 */
namespace WeldeLix.SqlConnector
{
    public class PanelConfiguration
    {
        /// <summary>
        /// XmlSerializer runs this constructor first, so a property absent from the file keeps its
        /// default, e.g. a file without PacketSize yields 65536.
        /// </summary>
        public PanelConfiguration()
        {
            // Incoming and outgoing traffic both default to port 5002.
            IncomingPort = 5002;
            OutgoingPort = 5002;
            NewThreshold = 100;
            PacketSize = 65536;
            SQLiteFolder =  @"C:\tmp";
            ReceiveTimeoutSeconds = 3;
            SendTimeoutSeconds = 3;
            LogReceivePort = 5050;
            DbPort = 5003;
            UpdateSeconds = 30;
            DownloadMax = 30;
            DownloadBiometrics = 1; // 1 = true; 0 = false
            ConnectionPool = 50;
        }


        #region Properties
        public int DbPort { get; set; }
        public int DownloadMax { get; set; }
        public int IncomingPort { get; set; }
        public int LogReceivePort { get; set; }
        public int NewThreshold { get; set; }
        public int OutgoingPort { get; set; }
        public int PacketSize { get; set; }
        public int ReceiveTimeoutSeconds { get; set; }
        public int SendTimeoutSeconds { get; set; }
        public string SQLiteFolder { get; set; }
        public int UpdateSeconds { get; set; }
        public int ConnectionPool { get; set; }
        public int DownloadBiometrics { get; set; }
        #endregion
    }
}
