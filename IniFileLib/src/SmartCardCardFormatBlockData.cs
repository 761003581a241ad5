/*
 * Plain data for one format field inside a block: position and length, a complement flag, and a
 * parity range with its own bit mask, alongside operation, source, type and data.
 */
using System.Collections;
using System.Windows.Forms;
using IniFileLib;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace IniFileLib
{
    public class SmartCardCardFormatBlockData
    {
        public int number;
        public string field = "";
        public SmartCardTemplates.OperationTypes operation;
        public SmartCardTemplates.BlockSource source;
        public int type;
        public int start;
        public int length;
        public bool complement;
        public int parityStart;
        public int parityLength;
        /// <summary>
        /// Created nowhere in this class, so it is null until a caller assigns a BitArray.
        /// </summary>
        public BitArray parityMask;
        public string data = "";
    }
}
