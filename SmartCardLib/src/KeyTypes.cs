namespace SmartCardLib
{
    /// <summary>
    /// The MIFARE keys a PC/SC reader loads and authenticates with: the value is both the key's
    /// slot in the reader and the authentication command's key code (0x60 key A, 0x61 key B).
    /// </summary>
    public enum KeyTypes : byte
    {
        MK_KEYA = 0x60,
        MK_KEYB = 0x61,
    }
}
