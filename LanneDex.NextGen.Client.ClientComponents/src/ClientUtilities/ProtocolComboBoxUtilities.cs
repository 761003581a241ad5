/*
 * Fills a protocol combo box with one item per given com board protocol, each pairing the enum
 * value with a translated display name. SetUpProtocolComboBox binds the item array so the box
 * shows Name and reports Protocol as the selected value.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Windows.Forms;
using ComboBox = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;

namespace LanneDex.NextGen.Client.ClientComponents.ClientUtilities
{
    public class ProtocolComboBoxUtilities
    {
        public class ComPortProtocolComboBoxItem
        {
            public string Name { get; set; }
            public iStarComBoardProtocol Protocol { get; set; }

            public ComPortProtocolComboBoxItem(iStarComBoardProtocol protocol)
            {
                this.Protocol = protocol;
                // The resource key is the enum type name, an underscore and the value, for example
                // "iStarComBoardProtocol_Magnum", looked up under iStarController.
                this.Name = CoreUtilities.GetTranslatedStringFromResourceId(typeof(iStarController), typeof(iStarComBoardProtocol).Name + "_" + protocol.ToString());
            }
            /// <summary>
            /// Returning Name keeps the translated text visible wherever the item is shown without
            /// DisplayMember.
            /// </summary>
            public override string ToString()
            {
                return this.Name;
            }
        }
        public static void SetUpProtocolComboBox(ComboBox box, iStarComBoardProtocol[] protocols)
        {
            box.DisplayMember = "Name";
            box.ValueMember = "Protocol";
            box.Items.Clear();

            ComPortProtocolComboBoxItem[] values = new ComPortProtocolComboBoxItem[0];

            // One slot per protocol, in the given order; an empty protocols array binds an empty
            // list.
            Array.Resize(ref values, protocols.Length);

            for (int i = 0; i < protocols.Length; i++)
            {
                values[i] = new ComPortProtocolComboBoxItem(protocols[i]);
            }
            box.DataSource = values;
        }
    }
}
