using System.Xml.Serialization;

namespace CalraNia.Sdk.ControlsLib.Schema
{
	/// <summary>
	/// A pane layout as the layout XML gives it (urn:VideoLayoutSchema): its panes.
	/// </summary>
	[XmlRoot("Layout", Namespace = "urn:VideoLayoutSchema")]
	public class Layout
	{
		[XmlElement("Pane")]
		public Pane[] Pane { get; set; }
	}
}
