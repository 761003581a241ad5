namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// The editor of an import field converter: the same mapping pages as the object converter's
    /// (whose configuration is a field converter's), the imported data's fields mapped onto the
    /// fields of an importable type.
    /// </summary>
    public class ImportFieldConverterEditControl : ImportObjectConverterEditControl
    {
    }
}
