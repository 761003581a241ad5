/*
 * Pairs a template name and its attributes with the full SmartCardTemplateData it refers to. The
 * data field stays null until set.
 */
using System.Windows.Forms;
using IniFileLib;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

namespace IniFileLib
{
    public class SmartCardNameData
    {
        public string name = "";
        public SmartCardTemplates.SmartcardAttributes attributes;
        public SmartCardTemplateData data;
    }
}
