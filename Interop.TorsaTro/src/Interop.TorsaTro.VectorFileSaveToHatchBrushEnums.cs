/*
 * Defines sets of named integer codes: file-format choices for saving, option bits for vector
 * operations, text font weights, gradient brush styles and hatch brush styles. The five enums hold
 * no state and no methods, and each uses int as its underlying type, so every member is a fixed
 * number that can be cast to and from int. All values are written out explicitly, so the numbers,
 * including their gaps and repeated values, are what any stored or passed value depends on. Of the
 * five, only tagVectorFlags is laid out as single bits meant to be combined.
 */
namespace TorsaTro {
    
    /// <summary>
    /// Each member selects one save format by number, and a cast from int keeps only the number.
    /// Renumbering or reordering members would change what an already stored or passed int means.
    /// Zero has no name here, so default(tagVectorFileSaveConstants) is the value 0, which matches
    /// no member.
    /// </summary>
    public enum tagVectorFileSaveConstants {
        
        /// <summary>
        /// Numbering starts at 1 and is not contiguous. Enum.IsDefined returns false for skipped
        /// numbers such as 8, 18 or 19, although a cast from those ints still succeeds.
        /// </summary>
        FILE_PCX = 1,
        
        FILE_GIF = 2,
        
        FILE_TIF = 3,
        
        FILE_TGA = 4,
        
        FILE_CMP = 5,
        
        FILE_BMP = 6,
        
        FROM_BUFFER = 7,
        
        /// <summary>
        /// The value 8 is skipped between FROM_BUFFER (7) and FILE_BITMAP (9). A loop over the
        /// range 1..N therefore visits numbers that have no name.
        /// </summary>
        FILE_BITMAP = 9,
        
        FILE_JPEG = 10,
        
        FILE_TIF_JPEG = 11,
        
        FILE_BIN = 12,
        
        FILE_HANDLE = 13,
        
        FILE_OS2 = 14,
        
        FILE_WMF = 15,
        
        FILE_EPS = 16,
        
        FILE_TIFLZW = 17,
        
        /// <summary>
        /// Numbering jumps from 17 to 20 here, so 18 and 19 are unused.
        /// </summary>
        FILE_LEAD = 20,
        
        FILE_JPEG_411 = 21,
        
        FILE_TIF_JPEG_411 = 22,
        
        FILE_JPEG_422 = 23,
        
        FILE_TIF_JPEG_422 = 24,
        
        FILE_CCITT = 25,
        
        FILE_LEAD1BIT = 26,
        
        FILE_CCITT_GROUP3_1DIM = 27,
        
        FILE_CCITT_GROUP3_2DIM = 28,
        
        FILE_CCITT_GROUP4 = 29,
        
        FILE_LEAD_NOLOSS = 30,
        
        FILE_LEAD1BITA = 31,
        
        /// <summary>
        /// A larger gap begins here: 32 through 49 have no member, and the numbering resumes at 50.
        /// </summary>
        FILE_CALS = 50,
        
        FILE_MAC = 51,
        
        FILE_IMG = 52,
        
        FILE_MSP = 53,
        
        FILE_WPG = 54,
        
        FILE_RAS = 55,
        
        FILE_PCT = 56,
        
        FILE_PCD = 57,
        
        FILE_DXF = 58,
        
        FILE_AVI = 59,
        
        FILE_WAV = 60,
        
        FILE_FLI = 61,
        
        FILE_CGM = 62,
        
        FILE_EPSTIFF = 63,
        
        FILE_EPSWMF = 64,
        
        FILE_CMPNOLOSS = 65,
        
        FILE_FAX_G3_1D = 66,
        
        FILE_FAX_G3_2D = 67,
        
        FILE_FAX_G4 = 68,
        
        FILE_WFX_G3_1D = 69,
        
        FILE_WFX_G4 = 70,
        
        FILE_ICA_G3_1D = 71,
        
        FILE_ICA_G3_2D = 72,
        
        FILE_ICA_G4 = 73,
        
        FILE_OS2_2 = 74,
        
        FILE_PNG = 75,
        
        FILE_PSD = 76,
        
        FILE_RAWICA_G3_1D = 77,
        
        FILE_RAWICA_G3_2D = 78,
        
        FILE_RAWICA_G4 = 79,
        
        FILE_FPX = 80,
        
        FILE_FPX_SINGLE_COLOR = 81,
        
        FILE_FPX_JPEG = 82,
        
        FILE_FPX_JPEG_QFACTOR = 83,
        
        FILE_BMP_RLE = 84,
        
        FILE_TIF_CMYK = 85,
        
        FILE_TIFLZW_CMYK = 86,
        
        FILE_TIF_PACKBITS = 87,
        
        FILE_TIF_PACKBITS_CMYK = 88,
        
        FILE_DICOM_GRAY = 89,
        
