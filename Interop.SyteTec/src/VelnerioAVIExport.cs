namespace SyteTec
{
    // Coclass interface of the AVI export object: its default interface and its events. The
    // coclass's class ID is in none of the files.
    public interface VelnerioAVIExport : IVelnerioAVIExport, _IVelnerioAVIExportEvents_Event
    {
    }
}
