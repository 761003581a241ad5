/*
 * Holds one card-format field as public fields: name, type, start, length, complement flag, parity
 * range, parity mask and data, with no logic.
 */
using System;
using System.Collections;


namespace IniFileLib
{
    public class CardFormatFieldData
    {
        public string name = "";
        public int type;
        public int start;
        public int length;
        public Boolean complement;
        public int parityStart;
        public int parityLength;
        public string data;
        public BitArray parityMask;

    }
}