        FILE_DICOM_COLOR = 90,
        
        FILE_WIN_ICO = 91,
        
        FILE_WIN_CUR = 92,
        
        FILE_TIF_YCC = 93,
        
        FILE_TIFLZW_YCC = 94,
        
        FILE_TIF_PACKBITS_YCC = 95,
        
        FILE_EXIF = 96,
        
        FILE_EXIF_YCC = 97,
        
        FILE_EXIF_JPEG = 98,
        
        FILE_AWD = 99,
        
        FILE_FASTEST = 100,
        
        FILE_EXIF_JPEG_411 = 101,
        
        FILE_PBM_ASCII = 102,
        
        FILE_PBM_BINARY = 103,
        
        FILE_PGM_ASCII = 104,
        
        FILE_PGM_BINARY = 105,
        
        FILE_PPM_ASCII = 106,
        
        FILE_PPM_BINARY = 107,
        
        FILE_CUT = 108,
        
        FILE_XPM = 109,
        
        FILE_XBM = 110,
        
        FILE_IFF_ILBM = 111,
        
        FILE_IFF_CAT = 112,
        
        FILE_XWD = 113,
        
        FILE_CLP = 114,
        
        FILE_JBIG = 115,
        
        FILE_EMF = 116,
        
        FILE_ICA_IBM_MMR = 117,
        
        FILE_RAWICA_IBM_MMR = 118,
        
        FILE_ANI = 119,

        /// <summary>
        /// The value 120 is skipped between FILE_ANI (119) and this member.
        /// </summary>
        FILE_LASERDATA = 121,

        FILE_INTERGRAPH_RLE = 122,

        FILE_INTERGRAPH_VECTOR = 123,

        FILE_DWG = 124,
        
        FILE_DICOM_RLE_GRAY = 125,
        
        FILE_DICOM_RLE_COLOR = 126,
        
        FILE_DICOM_JPEG_GRAY = 127,
        
        FILE_DICOM_JPEG_COLOR = 128,
        
        FILE_CALS4 = 129,
        
        FILE_CALS2 = 130,
        
        FILE_CALS3 = 131,
        
        FILE_XWD10 = 132,
        
        FILE_XWD11 = 133,
        
        FILE_FLC = 134,
        
        FILE_KDC = 135,
        
        FILE_DRW = 136,
        
        FILE_PLT = 137,
        
        FILE_TIF_CMP = 138,
        
        FILE_TIF_JBIG = 139,
        
        FILE_TIF_DXF = 140,
        
        FILE_TIF_UNKNOWN = 141,
        
        FILE_SGI = 142,
        
        FILE_SGI_RLE = 143,
        
        FILE_VECTOR_DUMP = 144,

        FILE_DWF = 145,
        
        FILE_RAS_PDF = 146,
        
        FILE_RAS_PDF_G3_1D = 147,
        
        FILE_RAS_PDF_G3_2D = 148,
        
        FILE_RAS_PDF_G4 = 149,
        
        FILE_RAS_PDF_JPEG = 150,
        
        FILE_RAS_PDF_JPEG_422 = 151,
        
        FILE_RAS_PDF_JPEG_411 = 152,
        
        FILE_RAW = 153,
        
        FILE_RASTER_DUMP = 154,

        FILE_TIF_CUSTOM = 155,
        
        FILE_RAW_RGB = 156,

        FILE_RAW_RLE4 = 157,

        FILE_RAW_RLE8 = 158,

        FILE_RAW_BITFIELDS = 159,

        FILE_RAW_PACKBITS = 160,

        FILE_RAW_JPEG = 161,

        FILE_FAX_G3_1D_NOEOL = 162,

        FILE_JP2 = 163,

        FILE_J2K = 164,

        FILE_CMW = 165,

        FILE_TIF_J2K = 166,

        FILE_TIF_CMW = 167,

        FILE_MRC = 168,

        FILE_GERBER = 169,

        FILE_WBMP = 170,

        FILE_JPEG_LAB = 171,

        FILE_JPEG_LAB_411 = 172,

        FILE_JPEG_LAB_422 = 173,

        /// <summary>
        /// The widest gap: nothing is defined from 174 through 240. Numbering then continues from
        /// 241 up to 276, the highest value in this enum.
        /// </summary>
        FILE_MOV = 241,
        
        FILE_MIDI = 242,
        
        FILE_MPEG1 = 243,
        
        FILE_AU = 244,
        
        FILE_AIFF = 245,
        
        FILE_MPEG2 = 246,
        
        FILE_SVG = 247,
        
        FILE_NITF = 248,
        
        FILE_PTOCA = 249,
        
        FILE_SCT = 250,
        
        FILE_PCL = 251,
        
        FILE_AFP = 252,
        
        FILE_ICA_UNCOMPRESSED = 253,
        
