/*
 * Holds one imported property as a name and an untyped value; both fields stay null unless set or
 * passed to the constructor.
 */
namespace LanneDex.CrossFire.Common.Objects
{
	public class PropertyItem
	{
		private string _itemName;
		private object _itemValue;

		public PropertyItem()
		{
		}

		public string ItemName
		{
			get { return _itemName; }
			set { _itemName = value; }
		}

		public object ItemValue
		{
			get { return _itemValue; }
			set { _itemValue = value; }
		}

		public PropertyItem(string name, object value)
		{
			_itemName = name;
			_itemValue = value;
		}
	}
}
