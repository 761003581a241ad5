using System;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Controller Card Format Support
    /// </summary>
    [Flags]
    public enum ControllerCardFormatSupport
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Support for card formats is not available, i.e. datawedge is not installed on the controller
        /// </summary>
        NothingSupported = 0,

        /// <summary>
        /// All card formats defined using common card format tables can be supported 
        /// i.e. CHUID are 10 bit with Facility Code (FC) and Card Number (CN) fields that are 8 or 16 bits and all other field types are not used 
        /// In that case it maps each 10 bit format into 2000-2255 cards range.
        /// </summary>
        BasicFeatures = 1,

        /// <summary>
        /// One of the formats does not use Card Only 32-bit CHUID format.
        /// </summary>
        CHUIDFormatNotCardOnly = 2,

        /// <summary>
        /// One of the formats does not use Card Only 32-bit CHUID format. Format is not supported on the controller. Reads for such a format will result of 0.     
        /// </summary>
        CHUIDOtherThanCardOnly32 = 4,

        /// <summary>
        /// One of the formats does not use 10 bits CHUID format.
        /// </summary>
        CHUIDLengthOtherThan10 = 8,

        /// <summary>
        /// One of the formats uses transform type that is not LittleEnian, BigEndian. BigEndian. Can not map that card format onto 2000-2255 ranges. 
        /// Reads for such a formats will result of 0.
        /// </summary>
        TransformTypeBCD = 16,

        /// <summary>
        /// One of field used Reverse Read which is not supported on a controller. 
        /// At the moment support is available in CE only but in such a case we would want to map that card format onto 2000-2255 ranges anyway. 
        /// Reads for such a formats will result of 0.
        /// </summary>
        ReverseReadIgnored = 32,

        /// <summary>
        /// One of the format types defined Fixed Binary
        /// </summary>
        CFFieldTypeFixedBinary = 64,

        /// <summary>
        /// Unknown CF Field Type
        /// </summary>
        UnknownCardFormatFieldType = 128,
        // names that callers use (107, 113)
        CHUIDFormat = 512,
        CustomFormats = 1024,
        EvenParity = 2048,
        ExtendedFields = 4096,
        FASC_N_Format = 8192,
        FASC_N_Length = 16384,
        InvertedFields = 32768,
        LargeCardNumbers = 65536,
        None = 131072,
        Parity = 262144,
        ReverseFieldExtra = 524288,
        SubstitutionCode = 1048576,
    }
}