        FILE_RAWICA_UNCOMPRESSED = 254,
        
        FILE_SHP = 255,
        
        FILE_SMP = 256,
        
        FILE_SMP_G3_1D = 257,
        
        FILE_SMP_G3_2D = 258,
        
        FILE_SMP_G4 = 259,
        
        FILE_VWPG = 260,
        
        FILE_CMX = 261,
        
        FILE_TGA_RLE = 262,
        
        FILE_KDC_120 = 263,
        
        FILE_KDC_40 = 264,
        
        FILE_KDC_50 = 265,
        
        FILE_DCS = 266,
        
        FILE_PSP = 267,
        
        FILE_PSP_RLE = 268,
        
        FILE_TIFX_JBIG = 269,
        
        FILE_TIFX_JBIG_T43 = 270,
        
        FILE_TIFX_JBIG_T43_ITULAB = 271,
        
        FILE_TIFX_JBIG_T43_GS = 272,
        
        FILE_TIFX_FAX_G4 = 273,
        
        FILE_TIFX_FAX_G3_1D = 274,
        
        FILE_TIFX_FAX_G3_2D = 275,
        
        FILE_TIFX_JPEG = 276,
    }

    /// <summary>
    /// Each member is one bit, so options combine with bitwise OR and are tested with AND. For
    /// example, SELECTED_ONLY | REPLACE gives 0x0003, and (value &amp; 0x0002) != 0 tests for
    /// REPLACE. No [Flags] attribute is applied, so ToString on a combined value such as 3 returns
    /// the number, not the names.
    /// </summary>
    public enum tagVectorFlags {
        
        /// <summary>
        /// The lowest bit is 0x0001. A value of 0 means that no option is set.
        /// </summary>
        VECTOR_FLAGS_SELECTED_ONLY = 0x0001,
        
        VECTOR_FLAGS_REPLACE = 0x0002,
        
        VECTOR_FLAGS_RENAME_DUPLICATES = 0x0004,
        
        /// <summary>
        /// Bits 0x0008, 0x0010 and 0x0020 are skipped between RENAME_DUPLICATES and this member.
        /// Those bits have no name here.
        /// </summary>
        VECTOR_FLAGS_COPY_INTO_ACTIVE_LAYER = 0x0040,
        
        VECTOR_FLAGS_COPY_LAYERS_ONLY = 0x0080,
        
        VECTOR_FLAGS_ADD_UNDO_NODE = 0x0100,
        
        /// <summary>
        /// Bit 0x0200 is skipped after ADD_UNDO_NODE (0x0100). The highest bit used is 0x0400, so
        /// every combination fits in 11 bits.
        /// </summary>
        VECTOR_FLAGS_EXPLODE_TO_LINES = 0x0400,
    }

    /// <summary>
    /// Defines the base weight of the font used when drawing text.
    /// </summary>
    public enum tagVectorFontWeight {
        
        /// <summary>
        /// Zero stands apart from the named weights, which run from 100 to 900 in steps of 100.
        /// </summary>
        VECTOR_FW_DONTCARE = 0,
        
        VECTOR_FW_THIN = 100,
        
        VECTOR_FW_EXTRALIGHT = 200,
        
        /// <summary>
        /// This member shares the value 200 with EXTRALIGHT, and the same is true of other pairs
        /// such as REGULAR/NORMAL. Because the values are equal, the two names compare equal.
        /// Enum.ToString and Enum.GetName may return either name for that value, so code should
        /// compare numbers, not names.
        /// </summary>
        VECTOR_FW_ULTRALIGHT = 200,
        
        VECTOR_FW_LIGHT = 300,
        
        VECTOR_FW_NORMAL = 400,
        
        /// <summary>
        /// This member is an alias of NORMAL, since both equal 400.
        /// </summary>
        VECTOR_FW_REGULAR = 400,
        
        VECTOR_FW_MEDIUM = 500,
        
        VECTOR_FW_SEMIBOLD = 600,
        
        VECTOR_FW_DEMIBOLD = 600,
        
        VECTOR_FW_BOLD = 700,
        
        VECTOR_FW_EXTRABOLD = 800,
        
        VECTOR_FW_ULTRABOLD = 800,
        
        VECTOR_FW_HEAVY = 900,
        
        VECTOR_FW_BLACK = 900,
    }

    /// <summary>
    /// Defines the gradient styles   
    /// </summary>
    public enum tagVectorGradientBrushStyles {
        
        /// <summary>
        /// Members 0 through 15 are the line group, where the first eight run in one direction and
        /// the second eight run two ways, to or from the centre. Values rise in groups, and each
        /// group is followed by a *_MAX member that marks its upper bound.
        /// </summary>
        VECTOR_GRADIENT_LINE_L_TO_R = 0,
        
        VECTOR_GRADIENT_LINE_R_TO_L = 1,
        
