using System.Xml.Serialization;

namespace CrossfireClient
{
    /// <summary>
    /// The map conversion log ('MapConversionData.log'), read with XmlSerializerHelper: one entry per
    /// legacy map, with the unified map it was converted to.
    /// </summary>
    [XmlRoot("CCureMaps")]
    public class CCureMaps
    {
        [XmlElement("CCureMap")]
        public CCureMapsCCureMap[] CCureMap { get; set; } = new CCureMapsCCureMap[0];
    }
}
