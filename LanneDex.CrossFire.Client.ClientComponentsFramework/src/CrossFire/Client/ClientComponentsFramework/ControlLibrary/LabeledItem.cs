namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// An entry of a list or combo box: shows its label, holds its data. Two entries are equal when their data are,
    /// and an entry equals a plain value equal to its data, so that an entry made from a value (with no label), or
    /// the value itself, selects the listed entry holding that value.
    /// </summary>
    public class LabeledItem
    {
        public LabeledItem(string label, object itemData)
        {
            this.ItemLabel = label;
            this.ItemData = itemData;
        }

        public string ItemLabel { get; private set; }

        public object ItemData { get; private set; }

        /// <summary>
        /// One entry per member of an enum, labelled with the member's translated name (the name itself where
        /// no translation is found).
        /// </summary>
        public static IEnumerable<LabeledItem> GetItems(Type enumType)
        {
            foreach (object value in Enum.GetValues(enumType))
            {
                string name = Enum.GetName(enumType, value);
                yield return new LabeledItem(CoreUtilities.GetTranslatedEnumValue(enumType, name) ?? name, value);
            }
        }

        public override string ToString()
        {
            return this.ItemLabel ?? (this.ItemData == null ? string.Empty : this.ItemData.ToString());
        }

        public override bool Equals(object obj)
        {
            LabeledItem other = obj as LabeledItem;
            return obj != null && object.Equals(this.ItemData, other != null ? other.ItemData : obj);
        }

        public override int GetHashCode()
        {
            return this.ItemData == null ? 0 : this.ItemData.GetHashCode();
        }
    }
}