        VECTOR_GRADIENT_LINE_T_TO_B = 2,
        
        VECTOR_GRADIENT_LINE_B_TO_T = 3,
        
        VECTOR_GRADIENT_LINE_LT_TO_RB = 4,
        
        VECTOR_GRADIENT_LINE_LB_TO_RT = 5,
        
        VECTOR_GRADIENT_LINE_RT_TO_LB = 6,
        
        VECTOR_GRADIENT_LINE_RB_TO_LT = 7,
        
        VECTOR_GRADIENT_LINE2_L_AND_R_TO_C = 8,
        
        VECTOR_GRADIENT_LINE2_C_TO_L_AND_R = 9,
        
        VECTOR_GRADIENT_LINE2_T_AND_B_TO_C = 10,
        
        VECTOR_GRADIENT_LINE2_C_TO_T_AND_B = 11,
        
        VECTOR_GRADIENT_LINE2_LT_AND_RB_TO_C = 12,
        
        VECTOR_GRADIENT_LINE2_C_TO_LT_AND_RB = 13,
        
        VECTOR_GRADIENT_LINE2_RT_AND_LB_TO_C = 14,
        
        VECTOR_GRADIENT_LINE2_C_TO_RT_AND_LB = 15,
        
        /// <summary>
        /// LINE_MAX (16) sits just past the line group, so a value v belongs to that group when v
        /// &lt; 16. The angle group then fills 17 through 24.
        /// </summary>
        VECTOR_GRADIENT_LINE_MAX = 16,
        
        VECTOR_GRADIENT_ANGLE_TO_LT = 17,
        
        VECTOR_GRADIENT_ANGLE_TO_LB = 18,
        
        VECTOR_GRADIENT_ANGLE_TO_RT = 19,
        
        VECTOR_GRADIENT_ANGLE_TO_RB = 20,
        
        VECTOR_GRADIENT_ANGLE_FROM_LT = 21,
        
        VECTOR_GRADIENT_ANGLE_FROM_LB = 22,
        
        VECTOR_GRADIENT_ANGLE_FROM_RT = 23,
        
        VECTOR_GRADIENT_ANGLE_FROM_RB = 24,
        
        /// <summary>
        /// ANGLE_MAX (25) bounds the angle group. For example, 20 satisfies LINE_MAX &lt; 20 &lt;
        /// ANGLE_MAX, so it is an angle style. The rectangle styles are 26 and 27, capped by 28.
        /// </summary>
        VECTOR_GRADIENT_ANGLE_MAX = 25,
        
        VECTOR_GRADIENT_RECTANGLE_TO_C = 26,
        
        VECTOR_GRADIENT_RECTANGLE_FROM_C = 27,
        
        VECTOR_GRADIENT_RECTANGLE_MAX = 28,
        
        VECTOR_GRADIENT_ELLIPSE_TO_C = 29,
        
        VECTOR_GRADIENT_ELLIPSE_FROM_C = 30,
        
        VECTOR_GRADIENT_ELLIPSE_MAX = 31,
        
        VECTOR_GRADIENT_CONE_FROM_L = 32,
        
        VECTOR_GRADIENT_CONE_FROM_R = 33,
        
        VECTOR_GRADIENT_CONE_FROM_T = 34,
        
        VECTOR_GRADIENT_CONE_FROM_B = 35,
        
        VECTOR_GRADIENT_CONE_FROM_LT = 36,
        
        VECTOR_GRADIENT_CONE_FROM_LB = 37,
        
        VECTOR_GRADIENT_CONE_FROM_RT = 38,
        
        VECTOR_GRADIENT_CONE_FROM_RB = 39,
        
        /// <summary>
        /// CONE_MAX (40) is the highest value in the enum and bounds the cone group, 32 through 39.
        /// The ellipse group before it is 29 and 30, capped by 31.
        /// </summary>
        VECTOR_GRADIENT_CONE_MAX = 40,
    }

    /// <summary>
    /// Defines the hatch styles
    /// </summary>
    public enum tagVectorHatchBrushStyles {
        
        /// <summary>
        /// Hatch styles run contiguously from 0 to 5. NONE is 0, so it is also the value of
        /// default(tagVectorHatchBrushStyles).
        /// </summary>
        VECTOR_HATCH_BRUSH_NONE = 0,
        
        VECTOR_HATCH_BRUSH_RECTANGLE = 1,
        
        VECTOR_HATCH_BRUSH_CIRCLE = 2,
        
        VECTOR_HATCH_BRUSH_TRIANGLE = 3,
        
        VECTOR_HATCH_BRUSH_LINE = 4,
        
        /// <summary>
        /// CUSTOM (5) is the highest hatch style. Any int above 5 that is cast to this enum names
        /// no member.
        /// </summary>
        VECTOR_HATCH_BRUSH_CUSTOM = 5,
    }
}
