using System.IO;
using Infragistics.Documents.Excel;

namespace LanneDex.CrossFire.Client.ClientComponents.DynamicViews
{
    /// <summary>
    /// Opens the file that an exported workbook is saved into: an existing file is replaced, its
    /// read-only attribute cleared first.
    /// </summary>
    public class PackageFactory : IPackageFactory
    {
        public Stream Open(string fileName)
        {
            if (File.Exists(fileName))
            {
                File.SetAttributes(fileName, File.GetAttributes(fileName) & ~FileAttributes.ReadOnly);
            }
            return new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
        }
    }
}
