/*
 * Extracts the face image from a facial record that starts with the bytes 'F', 'A', 'C', 0. It
 * reads big-endian lengths at fixed header offsets and copies the image block that follows the
 * feature points. readFacialTemplate is static and keeps no state. It returns the copied bytes
 * tagged Jpeg or Jpeg2000, chosen by the first bytes of the image.
 */
using System;

namespace WeldeLix.Common
{
    class ansi385
    {
        // ANSI 385-2004 Spec Constants
        private const int ANSI385_RECORD_LENGTH_OFFSET = 8;
        /// <summary>
        /// These values are byte lengths and offsets in the record. 46 is 14 + 20 + 12, the three
        /// header lengths, so it is where image data starts when there are no feature points; each
        /// feature point adds 8 bytes.
        /// </summary>
        private const int ANSI385_FACIAL_HEADER_LENGTH = 14;
        private const int ANSI385_FACIAL_INFORMATION_HEADER_LENGTH = 20;
        private const int ANSI385_IMAGE_INFORMATION_HEADER_LENGTH = 12;
        private const int ANSI385_IMAGE_BLOCK_LENGTH_OFFSET = 14;
        private const int ANSI385_NUM_FEATURE_PTS_OFFSET = 18;
        private const int ANSI385_MIN_IMAGE_DATA_OFFSET = 46;
        private const int ANSI385_FEATURE_PT_LENGTH = 8;
        private static byte[] JpegHeader = new byte[] { 0xFF, 0xD8 };
        private static byte[] Jpeg2000Header = new byte[] {
             0x00, 0x00, 0x00, 0x0C, 0x6A, 0x50, 0x20, 0x20, 0x0D, 0x0A, 0x87, 0x0A
        };
        private static byte[] JpegEndOfStream = new byte[] {
             0xFF, 0xD9
        };

        public ansi385() { }

        public static FacialImageData readFacialTemplate(byte[] facialTemplate)
        {     
            FacialImageData result = new FacialImageData();
            byte[] input = facialTemplate;

            // A record without this signature is not an error: the result comes back with an empty
            // ImageData and the default Jpeg type.
            if(!(input[0] == 'F' && input[1] == 'A' && input[2] == 'C'  && input[3] == 0 ))
            {
                result.ImageData = new byte[0]; 
                return result;
            }

            if (input.Length < ANSI385_MIN_IMAGE_DATA_OFFSET)
            {
                throw new System.Exception("Inconsistent facial block length.");
            }

            // Each length is stored big-endian, so its bytes are put into temparr in reverse
            // order; BitConverter reads in host order, so this gives the right value on a
            // little-endian machine.
            byte[] temparr = new byte[] { 0, 0, 0, input[ansi385.ANSI385_RECORD_LENGTH_OFFSET] };
            temparr[2] = input[ansi385.ANSI385_RECORD_LENGTH_OFFSET + 1];
            temparr[1] = input[ansi385.ANSI385_RECORD_LENGTH_OFFSET + 2];
            temparr[0] = input[ansi385.ANSI385_RECORD_LENGTH_OFFSET + 3];
            UInt32 totalPacketLength = BitConverter.ToUInt32(temparr, 0);
            temparr = new byte[] { 0, 0, 0, input[ansi385.ANSI385_FACIAL_HEADER_LENGTH] };
            temparr[2] = input[ansi385.ANSI385_FACIAL_HEADER_LENGTH + 1];
            temparr[1] = input[ansi385.ANSI385_FACIAL_HEADER_LENGTH + 2];
            temparr[0] = input[ansi385.ANSI385_FACIAL_HEADER_LENGTH + 3];
            UInt32 facialInfoLen = BitConverter.ToUInt32(temparr, 0);
            temparr = new byte[] { 0, input[ansi385.ANSI385_NUM_FEATURE_PTS_OFFSET] };
            temparr[0] = input[ansi385.ANSI385_NUM_FEATURE_PTS_OFFSET + 1];
            int numFeatures = BitConverter.ToUInt16(temparr, 0);

            // The facial information block must be non-empty and must fit after the 14-byte
            // general header within the declared total length.
            if (facialInfoLen == 0 || totalPacketLength < 14 || facialInfoLen > (totalPacketLength - 14))
            {
                throw new System.Exception("Inconsistent facial block length.");
            }

            // Worked example: with 2 feature points the headers take 20 + 16 + 12 = 48 bytes and
            // image data starts at 46 + 16 = 62. A facial information length of 1048 then gives a
            // 1000-byte image, which must end within input at byte 1062.
            long facialHeadersLength = ANSI385_FACIAL_INFORMATION_HEADER_LENGTH + ((long)numFeatures * ANSI385_FEATURE_PT_LENGTH) + ANSI385_IMAGE_INFORMATION_HEADER_LENGTH;
            long imageDataOffset = ANSI385_MIN_IMAGE_DATA_OFFSET + ((long)numFeatures * ANSI385_FEATURE_PT_LENGTH);
            if (facialInfoLen < facialHeadersLength || imageDataOffset + (facialInfoLen - facialHeadersLength) > input.Length)
            {
                throw new System.Exception("Inconsistent facial block length.");
            }

            UInt32 imageLength = (UInt32)(facialInfoLen - ANSI385_FACIAL_INFORMATION_HEADER_LENGTH - (numFeatures * ANSI385_FEATURE_PT_LENGTH) - ANSI385_IMAGE_INFORMATION_HEADER_LENGTH);
            result.ImageData = new byte[imageLength];
            int offset = ANSI385_MIN_IMAGE_DATA_OFFSET + (numFeatures * ANSI385_FEATURE_PT_LENGTH);

            System.Array.Copy(input, offset, result.ImageData, 0, imageLength);

            // The type starts as Jpeg and becomes Jpeg2000 as soon as a leading byte differs from
            // JpegHeader; an empty image stays Jpeg.
            result.ImageDataType = ImageDataTypes.Jpeg;
            for(int i = 0; i < JpegHeader.Length && i < result.ImageData.Length; i++)
            {
                if(JpegHeader[i] != result.ImageData[i])
                {
                    result.ImageDataType = ImageDataTypes.Jpeg2000;
                    break;
                }
            }
            
            return result;
        }



        public enum ImageDataTypes
        {
            Jpeg,
            Jpeg2000
        };

        public struct FacialImageData
        {
            public ImageDataTypes ImageDataType;
            public byte[] ImageData;
        };
    }
}
