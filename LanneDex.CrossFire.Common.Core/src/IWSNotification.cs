using System.Globalization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// CoreObject that can be createed from an INotifier, and a notification built from the interface
	/// </summary>
	[XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
	public interface IWSNotification
	{
		/// <summary>
		/// Method builds a notification of type WSNotification from the interface.
		/// </summary>
		WSNotification ExtractWSNotification(INotifier sender, CultureInfo culture);
	}
}
