namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary><para>it's implemented by PartitionTable, but it's defined on C# because it's case-insensitive--and PartitionTable belongs to PascalName database table group.</para></summary>
    public interface ICustomerStringsOwner : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>return CultureInfos according to a list of languages supported by the system--which is defined in constants file.</para></summary>
        System.Collections.Generic.IEnumerable<System.Globalization.CultureInfo> GetSelectedCultures();
        
        /// <summary><para>it doesn't only check if the language is supported by the system--that is, Presence is anabled. it also checks that this language--even if it is supported by the system--is available in this partition</para></summary>
        bool IsLanguageSelected(System.Globalization.CultureInfo culture);
        
        /// <summary><para>return false if the passed culture is included in SUPPORTED_LANGUAGES but no records exist in the partition table</para></summary>
        bool IsLanguageCustomized(System.Globalization.CultureInfo culture);
        
        /// <summary><para>show the passed culture as available in our partition, and therefore it is synchronized.</para></summary>
        void SetLanguageSelected(System.Globalization.CultureInfo culture, bool isSelected);
        
        /// <summary><para>return the default value is passed-in as part of the argument</para></summary>
        string GetTranslatedString(System.Globalization.CultureInfo culture, string resourceID, string defaultValue = default(string));
        
        /// <summary><para>for updating or inserting the values for the customer strings table, and resource file name. the former will be created if they are missing based on whether the resource file is accessible</para></summary>
        void SetTranslatedString(System.Globalization.CultureInfo culture, string resourceID, string translatedString);
    }
}
