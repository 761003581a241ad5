/*
 * Holds one card sector's settings: each pgm flag stands beside the AID, read key or write key
 * string it goes with. Frame and PIN flags and the sector's block list follow.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IniFileLib;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace IniFileLib
{
    public class SmartCardSectorData
    {
        public int number;
        public string label = "";
        public bool pgmAID;
        public string aid = "";
        public bool pgmRead;
        public string readKey = "";
        public bool pgmWrite;
        public string writeKey = "";
        public bool smartFrame;
        public bool smartPIN;
        /// <summary>
        /// Null until assigned; each entry is a SmartCardBlockData, which can nest further format
        /// fields.
        /// </summary>
        public List<SmartCardBlockData> blocks;
        //EV1 Data Start
        public string newReadKey = "";
        public string newWriteKey = "";
        //EV1 Data End
    }
}
