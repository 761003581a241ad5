using System.Runtime.Serialization;

namespace Ralvaria.Models
{
    [DataContract]
    public class BaseDataDependency
    {
        //field_to_map : The field or property of 'data' that receives the id of the owning object when mapped.
        //data : The data object currently being mapped.
        //table : Unused.
        [DataMember] public string field_to_map;
        [DataMember] public BaseData data;

        public BaseDataDependency()
        {

        }

        /// <summary>
        /// The table argument is accepted but never stored.
        /// </summary>
        public BaseDataDependency(string field, BaseData bd, string table = "")
        {
            field_to_map = field;
            data = bd;
        }
    }
}
