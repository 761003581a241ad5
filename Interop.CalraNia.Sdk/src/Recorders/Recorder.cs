namespace CalraNia.Sdk.Recorders
{
    // Coclass interface of a recorder of the recorder type library, over the newest recorder
    // interface; its interface ID is in none of the files.
    public interface Recorder : IRecorder5
    {
    }
}
