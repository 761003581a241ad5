using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;

namespace SmartCardLib
{
    /// <summary>
    /// Represents a sequential collection of bits that can be accessed at either end
    /// </summary>
    /// <remarks>
    /// This class has a non-standard constructor that accepts an array of bytes as an initial value.
    /// It also has a method to convert the current collection to a byte array.
    /// </remarks>
    class BitDeque : LinkedList<bool>
    {
        /// <summary>
        /// Creates an instance of BitDeque from a byte array
        /// </summary>
        /// <param name="bytes">An array of bytes used as the initial collection</param>
        /// <remarks>
        /// Use ToByteArray to go in the other direction
        /// </remarks>
        public BitDeque(byte[] bytes)
        {
            //Convert each byte in the array to a sequence of eight bits.
            //We'll iterate forward through the array, but want each byte
            //in reverse order.
            foreach (var b in bytes)
            {
                // Bits are queued most significant first, so byte 0xA0 yields
                // true,false,true,false,false,false,false,false.
                for (int i = 7; i >= 0; i--)
                {
                    int bitMask = 1 << i;
                    AddLast((b & bitMask) > 0);
                }
            }

        }
        /// <summary>
        /// Shifts all bits in the collection to the left 
        /// </summary>
        /// <param name="count">The number of times the operation is to be repeated</param>
        /// <remarks>
        /// Each left shift operation removes the first bit
        /// in the collection and appends a zero-bit to the end.
        /// </remarks>
        public void ShiftLeft(int count)
        {
            // The count of bits stays fixed: each shift removes one bit and adds one, so
            // ToByteArray keeps the same length.
            while (count-- > 0)
            {
                RemoveFirst();
                AddLast(false);
            }
        }
        
        /// <summary>
        /// Shifts all bits in the collection to the right
        /// </summary>
        /// <param name="count">The number of times the operation is to be repeated</param>
        /// <remarks>
        /// Each right shift operation prepends a zero-bit to 
        /// the start of the collection and removes the last bit.
        /// </remarks>
        public void ShiftRight(int count)
        {
            while (count-- > 0)
            {
                AddFirst(false);
                RemoveLast();
            }
        }

        /// <summary>
        /// Creates an array of bytes corresponding to the current collection
        /// </summary>
        /// <returns>Array of bytes</returns>
        /// <remarks>
        /// Use the non-standard constructor to go in the other direction
        /// </remarks>
        public byte[] ToByteArray()
        {
            // A partial final byte is rounded up; 12 bits give 2 bytes, with the bits packed
            // toward the end of the array, so leading bits of the first byte become zero.
            int byteCount = (int)Math.Ceiling(this.Count / (double)8);   //Determine the number of bytes needed to contain the collection
            var ret = new byte[byteCount];  //Create an array to hold the values

            int ixBit = 0;  //Iterates through the bits in the collection
            
            // Consumes the collection: after this call the deque is empty.
            while (this.Count > 0)
            {
                bool? b = Last.Value;      //Remove the last bit in the collection
                this.RemoveLast();

                int ixByte = ixBit % 8; 
                // Bits are taken from the end, filling the last byte from its low bit upward,
                // which reverses the constructor for whole bytes.
                int ixTargetByte = byteCount - 1 - (ixBit / 8);

                //If the bit is TRUE then add it to the byte array
                if (b == true)
                    ret[ixTargetByte] = (byte)(ret[ixTargetByte] | (1 << ixByte));

                ixBit++;
            }

            return ret;

        }
    }
}
