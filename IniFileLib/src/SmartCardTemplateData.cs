/*
 * Gathers what a smart card template holds: name, attributes, MAD and CSN settings, confirm and
 * ignoreLength flags, a sector list and an ISmartCardTemplate object. A second group keeps current
 * and new values side by side for the MAD keys and for five named keys, each key string paired
 * with an int state. Key numbers, AID, format and file-list settings follow. Sectors nest
 * SmartCardSectorData, then SmartCardBlockData, and SmartCardNameData points back to this type.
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
    public class SmartCardTemplateData
    {
        public string name = "";
        public SmartCardTemplates.SmartcardAttributes attributes;
        public bool pgmMad;
        public string csn = "";
        public string csnData = "";
        public bool confirm;
        public bool ignoreLength;
        /// <summary>
        /// Null until assigned, as is the files list below.
        /// </summary>
        public List<SmartCardSectorData> sectors;
        public ISmartCardTemplate dataObject;
        //EV1 Data Start
        public string madReadKey = "";
        public string madWriteKey = "";
        public string newMadReadKey = "";
        public string newMadWriteKey = "";
        public int currentAPPVKNo;
        public int newAPPVKNo;
        public string currentCMK = "";
        public string currentAPPMK = "";
        public string currentAPPVK = "";
        public string currentOCPSK = "";
        public string currentGMAK = "";
        /// <summary>
        /// Each current key string has a State int of the same name, and the new group mirrors it.
        /// Keep all four sets in step when adding or removing a key.
        /// </summary>
        public int currentCMKState;
        public int currentAPPMKState;
        public int currentAPPVKState;
        public int currentOCPSKState;
        public int currentGMAKState;
        public string newCMK = "";
        public string newAPPMK = "";
        public string newAPPVK = "";
        public string newOCPSK = "";
        public string newGMAK = "";
        public int newCMKState;
        public int newAPPMKState;
        public int newAPPVKState;
        public int newOCPSKState;
        public int newGMAKState;
        public bool useThreeKey;
        public bool useDefaultAID;
        public string EV1AID = "";
        public bool formatCard;
        /// <summary>
        /// Entries reuse the format-field layout of SmartCardCardFormatBlockData, not sector and
        /// block nesting.
        /// </summary>
        public List<SmartCardFile> files;
        //EV1 Data End
    }
}
