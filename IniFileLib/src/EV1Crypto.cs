/*
 * Supplies table-driven 16- and 32-bit CRCs, single-block and chained DES, AES-128 in CBC mode,
 * wrapping of a hex key string with a key derived from a serial number, and an AES-based CMAC. The
 * constructor fills the two lookup tables the CRC methods read. AES128 is the shared block routine
 * behind the key wrapping and CalculateCMAC, including its subkey derivation. Cipher work is done
 * by BouncyCastle engines, and only CalculateCMAC pads its input, so other lengths must already be
 * whole blocks.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Collections.Generic;

namespace IniFileLib
{
  public class EV1Crypto
  { 

     #region const
    private const UInt16 polynomial16 = 0x8408;
    private const UInt32 polynomial32 = 0xEDB88320;
    #endregion

    #region Variables
    /// <summary>
    /// Rebuilt by the constructor for each instance; entry i is the right-shifting register value
    /// after feeding byte i through eight bit steps starting from zero.
    /// </summary>
    UInt16[] table16 = new UInt16[256];
    UInt32[] table32 = new UInt32[256];
    #endregion

    #region Constructors
    public EV1Crypto()
    {
      for (UInt16 i = 0; i < table16.Length; ++i)
      {
        UInt16 temp = 0;
        ushort a = i;
        for (byte j = 0; j < 8; ++j)
        {
          if (((temp ^ a) & 1) != 0)
            temp = (UInt16)((temp >> 1) ^ polynomial16);
          else
            temp >>= 1;
          a >>= 1;
        }
        table16[i] = temp;
      } 

      for (UInt32 i = 0; i < 256; ++i)
      {
        UInt32 remainder = i;
        for (Int32 bit = 8; bit > 0; --bit)
        {
          if ((remainder & 1) == 1)
            remainder = (remainder >> 1) ^ polynomial32;
          else
            remainder = (remainder >> 1);
        }
        table32[i] = remainder;
      }

    }
    #endregion

    /// <summary>
    /// Reads only the first length bytes, so length must not exceed bytes.Length. The register
    /// starts at 0x6363 and each byte is mixed in as (checksum &gt;&gt; 8) ^ table16[low byte of
    /// checksum ^ byte]; no final inversion is applied, so length 0 returns 0x6363.
    /// </summary>
    public UInt16 ComputeCRC16(byte[] bytes, int length)
    {
      UInt16 checksum = 0x6363;
      for (int i = 0; i < length; ++i)
      {
        var index = (byte)(checksum ^ bytes[i]);
        checksum = (UInt16)((checksum >> 8) ^ table16[index]);
      }
      return checksum;
    }
    /// <summary>
    /// BitConverter uses the machine's byte order, so on little-endian hosts the low byte comes
    /// first.
    /// </summary>
    public byte[] ComputeCRC16Bytes(byte[] bytes, int length)
    {
      return BitConverter.GetBytes(ComputeCRC16(bytes,length));
    }

    /// <summary>
    /// Same scheme as ComputeCRC16 with the register starting at 0xFFFFFFFF and returned with no
    /// final XOR, so length 0 returns 0xFFFFFFFF.
    /// </summary>
    public UInt32 ComputeCRC32(byte[] bytes, int length)
    {
      UInt32 crc = 0xFFFFFFFF;
      for (int i = 0; i < length; i++)
      {
        byte index = (byte)(((crc) & 0xff) ^ bytes[i]);
        crc = ((crc >> 8) ^ table32[index]);
      }
      return crc;
    }
    public byte[] ComputeCRC32Bytes(byte[] bytes, int length)
    {
      return BitConverter.GetBytes(ComputeCRC32(bytes,length));
    }

    /// <summary>
    /// Deciphers exactly the first 8 bytes of indata; any further bytes are ignored.
    /// </summary>
    public byte[] DESDecrypt(byte[] key,byte[] indata)
    {
      byte[] outdata = new byte[8];

      try
      {
        Org.BouncyCastle.Crypto.Engines.DesEngine eng = new Org.BouncyCastle.Crypto.Engines.DesEngine();
        Org.BouncyCastle.Crypto.Parameters.KeyParameter kp = new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key);
        eng.Init(false, kp);
        eng.ProcessBlock(indata, 0, outdata, 0);
        return outdata;

      }

      catch
      {
        throw;
      }
    }

    /// <summary>
    /// Chains 8-byte blocks from a zeroed previous block, with the DES engine in its decrypt
    /// direction in both modes. With send true each input block is XORed with the previous output
    /// block before the cipher step; with send false each block is deciphered, then XORed with the
    /// previous input block, as in CBC decryption. length must be a multiple of 8 and within
    /// indata, otherwise a block access runs past an array and throws.
    /// </summary>
    public byte[] DESNative(bool send, byte [] key, byte[] indata,int length)
    {
      byte[] outdata = new byte[length];
      byte[] prev = new byte[8];
      byte[] input = new byte[8];
      int offset = 0;

      try
      {
        Org.BouncyCastle.Crypto.Engines.DesEngine eng = new Org.BouncyCastle.Crypto.Engines.DesEngine();
        Org.BouncyCastle.Crypto.Parameters.KeyParameter kp = new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key);
        eng.Init(false, kp);

        while (offset < length)
        {
          if (send == true)
          {
            for (int i = 0; i < 8; ++i)
              input[i] = (byte)(indata[offset + i] ^ prev[i]);
            eng.ProcessBlock(input, 0, outdata, offset);
            Array.Copy(outdata, offset, prev, 0, 8);
            offset += 8;
          }
          else 
          {
            eng.ProcessBlock(indata, offset, outdata, offset);
            for (int i = 0; i < 8; ++i)
              outdata[offset + i] ^= prev[i];
            Array.Copy(indata, offset, prev, 0, 8);
            offset+=8;
          }
        }
      }

      catch
      {
        throw;
      }
      return outdata;
    }

    /// <summary>
    /// Drops the second character, appends "CC" and doubles the result: "ABCDEFG" becomes
    /// "ACDEFGCC", then the 16 ASCII bytes "ACDEFGCCACDEFGCC". Since these bytes also serve as the
    /// 16-byte IV, only a 7-character serial number works; one shorter than 2 characters throws
    /// here, outside the callers' try blocks.
    /// </summary>
    private byte[] SerialNumberToKey(string serialNumber)
    {
      ASCIIEncoding asciiEncoding = new ASCIIEncoding();
      string buildKeyStr = serialNumber.Remove(1, 1) + "CC";
      buildKeyStr += buildKeyStr;
      return asciiEncoding.GetBytes(buildKeyStr);
    }

    /// <summary>
    /// Returns 0 and sets decryptedKey to the plaintext as uppercase hex without separators;
    /// returns 1 and leaves decryptedKey unchanged when the cipher throws, for example when
    /// encryptedKey isn't a multiple of 16 bytes.
    /// </summary>
    public int DecryptAESKey(byte[] encryptedKey,string serialNumber, ref string decryptedKey)
    {
      byte[] key = SerialNumberToKey(serialNumber);
      byte[] iv = SerialNumberToKey(serialNumber);
      try
      {
        decryptedKey = BitConverter.ToString(AES128(false, key, iv, encryptedKey,encryptedKey.Length)).Replace("-", "");
        return 0;
      }
      catch
      {
        return 1;
      }
    }
    /// <summary>
    /// Expects decryptedKey as an even-length hex string whose bytes fill whole 16-byte blocks; bad
    /// hex or a bad length returns 1 with encryptedKey unchanged.
    /// </summary>
    public int EncryptAESKey(string decryptedKey, string serialNumber, ref byte[] encryptedKey)
    {
      byte[] key = SerialNumberToKey(serialNumber);
      byte[] iv = SerialNumberToKey(serialNumber);
      try
      {
        encryptedKey = AES128(true, key, iv, StringToByteArray(decryptedKey),StringToByteArray(decryptedKey).Length);
        return 0;
      }
      catch
      {
        return 1;
      }
    }
    /// <summary>
    /// Reads each pair of characters as one hex byte, so "0A1F" gives {0x0A, 0x1F}; an odd length
    /// makes the last Substring throw, as does any non-hex character.
    /// </summary>
    public static byte[] StringToByteArray(string hex)
    {
      return Enumerable.Range(0, hex.Length)
                       .Where(x => x % 2 == 0)
                       .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                       .ToArray();
    }
    /// <summary>
    /// Runs CBC over length bytes in 16-byte steps with no padding; a new engine per call restarts
    /// the chain from iv. length must be a multiple of 16, and the output has that same length.
    /// </summary>
    public byte[] AES128(bool forEncrypt, byte[] key,byte[] iv,byte[] indata,int length)
    {
      byte[] outdata = new byte[length];
      int offset = 0;

      try
      {
        Org.BouncyCastle.Crypto.Engines.AesFastEngine eng = new Org.BouncyCastle.Crypto.Engines.AesFastEngine();
        Org.BouncyCastle.Crypto.Modes.CbcBlockCipher cbcMode = new Org.BouncyCastle.Crypto.Modes.CbcBlockCipher(eng);
        Org.BouncyCastle.Crypto.Parameters.ParametersWithIV piv = new Org.BouncyCastle.Crypto.Parameters.ParametersWithIV(new Org.BouncyCastle.Crypto.Parameters.KeyParameter(key),iv);
        cbcMode.Init(forEncrypt, piv);
        while (offset < length)
        {
          cbcMode.ProcessBlock(indata, offset, outdata, offset);
          offset += 16;
        }
      }
      catch
      {
        throw;
      }
      return outdata;
    }
    // for cmac
    private void LeftShiftOneBit(byte[] input,ref byte[] output)
    {
      // Shifts a 16-byte big-endian value left one bit, walking from the last byte so each byte
      // takes the top bit of the byte after it; the top bit of byte 0 is dropped. If byte 15 is
      // 0x80, it becomes 0x00 and byte 14 gains 0x01. output must already hold 16 bytes.
      byte overflow = 0;
      for (int i = 15; i >= 0; --i)
      {
        output[i] = (byte)(input[i] << 1);
        output[i] |= overflow;
        if ((input[i] & 0x80) == 0)
          overflow = 0;
        else
          overflow = 1;
      }

    }
    /// <summary>
    /// Encrypts a zero block under a zero IV to get L; K1 is L shifted left one bit and K2 is K1
    /// shifted the same way, each with 0x87 XORed into its last byte when the bit shifted out was
    /// set. k1 and k2 must be preallocated 16-byte arrays.
    /// </summary>
    private void GenerateSubkeys(byte[] key,ref byte[] k1,ref byte[] k2)
    {
      byte[] rb = new byte[16];
      byte[] l = new byte[16];
      byte[] iv = new byte[16];
      l = AES128(true, key, iv, rb, 16);
      if ((l[0] & 0x80) == 0)
      {
        LeftShiftOneBit(l, ref k1);
      }
      else
      {
        LeftShiftOneBit(l, ref k1);
        k1[15] ^= 0x87;
      }
      if ((k1[0] & 0x80) == 0)
      {
        LeftShiftOneBit(k1, ref k2);
      }
      else
      {
        LeftShiftOneBit(k1, ref k2);
        k2[15] ^= 0x87;
      }
    }
    /// <summary>
    /// Pads and encrypts indata from offset for length bytes, and returns the last 16-byte CBC
    /// block as the MAC; key is used for both the subkeys and the MAC pass, while iv applies only
    /// to the MAC pass.
    /// </summary>
    public byte[] CalculateCMAC(byte[] key,byte[] iv,byte[] indata,int offset,int length)
    {
      byte[] k1 = new byte[16];
      byte[] k2 = new byte[16];
      byte[] mac = new byte[16];
      byte[] data = null;
      int blocks = 0;
      int current = 0;
      int tempInt = 0;
      bool complete = false;
      GenerateSubkeys(key, ref k1, ref k2);
      // Rounds up to whole blocks, at least one: length 20 gives 2 blocks with padding, length 32
      // gives 2 full blocks, and length 0 gives one block made only of padding.
      blocks = (length + 15) / 16;
      if (blocks == 0)
      {
        blocks = 1;
        complete = false;
      }
      else if (length % 16 == 0)
        complete = true;
      else
        complete = false;
      byte[] mData = new byte[blocks * 16];
      Array.Copy(indata, offset, mData, 0, length);
      // A full last block is XORed with K1 as it stands; otherwise 0x80 follows the data, zeros
      // fill the rest, and the last block is XORed with K2. For length 20 the 32-byte buffer gets
      // 0x80 at index 20 and K2 over bytes 16 to 31.
      if (complete == true)
      {
        tempInt = (blocks-1) * 16;
        for (current = 0; current < 16; ++current)
          mData[tempInt++] ^= k1[current];
      }
      else
      {
        tempInt = length;
        mData[tempInt++] = 0x80;
        while(tempInt < mData.Length)
          mData[tempInt++] = 0;
        tempInt = mData.Length - 16;
        for (current = 0; current < 16; ++current)
          mData[tempInt++] ^= k2[current];
      }
      // Only the final CBC block depends on every input block, so it alone is kept as the MAC.
      data = AES128(true, key, iv, mData, mData.Length);
      tempInt = data.Length - 16;
      for (current = 0; current < 16; ++current)
        mac[current] = data[tempInt++];
      return mac;
    }


  }
}
