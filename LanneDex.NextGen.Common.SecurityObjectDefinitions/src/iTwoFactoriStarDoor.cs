/*
 * Read-only contract giving an object ID plus in-reader and out-reader IDs, all ints.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    public interface iTwoFactoriStarDoor
    {
        int ObjectID { get; }
        int InReaderID { get; }
        int OutReaderID { get; }

    }
}
