/*
 * Holds the connector's database, panel and enrollment settings in two layers: static properties
 * that other code reads at run time, and DB-prefixed instance properties that XmlSerializer reads
 * and writes. GetDbConfig loads the XML file under the shared application-data folder, copies its
 * three configuration objects into the statics and calls LoadDefaultSettings to fill gaps and
 * derive the flat connection values. The parameterless constructor copies the current statics into
 * a new instance, so WriteDbConfig() saves whatever state is live at that moment. GetFileConfig
 * and WriteFileConfig use the same XML form for any path and leave the statics alone.
 */
using System;


using System.IO;

using System.Xml;

using System.Xml.Serialization;
using System.Text;

namespace WeldeLix.SqlConnector
{
    [Serializable]
    [XmlRootAttribute("DbParameters", Namespace = "", IsNullable = false)]
    public class DbParameters
    {
        #region Post construction to API BD
        /// <summary>
        /// XmlSerializer calls this constructor before applying the file, so any element missing
        /// from the XML keeps the static value copied here rather than the type default.
        /// </summary>
        public DbParameters()
        {
            DBDatabaseConfig = DatabaseConfig;
            DBConnectionConfig = PanelConfig;
            DBEnrollmentConfig = EnrollmentConfig;
            DBConnectionString = ConnectionString;
            // DatabaseConfig stays null until GetDbConfig or LoadDefaultSettings fills it, and in
            // that case the server, login and timeout properties keep null or 0.
            if ( DatabaseConfig != null )
            {
                DBServer = DatabaseConfig.Server;
                DBName = DatabaseConfig.DBName;
                DBUsername = DatabaseConfig.Username;
                DBPassword = DatabaseConfig.Password;
                DBCommandTimeout = 30;
                DBConnectionRetries = DatabaseConfig.ConnectionRetries;
                DBConnectionTimeout = DatabaseConfig.ConnectionTimeout;
            }

            // Example: a SystemType of 0 gives -1 (the None value), while any other value, such as
            // 2, gives 1 (CCureClient).
            DBSystemType = (SystemType == 0) ? -1: (int)ServerSystemType.CCureClient;
            DBFolder = Folder;
            DBFolder2 = Folder2;
        }
        #endregion

        public DbParameters(string wstate, string wsize)
        {
        }

        
        /// <summary>
        /// SqlFunctions class access properties
        /// </summary>
        public static int CommandTimeout { get; set; }
        public static int ConnectionRetries { get; set; }
        public static string ConnectionString { get; set; }
        public static int ConnectionTimeout { get; set; }
        public static DBConfiguration DatabaseConfig { get; set; }
        public static string DatabaseName { get; set; }
        public static EnrollmentConfiguration EnrollmentConfig { get; set; }
        public static string Folder { get; set; }
        public static string Folder2 { get; set; }
        public static PanelConfiguration PanelConfig { get; set; }
        public static string Password { get; set; }
        public static string Server { get; set; }
        public static int SystemType { get; set; }
        public static string Username { get; set; }
        public static string DebugFolder { get; set; }
        public static string DatabaseFolder { get; set; }

        /// <summary>
        /// Database Internal configuration - for BD Access
        /// </summary>
        public int DBCommandTimeout { get; set; }
        public int DBConnectionRetries { get; set; }
        public string DBConnectionString { get; set; }
        public int DBConnectionTimeout { get; set; }
        public DBConfiguration DBDatabaseConfig { get; set; }
        public EnrollmentConfiguration DBEnrollmentConfig { get; set; }
        public string DBFolder { get; set; }
        public string DBFolder2 { get; set; }
        public string DBName { get; set; }
        public PanelConfiguration DBConnectionConfig { get; set; }
        public string DBPassword { get; set; }
        public string DBServer { get; set; }
        public int DBSystemType { get; set; }
        public string DBUsername { get; set; }
        public string DBDebugFolder { get; set; }
        public string DBDatabaseFolder { get; set; }


        /// <summary>
        /// Application Data to store connector file
        /// </summary>
        public static string AppDataFolder = @"Pelvevel Inc\Enrollment";

        public static string AppConfigFile = "PanelServer.config";


        #region Configuration

