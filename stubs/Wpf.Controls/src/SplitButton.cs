// Stand-in for Wpf.Controls.SplitButton (the Wpf.SplitButton library, which no registry here serves),
// written from 029's playback toolbar: only what it uses.
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Wpf.Controls
{
	/// <summary>
	/// A button with a drop-down of menu items: a click runs the button's own action, and its items
	/// (the MenuItems written inside it) open on a right click or the menu key. Content sets
	/// what the button shows.
	/// </summary>
	[ContentProperty("Items")]
	public class SplitButton : Button
	{
		private readonly ObservableCollection<object> _items = new ObservableCollection<object>();

		public SplitButton()
		{
			_items.CollectionChanged += (sender, e) =>
			{
				if (_items.Count > 0 && ContextMenu == null)
				{
					ContextMenu = new ContextMenu { ItemsSource = _items };
				}
			};
		}

		/// <summary>
		/// The drop-down's items.
		/// </summary>
		public ObservableCollection<object> Items
		{
			get { return _items; }
		}
	}
}
