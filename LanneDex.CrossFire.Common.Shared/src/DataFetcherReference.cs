using System;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Names the data a fetcher delivers: the primary object type, the fetcher class that reads it
    /// and the tag handed to that fetcher. The types are held as full names.
    /// </summary>
    [Serializable]
    public class DataFetcherReference : IDataFetcherReference
    {
        public DataFetcherReference()
        {
        }

        public DataFetcherReference(string primaryObjectType, string dataFetcherType, object dataFetcherTag)
        {
            PrimaryObjectType = primaryObjectType;
            DataFetcherType = dataFetcherType;
            DataFetcherTag = dataFetcherTag;
        }

        public DataFetcherReference(IDataFetcherReference src)
            : this(src.PrimaryObjectType, src.DataFetcherType, src.DataFetcherTag)
        {
        }

        [XmlAttribute]
        public string PrimaryObjectType { get; set; }

        [XmlAttribute]
        public string DataFetcherType { get; set; }

        public object DataFetcherTag { get; set; }
    }
}
