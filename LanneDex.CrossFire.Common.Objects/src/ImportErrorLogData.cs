using System.IO;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Handles the error log object for the import operations.
    /// </summary>
    public class ImportErrorLogHandler
    {
        /// <summary>
        /// Gets the error log object based on the given log name.
        /// </summary>
        /// <param name="importLogName">Given log name.</param>
        /// <returns>Returns the RemoteFile object, which encapsulates the given log name.</returns>
        public static RemoteFile GetTheRemoteFileObject( string importLogName )
        {
            // Prefers the location set by system variable and falls back to the default storage.
            RemoteFile remote = new ImportErrorLogDataBySystemVariable( importLogName );
            string importPath = remote.GetSystemVariable() as string;
            // The folder's existence is checked only for the Application client type; other client
            // types accept any non-empty path without checking it.
            if( importPath == null || importPath.Length == 0 || ( ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.Application && !System.IO.Directory.Exists( importPath )))
            {
                // The same token is reused, so the file name stays the same whichever storage is
                // chosen.
                remote = new ImportErrorLogData( importLogName );
            }
            return remote;
        }
    }

	/// <summary>
	/// Handles the error log object for the import operations.
	/// </summary>
	[DataContract( Namespace="LanneDex.CrossFire.Common.ClientInterfaceLayer")]
	public class ImportErrorLogData : RemoteFile
	{
		/// <summary>
		/// Constant used to set the default file extension
		/// </summary>
		public const string DefaultExtension = ".log";

		/// <summary>
		/// Default constructor
		/// </summary>
        protected ImportErrorLogData()
		{
		}
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileToken">associated token to refer to </param>
        public ImportErrorLogData(string fileToken) : base(fileToken)
        {
        }

		/// <summary>
		/// Gets a new token for an error log file.
		/// </summary>
		public static string NewToken
		{
			get
			{
				// Every token ends in ".log", matching FileExtension.
				return RemoteFile.NewToken(DefaultExtension);
			}
		}

		/// <summary>
		/// Gets the mandatory/default file extension of files handled by this object.
		/// </summary>
		protected override string FileExtension
		{
			get
			{
				return DefaultExtension;
			}
		}

		/// <summary>
		/// Gets the subdirectory where Error logs are stored.
		/// </summary>
		protected override string StorageSubfolder
		{
			get
			{
				// Files of the fallback storage are kept under this subfolder.
				return "ImportLogs";
			}
		}
	}
}
