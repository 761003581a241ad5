using System;
using System.Collections.Generic;
using System.Globalization;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

using CommandLine;


namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Creates DataDescriptors for a primary type. Check IsTypeSupported first, because the other
    /// methods take the same type.
    /// </summary>
    public interface IDataDescriptorFactory
    {
        bool IsTypeSupported(Type primaryObjectType);
        DataDescriptor CreateDefaultDescriptor(Type primaryObjectType);
        DataDescriptor CreateDescriptor(IDataFetcherReference fetcherReference);
        ICollection<DataDescriptor> CreateDescriptors(Type primaryObjectType);
        DataDescriptor UpdateDescriptor(DataDescriptor descriptor);
    }

    /// <summary>
    /// Binary and XML encodings are parallel. Each Decode must accept what the matching Encode
    /// produced.
    /// </summary>
    public interface IDataDescriptorSerializer
    {
        byte[] EncodeDescriptor(DataDescriptor descriptor);
        DataDescriptor DecodeDescriptor(byte[] encodedDescriptor);
        byte[] EncodeDescriptors(ICollection<DataDescriptor> descriptors);
        ICollection<DataDescriptor> DecodeDescriptors(byte[] encodedDescriptors);

        string XmlEncodeDescriptor(DataDescriptor descriptor);
        DataDescriptor XmlDecodeDescriptor(string encodedDescriptor);
        string XmlEncodeDescriptors(ICollection<DataDescriptor> descriptors);
        ICollection<DataDescriptor> XmlDecodeDescriptors(string encodedDescriptors);
    }

    /// <summary>
    /// Concrete implementation uses a DataDescriptorMetaTypeBuilder to specify the composition of a DataDescriptor.
    /// The data descriptor describes data source associated with it, i.e. it contains information about which data is
    /// requested. A data descriptor is used by consumers of a data source and can be associated with the data source later. A 
    /// data descriptor can not be changed after created. A DataDescriptor contains a list of metadata attributes which are
    /// specified by its metatype.
    /// </summary>
    public interface IDataFetcher : IDataDescriptorFactory, IDisposable
    {
        /// <summary>
        /// Fetchers also serve as descriptor factories and are disposable, so callers must dispose
        /// them.
        /// </summary>
        string GetFetcherLabel(IDataFetcherReference fetcherReference);

        /// <summary>
        /// Fetches a limited number of data set rows from a data descriptor. May also fetches its parent data sources.
        /// If the number is zero, all matching rows will be fetched.
        /// </summary>
        DataSource FetchSampleData(DataDescriptor descriptor, CultureInfo culture, int fetchingLimit);
        
        /// <summary>
        /// Fetches a limited number of data set rows from an array of data descriptors. May also fetches their parent data sources. Invoke
        /// is equivalent to calling the method for each of the descriptors in the array. Each of the descriptors will need to fetch
        /// necessary parent data sources, i.e. events fired by fetchers will be the same as when calling single instance method for a 
        /// single descriptor.
        /// If the number is zero, all matching rows will be fetched.
        /// </summary>
        ICollection<DataSource> FetchSampleData(ICollection<DataDescriptor> descriptors, CultureInfo culture, int fetchLimit);
        
        /// <summary>
        /// Fetches the data set rows from a data descriptor. May also fetches its parent data sources.
        /// </summary>
        DataSource FetchData(DataDescriptor descriptor, CultureInfo culture, QueryExpression query, DataFetchingOptions options);
        
        /// <summary>
        /// Fetches the data set rows from an array of data descriptors. May also fetches their parent data sources. Invoke
        /// is equivalent to calling the method for each of the descriptors in the array. Each of the descriptors will need to fetch
        /// necessary parent data sources, i.e. events fired by fetchers will be the same as when calling single instance method for a 
        /// single descriptor.
        /// </summary>
        ICollection<DataSource> FetchData(ICollection<DataDescriptor> descriptors, CultureInfo culture, ICollection<QueryExpression> queries, DataFetchingOptions options);
    }

    /// <summary>
    /// Flags are powers of two so they can be combined. None is 0, and DefaultOptions is 1 | 2 = 3.
    /// </summary>
    [Flags]
    public enum DataFetchingOptions
    {
        None,
        TranslateEnumValues = 1,
        ApplyRelations = 2,
        ApplyCriteriaToChildTables = 4,
        InvariantFormatting = 8,
        DefaultOptions = TranslateEnumValues | ApplyRelations,
        // members used by callers across the parts, added after the original ones
        RawData = 0x10,
        SkipObjectConstruction = 0x20,
        IgnoreAccessZoneRestrictions = 0x40,
        IgnoreTransaction = 0x80,
        SuppressRelationsFromSchema = 0x100,
        IncludeContainer = 0x200,
        IncludeAggregate = 0x400,
        Template = 0x800,
        Selector = 0x1000,
        LoadAllChildren = 0x2000,
        NoIndirectChildrenSelection = 0x4000,
        IncludeExtendedSelectionOptions = 0x8000,
        IncludeRowVersions = 0x10000,
        NoLockCollection = 0x20000,
    }

}
