/*
 * Holds one named file entry of a card template. Besides its name and number, it repeats the
 * format-field layout (type, start, length, complement, parity range) and carries its own list of
 * format fields.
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
    public class SmartCardFile
    {
        public string name = "";
        public int number;
        //EV1 Data Start
        public string field = "";
        public SmartCardTemplates.OperationTypes operation;
        public SmartCardTemplates.BlockSource source;
        public string data = "";
        public int type;
        public int start;
        public int length;
        public bool complement;
        public int parityStart;
        public int parityLength;
        /// <summary>
        /// Unlike SmartCardCardFormatBlockData, there is no parity mask here. The list is null
        /// until a caller assigns one.
        /// </summary>
        public List<SmartCardCardFormatBlockData> formatFields;
        //EV1 Data End
    }
}
