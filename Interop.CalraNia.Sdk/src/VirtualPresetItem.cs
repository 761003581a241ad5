namespace CalraNia.Sdk
{
    // Coclass interface of a virtual preset; its interface ID is in none of the files.
    public interface VirtualPresetItem : IVirtualPresetItem
    {
    }
}
