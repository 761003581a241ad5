/*
 * Puts the file in a directory given by the subclass's system variable rather than under a storage
 * root and subfolder, and makes the file name end with FileExtension.
 */
using System.Runtime.Serialization;
using System.Globalization;
using System.IO;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public abstract class SystemVariableToRemoteFile : RemoteFile
    {
        public SystemVariableToRemoteFile() { }

        public SystemVariableToRemoteFile(string fileToken) : base(fileToken)
        {
            // The base token field is private, so the token is kept here too for MakeFilePath.
            _fileNameToken = fileToken;
        }

        protected override string MakeFilePath()
        {
            // Subclasses must return the directory from GetSystemVariable as a string; null would
            // fail at the slash check below.
            var sysVar = GetSystemVariable() as string;
            var fileName = Path.GetFileName(_fileNameToken);

            //append extension if missing ( dot allowed to be added on either system var or file name parts)    
            if (!fileName.EndsWith(this.FileExtension))
            {
                // With FileExtension "csv", "report.txt" becomes "report." and then "report.csv";
                // with ".csv" it becomes "report" and then "report.csv".
                if (FileExtension.StartsWith(".")){
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                }
                else{
                    fileName = Path.GetFileNameWithoutExtension(fileName) + ".";
                }

                fileName = string.Format(CultureInfo.CurrentCulture, "{0}{1}", fileName, FileExtension);
            }

            // A trailing slash of either kind is kept as is, and otherwise the platform separator
            // is inserted.
            if (sysVar.EndsWith("\\") || sysVar.EndsWith("/"))
            {
                sysVar = string.Format(CultureInfo.CurrentCulture, "{0}{1}", sysVar, fileName);
            }
            else
            {
                sysVar = string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", sysVar, Path.DirectorySeparatorChar,
                    fileName);
            }


            return sysVar;
        }

        protected override string StorageSubfolder
        {
            get
            {
                return null;
            }
        }

        [DataMember]
        private string _fileNameToken;
    }
}
