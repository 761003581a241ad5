/*
 * Converts card formats and credential values into key strings. MagStripeCardNumber lays each
 * field out as decimal characters in a fixed-width, zero-filled string.
 * ProxyCardHexCredentialNumber picks a prox type from the technology and bit length. It then
 * builds one of three keys: a PIV-I key from three chuid fields, a 200-bit FASCN buffer of 5-bit
 * characters rendered as hex, or a packed bit value with parity bits rendered as hex. The FASCN
 * path threads one LRC byte through every InsertBcdFieldIn200BitFascnBuffer call by ref, and
 * failures in ProxyCardHexCredentialNumber are logged and turned into an empty string.
 */
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class CardFormatConversion
    {
        #region Constants And Enums
        /// <summary>
        /// Bytes needed for 200 bits. The FASCN buffer is allocated one byte larger so a character
        /// that straddles the last byte can write into index + 1, and only these 25 bytes are
        /// turned into hex.
        /// </summary>
        private const int BufferSizeFor200Bit = 25;

        /// <summary>
        /// Card kind chosen by ProxyCardHexCredentialNumber from CardTechnology and Length; it
        /// decides which key branch and which parity scheme is used.
        /// </summary>
        public enum ProxCardTypes
        {
            Unknown = -1,
            PROX_CARD_TYPE_NOT_APPLICABLE = 0,
            PROX_CARD_TYPE_PROX_26,
            PROX_CARD_TYPE_PROX_1000,
            PROX_CARD_TYPE_PROX_37,
            PROX_CARD_TYPE_PROX_37_OEM, //37-bit credential without facility code parity bits - OEM 
            PROX_CARD_TYPE_PROX_1000_48,
            PROX_CARD_TYPE_PROX_FASCN_200, //SharpID 200 byte card format
            PROX_CARD_TYPE_PROX_PIVI_128 //PIV-I 128 byte card format
        }

        /// <summary>
        /// Start of each FASCN field, counted in 5-bit characters, so character i of a field begins
        /// at bit (offset + i) * 5; LRC at 39 is the last of the 40 characters that fill 200 bits.
        /// </summary>
        enum FASCNFieldOffset
        {
            AgencyCode = 0,
            SystemCode = 5,
            CardNumber = 10,
            CredentialSeries = 17,
            CredentialIssue = 19,
            PersonnelIdentifier = 21,
            OrganizationalCategory = 32,
            OrganizationalIdentifier = 33,
            AssociationCategory = 37,
            LRC = 39,
        }

        /// <summary>
        /// 5-bit code written for each FASCN character; GetBcdWithParity maps characters to these,
        /// and the LRC accumulates only the bits kept by the 0x1E mask.
        /// </summary>
        enum BcdWithParity
        {
            Digit0 = 0x01,
            Digit1 = 0x10,
            Digit2 = 0x08,
            Digit3 = 0x19,
            Digit4 = 0x04,
            Digit5 = 0x15,
            Digit6 = 0x0D,
            Digit7 = 0x1C,
            Digit8 = 0x02,
            Digit9 = 0x13,
            StartSentinel = 0x1A,
            EndSentinel = 0x1F,
            FieldSeparator = 0x16,
            InvalidBdc = 0x17
        }
        #endregion Constants And Enums

        /// <summary>
        /// Compute the parity bit over a range of bits of the given number
        /// </summary>
        public static long FindParityBit(long number, Parity parity, int position, int length)
        {
            // Shifts the range down to bit 0 and counts the set bits among the next length bits,
            // stopping early once no set bits remain. Odd returns 1 when the count is odd and Even
            // returns 1 when it is even: for 0b1011 with position 0 and length 4 the count is 3,
            // so Odd gives 1 and Even gives 0.
            long mask = 1;
            int bitCount = 0;
            long parityBit = 0;

            number >>= position;
            for (int bitIndex = 0; bitIndex < length && number != 0; bitIndex++, number >>= 1)
            {
                if ((number & mask) == 1)
                {
                    bitCount++;
                }
            }

            if (parity == Parity.Odd)
            {
                if (bitCount % 2 == 1)
                {
                    parityBit = 1;
                }
            }
            else if (bitCount % 2 == 0)
            {
                parityBit = 1;
            }
            return parityBit;
        }

        /// <summary>
        /// Create module specific credential key from any type of card format
        /// </summary>
        public static string MagStripeCardNumber(CardFormat cardFormat, int facilityCode, int siteCode, decimal cardNumber, int issueCode, DateTime expirationDateTime)
        {
            const string zero = "0";

            string data = "";
            // The result has Length - 3 characters, all '0' at first, and each field overwrites
            // its own slice, so positions that no field covers stay '0'. The StringBuilder indexer
            // does not grow the buffer, so a field must end inside it or the write throws.
            StringBuilder cardNumberBuffer = new StringBuilder();

            // Fill buffer with leading zeros.
            while (cardNumberBuffer.Length < (cardFormat.Length - 3))
            {
                cardNumberBuffer.Insert(0, zero);
            }

            foreach (CardFormatField field in cardFormat.Container)
            {
                switch (field.FieldType)
                {
                    // A positive facilityCode argument wins. Otherwise the first four bytes of
                    // FieldData give the default, and fewer than four bytes yield an empty string
                    // that the padding below turns into zeros.
                    case CardFormatFieldType.CardFacilityCode:
                        // Check for override value first
                        if (facilityCode > 0)
                        {
                            data = facilityCode.ToString();
                        }
                        else
                        {
                            if (field.FieldData.Length >= sizeof(Int32))
                            {
                                data = BitConverter.ToInt32(field.FieldData, 0).ToString();
                            }
                            else
                            {
                                data = "";
                            }
                        }
                        break;
                    // For Ident, and for SiteCode without a positive override, FieldData is read
                    // as consecutive 4-byte unsigned values and the smallest one below 99999 is
                    // used. Values 120 and 45 give "45"; no data, or nothing below 99999, gives
                    // empty text.
                    case CardFormatFieldType.SiteCode:
                    case CardFormatFieldType.Ident:
                        // Check for override value first
                        if (field.FieldType == CardFormatFieldType.SiteCode && siteCode > 0)
                        {
                            data = siteCode.ToString();
                        }
                        else
                        {
                            UInt32 tempData = 99999;

                            for (int nDex = 0; nDex < field.FieldData.Length; nDex += 4)
                            {
                                UInt32 nCode = BitConverter.ToUInt32(field.FieldData, nDex);
                                if (nCode < tempData)
                                {
                                    tempData = nCode;
                                }
                            }
                            if (tempData != 99999)
                            {
                                data = tempData.ToString();
                            }
                            else
                            {
                                data = "";
                            }
                        }
                        break;
                    // Card fields take their value from the arguments by CredentialFieldType. Any
                    // type other than FacilityCode and IssueCode gets the card number, formatted
                    // with the invariant culture so the digits do not depend on the server locale.
                    case CardFormatFieldType.Card:
                        switch (field.CredentialFieldType)
                        {
                            case CredentialFieldId.FacilityCode:
                                data = facilityCode.ToString();
                                break;
                            case CredentialFieldId.IssueCode:
                                data = issueCode.ToString();
                                break;
                            default:
                                data = cardNumber.ToString(CultureInfo.InvariantCulture);
                                break;
                        }
                        break;
                    // Unlike the facility and site codes, an issue code of 0 counts as an override
                    // here; only a negative value falls back to FieldData.
                    case CardFormatFieldType.IssueCode:
                        if (issueCode >= 0)
                        {
                            data = issueCode.ToString();
                        }
                        else
                        {
                            if (field.FieldData.Length >= sizeof(Int32))
                            {
                                data = BitConverter.ToInt32(field.FieldData, 0).ToString();
                            }
                            else
                            {
                                data = "";
                            }
                        }
                        break;
                    // The date is written as two-digit year, month and day and is cut from the
                    // right to FieldLength, so a FieldLength of 4 keeps only the year and month.
                    case CardFormatFieldType.mExpiration:
                        data = expirationDateTime.ToString("yyMMdd");

                        if (field.FieldLength < 1)
                        {
                            data = "";
                        }
                        else
                            if (data.Length > field.FieldLength)
                        {
                            data = data.Remove(field.FieldLength);
                        }
                        break;
                    case CardFormatFieldType.LeadingZero:
                        data = zero;
                        break;
                    // These types write nothing: continue skips the fitting and copying below, so
                    // their positions keep the leading zeros.
                    case CardFormatFieldType.OddParity:
                    case CardFormatFieldType.EvenParity:
                    case CardFormatFieldType.Tranac:
                    // Skip CardFormatFieldTypes: ParityOdd, ParityEven, Tranac and None
                    case CardFormatFieldType.None:
                        continue;
                }

                // Every value is fitted to exactly FieldLength characters. Longer text keeps its
                // leftmost characters and shorter text is padded with '0' on the left, so "45" in
                // a 5-character field becomes "00045" and "123456" in a 4-character field becomes
                // "1234".
                if (field.FieldLength < 1)
                {
                    data = "";
                }
                else if (data.Length > field.FieldLength)
                {
                    data = data.Substring(0, field.FieldLength);
                }
                else if (data.Length < field.FieldLength)
                {
                    while (data.Length < field.FieldLength)
                    {
                        data = zero + data;
                    }
                }

                // StartPosition 2 maps to buffer index 0; a field with a StartPosition below 2 is
                // not written at all.
                for (int fielddex = 0; fielddex < data.Length; fielddex++)
                {
                    if (field.StartPosition >= 2) // Start postion includes start and stop.
                    {
                        cardNumberBuffer[fielddex + (field.StartPosition - 2)] = data[fielddex];
                    }
                }
            }

            return cardNumberBuffer.ToString();

        }


        /// <summary>
        /// Create module specific credential key from ProxCard card format
        /// </summary>
        public static string ProxyCardHexCredentialNumber(string chuid, CardFormat cardFormat, long cardNum, long facilityCode, long issueCode)
        {

            string credNumKey = string.Empty;
            // The FASCN buffer starts zeroed because InsertBcdFieldIn200BitFascnBuffer only ORs
            // bits into it.
            byte[] sharpIDCardNumberAsByteBuffer = new byte[BufferSizeFor200Bit + 1];
            // Stays Unknown for technologies other than Magnetic, Wiegand26 and HID, which then
            // take the generic bit-packing branch without any parity step.
            CardFormatConversion.ProxCardTypes cardFormatType = CardFormatConversion.ProxCardTypes.Unknown;
            try
            {

                // A null or zero-length format returns an empty key before anything is logged.
                if (cardFormat == null || cardFormat.Length == 0)
                {
                    //Not a Valid Card Format -E3259
                    return string.Empty;
                }

                if (cardFormat.CardTechnology == CardTechnologyType.Magnetic)
                {
                    //not applicable for magstripe
                    cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_NOT_APPLICABLE;
                }
                else if ((cardFormat.CardTechnology == CardTechnologyType.Wiegand26)
                    || (cardFormat.CardTechnology == CardTechnologyType.HID))
                {
                    // The order of these tests matters. Lengths 35 and 48 are matched first, any
                    // length up to 26 is PROX_26 and exactly 37 is PROX_37. Every other length
                    // below 37 (27 to 36, except 35) falls to PROX_37_OEM. 128 and 200 are only
                    // reached for lengths above 37, and any other such length is Unknown.
                    if (cardFormat.Length == 35)
                    {
                        cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_1000;
                    }
                    else if (cardFormat.Length == 48)
                    {
                        cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_1000_48;
                    }
                    else if (cardFormat.Length <= 26)
                    {
                        cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_26;
                    }
                    else if (cardFormat.Length == 37)
                    {
                        cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_37;
                    }
                    else if (cardFormat.Length < 37)
                    {
                        cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_37_OEM;
                    }
                    else if (cardFormat.Length == 128)
                    {
                        cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_PIVI_128;
                    }
                    else if (cardFormat.Length == 200)
                    {
                        cardFormatType = CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_FASCN_200;
                    }
                    else
                    {
                        // We don't understand the format.
                        cardFormatType = CardFormatConversion.ProxCardTypes.Unknown;
                    }
                }

                // For PIV-I, three chuid fields are read as decimal numbers and each is written as
                // at least eight hex digits, giving a 24-character key when all three values fit
                // in 32 bits.
                if (cardFormatType == CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_PIVI_128)
                {
                    string agencyCode = string.Empty;
                    string SystemCode = string.Empty;
                    string CardNumber = string.Empty;
                    foreach (CardFormatField cff in cardFormat.Container)
                    {
                        if (cff != null)
                        {
                            switch (cff.CredentialFieldType)
                            {
                                case CredentialFieldId.CardNumber:
                                    // Fields are located from the right end of chuid:
                                    // StartPosition 1 with FieldLength 10 in a 40-character chuid
                                    // takes the substring at index 30, the last ten characters.
                                    // Leading zeros are trimmed, and an all-zero field becomes
                                    // "0".
                                    agencyCode = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength)
                                        .TrimStart('0').PadLeft(1, '0');
                                    break;
                                case CredentialFieldId.PivISystemCode:
                                    SystemCode = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength)
                                        .TrimStart('0').PadLeft(1, '0');
                                    break;
                                case CredentialFieldId.PivICardNumber:
                                    CardNumber = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength)
                                        .TrimStart('0').PadLeft(1, '0');
                                    break;
                            }
                        }
                    }
                    // A field missing from the container leaves its string empty, and
                    // Convert.ToUInt64 throws FormatException on an empty string. The outer catch
                    // turns that into an empty key, and non-digit text fails the same way.
                    StringBuilder SBInitialCardID = new StringBuilder();

                    SBInitialCardID.Append(String.Format("{0:X8}", Convert.ToUInt64(agencyCode)));
                    SBInitialCardID.Append(String.Format("{0:X8}", Convert.ToUInt64(SystemCode)));
                    SBInitialCardID.Append(String.Format("{0:X8}", Convert.ToUInt64(CardNumber)));
                    credNumKey = SBInitialCardID.ToString();
                }
                else if (cardFormatType == CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_FASCN_200)
                {
                    // Running XOR passed by ref into every field insert. It follows the characters
                    // in the order the container lists the fields and is complete only after the
                    // last field.
                    byte LRC = 0;
                    foreach (CardFormatField cff in cardFormat.Container)
                    {
                        if (cff != null)
                        {
                            switch (cff.CredentialFieldType)
                            {
                                // Each field is cut from chuid as in the PIV-I branch, without
                                // trimming, and given its separator: 'S' before the agency code,
                                // 'F' before the next five fields, none before the two
                                // organizational fields, and 'E' after the association category.
                                // The agency 'S' therefore starts at bit 0 and the system code 'F'
                                // at bit 25.
                                case CredentialFieldId.AgencyCode:
                                    string AgencyCode = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.AgencyCode, "S" + AgencyCode, ref LRC);
                                    break;
                                case CredentialFieldId.SystemCode:
                                    string SystemCode = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.SystemCode, "F" + SystemCode, ref LRC);
                                    break;
                                case CredentialFieldId.CardNumber:
                                    string CardNumber = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.CardNumber, "F" + CardNumber, ref LRC);
                                    break;
                                case CredentialFieldId.CredentialSeries:
                                    string CredentialSeries = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.CredentialSeries, "F" + CredentialSeries, ref LRC);
                                    break;
                                case CredentialFieldId.CredentialIssue:
                                    string CredentialIssue = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.CredentialIssue, "F" + CredentialIssue, ref LRC);
                                    break;
                                case CredentialFieldId.PersonnelIdentifier:
                                    string PersonnelIdentifier = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.PersonnelIdentifier, "F" + PersonnelIdentifier, ref LRC);
                                    break;
                                case CredentialFieldId.OrganizationalCategory:
                                    string OrganizationalCategory = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.OrganizationalCategory, OrganizationalCategory, ref LRC);
                                    break;
                                case CredentialFieldId.OrganizationalIdentifier:
                                    string OrganizationalIdentifier = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.OrganizationalIdentifier, OrganizationalIdentifier, ref LRC);
                                    break;
                                case CredentialFieldId.AssociationCategory:
                                    string AssociationCategory = chuid.Substring(chuid.Length - cff.StartPosition - cff.FieldLength + 1, cff.FieldLength);
                                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.AssociationCategory, AssociationCategory + "E", ref LRC);
                                    break;
                            }
                        }
                    }
                    // The LRC is written last, at character 39 (bit 195). For this offset
                    // InsertBcdFieldIn200BitFascnBuffer ignores the characters of the string and
                    // writes the accumulated LRC byte once for each character.
                    InsertBcdFieldIn200BitFascnBuffer(sharpIDCardNumberAsByteBuffer, FASCNFieldOffset.LRC, LRC.ToString(), ref LRC);

                    //chuid generated from sharpid
                    StringBuilder sb = new StringBuilder();
                    //copy byte buffer to string builder
                    for (int j = 0; j < (BufferSizeFor200Bit); j++)
                    {
                        sb.Append(String.Format("{0:X2}", sharpIDCardNumberAsByteBuffer[j]));
                    }
                    // The 25 bytes give a 50-character lowercase hex key; the spare 26th byte is
                    // left out.
                    credNumKey = sb.ToString().ToLower();
                }
                else
                {
                    // rawBadge collects every field as bits. A field's value is shifted left by
                    // Length - StartPosition - FieldLength + 1, so for Length 26 a field at
                    // StartPosition 2 with FieldLength 8 fills bits 17 to 24, and one at
                    // StartPosition 10 with FieldLength 16 fills bits 1 to 16. Values are ORed in
                    // without being masked to FieldLength, so a value wider than its field also
                    // sets bits of its neighbours.
                    Int64 rawBadge = 0;
                    int shiftBits = 0;
                    // Parity fields are only collected here and evaluated after the loop, because
                    // their bits depend on the data bits that every other field sets first.
                    List<LanneDex.NextGen.Common.SecurityObjects.CardFormatField> parityFields = new List<CardFormatField>();
                    if (cardFormat.Container.Count > 0)
                    {
                        foreach (CardFormatField field in cardFormat.Container)
                        {
                            if (field == null)
                            {
                                continue;
                            }

                            switch (field.FieldType)
                            {
                                case CardFormatFieldType.LeadingZero:
                                case CardFormatFieldType.LeadingNine:
                                    break;
                                // A positive facilityCode argument replaces the format's default.
                                // Otherwise the default comes from FieldData, and empty FieldData
                                // leaves those bits at zero.
                                case CardFormatFieldType.CardFacilityCode:
                                    if (facilityCode > 0)
                                    {
                                        // Don't shift the facility code.
                                        shiftBits = cardFormat.Length - field.StartPosition - field.FieldLength + 1;
                                        rawBadge |= (facilityCode << shiftBits); // Shift bits... Field length does not include start and stop bits.
                                    }
                                    else
                                    {
                                        if (field.FieldData.Length == 0)
                                        {
                                            break;
                                        }
                                        rawBadge = InsertField(cardFormat, field, rawBadge);
                                    }
                                    break;
                                case CardFormatFieldType.Card:
                                    // For Card fields, the facility code is inserted even when it
                                    // is 0, which sets no bits. The issue code is inserted only
                                    // when positive, and any other credential type gets cardNum,
                                    // skipped when it is 0.
                                    if (field.CredentialFieldType == CredentialFieldId.FacilityCode)
                                    {
                                        // Don't shift the facility code.
                                        shiftBits = cardFormat.Length - field.StartPosition - field.FieldLength + 1;
                                        rawBadge |= (facilityCode << shiftBits); // Shift bits... Field length does not include start and stop bits.
                                    }
                                    else if (field.CredentialFieldType == CredentialFieldId.IssueCode)
                                    {
                                        if (issueCode > 0)
                                        {
                                            // Don't shift the issue code.
                                            shiftBits = cardFormat.Length - field.StartPosition - field.FieldLength + 1;
                                            rawBadge |= (issueCode << shiftBits); // Shift bits... Field length does not include start and stop bits.
                                        }
                                    }
                                    else
                                    {
                                        // Don't try to insert if we don't have a card number.
                                        if (cardNum == 0)
                                        {
                                            break;
                                        }
                                        shiftBits = cardFormat.Length - field.StartPosition - field.FieldLength + 1;
                                        rawBadge |= (cardNum << shiftBits); // Shift bits... Field length does not include start and stop bits.
                                    }
                                    break;
                                case CardFormatFieldType.IssueCode:
                                    // A positive issueCode overrides the default stored in
                                    // FieldData, as for the facility code.
                                    if (issueCode > 0)
                                    {
                                        shiftBits = cardFormat.Length - field.StartPosition - field.FieldLength + 1;
                                        rawBadge |= (issueCode << shiftBits); // Shift bits... Field length does not include start and stop bits.
                                    }
                                    else
                                    {
                                        if (field.FieldData.Length == 0)
                                        {
                                            break;
                                        }
                                        rawBadge = InsertField(cardFormat, field, rawBadge);
                                    }
                                    break;
                                case CardFormatFieldType.EvenParity:
                                case CardFormatFieldType.OddParity:
                                    parityFields.Add(field); //Add to list of parity fields to be computed.
                                    break;
                                case CardFormatFieldType.Tranac:
                                    break;
                                // Ident, SiteCode and RawData always take their bits from
                                // FieldData through InsertField; no argument overrides them.
                                case CardFormatFieldType.Ident:
                                    rawBadge = InsertField(cardFormat, field, rawBadge);
                                    break;
                                case CardFormatFieldType.SiteCode:
                                    rawBadge = InsertField(cardFormat, field, rawBadge);
                                    break;
                                case CardFormatFieldType.RawData:
                                    rawBadge = InsertField(cardFormat, field, rawBadge);
                                    break;
                                case CardFormatFieldType.mExpiration:
                                    break;
                            }
                        }
                    }


                    {

                        // Bits scanned per parity half: 18 for a 37-bit format and (Length - 2) /
                        // 2 otherwise, for example 12 for 26 bits. Only the PROX_26 and PROX_37
                        // loop uses this value; the other branches set their own.
                        int nBitLen;
                        if (cardFormat.Length == 37)
                        {
                            nBitLen = 16 + 2; //37 bit BCD Raw Format. Add 2 as we have two even parity bits to be inserted in facility code field
                        }
                        else
                        {
                            nBitLen = (cardFormat.Length - 2) / 2;
                        }

                        // Calculate parity for parity fields.
                        if ((cardFormatType == CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_26) || (cardFormatType == CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_37))
                        {
                            // Parity fields are handled in container order, and each later parity
                            // is computed on rawBadge with the earlier parity bits already set.
                            for (int y = 0; y < parityFields.Count; y++)
                            {

                                switch (parityFields[y].FieldType)
                                {
                                    case CardFormatFieldType.EvenParity:
                                        {
                                            // For even parity the scan starts at the bit just
                                            // below the field's ParityStart. For example, Length
                                            // 26 and ParityStart 26 give position 1, the lower half.
                                            int position = cardFormat.Length - parityFields[y].ParityStart + 1;

                                            long parityBit = FindParityBit(rawBadge, LanneDex.NextGen.Common.SecurityObjectDefinitions.Parity.Even, position, nBitLen);

                                            // The parity bit goes at bit Length - ParityStart, so
                                            // with Length 26, ParityStart 26 sets bit 0 and
                                            // ParityStart 1 sets bit 25.
                                            rawBadge |= (parityBit << (cardFormat.Length - parityFields[y].ParityStart - 1 + 1));
                                        }
                                        break;
                                    case CardFormatFieldType.OddParity:
                                        {
                                            // Odd parity scans the nBitLen bits just below the top
                                            // bit. For Length 26 position is 13, covering bits 13
                                            // to 24; for Length 37 it is 18, covering bits 18 to
                                            // 35.
                                            int position = cardFormat.Length - (nBitLen + 1);

                                            long parityBit = FindParityBit(rawBadge, LanneDex.NextGen.Common.SecurityObjectDefinitions.Parity.Odd, position, nBitLen);

                                            // Placed by the same rule as the even parity bit.
                                            rawBadge |= (parityBit << (cardFormat.Length - parityFields[y].ParityStart - 1 + 1));
                                        }
                                        break;
                                }

                            }
                        }
                        else if ((cardFormatType == CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_1000))
                        {
                            // Fixed masks, shifted right by shiftMask, select the data bits each
                            // parity covers; they are not derived from the field list.
                            int shiftMask = 5;
                            long EvenParityFacilityCodeMask = (549755813856 >> shiftMask);
                            long OddParityCredentialMask = (235609634496 >> shiftMask);
                            long EvenParityCredentialMask = (471219268992 >> shiftMask);

                            nBitLen = 40 - shiftMask;
                            // Three parity bits are set in turn at bits Length - 2, Length - 35
                            // and Length - 1, which are 33, 0 and 34 for 35 bits. Each later bit
                            // is computed after the earlier ones are ORed in, so reordering these
                            // steps can change the result wherever a mask covers an earlier parity
                            // bit.
                            long parityBit = FindParityBit(rawBadge & OddParityCredentialMask, Parity.Odd, 0, nBitLen);
                            rawBadge |= (parityBit << (cardFormat.Length - 2));

                            parityBit = FindParityBit(rawBadge & EvenParityCredentialMask, Parity.Even, 0, nBitLen);
                            rawBadge |= (parityBit << (cardFormat.Length - 35));

                            parityBit = FindParityBit(rawBadge & EvenParityFacilityCodeMask, Parity.Even, 0, nBitLen);
                            rawBadge |= (parityBit << (cardFormat.Length - 1));
                        }
                        else if (cardFormatType == CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_1000_48)
                        {
                            //48 Bit Prox Card Format: 
                            // Start    Length    DataType    Field Type     Parity            Data Offset    (Hex Offset)
                            // 48	_ 24	Even	Facility Code(16 bits)	0x1  STX	0	        0x00-0x05
                            // 24	 _ 47	Odd	    None	     	0x0	        0       0x05-0x0B
                            // 23	_ 24	Odd	    None	     	0x0	        0       0x0B-0x0E

                            long shiftMask = 0x7FFFFFFFFFFF;
                            //ODD parityMask 
                            long OddParityMask = 30158033218998;
                            //EVEN parityMask
                            long EvenParityMask = 60316066437996;
                            // Same pattern as PROX_1000 with fixed 48-bit masks. Bits Length - 2,
                            // Length - 48 and Length - 1 (46, 0 and 47) are set in that order, and
                            // the last is computed over shiftMask after the other two are in
                            // place.
                            nBitLen = 48;

                            long parityBit = FindParityBit(rawBadge & OddParityMask, Parity.Odd, 0, nBitLen);
                            rawBadge |= (parityBit << (cardFormat.Length - 2));

                            parityBit = FindParityBit(rawBadge & EvenParityMask, Parity.Even, 0, nBitLen);
                            rawBadge |= (parityBit << (cardFormat.Length - 48));
                            parityBit = FindParityBit(rawBadge & shiftMask, Parity.Even, 0, nBitLen);
                            rawBadge |= (parityBit << (cardFormat.Length - 1));
                        }
                        else if (cardFormatType == CardFormatConversion.ProxCardTypes.PROX_CARD_TYPE_PROX_37_OEM)
                        {
                            //37-bit credential without parity bits
                            long ep = 29408062902;
                            long op = 14653699803;
                            long op1 = 24456387437;
                            // The scan length follows Length, but the three parity bits go at bits
                            // 35, 26 and 25 for every length that lands here. All three are
                            // computed from rawBadge before any of them is set.
                            var break1 = FindParityBit(rawBadge & ep, Parity.Even, 0, cardFormat.Length - 1);
                            var break2 = FindParityBit(rawBadge & op, Parity.Odd, 0, cardFormat.Length - 1);
                            var break3 = FindParityBit(rawBadge & op1, Parity.Odd, 0, cardFormat.Length - 1);
                            rawBadge = rawBadge | (break1 << 35) | (break2 << 26) | (break3 << 25);
                        }
                        // The key is the packed value as uppercase hex of at least 12 digits,
                        // zero-filled on the left, so 0x2A becomes "00000000002A".
                        credNumKey = string.Format("{0:X12}", rawBadge);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception in the branches above, such as a substring range error from a
                // short chuid or a number parsing error, is logged when error logging is on and
                // returns an empty key.
                if (Loggers.Download.IsError)
                {
                    Loggers.Download.Error("AAL-E3259: " + ex.Message);
                }
                return string.Empty;
            }
            return credNumKey;
        }
        /// <summary>
        /// Encodes inputValue as consecutive 5-bit characters, most significant bit first, starting
        /// at character fascnFieldOffset of the buffer; it ORs each code in and folds it into LRC.
        /// Character i begins at bit (offset + i) * 5. With offset 5 and i = 0 that is bit 25,
        /// which is byte 3, bit 1, so the code fits in one byte shifted left by 2. At bit 5 within
        /// a byte it spans two bytes: the top 3 bits go here (code &gt;&gt; 2) and the low 2 bits
        /// go at the top of the next byte (code &lt;&lt; 6, cut to a byte).
        /// </summary>
        private static void InsertBcdFieldIn200BitFascnBuffer(byte[] valueIn200BitFascnBufferToUpdate, FASCNFieldOffset fascnFieldOffset, String inputValue, ref byte LRC)
        {
            try
            {
                for (int i = 0; i < inputValue.Length; i++)
                {
                    byte inputValueInBcdFormat = 0x00;

                    // At the LRC offset the accumulated LRC byte is written instead of a character
                    // code, with its low bit set first when IsEvenParity finds an even number of
                    // set bits.
                    if (fascnFieldOffset == FASCNFieldOffset.LRC)
                    {
                        if (IsEvenParity(LRC))
                        {
                            LRC |= 0x01;
                        }
                        inputValueInBcdFormat = LRC;
                    }
                    else
                    {
                        inputValueInBcdFormat = (byte)GetBcdWithParity(inputValue[i]);
                    }

                    // Only the bits under 0x1E are accumulated, so the lowest bit of each code
                    // never enters the LRC.
                    LRC ^= (byte)(inputValueInBcdFormat & 0x1E);
                    int startBitNumberInTheBuffer = ((i + (int)fascnFieldOffset) * 5);
                    byte bitNumberToStartFillingBcdData = (byte)(startBitNumberInTheBuffer % 8);
                    Int32 indexOfByteToSetInTheBuffer = startBitNumberInTheBuffer / 8;

                    if (bitNumberToStartFillingBcdData < 3)
                    {
                        // Binary minus binds tighter than <<, so this shifts by 3 - bitNumber. A
                        // start bit below 3 means all five bits fit in the current byte.
                        valueIn200BitFascnBufferToUpdate[indexOfByteToSetInTheBuffer] |= (byte)(inputValueInBcdFormat << 3 - bitNumberToStartFillingBcdData);
                    }
                    else
                    {
                        valueIn200BitFascnBufferToUpdate[indexOfByteToSetInTheBuffer] |= (byte)(inputValueInBcdFormat >> (bitNumberToStartFillingBcdData - 3));
                        valueIn200BitFascnBufferToUpdate[indexOfByteToSetInTheBuffer + 1] |= (byte)(inputValueInBcdFormat << (8 - (bitNumberToStartFillingBcdData - 3)));
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller carries on with whatever
                // characters were already written.
                if (Loggers.Download.IsError)
                {
                    Loggers.Download.Error("AAL-E8094: " + ex.Message);
                }
            }

        }

        private static bool IsEvenParity(byte x)
        {
            // Folds the byte with XOR so that bit 0 ends up as the XOR of all eight bits. The
            // method returns true when the count of set bits is even: 0x06 gives true and 0x07
            // gives false.
            byte parity = (byte)(x ^ (x >> 1));
            parity ^= (byte)(parity >> 2);
            parity ^= (byte)(parity >> 4);
            if ((parity & 1) == 0) 
                return true;
            else
                return false;
        }

        private static BcdWithParity GetBcdWithParity(char inputVal)
        {
            // Any character other than a digit, 'S', 'F' or 'E' maps to InvalidBdc instead of
            // failing, so a stray character in chuid still produces a code.
            switch (inputVal)
            {
                case '0':
                    return BcdWithParity.Digit0;
                case '1':
                    return BcdWithParity.Digit1;
                case '2':
                    return BcdWithParity.Digit2;
                case '3':
                    return BcdWithParity.Digit3;
                case '4':
                    return BcdWithParity.Digit4;
                case '5':
                    return BcdWithParity.Digit5;
                case '6':
                    return BcdWithParity.Digit6;
                case '7':
                    return BcdWithParity.Digit7;
                case '8':
                    return BcdWithParity.Digit8;
                case '9':
                    return BcdWithParity.Digit9;
                case 'S':
                    return BcdWithParity.StartSentinel;
                case 'F':
                    return BcdWithParity.FieldSeparator;
                case 'E':
                    return BcdWithParity.EndSentinel;
                default:
                    return BcdWithParity.InvalidBdc;
            }
        }
        /// <summary>
        /// Reads the field's default from FieldData as a 32-bit integer in BitConverter's byte
        /// order. Fewer than four bytes are first copied into a zeroed 4-byte buffer, so a single
        /// byte 0x2A gives 42, and bytes past the fourth are ignored. The value is shifted by the
        /// same Length - StartPosition - FieldLength + 1 rule as the argument overrides and ORed
        /// into valueToUpdate; empty FieldData returns valueToUpdate unchanged.
        /// </summary>
        private static long InsertField(ICardFormat cardFormat, ICardFormatField field, long valueToUpdate)
        {
            //Create buffer to ensure value is at least 4 bytes long.
            if (field.FieldData.Length != 0)
            {
                long nBadgeval = 0;
                int nShiftBits;

                if (field.FieldData.Length < sizeof(Int32))
                {
                    byte[] temp = new byte[sizeof(Int32)];
                    // Fill the buffer with the less than 4 bytes of data for this int.
                    Array.Copy(field.FieldData, 0, temp, 0, field.FieldData.Length);
                    nBadgeval = BitConverter.ToInt32(temp, 0);
                }
                else
                {
                    nBadgeval = BitConverter.ToInt32(field.FieldData, 0);
                }

                nShiftBits = cardFormat.Length - field.StartPosition - field.FieldLength + 1;
                valueToUpdate |= (nBadgeval << nShiftBits); // Shift bits to line up data.
            }
            return valueToUpdate;
        }
    }
}
