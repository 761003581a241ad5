using System.ComponentModel;
using System.Windows;
using System.Windows.Data;

namespace CalraNia.Sdk.ControlsLib.Common
{
	/// <summary>
	/// Holds a data source whose property, named by the path, drives a dependency property of a control
	/// (for example a button's IsEnabled through the path "Boolean"): setting Source.Boolean sets the
	/// control's property. The source starts with the control's current value, so binding changes nothing.
	/// </summary>
	public class DataBinding
	{
		public DataBinding(string path, DependencyProperty property, FrameworkElement target)
		{
			Source = new BindingSource();
			object current = target.GetValue(property);
			if (current is bool)
			{
				Source.Boolean = (bool)current;
			}
			target.SetBinding(property, new Binding(path) { Source = Source, Mode = BindingMode.OneWay });
		}

		/// <summary>
		/// The bound data source.
		/// </summary>
		public BindingSource Source { get; private set; }

		/// <summary>
		/// The data source: one property for each value type that a binding's path names.
		/// </summary>
		public class BindingSource : INotifyPropertyChanged
		{
			private bool _boolean;

			public event PropertyChangedEventHandler PropertyChanged;

			public bool Boolean
			{
				get { return _boolean; }
				set
				{
					_boolean = value;
					PropertyChangedEventHandler handler = PropertyChanged;
					if (handler != null)
					{
						handler(this, new PropertyChangedEventArgs("Boolean"));
					}
				}
			}
		}
	}
}
