/*
 * Lets the user choose whether rejects of one card type are shown for the door only or shown
 * everywhere. The caller sets CardType and Mode, shows the form, then reads Mode if the result is
 * OK. Only the OK tool strip button sets an OK result; every other close leaves Cancel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using LanneDex.NextGen.Client.ClientComponents.DoorComponent;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class Reject_Options : Form
    {
        public Reject_Options()
        {
            InitializeComponent();
            // Preset to Cancel so that closing by the title bar reports Cancel.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sets the card type for the custom Reject Form. 
        /// </summary>
        internal string CardType
        {
            set
            {
                string CardTypeName = value;
                LanneDex.CrossFire.Common.DataServiceLayer.ITypeCollectionItem LogBaseType = LanneDex.CrossFire.Common.LogMessageFormats.JournalFormatObjects.LogTypeBases.GetInstanceFromName(CardTypeName);
                // If the name is not found as a log type, the raw value is shown as given.
                if (LogBaseType != null)
                    CardTypeName = LogBaseType.DisplayName(CultureInfo.CurrentCulture);
                // Prefixes the current title, so setting this twice repeats the prefix.
                Text = CardTypeName + " " + Text;
                textBoxDoorOnly.Text = String.Format(Properties.Resources.ActivityViewCustomRejectAdmitDoorOnly, CardTypeName);
                textBoxShowAll.Text = String.Format(Properties.Resources.ActivityViewCustomRejectAdmitShowAll, CardTypeName);
            }
        }

        /// <summary>
        /// Sets the mode of the Reject
        /// </summary>
        internal string Mode
        {
            get
            {
                if (radioButtonShowALL.Checked)
                    return "ShowALL";
                else
                    return "DoorOnly";
            }

            set
            {
                // Case-insensitive: "showall" selects show-all, and any other text selects
                // door-only.
                if (value.ToUpper().Equals("SHOWALL"))
                    radioButtonDoorOnly.Checked = false;
                else
                    radioButtonDoorOnly.Checked = true;

                // Sets the other button explicitly so the two always differ.
                radioButtonShowALL.Checked = !radioButtonDoorOnly.Checked;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Closes without changing DialogResult, so the result stays Cancel.
            this.Close();
        }    
    }
}
