/*
 * Wraps a cSettingsVariables instance for data-contract serialization; GetSettingsVariables
 * rebuilds its typed UDF views through LoadUDFs before handing the instance back.
 */
namespace XPressEntry
{
    using System.Runtime.Serialization;

    [DataContract]
    public class SettingsData
    {
        [DataMember]
        private cSettingsVariables SettingsVariables;
        
        public cSettingsVariables GetSettingsVariables()
        {
            this.SettingsVariables.LoadUDFs();

            return this.SettingsVariables;
        }
        
        public SettingsData()
        {
        }
        
        public SettingsData(cSettingsVariables settings)
        {
            this.SettingsVariables = settings;
        }
    }
}
