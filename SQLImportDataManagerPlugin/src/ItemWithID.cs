using System.Windows.Forms;

namespace DataManagerBase
{
    /// <summary>
    /// A combo box entry that shows a name and carries the record's id as text.
    /// </summary>
    public class ItemWithID
    {
        public string Name { get; set; }
        public string ID { get; set; }

        public ItemWithID(string sName, string sID)
        {
            Name = sName;
            ID = sID;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Selects the entry of cbo whose ID is iID. When none has it, bClearIfNotFound clears the
        /// selection; otherwise the current selection stays.
        /// </summary>
        public static void SetComboEntry(ref ComboBox cbo, int iID, bool bClearIfNotFound)
        {
            string sID = iID.ToString();
            for (int i = 0; i < cbo.Items.Count; i++)
            {
                if (cbo.Items[i] is ItemWithID item && item.ID == sID)
                {
                    cbo.SelectedIndex = i;
                    return;
                }
            }
            if (bClearIfNotFound)
                cbo.SelectedIndex = -1;
        }

        /// <summary>The id of cbo's selected entry, or iDefault when none is selected or its id is no number.</summary>
        public static int GetComboIDValue(ComboBox cbo, int iDefault)
        {
            return cbo.SelectedItem is ItemWithID item && int.TryParse(item.ID, out int iID) ? iID : iDefault;
        }
    }
}
