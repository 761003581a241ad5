/*
 * Moves smart-card format definitions from a data service into an INI-style key store, and
 * converts card data between packed hex or bytes and per-field decimal values. Static
 * CreateCardFmtData first calls CheckCardFmts, which may delete the stored variables, then writes
 * numbered CardFormat, Fields and Data entries whose count keys bound the loops of the instance
 * readers. An instance wraps one IniFile: FindCardID and GetFieldInfo turn a format name into
 * field descriptors, with fixed values from the Data section and parity masks from the data
 * service. UnMashTheBits spreads up to 16 bytes into 128 bit slots and cuts fields out of them,
 * while MashTheBits packs field values back, fills parity bits and returns 16 bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using System.Windows.Forms;
using System.Drawing;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Core;
using IniFileLib.Properties;

namespace IniFileLib
{
    /// <summary>
    /// Each instance reads one format file through m_fmtFile, while the static members build the
    /// stored variables behind that file and keep no instance state.
    /// </summary>
    public class CardFmtDat
    {
        #region CardFmtDat constructors
        /// <summary>
        /// Opens the file named by CCUREIDFilePaths.cardFmtFile, passing that path as both IniFile
        /// arguments; CheckCardFmts builds an instance this way only to read the file's application
        /// name.
        /// </summary>
        public CardFmtDat()
        {
            CCUREIDFilePaths myCCUREIDFilePaths = new CCUREIDFilePaths();
            m_fmtFile = new IniFile(myCCUREIDFilePaths.cardFmtFile, myCCUREIDFilePaths.cardFmtFile);
        }

        /// <summary>
        /// Opens a caller-chosen file the same way, so a format file other than the default can be
        /// read.
        /// </summary>
        public CardFmtDat(string filePath)
        {
            m_fmtFile = new IniFile(filePath, filePath);
        }

        #endregion CardFmtDat constructors

        /// <summary>
        /// Reads length slots of a one-value-per-bit array, starting at 1-based position start,
        /// into a number with the first slot as most significant. Only a slot holding exactly 1
        /// sets a bit. For start 2, length 3 and data[1..3] = 1, 0, 1 the result is binary 101 = 5.
        /// A field longer than 64 slots keeps only its last 64 bits, since earlier bits shift out
        /// of the ulong. The caller must keep start + length - 1 within the array.
        /// </summary>
        private ulong UnPackFromByteArray(int start, int length, byte [] data)
        {
            int i;
            ulong dw = 0;

            // Converts the 1-based start to a 0-based index; the loop stops before index start +
            // length - 1.
            for (i = (start - 1); i < (start + length - 1); i++)
            {
                dw <<= 1;
                if (data[i] == 1)
                {
                    dw |= 1;
                }
            }
            return (dw);
        }

        /// <summary>
        /// Indexed by the low four bits of a letter A to F or a to f, which run 1 to 6, so the
        /// letter path never reads index 0.
        /// </summary>
        private readonly static byte[] HEX_VALUES = { 0, 10, 11, 12, 13, 14, 15 };

        /// <summary>
        /// Convert an hex string to bit array
        /// </summary>
        /// <param name="hexText">String to be converted to hex</param>
        /// <param name="data"> The output of the hex array</param>
        /// <returns>Returns an n integer, where n is:
        ///          -1: The Card Format is ascii, but contains non-hex characters.
        ///           0: No characters in the String. 
        ///          >0: n characters have been converted int hex
        /// </returns>
        private int AsciiToHex(string hexText, ref byte[] data)
        {
            // Reads two characters per output byte, high nibble first, so "1F" becomes 0x1F. At
            // most 32 characters, and at most two per byte of data, are read. An odd-length string
            // leaves its last digit in the high half of a byte with a zero low half, so "ABC"
            // fills 0xAB, 0xC0. On a rejected character the bytes already written stay in data and
            // later bytes are not touched.
            int strLength = hexText.Length;
            int index = strLength;
            int counter = 0;
            // Caps the input at 32 characters, which fill the 16 bytes the unmash routines pass
            // in.
            if (index > 32)
            {
                index = 32;
            }
            if (index > data.Length * 2)
            {
                index = data.Length * 2;
            }
            char ch;
            byte val;
            byte byteValue;
            int dataIndex = 0;
            for (int i = 0; i < index; i += 2)
            {
                ch = hexText[i];
                // Masking with 0x4F maps '0' to '9' (0x30 to 0x39) onto 0 to 9; letters keep bit
                // 0x40, so they test above 9 and go to the letter check.
                val = (byte)(Convert.ToByte(ch) & 0x4F);
                if (val > 9)
                {
                    // Strips the top bit, then accepts only 65 to 70 (A to F) or 97 to 102 (a to
                    // f); any other character ends the conversion with -1.
                    val = (byte)(Convert.ToByte(ch) & 0x7F);
                    if (((val > 64) && (val < 71)) || ((val > 96) && (val < 103)))
                    {
                        // This is an Ascii Hex
                        val &= MASKED_PARITY_TYPE;
                        // MASKED_PARITY_TYPE is 15, so the step above keeps the low nibble; for
                        // 'C' (67) that is 3, and HEX_VALUES[3] gives 12.
                        val = HEX_VALUES[val];
                    }
                    else
                    {
                        return -1;
                    }
                }
                // Places the first digit in the high nibble before the second digit is added.
                byteValue = (byte)(val << 4);
                ++counter;
                // if this is the end of the string, break out of the loop
                if (i + 1 >= strLength)
                {
                    // When the string ends on a high digit, the byte is stored with a zero low
                    // nibble and the loop stops; counter already includes that digit.
                    data[dataIndex] = byteValue;
                    break;
                }
                // The second character of the pair gets the same digit and letter checks as the
                // first.
                ch = hexText[i + 1];
                val = (byte)(Convert.ToByte(ch) & 0x4F);
                if (val > 9)
                {
                    val = (byte)(Convert.ToByte(ch) & 0x7F);
                    if (((val > 64) && (val < 71)) || ((val > 96) && (val < 103)))
                    {
                        // This is an Ascii Hex
                        val &= MASKED_PARITY_TYPE;
                        val = HEX_VALUES[val];
                    }
                    else
                    {
                        return -1;
                    }
                }
                // Adds the low nibble; both halves are at most 15, so the sum fits in a byte.
                byteValue += val;
                data[dataIndex] = byteValue;
                ++counter;
                // Only a full pair moves on to the next output byte.
                ++dataIndex;
            }
            return counter;
        }

        /// <summary>
        /// Writes the low length bits of value into 1-based slots start through start + length - 1,
        /// with the last slot getting the least significant bit, which makes it the inverse of
        /// UnPackFromByteArray. For value 5, start 2, length 3, slots data[3], data[2], data[1] get
        /// 1, 0, 1. Bits of value above length are ignored.
        /// </summary>
        private void PackIntoByteArray(ulong value, int start, int length, byte[] data)
        {
            // Returns without writing anything if the last slot would be index 128 or more, the
            // size of the raw bit arrays used here, so a field ending past the 128th bit is
            // dropped whole rather than clipped.
            if ((length + start - 2) >= 128)
            {
                return;
            }
            // Walks from the last slot back to the first, shifting value right one bit per step.
            for (int i = length + start - 2; i >= (start - 1); i--)
            {
                if ((value & 0x01) == 0)
                {
                    data[i] = 0;
                }
                else
                {
                    data[i] = 1;
                }
                value >>= 1;
            }
        }

        /// <summary>
        /// Scans the CardFormat entries name0 to name{count-1} for an exact match and returns that
        /// entry's id, or -1 if nothing matches or the id key is missing. cardLength is set from
        /// the same entry's length key (0 if absent) only on a match; otherwise the caller's value
        /// is left as it was. When names repeat, the first matching entry wins.
        /// </summary>
        private int FindCardID(string cardName, ref int cardLength)
        {
            int curID = -1;

            string sect = "CardFormat";
            int count = m_fmtFile.ReadInt(sect, "count", 0);
            string val;

            for (int i = 0; i < count; i++)
            {
                val = "name" + i.ToString();
                if (m_fmtFile.ReadString(sect, val, "") == cardName)
                {
                    val = "id" + i.ToString();
                    curID = m_fmtFile.ReadInt(sect, val, -1);
                    val = "length" + i.ToString();
                    cardLength = m_fmtFile.ReadInt(sect, val, 0);
                    break;
                }
            }
            return curID;
        }

        /// <summary>
        /// Returns the datum text of the Data entry whose fid equals fieldId, or "0" when there is
        /// no match or no datum. CreateCardFmtFields writes each fid equal to its own entry index.
        /// </summary>
        private string GetDataValue(int fieldId)
        {
            string sect = "Data";
            string key;
            string cardValue = "0";

            int count = m_fmtFile.ReadInt(sect, "count", 0);

            for (int i = 0; i < count; i++)
            {
                key = "fid" + i.ToString();
                if (m_fmtFile.ReadInt(sect, key, -1) == fieldId)
                {
                    key = "datum" + i.ToString();
                    cardValue = m_fmtFile.ReadString(sect, key, "0");
                    return cardValue;
                }
            }
            return cardValue;
        }

        /// <summary>
        /// UnMash the bits on the Card format.  This will take the raw Ascii Hex string and pack the bits into the fields
        /// </summary>
        /// <param name="file">A SmartCardFile object to have its bits unmashed.</param>
        public void UnMashTheBits(SmartCardFile file)
        {
            // Decodes file.data in three steps: hex text to up to 16 bytes, bytes to 128 bit
            // slots, then each format field cut from the slots and written back into its data as
            // decimal text. Bytes that AsciiToHex does not fill, for a short string or a rejected
            // character, stay zero.
            int start = 0, length = 8;
            byte[] testData = new byte[16];
            byte[] rawData = new byte[128];

            AsciiToHex(file.data, ref testData);

            // Expands byte i/8 most significant bit first, shifting the byte left after each test
            // so its next bit reaches 0x80; byte 0xA0 gives slots 1, 0, 1, 0, 0, 0, 0, 0. testData
            // is consumed by the shifts and not used afterwards.
            for (int i = 0; i < 128; i++)
            {
                if((testData[i/8] & 0x80) == 0x80)
                {
                    rawData[i]=1;
	            }
                testData[i/8] <<= 1;
	        }

            ulong fieldval = 0;
            // Fields are decoded in list order, each on its own, so overlapping fields each read
            // the same bits independently.
            for (int i = 0; i < file.formatFields.Count; i++)
            {
                start = file.formatFields[i].start;
                length = file.formatFields[i].length;
                bool comp = file.formatFields[i].complement;

                fieldval = UnPackFromByteArray(start, length, rawData);
                // A complemented field holds inverted bits, so it is inverted again over exactly
                // length bits: for length 4 and stored 0011, ~3 masked with 1111 gives 1100 = 12.
                if (comp)
                {
                    //make a mask of all 1's the correct length
                    ulong mask = 0;
                    // Builds length one-bits; a length of 64 or more gives an all-ones mask.
                    for (int j = 0; j < length; j++)
                    {
                        mask <<= 1;
                        mask |= 1;
                    }
                    //invert the value and then remask off any stray 1's at the MSB
                    fieldval = ~fieldval;
                    fieldval &= mask;
                }
                // The decoded number replaces the field's data as decimal text, the form
                // MashTheBits parses back.
                file.formatFields[i].data = fieldval.ToString();
            }
        }

        /// <summary>
        /// UnMash the bits on the Card format.  This will take the raw Ascii Hex string and pack the bits into the fields
        /// </summary>
        /// <param name="block">A SmartCardBlockData object to have its bits unmashed.</param>
        public void UnMashTheBits(SmartCardBlockData block)
        {
            // Performs the same steps as the SmartCardFile overload on a SmartCardBlockData; a
            // change to the bit layout of one overload needs the same change in the other for file
            // and block data to decode alike.
            int start = 0, length = 8;
            byte[] testData = new byte[16];
            byte[] rawData = new byte[128];

            AsciiToHex(block.data, ref testData);

            // Same most-significant-bit-first expansion as the file overload, giving 128 slots
            // from the 16 bytes.
            for (int i = 0; i < 128; i++)
            {
                if ((testData[i / 8] & 0x80) == 0x80)
                {
                    rawData[i] = 1;
                }
                testData[i / 8] <<= 1;
            }

            ulong fieldval = 0;
            for (int i = 0; i < block.formatFields.Count; i++)
            {
                start = block.formatFields[i].start;
                length = block.formatFields[i].length;
                bool comp = block.formatFields[i].complement;

                // start is 1-based here, as stored in the field list that GetFieldInfo builds.
                fieldval = UnPackFromByteArray(start, length, rawData);
                if (comp)
                {
                    //make a mask of all 1's the correct length
                    ulong mask = 0;
                    for (int j = 0; j < length; j++)
                    {
                        mask <<= 1;
                        mask |= 1;
                    }
                    //invert the value and then remask off any stray 1's at the MSB
                    fieldval = ~fieldval;
                    fieldval &= mask;
                }
                // Writes the value back as decimal text for MashTheBits to parse.
                block.formatFields[i].data = fieldval.ToString();
            }
        }

        ///<summary>
        ///Mash the bits on the Card format.  This will take the bit stream and convert it to an Ascii Hex string
        ///</summary>
        ///<param name="block">A SmartCardBlockData object to use in mashing the fields into the single bit stream.</param>
        public byte[] MashTheBits(SmartCardBlockData block)
        {
            // Encodes the block's fields into 16 bytes: value fields are packed into 128 bit slots
            // first, then even and odd parity bits are computed over those slots, then the slots
            // are packed eight per byte with the first slot as most significant bit. The result is
            // raw bytes, not text. Parity must come after the value fields because each parity sum
            // reads slots those fields set.
            byte[] smartCardData = new byte[16];
            byte[] rawData = new byte[128];
            ulong fieldval = 0;
            int start = 0, length = 0;
            bool comp = false;
            bool test = false;
            int parityCount = 0;

            for (int i = 0; i < block.formatFields.Count; i++)
            {
                // Parity fields are only counted in this pass; their bits are set after all value
                // bits exist.
                if ((block.formatFields[i].type == EVEN_PARITY_TYPE) || (block.formatFields[i].type == ODD_PARITY_TYPE))
                {
                    ++parityCount;
                    continue;
                }
                // LRC and masked-parity fields add no bits here, so their slots stay 0.
                if ((block.formatFields[i].type == LRC_TYPE) ||
                    (block.formatFields[i].type == MASKED_PARITY_TYPE))
                {
                    continue;
                }
                try
                {
                    // Text that does not parse as an unsigned integer, including null or empty
                    // data, is packed as 0.
                    fieldval = ulong.Parse(block.formatFields[i].data);
                }
                catch (Exception)
                {
                    fieldval = 0;
                }
                start = block.formatFields[i].start;
                length = block.formatFields[i].length;
                comp = block.formatFields[i].complement;

                if (!test)
                {
                    // Stores the inverted value over length bits, the reverse of UnMashTheBits:
                    // length 4 and value 12 packs as 0011.
                    if (comp)
                    {
                        //make a mask of all 1's the correct length
                        ulong mask = 0;
                        for (int j = 0; j < length; j++)
                        {
                            mask <<= 1;
                            mask |= 1;
                        }
                        //invert the value and then remask off any stray 1's at the MSB
                        fieldval = ~fieldval;
                        fieldval &= mask;
                    }
                    PackIntoByteArray(fieldval, start, length, rawData);
                }
            }
            // Counts the parity fields a second time, so parityCount ends at twice their number
            // and the parity pass below runs that many times.
            for (int i = 0; i < block.formatFields.Count; i++)
            {
                if ((block.formatFields[i].type == EVEN_PARITY_TYPE) || (block.formatFields[i].type == ODD_PARITY_TYPE))
                {
                    ++parityCount;
                }
            }
            // calculate the parity
            for (int numPar = 0; numPar < parityCount; numPar++)
            {
                // Each pass sums the 1-based slots parityStart through parityStart + parityLength
                // - 1. Parity bits are only set to 1, never cleared, so a bit set in one pass
                // stays set and a later pass counts it when it lies inside another parity range.
                for (int i = 0; i < block.formatFields.Count; i++)
                {
                    if ((block.formatFields[i].type == EVEN_PARITY_TYPE) || (block.formatFields[i].type == ODD_PARITY_TYPE))
                    {
                        start = block.formatFields[i].parityStart;
                        length = block.formatFields[i].parityLength;
                        fieldval = 0;
                        for (int j = start - 1; j < ((start + length) - 1); j++)
                        {
                            fieldval += rawData[j];
                        }
                        // Even parity sets its bit when the sum is odd, making the total even: a
                        // range of 1, 0, 1, 1 sums to 3, so the bit becomes 1. Odd parity sets its
                        // bit when the sum is even.
                        if (block.formatFields[i].type == EVEN_PARITY_TYPE)
                        {
                            if ((fieldval & 1) == 1)
                            {
                                // The parity bit sits at the field's own start, which GetFieldInfo
                                // reads from the parity key for these types.
                                rawData[block.formatFields[i].start - 1] = 1;
                            }
                        }
                        else
                        {
                            if ((fieldval & 1) == 0)
                            {
                                rawData[block.formatFields[i].start - 1] = 1;
                            }
                        }
                    }
                }
            }
            // Packs slot i into byte i/8 by shifting left and then OR-ing, so the eighth slot of
            // each group lands in bit 0; this mirrors the expansion in UnMashTheBits.
            for (int i = 0; i < 128; i++)
            {
                smartCardData[i/8] <<= 1;
                if (rawData[i] == 1)
                {
                    smartCardData[i/8] |= 0x01;
                }
            }
            return smartCardData;
        }
        ///<summary>
        ///Mash the bits on the Card format.  This will take the bit stream and convert it to an Ascii Hex string
        ///</summary>
        ///<param name="block">A SmartCardFile object to use in mashing the fields into the single bit stream.</param>
        public byte[] MashTheBits(SmartCardFile block)
        {
            // Encodes like the SmartCardBlockData overload, except that parity sums use each
            // field's parityMask instead of a start and length. Returns 16 raw bytes.
            byte[] smartCardData = new byte[16];
            byte[] rawData = new byte[128];
            ulong fieldval = 0;
            int start = 0, length = 0;
            bool comp = false;
            bool test = false;
            int parityCount = 0;

            for (int i = 0; i < block.formatFields.Count; i++)
            {
                // Parity fields are counted here and computed after every value field is packed.
                if ((block.formatFields[i].type == EVEN_PARITY_TYPE) || (block.formatFields[i].type == ODD_PARITY_TYPE))
                {
                    ++parityCount;
                    continue;
                }
                if ((block.formatFields[i].type == LRC_TYPE) ||
                    (block.formatFields[i].type == MASKED_PARITY_TYPE))
                {
                    continue;
                }
                try
                {
                    // Unparsable or empty data packs as 0, as in the block overload.
                    fieldval = ulong.Parse(block.formatFields[i].data);
                }
                catch (Exception)
                {
                    fieldval = 0;
                }
                start = block.formatFields[i].start;
                length = block.formatFields[i].length;
                comp = block.formatFields[i].complement;

                if (!test)
                {
                    // Same complement step as the block overload: the value is inverted over
                    // length bits before packing.
                    if (comp)
                    {
                        //make a mask of all 1's the correct length
                        ulong mask = 0;
                        for (int j = 0; j < length; j++)
                        {
                            mask <<= 1;
                            mask |= 1;
                        }
                        //invert the value and then remask off any stray 1's at the MSB
                        fieldval = ~fieldval;
                        fieldval &= mask;
                    }
                    PackIntoByteArray(fieldval, start, length, rawData);
                }
            }
            // As in the block overload, parity fields are counted again here, which doubles
            // parityCount.
            for (int i = 0; i < block.formatFields.Count; i++)
            {
                if ((block.formatFields[i].type == EVEN_PARITY_TYPE) || (block.formatFields[i].type == ODD_PARITY_TYPE))
                {
                    ++parityCount;
                }
            }
            // calculate the parity
            for (int numPar = 0; numPar < parityCount; numPar++)
            {
                for (int i = 0; i < block.formatFields.Count; i++)
                {
                    if ((block.formatFields[i].type == EVEN_PARITY_TYPE) || (block.formatFields[i].type == ODD_PARITY_TYPE))
                    {
                        start = block.formatFields[i].parityStart;
                        length = block.formatFields[i].parityLength;
                        fieldval = 0;
                        // Counts slots whose mask bit is true and whose value is 1; the mask is
                        // 0-based against rawData, so mask bit j covers 1-based slot j + 1. A mask
                        // shorter than 128 covers only its own length, and a mask that includes
                        // the parity slot counts that slot's current value.
                        for (int j = 0; (j < block.formatFields[i].parityMask.Length) && (j < rawData.Length); j++)
                        {
                            if ((block.formatFields[i].parityMask[j] == true) && (rawData[j] == 1))
                            {
                                fieldval++;
                            }
                        }
                        // Same rule as the block overload: even parity sets its bit on an odd
                        // count, odd parity on an even count.
                        if (block.formatFields[i].type == EVEN_PARITY_TYPE)
                        {
                            if ((fieldval & 1) == 1)
                            {
                                rawData[block.formatFields[i].start - 1] = 1;
                            }
                        }
                        else
                        {
                            if ((fieldval & 1) == 0)
                            {
                                rawData[block.formatFields[i].start - 1] = 1;
                            }
                        }
                    }
                }
            }
            // Same eight-slots-per-byte packing as the block overload.
            for (int i = 0; i < 128; i++)
            {
                smartCardData[i / 8] <<= 1;
                if (rawData[i] == 1)
                {
                    smartCardData[i / 8] |= 0x01;
                }
            }
            return smartCardData;
        }

        /// <summary>
        /// Builds the field list for the format whose CardFormat name equals cardName, or returns
        /// null if none does; cardLength is set only when the format is found. Each Fields entry
        /// whose id matches the format's id becomes one CardFormatFieldData, in file order. Parity
        /// fields get their bit position and mask from the data service through GetParityData,
        /// while facility, site, fixed-data and fixed-binary fields get their stored value from the
        /// Data section.
        /// </summary>
        public List<CardFormatFieldData> GetFieldInfo(string cardName, bool includeParity, ref int cardLength)
        {
            // Indexed by type code to match the constants at the end of the class: index 1 is
            // FACILITY_CODE_TYPE, 15 MASKED_PARITY_TYPE and 19 FIXED_BINARY_TYPE. Empty strings
            // fill the codes that have no name here.
            string[] cardFormatFields = {"",
                                         "FacilityCode",
                                         "Site", 
                                         "CardNumber", 
                                         "IssueCode",
                                         "Fixed_Data",
                                         "Even_Parity",
                                         "Odd_Parity",
                                         "lrc",
                                         "ExpirationDateTime",
                                         "",
                                         "",
                                         "",
                                         "",
                                         "",
                                         "Masked_Parity",
                                         "Status",
                                         "",
                                         "",
                                         "Fixed_Binary"};
            int foundLength = 0;
            int id = FindCardID(cardName, ref foundLength);
            if (id < 0)
            {
                return null;
            }
            cardLength = foundLength;
            List<CardFormatFieldData> list = new List<CardFormatFieldData>();
            string sect = "Fields";
            int count = m_fmtFile.ReadInt(sect, "count", 0);
            string val;

            int numField = 0;
            CardFormatFieldData field = null;
            string suffix = "";
            for (int i = 0; i < count; i++)
            {
                suffix = i.ToString();
                val = "id" + suffix;
                // A missing id key reads as 0, so such an entry is taken as belonging to a format
                // whose id is 0.
                numField = m_fmtFile.ReadInt(sect, val, 0);
                if (numField == id)
                {
                    val = "type" + suffix;
                    numField = m_fmtFile.ReadInt(sect, val, 0);
                    // With includeParity false, the list holds only fields that carry values;
                    // MashTheBits needs parity entries in its list to compute parity bits.
                    if ((includeParity == false) && ((numField == EVEN_PARITY_TYPE) || (numField == ODD_PARITY_TYPE) || (numField == LRC_TYPE) || (numField == MASKED_PARITY_TYPE)))
                    {
                        continue;
                    }
                    field = new CardFormatFieldData();
                    field.type = numField;
                    // The names are the same as the order.  If the type isn't in the sorting list below, it is a numeric value.
                    // Should that value be set to a valid type index, its name is bad, e.g., some Fixed data fields.
                    if (numField < cardFormatFields.Length)
                    {
                        field.name = cardFormatFields[numField];
                    }
                    else
                    {
                        field.name = "";
                    }

                    if (numField == FIXED_DATA_TYPE)
                    {
                        // Fixed data fields can repeat within one format, so the entry index is
                        // appended: entry 7 is named Fixed_Data7.
                        field.name += suffix;
                    }

                    val = "start" + suffix;
                    field.start = m_fmtFile.ReadInt(sect, val, 0);
                    val = "length" + suffix;
                    field.length = m_fmtFile.ReadInt(sect, val, 0);
                    val = "compl" + suffix;
                    // Only the exact text "no", or a missing key, gives false; "yes" or any other
                    // text marks the field as complemented.
                    if (m_fmtFile.ReadString(sect, val, "no") == "no")
                    {
                        field.complement = false;
                    }
                    else
                    {
                        field.complement = true;
                    }
                    if ((numField == EVEN_PARITY_TYPE) || (numField == ODD_PARITY_TYPE))
                    {
                        val = "parity" + suffix;
                        // For parity fields the start key is replaced by the parity key, which
                        // holds the single bit the parity is written to.
                        field.start = m_fmtFile.ReadInt(sect, val, 0);
                        field.length = 1;
                        // Passes the field's own members by ref so GetParityData can fill
                        // parityStart, parityLength and parityMask; when it finds no matching
                        // data-service field they are left as they were.
                        GetParityData(id, numField, field.start, ref field.parityStart, ref field.parityLength, ref field.parityMask);
                    }
                    // Tests field.type because numField is reused below to hold the fid value.
                    if ((field.type == FACILITY_CODE_TYPE) || (field.type == SITE_TYPE) || (field.type == FIXED_DATA_TYPE) || (field.type == FIXED_BINARY_TYPE))
                    {
                        val = "fid" + suffix;
                        numField = m_fmtFile.ReadInt(sect, val, 0);
                        // A missing fid key reads as 0, and a missing Data match gives "0".
                        field.data = GetDataValue(numField);
                    }
                    list.Add(field);
                }
            }
            return list;
        }

        public void Write()
        {
            
        }

        /// <summary>
        /// Appends the name and id of each entry in the m_section section to names and ids as
        /// parallel lists, skipping empty names and any name containing "Template". The lists are
        /// not cleared first, so the caller's existing items stay in front.
        /// </summary>
        public void ReadFormats(ref ArrayList names, ref ArrayList ids)
        {
            string sect = m_section;
            string key, formatName;
            int formatId;
            int count = m_fmtFile.ReadInt(sect, "count", 0);

            for (int i = 0; i < count; i++)
            {
                key = "name" + i.ToString();
                formatName = m_fmtFile.ReadString(sect, key, "");
                key = "id" + i.ToString();
                formatId = m_fmtFile.ReadInt(sect, key, 0);
                if ((formatName != "") && (formatName.Contains("Template") == false))
                {
                    names.Add(formatName);
                    ids.Add(formatId);
                }
            }
        }

        /// <summary>
        /// Finds the Fields entry for cardID with type code, follows its fid to the Data section
        /// and returns the datum as an int. It returns 0 when no entry matches, when the datum is
        /// absent, or when the text does not convert; a four-byte value above 2147483647, which
        /// CreateCardFmtFields can store, fails Convert.ToInt32 and also gives 0.
        /// </summary>
        public int ReadData(int cardID, int code)
        {
            string sect = "Fields";
            string key, datumText;
            int count = m_fmtFile.ReadInt(sect, "count", 0);

            for (int i = 0; i < count; i++)
            {
                key = "id" + i.ToString();
                if (m_fmtFile.ReadInt(sect, key, 0) == cardID)
                {
                    key = "type" + i.ToString();
                    if (m_fmtFile.ReadInt(sect, key, 0) == code)
                    {
                        key = "fid" + i.ToString();
                        int fid = m_fmtFile.ReadInt(sect, key, 0);

                        sect = "Data";
                        int dataCount = m_fmtFile.ReadInt(sect, "count", 0);

                        for (int k = 0; k < dataCount; k++)
                        {
                            key = "fid" + k.ToString();
                            if (m_fmtFile.ReadInt(sect, key, 0) == fid)
                            {
                                int res;
                                key = "datum" + k.ToString();
                                datumText = m_fmtFile.ReadString(sect, key, "0");
                                try
                                {
                                    res = Convert.ToInt32(datumText);
                                }
                                catch
                                {
                                    res = 0;
                                }
                                return res;
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Same lookup with no card filter: the first Fields entry of the given type in any format
        /// decides the result, and if its fid has no Data entry, 0 is returned without trying later
        /// entries of that type.
        /// </summary>
        public int ReadData(int code)
        {
            string sect = "Fields";
            string key, datumText;
            int count = m_fmtFile.ReadInt(sect, "count", 0);

            for (int i = 0; i < count; i++)
            {
                key = "type" + i.ToString();
                if (m_fmtFile.ReadInt(sect, key, 0) == code)
                {
                    key = "fid" + i.ToString();
                    int fid = m_fmtFile.ReadInt(sect, key, 0);

                    sect = "Data";
                    int dataCount = m_fmtFile.ReadInt(sect, "count", 0);

                    for (int k = 0; k < dataCount; k++)
                    {
                        key = "fid" + k.ToString();
                        if (m_fmtFile.ReadInt(sect, key, 0) == fid)
                        {
                            int res;
                            key = "datum" + k.ToString();
                            datumText = m_fmtFile.ReadString(sect, key, "0");
                            try
                            {
                                res = Convert.ToInt32(datumText);
                            }
                            catch
                            {
                                res = 0;
                            }
                            return res;
                        }
                    }
                    return 0;
                }
            }
            return 0;
        }


        public void WriteString (string section, string name, string val)
        {
            // Writes go directly to the wrapped IniFile and no count key is updated, so a new
            // numbered entry is seen by the readers only if its section's count is raised too.
            m_fmtFile.WriteString(section, name, val);
        }

        public void WriteInt (string section, string name, int val)
        {
            // Same direct write for an int value, with the same count-key rule.
            m_fmtFile.WriteInt(section, name, val);
        }

        /// <summary>
        /// Returns the type of the CardFormat entry whose id equals cardID, or -1 if none matches
        /// or it has no type key. CreateCardFmtData stores 1 there for templates and the numeric
        /// CardDataFormat otherwise.
        /// </summary>
        public int FindCardType(int cardID)
        {
             string sect = "CardFormat";
             int count = m_fmtFile.ReadInt(sect, "count", 0);
             string val;

             int curID = -1;
             for (int i = 0; i < count; i++)
             {
                val = "id" + i.ToString();
                if (m_fmtFile.ReadInt(sect, val, -1) == cardID)
                {
                    val = "type" + i.ToString();
                    curID = m_fmtFile.ReadInt(sect, val, -1);
                    break;
                }
             }
             return curID;
        }

        private void GetParityData(int cardID, int fieldType, int parityField, ref int parityStart, ref int parityLength)
        {
            // For callers that need only start and length: the mask is filled into a local and
            // dropped.
            BitArray parityMask = new BitArray(0);
            GetParityData(cardID, fieldType, parityField, ref parityStart, ref parityLength, ref parityMask);
        }
        private void GetParityData(int cardID, int fieldType, int parityField, ref int parityStart, ref int parityLength, ref BitArray parityMask)
        {
            // Fetches the data-service fields of card cardID that have the chosen parity type and
            // uses the first whose ParityStart equals parityField, the parity bit's 1-based
            // position. Its FieldData becomes parityMask, parityLength becomes the number of set
            // mask bits other than the parity bit, and parityStart the 1-based position of the
            // first of those. With parityField 1 and mask bits 0 to 4 set, parityLength is 4 and
            // parityStart is 2. With no match, or null FieldData, the ref outputs keep their
            // incoming values.
            LanneDex.NextGen.Common.SecurityObjectDefinitions.CardFormatFieldType parityType = LanneDex.NextGen.Common.SecurityObjectDefinitions.CardFormatFieldType.EvenParity;

            // Every type code other than ODD_PARITY_TYPE is looked up as even parity.
            if (fieldType == ODD_PARITY_TYPE)
            {
                parityType = LanneDex.NextGen.Common.SecurityObjectDefinitions.CardFormatFieldType.OddParity;
            }
            string queryexpression = "CardFormatID=? AND FieldType=?";
            object[] parameters = new object[2]{
                                        cardID, 
                                        parityType};
            
            try
            {
                IDataServiceCollection found = ClientServerConnection.Instance.FindCollection(typeof(CardFormatField), queryexpression, parameters) as IDataServiceCollection;
                if ((found != null) && (found.Count > 0))
                {
                    foreach (DataServiceObject obj in found)
                    {
                        ICardFormatField field = obj as ICardFormatField;
                        // Matching on ParityStart tells apart several parity fields of the same
                        // type on one card.
                        if ((field != null) && (field.FieldType == parityType) && (field.ParityStart == parityField))
                        {
                            if (field.FieldData == null)
                            {
                                break;
                            }
                            parityMask = new BitArray(field.FieldData);
                            // Only use the bit that are included in the parity mask.  The parity field will sometime want 
                            // to mask off its own bit; skip that bit.  Ultimately, we set the parity length to the number 
                            // of bits set in the mask, and set the parity start to the first bit set in the mask that 
                            // isn't the parity field itself.
                            int parityBit = parityField - 1;
                            parityLength = 0;
                            // Stays -1, with parityLength 0, if no mask bit other than the parity
                            // bit is set.
                            parityStart = -1;
                            for (int i = 0; i < parityMask.Length; i++)
                            {
                                if (i != parityBit)
                                {
                                    if (parityMask[i] == true)
                                    {
                                        parityLength++;
                                        if (parityStart < 0)
                                        {
                                            parityStart = i + 1;
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (DataServiceException dse)
            {
                // Data service failures are passed on to the caller; other exception types are not
                // caught here.
                throw dse;
            }
        }

        public static void CreateCardFmtData(bool forceUpdate, ref string checkTime, ref string createTime)
        {
            // Rebuilds the stored card format variables only when CheckCardFmts reports a change
            // or forceUpdate is set; otherwise it returns at once and createTime is left
            // unchanged. It reads every non-template smart card format, writes five CardFormat
            // variables per format, then the field and data variables through CreateCardFmtFields,
            // and last the three count keys the readers loop on. Saving happens in batches while a
            // small top-most window shows progress. createTime gets the elapsed seconds as text
            // only when at least one format was found.
            if (CheckCardFmts(forceUpdate, ref checkTime) == false)
            {
                return;
            }

            DateTime startTime = DateTime.Now;
            TimeSpan ts;

            IDataServiceCollection collectionCardFormats;
            string cardFormatQuery = "(Template = 0) and((CardTechnology = ? ) OR (CardDataFormat = ?))";
            object[] cardFormatQueryParameters = new object[]{
                                    CardTechnologyType.SmartCard,
                                    2};
            collectionCardFormats = ClientServerConnection.Instance.FindCollection(typeof(CardFormat), cardFormatQuery, cardFormatQueryParameters) as IDataServiceCollection;
            int sectionCount = 0;
            int totalNumData = 0;

            if ((collectionCardFormats != null) && (collectionCardFormats.Count > 0))
            {
                // Sorting by partition before the numbered keys are assigned makes the index order
                // follow the partition.
                collectionCardFormats.Sort = "PartitionID";
                int cardType = 0;
                string varName;
                string fullCategory;
                InternalSystemVariables batch = null;
                int totalNumRecords = 0;
                int numRecords = 0;

                Form sendMsg = new Form();
                Label waitStatus = new Label();
                Label processedStatus = new Label();
                processedStatus.AutoSize = true;
                processedStatus.Location = new System.Drawing.Point(42, 13);
                processedStatus.Text = string.Format(Resources.ProcessingRecords, 0);
                sendMsg.Controls.Add(processedStatus);
                waitStatus.AutoSize = true;
                waitStatus.Location = new System.Drawing.Point(42, 35);
                waitStatus.Text = string.Format(Resources.CreatedRecords, 0);
                sendMsg.Controls.Add(waitStatus);
                sendMsg.ClientSize = new Size(235, 64);
                sendMsg.ControlBox = false;
                sendMsg.FormBorderStyle = FormBorderStyle.FixedDialog;
                sendMsg.StartPosition = FormStartPosition.CenterScreen;
                sendMsg.TopMost = true;
                sendMsg.Text = Resources.CopyingCardFormatsMessage;
                sendMsg.Show();
                int numInSet = 0;
                foreach (DataServiceObject ob in collectionCardFormats)
                {
                    CardFormat cardFormat = (CardFormat)ob;
                    // cardType is the running format index shared by all five keys of one format;
                    // it is raised only in the dataformat key, after the other four.
                    varName = String.Format("id{0}", cardType);
                    // batch collects the new variables into one container so they can be saved in a
                    // single PersistObject call.
                    batch = CreateInternalSystemVariable("CardFormat", varName, cardFormat.ObjectID, batch);
                    varName = String.Format("type{0}", cardType);
                    int cardFormatType = 0;
                    // Templates are stored with type 1; other formats store their numeric
                    // CardDataFormat.
                    if (cardFormat.CardDataFormat == CardFormatType.Template)
                    {
                        cardFormatType = 1;
                    }
                    else
                    {
                        cardFormatType = (int)cardFormat.CardDataFormat;
                    }
                    batch = CreateInternalSystemVariable("CardFormat", varName, cardFormatType, batch);
                    varName = String.Format("name{0}", cardType);
                    fullCategory = cardFormat.Name;
                    // In a multi-server setup the partition name is appended after " : ", so
                    // formats of the same name in two partitions get distinct stored names.
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                    {
                        fullCategory += " : " + Utility.GetPartitionName(cardFormat.PartitionID);
                    }
                    batch = CreateInternalSystemVariable("CardFormat", varName, fullCategory, batch);
                    varName = String.Format("length{0}", cardType);
                    batch = CreateInternalSystemVariable("CardFormat", varName, cardFormat.Length, batch);
                    varName = String.Format("dataformat{0}", cardType++);
                    batch = CreateInternalSystemVariable("CardFormat", varName, (int)cardFormat.CardDataFormat, batch);
                    // card format fields
                    sectionCount += CreateCardFmtFields(cardFormat.ObjectID, sectionCount, batch, ref totalNumData);

                    ++numInSet;
                    ++numRecords;
                    // The processed-records label is refreshed every tenth format.
                    if (numRecords % 10 == 0)
                    {
                        processedStatus.Text = string.Format(Resources.ProcessingRecords, numRecords);
                        processedStatus.Refresh();
                    }
                    // Once more than 140 formats have collected, the batch is saved and a new one
                    // is started by clearing batch.
                    if (numInSet > 140)
                    {
                        // In a multi-server environment the save runs inside a ContextActivator
                        // for IRouterSwitchContext created with null.
                        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                        {
                            using (new ContextActivator<IRouterSwitchContext>(null))
                            {
                                ClientServerConnection.Instance.PersistObject(batch);
                            }
                        }
                        else
                        {
                            ClientServerConnection.Instance.PersistObject(batch);
                        }
                        totalNumRecords += 140;
                        waitStatus.Text = string.Format(Resources.CreatedRecords, totalNumRecords);
                        waitStatus.Refresh();
                        numInSet = 0;
                        batch = null;
                    }
                }
                // The count keys go into the last batch; each equals the number of numbered
                // entries written for its section, which is the loop bound the readers use.
                batch = CreateInternalSystemVariable("CardFormat", "count", cardType, batch);
                batch = CreateInternalSystemVariable("Fields", "count", sectionCount, batch);
                batch = CreateInternalSystemVariable("Data", "count", totalNumData, batch);
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    // Only the multi-server path refreshes the progress labels before the final
                    // save.
                    processedStatus.Text = string.Format(Resources.ProcessingRecords, numRecords);
                    processedStatus.Refresh();
                    totalNumRecords += numInSet;
                    waitStatus.Text = string.Format(Resources.CreatedRecords, totalNumRecords);
                    waitStatus.Refresh();
                    using (new ContextActivator<IRouterSwitchContext>(null))
                    {
                        ClientServerConnection.Instance.PersistObject(batch);
                    }
                }
                else
                {
                    ClientServerConnection.Instance.PersistObject(batch);
                }
                // createTime covers format reading and saving, not the time spent in
                // CheckCardFmts, which is reported through checkTime.
                ts = DateTime.Now - startTime;
                createTime = ts.TotalSeconds.ToString();
                sendMsg.Close();
            }
        }

        /// <summary>
        /// Warn that creating the card format data may take a long time.
        /// </summary>
        private static void CreateCardFormatDataWarning()
        {
            // A modal box, so the rebuild does not begin until the user dismisses it.
            MessageBox.Show(
                Resources.CardFormatTakeLongTime
                , Resources.CCUREIDSetup
                , MessageBoxButtons.OK
                , MessageBoxIcon.Exclamation);
        }

        private static bool CheckCardFmts(bool forceUpdate, ref string checkTime)
        {
            // Decides whether the stored card format variables must be rebuilt and clears them
            // when so. It loads all BadgeLayoutInformation variables for the default file's
            // application name; if there are none it warns and returns true without deleting.
            // Otherwise forceUpdate, a missing CardFormat count variable, or a count that differs
            // from the current number of non-template smart card formats leads to a warning,
            // deletion of all loaded variables and a true result. checkTime receives the seconds
            // spent, as text.
            DateTime startTime1 = DateTime.Now;
            bool changed = false;

            IDataServiceCollection storedVariables;
            // A default instance is built only to read the application name of the default format
            // file.
            string applicationName = (new CardFmtDat()).m_fmtFile._applicationName;
            string queryExpression = "ApplicationName = ? and VariableType = ?";
            object[] parameters = new object[] { applicationName, "BadgeLayoutInformation" };

            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    storedVariables = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), queryExpression, parameters) as IDataServiceCollection;
                }
            }
            else
            {
                storedVariables = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), queryExpression, parameters) as IDataServiceCollection;
            }
            // A null collection skips this branch and goes on to the checks below.
            if ((storedVariables != null) && (storedVariables.Count == 0))
            {
                // nothing there
                TimeSpan ts1 = (DateTime.Now - startTime1);
                checkTime = ts1.TotalSeconds.ToString();
                CreateCardFormatDataWarning();
                return true;
            }

            DateTime startTime2 = DateTime.Now;
            DateTime initial = startTime2;
            TimeSpan zts1, zts2;
            // Forcing skips the count comparison; the warning is shown before the deletion starts.
            if (forceUpdate == true)
            {
                CreateCardFormatDataWarning();
                initial = DateTime.Now;
                DeleteOldSysVarsFast(storedVariables);
                TimeSpan xts1 = (DateTime.Now - initial);
                // checkTime is the query time plus the deletion time.
                zts1 = startTime2 - startTime1;
                zts2 = xts1 + zts1;
                checkTime = zts2.TotalSeconds.ToString();
                return true;
            }
            
            queryExpression = "ApplicationName = ? and VariableType = ? and Category = ? and Name = ?";
            parameters = new object[] { applicationName, "BadgeLayoutInformation", "CardFormat", "count" };
            InternalCCureSystemVariables countVariable = null;
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    countVariable = ClientServerConnection.Instance.FindObject(typeof(InternalCCureSystemVariables), queryExpression, parameters) as InternalCCureSystemVariables;
                }
            }
            else
            {
                countVariable = ClientServerConnection.Instance.FindObject(typeof(InternalCCureSystemVariables), queryExpression, parameters) as InternalCCureSystemVariables;
            }
            // numRows stays 0 when no count variable exists, which already sets changed.
            int numRows = 0;
            if (countVariable == null)
            {
                changed = true;
            }
            else
            {
                // check to see if the number of card formats has changed
                numRows = countVariable.IntValue;
                // Only consider smart card formats that are not templates
                queryExpression = "(Template = 0) and ((CardTechnology = ? ) OR (CardDataFormat = ?))";
                parameters = new object[]{
                                    CardTechnologyType.SmartCard,
                                    2};
                IDataServiceCollection cardFormats;
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    using (new ContextActivator<IRouterSwitchContext>(null))
                    {
                        cardFormats = ClientServerConnection.Instance.FindCollection(typeof(CardFormat), queryExpression, parameters) as IDataServiceCollection;
                    }
                }
                else
                {
                    cardFormats = ClientServerConnection.Instance.FindCollection(typeof(CardFormat), queryExpression, parameters) as IDataServiceCollection;
                }
                // A null result for the current formats leaves changed false.
                if ((cardFormats != null) && (numRows != cardFormats.Count))
                {
                    changed = true;
                }
            }
            // Restarting the clock here makes checkTime the time up to this point plus any
            // deletion time below, which is close to 0 when nothing changed.
            startTime2 = DateTime.Now;
            initial = startTime2;
            if (changed == true)
            {
                CreateCardFormatDataWarning();
                initial = DateTime.Now;
                DeleteOldSysVarsFast(storedVariables);
            }
            TimeSpan zts3 = (DateTime.Now - initial);
            zts1 = startTime2 - startTime1;
            zts2 = zts3 + zts1;
            checkTime = zts2.TotalSeconds.ToString();
            return changed;
        }

        private static void DeleteOldSysVarsFast(IDataServiceCollection collectionCardFormatSysVars)
        {
            // Marks every variable in the collection for deletion and saves them in batches: the
            // first variable of a batch is its head, the rest are added to the head's Container,
            // and saving the head applies the whole batch. A batch is saved once it holds more
            // than 1000 records, then a new one starts, and any remainder is saved after the loop.
            // A progress window shows processed and deleted counts and is closed at the end. An
            // empty collection saves nothing.
            int count     = 0; // counter used in each set
            int totalRecs = 0; // overall count of delete records
            InternalCCureSystemVariables batch = null;
            int numRecs = 0;
            
            Form sendMsg = new Form();
            Label waitStatus = new Label();
            Label processedStatus = new Label();

            processedStatus.AutoSize = true;
            processedStatus.Location = new System.Drawing.Point(42, 13);
            processedStatus.Text = string.Format(Resources.ProcessingRecords, 0);
            sendMsg.Controls.Add(processedStatus);

            waitStatus.AutoSize = true;
            waitStatus.Location = new System.Drawing.Point(42, 35);
            waitStatus.Text = string.Format(Resources.DeletedRecords, 0);
            sendMsg.Controls.Add(waitStatus);

            sendMsg.ClientSize = new Size(235, 64);
            sendMsg.ControlBox = false;
            sendMsg.FormBorderStyle = FormBorderStyle.FixedDialog;
            sendMsg.StartPosition = FormStartPosition.CenterScreen;
            sendMsg.TopMost = true;

            sendMsg.Text = Resources.CopyingCardFormatsMessage;

            sendMsg.Show();

            foreach (DataServiceObject ob in collectionCardFormatSysVars)
            {
                InternalCCureSystemVariables f = ob as InternalCCureSystemVariables;
                f.MarkForDeletion = true;
                ++count;
                ++numRecs;
                if (batch == null)
                {
                    batch = f;
                }
                else
                {
                    batch.Container.Add(f);
                }
                // The processed-records label is refreshed every tenth record.
                if ((numRecs % 10) == 0)
                {
                    processedStatus.Text = string.Format(Resources.ProcessingRecords, numRecs);
                    processedStatus.Refresh();
                }
                // A batch is saved once more than 1000 records have collected. Clearing batch then
                // starts a new container.
                if (count > 1000)
                {
                    // do a persist
                    if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                    {
                        using (new ContextActivator<IRouterSwitchContext>(null))
                        {
                            ClientServerConnection.Instance.PersistObject(batch);
                        }
                    }
                    else
                    {
                        ClientServerConnection.Instance.PersistObject(batch);
                    }
                    totalRecs += 1000;
                    waitStatus.Text = string.Format(Resources.DeletedRecords, totalRecs);
                    waitStatus.Refresh();
                    batch = null;
                    count = 0;
                }
            }
            // count holds only the records added since the last save, so this saves the remainder.
            if (count > 0)
            {
                processedStatus.Text = string.Format(Resources.ProcessingRecords, numRecs);
                processedStatus.Refresh();
                totalRecs += count;
                waitStatus.Text = string.Format(Resources.DeletedRecords, totalRecs);
                waitStatus.Refresh();
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                {
                    using (new ContextActivator<IRouterSwitchContext>(null))
                    {
                        ClientServerConnection.Instance.PersistObject(batch);
                    }
                }
                else
                {
                    ClientServerConnection.Instance.PersistObject(batch);
                }
            }

            sendMsg.Close();
        }

        private static int CreateCardFmtFields(int fmtId, int numFields, InternalSystemVariables batch, ref int numData)
        {
            // Writes the Fields variables for each data-service field of format fmtId, numbering
            // them from numFields so indices continue after the previous format, and returns how
            // many fields it wrote. Each field gets id (the format id GetFieldInfo matches on),
            // type, start, length, compl, parity and plen keys. Facility, site, fixed-data and
            // fixed-binary fields also get a Data entry at index numData, advanced through the ref
            // parameter. New variables are added to the container headed by batch.
            IDataServiceCollection fields;
            string queryExpression = "(CardFormatId = ?)";
            object[] parameters = new object[] { fmtId };
            int fieldId = numFields;
            int numberOfFields = 0; // used in main loop to return number of fields added.
            long comb = 0;
            fields = ClientServerConnection.Instance.FindCollection(typeof(CardFormatField), queryExpression, parameters) as IDataServiceCollection;
            if ((fields != null) && (fields.Count > 0))
            {
                string varName;
                foreach (DataServiceObject dso in fields)
                {
                    CardFormatField field = (CardFormatField)dso;
                    varName = String.Format("id{0}", fieldId);
                    batch = CreateInternalSystemVariable ("Fields", varName, fmtId, batch);
            
                    varName = String.Format("type{0}", fieldId);
                    batch = CreateInternalSystemVariable("Fields", varName, (int)field.FieldType, batch);
            
                    varName = String.Format("start{0}", fieldId);
                    batch = CreateInternalSystemVariable ("Fields", varName, field.StartPosition, batch);
            
                    varName = String.Format("length{0}", fieldId);
                    batch = CreateInternalSystemVariable ("Fields", varName, field.FieldLength, batch);
            
                    varName = String.Format("compl{0}", fieldId);
                    if (field.Complement == false)
                    {
                        batch = CreateInternalSystemVariable ("Fields", varName, "no", batch);
                    }
                    else
                    {
                        batch = CreateInternalSystemVariable ("Fields", varName, "yes", batch);
                    }

                    varName = String.Format("parity{0}", fieldId);
                    batch = CreateInternalSystemVariable ("Fields", varName, field.ParityStart, batch);
            
                    varName = String.Format("plen{0}", fieldId);
                    batch = CreateInternalSystemVariable ("Fields", varName, field.ParityLength, batch);
            
                    if (((field.FieldType == LanneDex.NextGen.Common.SecurityObjectDefinitions.CardFormatFieldType.CardFacilityCode) ||
                        (field.FieldType == LanneDex.NextGen.Common.SecurityObjectDefinitions.CardFormatFieldType.SiteCode) ||
                        (field.FieldType == LanneDex.NextGen.Common.SecurityObjectDefinitions.CardFormatFieldType.FixData)) ||
                        (field.FieldType == LanneDex.NextGen.Common.SecurityObjectDefinitions.CardFormatFieldType.FixedBinary))
                    {
                        // The field's fid and the Data entry's fid both hold numData, so
                        // GetDataValue and ReadData find the datum by that number.
                        varName = String.Format ("fid{0}", fieldId);
                        batch = CreateInternalSystemVariable ("Fields", varName, numData, batch);
                        varName = String.Format ("fid{0}", numData);
                        batch = CreateInternalSystemVariable ("Data", varName, numData, batch);
                        int dataLength = field.FieldData.Length;
                        // Combines up to four FieldData elements little-endian, element 0 lowest:
                        // elements 52 and 18 give 52 + 18 * 256 = 4660. Elements past the fourth
                        // are ignored.
                        comb = 0;
                        if (dataLength > 0)
                        {
                            comb = field.FieldData[0];
                        }
                        if (dataLength > 1)
                        {
                            comb += field.FieldData[1] * 256;
                        }
                        if (dataLength > 2)
                        {
                            comb += field.FieldData[2] * 65536;
                        }
                        if (dataLength > 3)
                        {
                            comb += field.FieldData[3] * 16777216;
                        }

                        varName = String.Format ("datum{0}", numData);
                        // Stored as text, so GetDataValue returns it as written and GetFieldInfo
                        // puts it in the field's data.
                        batch = CreateInternalSystemVariable ("Data", varName, comb.ToString(), batch);
                        ++numData;
                    }
                    // fieldId advances for every field, valued or not, keeping Fields indices
                    // contiguous.
                    ++fieldId;
                    ++numberOfFields;
                }
            }
            return numberOfFields;
        }

        /// <summary>
        /// Creates one system variable and adds it to the container headed by batch. If batch is null,
        /// the new variable becomes the head. The head is what callers persist.
        /// </summary>
        private static InternalSystemVariables CreateInternalSystemVariable (string category, string name, object value, InternalSystemVariables batch)
        {
            // Every variable made here uses this fixed application name and variable type, so the
            // duplicate check and the created variable agree on them.
            string appName = "Badging_cardfmt.dat";
            string type = "BadgeLayoutInformation";
            string combinationcheckquery = "Category = ? and Name = ? and VariableType = ? and ApplicationName = ?";
            object[] combinationparams = new object[] { category, name, type, appName };
            IDataServiceCollection col = null;
            // The lookup passes IgnoreMaximumObjectLimits and matches on category, name, type and
            // application name together.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    col = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), combinationcheckquery, combinationparams, null, CollectionOptions.IgnoreMaximumObjectLimits) as IDataServiceCollection;
                }
            }
            else
            {
                col = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), combinationcheckquery, combinationparams, null, CollectionOptions.IgnoreMaximumObjectLimits) as IDataServiceCollection;
            }
            // If the variable already exists, we should not create it
            if (col.Count > 0)
            {
                return batch;
            }
            InternalCCureSystemVariables newVar = null;
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    newVar = (InternalCCureSystemVariables)ClientServerConnection.Instance.CreateObject(typeof(InternalCCureSystemVariables));
                }
            }
            else
            {
                newVar = (InternalCCureSystemVariables)ClientServerConnection.Instance.CreateObject(typeof(InternalCCureSystemVariables));
            }
            // If CreateObject gives null, nothing is added and batch is returned as it came.
            if (newVar != null)
            {
                newVar.Name = name;
                newVar.Category = category;
                newVar.ApplicationName = appName;
                // The value goes into the slot for its runtime type, and the numeric types also
                // get the full long range as limits; types not listed, such as ulong, are stored
                // as text.
                if (value is int)
                {
                    newVar.IntValue = Convert.ToInt32(value);
                    newVar.MinimumValue = long.MinValue;
                    newVar.MaximumValue = long.MaxValue;
                }
                else if (value is string)
                {
                    newVar.StringValue = value.ToString();
                }
                else if (value is bool)
                {
                    newVar.BoolValue = Convert.ToBoolean(value);
                }
                else if (value is long)
                {
                    newVar.LongValue = Convert.ToInt64(value);
                    newVar.MinimumValue = long.MinValue;
                    newVar.MaximumValue = long.MaxValue;
                }
                else if (value is DateTime)
                {
                    newVar.DateTimeValue = Convert.ToDateTime(value);
                }
                else if (value is float)
                {
                    newVar.FloatValue = Convert.ToSingle(value);
                    newVar.MinimumValue = long.MinValue;
                    newVar.MaximumValue = long.MaxValue;
                }
                else
                {
                    newVar.StringValue = value.ToString();
                }
                newVar.VariableType = type;
                newVar.Description = String.Empty;
                newVar.Protected = false;

                // The first variable made for a batch becomes its head, and later ones are added
                // to the head's Container, which is what PersistObject saves.
                if (batch == null)
                {
                    batch = newVar;
                }
                else
                {
                    batch.Container.Add(newVar);
                }
            }
            return batch;
        }

        /// <summary>
        /// Section read by ReadFormats; the other readers name their sections directly.
        /// </summary>
        private string m_section = "cardFormat";
        /// <summary>
        /// The one file every instance method reads, set by the constructors.
        /// </summary>
        private IniFile m_fmtFile;

        #region declared constants
        /// <summary>
        /// Matches the 16-byte buffers the mash and unmash routines use, 128 bits in all.
        /// </summary>
        public const int BYTES_PER_BLOCK = 16;
        /// <summary>
        /// Field type codes as stored in the Fields type keys; GetFieldInfo uses them as indices
        /// into its name table.
        /// </summary>
        public const int FACILITY_CODE_TYPE = 1;
        public const int SITE_TYPE = 2;
        public const int CARD_NUMBER_TYPE = 3;
        public const int ISSUE_CODE_TYPE = 4;
        public const int FIXED_DATA_TYPE = 5;
        public const int EVEN_PARITY_TYPE = 6;
        public const int ODD_PARITY_TYPE = 7;
        public const int LRC_TYPE = 8;
        public const int EXPIRATION_DATE_TYPE = 9;
        /// <summary>
        /// AsciiToHex also uses this value as the 0x0F low-nibble mask.
        /// </summary>
        public const int MASKED_PARITY_TYPE = 15;
        public const int STATUS_TYPE = 16;
        public const int FIXED_BINARY_TYPE = 19;
        #endregion declared constants
    }
}
