namespace SmartCardLib
{
    /// <summary>Key lengths in bytes: a MIFARE key is 6 bytes.</summary>
    public enum KeyLengths : byte
    {
        MK_LENGTH = 6,
    }
}
