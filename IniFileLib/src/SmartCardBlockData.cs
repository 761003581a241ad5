/*
 * Plain data for one block of a smart card sector: number, field name, operation and source kinds,
 * a data string with its length, and nested format fields.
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
    public class SmartCardBlockData
    {
        public int number;
        public string field = "";
        public SmartCardTemplates.OperationTypes operation;
        public SmartCardTemplates.BlockSource source;
        public string data = "";
        public int length;
        /// <summary>
        /// No constructor creates this list, so it stays null until assigned.
        /// </summary>
        public List<SmartCardCardFormatBlockData> formatFields;
    }
}
