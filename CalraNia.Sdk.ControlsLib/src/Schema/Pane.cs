using System.Xml.Serialization;

namespace CalraNia.Sdk.ControlsLib.Schema
{
	/// <summary>
	/// One pane of a layout, named by its Id attribute.
	/// </summary>
	public class Pane
	{
		[XmlAttribute]
		public uint Id { get; set; }
	}
}
