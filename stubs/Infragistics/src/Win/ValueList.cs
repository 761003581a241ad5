// Stand-in for Infragistics.Win.ValueList: the list of (data value, display text) items a grid column offers in
// its drop-down, and the item last picked in it.
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win
{
    public enum ValueListSortStyle { None, Ascending, Descending }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return DisplayText ?? (DataValue == null ? string.Empty : DataValue.ToString());
        }
    }

    public class ValueListItemsCollection : IEnumerable
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        private readonly ValueList owner;

        internal ValueListItemsCollection(ValueList owner)
        {
            this.owner = owner;
        }

        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            items.Add(item);
            if (owner.SortStyle != ValueListSortStyle.None)
            {
                items.Sort((a, b) => string.Compare(a.ToString(), b.ToString(), System.StringComparison.CurrentCulture));
                if (owner.SortStyle == ValueListSortStyle.Descending)
                    items.Reverse();
            }
            return item;
        }

        public void Remove(ValueListItem item)
        {
            items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public void Clear()
        {
            items.Clear();
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ValueList
    {
        private readonly ValueListItemsCollection valueListItems;
        private readonly Appearance appearance = new Appearance();

        public ValueList()
        {
            valueListItems = new ValueListItemsCollection(this);
            SelectedItemIndex = -1;
        }

        public ValueListItemsCollection ValueListItems { get { return valueListItems; } }
        public ValueListSortStyle SortStyle { get; set; }
        public Appearance Appearance { get { return appearance; } }

        /// <summary>The index of the item last picked from the list (-1 for none).</summary>
        public int SelectedItemIndex { get; set; }

        public object GetValue(int index)
        {
            return index >= 0 && index < valueListItems.Count ? valueListItems[index].DataValue : null;
        }

        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (ValueListItem item in valueListItems)
                if (object.Equals(item.DataValue, dataValue))
                    return item;
            return null;
        }

        /// <summary>The item whose text is shown, found by its display text or data value.</summary>
        internal int IndexOfText(object value)
        {
            for (int i = 0; i < valueListItems.Count; i++)
                if (object.Equals(valueListItems[i].DataValue, value) || (value != null && valueListItems[i].ToString() == value.ToString()))
                    return i;
            return -1;
        }
    }
}