        /// <summary>
        /// AppDataFolder is a relative path, so the file sits under the machine-wide application
        /// data directory rather than a per-user one.
        /// </summary>
        public static string AppFolder
        {
            get { return Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ), AppDataFolder ); }
        }

        /// <summary>
        /// A missing or unreadable file falls back to defaults instead of throwing, so callers get
        /// an instance and filled statics either way.
        /// </summary>
        public static DbParameters GetDbConfig()
        {
            string configFile = Path.Combine( AppFolder, AppConfigFile );
            DbParameters dbConnect = null;
            FileStream readStream = null;

            if( File.Exists( configFile ) )
            {
                try
                {
                    XmlSerializer xmlSerialize = new XmlSerializer( typeof(DbParameters) );
                    FileInfo fileInfo = new FileInfo( configFile );
                    readStream = fileInfo.Open( FileMode.Open, FileAccess.Read );
                    // With XmlResolver set to null, external references in the file, such as DTDs,
                    // are not fetched.
                    XmlReader xmlReader = new XmlTextReader( readStream ) { XmlResolver = null };
                    dbConnect = (DbParameters) xmlSerialize.Deserialize( xmlReader );

                    // These three must be copied before LoadDefaultSettings, which derives Server,
                    // Username, ConnectionString and the rest from DatabaseConfig and only creates
                    // new configs where these are still null.
                    DatabaseConfig = dbConnect.DBDatabaseConfig;
                    PanelConfig = dbConnect.DBConnectionConfig;
                    EnrollmentConfig = dbConnect.DBEnrollmentConfig;

                    LoadDefaultSettings( dbConnect );
                    readStream.Close();
                    return dbConnect;
                }
                catch( Exception )
                {
                    // Reached on any read or parse failure; dbConnect may still be null here,
                    // which LoadDefaultSettings replaces with an instance built from the statics.
                    LoadDefaultSettings( dbConnect );
                    return new DbParameters();
                }
                finally
                {
                    if( readStream != null )
                    {
                        readStream.Close();
                    }
                }
            }
            else
            {
                // Defaults are loaded first so the instance built on the next line copies filled
                // statics rather than nulls.
                LoadDefaultSettings( dbConnect );
                return new DbParameters();
            }

        }


        /// <summary>
        /// Read Readerfile
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static DbParameters GetFileConfig( string filename )
        {
            // Unlike GetDbConfig, this leaves the statics untouched and reports a missing file or
            // any read or parse failure as null.
            FileStream readStream = null;
            if( File.Exists( filename ) )
            {
                try
                {
                    XmlSerializer xmlSerialize = new XmlSerializer( typeof(DbParameters) );
                    FileInfo fileInfo = new FileInfo( filename );
                    readStream = fileInfo.Open( FileMode.Open, FileAccess.Read );
                    XmlReader xmlReader = new XmlTextReader( readStream ) { XmlResolver = null };
                    DbParameters dbConnect = (DbParameters) xmlSerialize.Deserialize( xmlReader );
                    readStream.Close();
                    return dbConnect;
                }
                catch( Exception )
                {
                    return null;
                }
                finally
                {
                    if( readStream != null )
                    {
                        readStream.Close();
                    }
                }
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Initialise default SqlFunctions Class Variables
        /// </summary>
        /// <param name="dbConnect"/>
        public static void LoadDefaultSettings( DbParameters dbConnect )
        {
            // A null argument is replaced by an instance built from the current statics, so Folder
            // and Folder2 below copy back their own values.
            if( dbConnect == null )
            {
                dbConnect = new DbParameters();
            }

            // Making DatabaseConfig non-null here is what lets the copies at the end read its
            // members without a null check.
            if( DatabaseConfig == null )
            {
                DatabaseConfig = new DBConfiguration();
            }

            if( PanelConfig == null )
            {
                PanelConfig = new PanelConfiguration();
            }

            if( EnrollmentConfig == null )
            {
                EnrollmentConfig = new EnrollmentConfiguration();
            }

            // Folder and Folder2 are copied as they are, even when null or empty, unlike the two
            // folders below.
            Folder = dbConnect.DBFolder;
            Folder2 = dbConnect.DBFolder2;

            // Example: a DBDebugFolder of null or "" gives C:\tmp, while D:\logs is kept as it is.
            if( string.IsNullOrEmpty( dbConnect.DBDebugFolder ) )
            {
                DebugFolder = @"C:\tmp";
            }
            else
            {
                DebugFolder = dbConnect.DBDebugFolder;
            }

            if( string.IsNullOrEmpty( dbConnect.DBDatabaseFolder ) )
            {
                DatabaseFolder = @"C:\tmp";
            }
            else
            {
                DatabaseFolder = dbConnect.DBDatabaseFolder;
            }

            // Set to CCureClient (1) whatever the file held.
            SystemType = (int) ServerSystemType.CCureClient;
            ConnectionString = DatabaseConfig.ConnectionString;
            Server = DatabaseConfig.Server;
            Username = DatabaseConfig.Username;
            Password = DatabaseConfig.Password;
            DatabaseName = DatabaseConfig.DBName;
            CommandTimeout = DatabaseConfig.ConnectionTimeout;
            ConnectionRetries = DatabaseConfig.ConnectionRetries;
            ConnectionTimeout = DatabaseConfig.ConnectionTimeout;
        }
        #endregion

        #region RDi
        public static void SaveReader( string readerId )
        {
        }
        #endregion


        /// <summary>
        ///  Update connector local file
        /// </summary>
        public static void WriteDbConfig()
        {
            // The new instance carries every static through the constructor; only DBDebugFolder is
            // set explicitly, from DebugFolder.
            WriteDbConfig( new DbParameters() { DBDebugFolder = DebugFolder } );
        }


        public static void WriteDbConfig( DbParameters dbNew )
        {
            StreamWriter writeStream = null;
            XmlDocument xmlDocument = new XmlDocument();
            MemoryStream memoryStream = null;

            try
            {
                string configFile = Path.Combine( AppFolder, AppConfigFile );
                // The XML is built in memory and reparsed into an XmlDocument whose Save writes
                // the file; PreserveWhitespace keeps the serializer's indentation through the
                // reparse.
                XmlSerializer xmlSerialize = new XmlSerializer( dbNew.GetType() );
                memoryStream = new MemoryStream();
                writeStream = new StreamWriter( memoryStream );
                xmlSerialize.Serialize( writeStream, dbNew );
                xmlDocument.PreserveWhitespace = true;
                // GetBuffer returns the whole internal buffer, which may extend past the written
                // length; only the written length is decoded as UTF-8 before reparsing.
                xmlDocument.LoadXml( Encoding.UTF8.GetString( memoryStream.GetBuffer(), 0, (int) memoryStream.Length ) );
                // Save replaces an existing file, and the folder under AppFolder must already
                // exist, as nothing here creates it.
                xmlDocument.Save( configFile );
            }
            catch( Exception exception )
            {
                // Any failure reaches the caller as a plain Exception carrying only the message,
                // so the original exception type and stack trace are not passed on.
                throw new Exception( exception.Message );
            }
            finally
            {
                // Closing the writer also closes the memory stream beneath it.
                if( writeStream != null )
                {
                    writeStream.Close();
                }
            }
        }


        /// <summary>
        /// Save to Reader file (or alt file then updaterdr) rather than the configuration file
        /// </summary>
        /// <param name="dbNew"></param>
        /// <param name="filename"></param>
        public static void WriteFileConfig( DbParameters dbNew, string filename )
        {
            // Same steps as WriteDbConfig(dbNew) but to the given path; the statics are neither
            // read nor changed.
            StreamWriter writeStream = null;
            XmlDocument xmlDocument = new XmlDocument();
            MemoryStream memoryStream = null;

            try
            {
                XmlSerializer xmlSerialize = new XmlSerializer( dbNew.GetType() );
                memoryStream = new MemoryStream();
                writeStream = new StreamWriter( memoryStream );

                xmlSerialize.Serialize( writeStream, dbNew );
                xmlDocument.PreserveWhitespace = true;
                xmlDocument.LoadXml( Encoding.UTF8.GetString( memoryStream.GetBuffer(), 0, (int) memoryStream.Length ) );
                xmlDocument.Save( filename );
            }
            catch( Exception exception )
            {
                throw new Exception( exception.Message );
            }
            finally
            {
                if( writeStream != null )
                {
                    writeStream.Close();
                }
            }
        }
    }
}
