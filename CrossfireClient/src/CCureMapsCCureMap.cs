using System.Xml.Serialization;

namespace CrossfireClient
{
    /// <summary>
    /// One legacy map of the conversion log: its GUID, how far its conversion got
    /// (CCureMap.TypeConversionStatus) and the unified map made from it.
    /// </summary>
    public class CCureMapsCCureMap
    {
        [XmlAttribute]
        public string GUID { get; set; }

        [XmlAttribute]
        public int conversionStatus { get; set; }

        [XmlAttribute]
        public int convertedMapObjectID { get; set; }

        [XmlAttribute]
        public string convertedMapGuid { get; set; }
    }
}
