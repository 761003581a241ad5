/*
 * Contract pairing a text IFile and an XML IFile with a FileTypes value, and converting the text
 * form to XML.
 */
namespace UtilityLibrary
{
    public interface IPreProcessedFile
    {
        FileTypes FileType { get; set; }

        IFile TextFile { get; set; }

        IFile XmlFile { get; set; }

        void LoadFile();

        IFile ConvertTextToXml();
    }
}
