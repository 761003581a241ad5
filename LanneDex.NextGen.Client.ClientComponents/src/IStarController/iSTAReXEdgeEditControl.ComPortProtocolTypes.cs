using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
	/// <summary>
	/// Subclass of the iSTAR EditControl that handles the specific iStarExtra E controller edit controls.
	/// </summary>
	public partial class iSTAReXEdgeEditControl : iSTAREditControlBase
	{
        /// <summary>
        /// class to store the combo box items for the comm port and protocol settings
        /// </summary>
        private class ComPortProtocolComboBoxItem
        {
            private string _name;
            /// <summary>
            /// name to display
            /// </summary>
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }
            private CommPortProtocols _protocol;
            /// <summary>
            /// protocol associated with the selection
            /// </summary>
            public CommPortProtocols Protocol
            {
                get { return _protocol; }
                // The protocol can be changed after the item is in a list; the displayed name
                // stays the same.
                set { _protocol = value; }
            }
            /// <summary>
            /// default constructor
            /// </summary>
            public ComPortProtocolComboBoxItem(string Name, CommPortProtocols t)
            {
                // Nothing checks the name here, so a null or duplicate name is stored as given;
                // two entries with the same name can still differ by Protocol.
                _name = Name;
                _protocol = t;
            }
            /// <summary>
            /// to string override, to show "item.Name"
            /// </summary>
            public override string ToString()
            {
                // A ComboBox with no DisplayMember shows each item through ToString, so this is
                // the text the user sees; a null name shows as an empty entry.
                return _name;
            }
        }
        /// <summary>
        /// used to distinguish the protocols for the settings in the edit controls. 
        /// </summary>
        private enum CommPortProtocols
        {
            /// <summary>
            /// RM is the first member and so has value 0, the default for an uninitialised
            /// CommPortProtocols field or a cast from 0.
            /// </summary>
            RM,
            SCHLAGE_WIRELESS
        }
	}
}
