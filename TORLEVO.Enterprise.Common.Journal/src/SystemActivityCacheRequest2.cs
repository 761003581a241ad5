using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity cache request
    /// </summary>
    public class SystemActivityCacheRequest2 : SystemActivityCacheRequest
    {
        /// <summary>
        /// Constructs an instance of the SystemActivityCacheRequest2 class
        /// </summary>
        public SystemActivityCacheRequest2()
        { 
        }

        /// <summary>
        /// Builds the same four values as the base constructor. Only the message id, the format key
        /// and the default text differ, which marks the entry as an update rather than a removal.
        /// </summary>
        public SystemActivityCacheRequest2(string taskType, DataServiceObject applicationServer, DataServiceObject operatorObject, DataServiceObject target)
            : base(taskType, applicationServer, operatorObject, target)
        {
        }

        /// <summary>
        /// Label used in journal table[MessageId] column - reflects MessageId enumeration in derived classes
        /// </summary>
        public override int MessageId
        {
            // Id 2 tells this update entry apart from the base class's removal entry, which uses
            // id 1.
            get { return 2; }
        }

        /// <summary>
        /// Looked up in RTE to get translated version of string, 
        /// ie "SystemActivitySQL_1".        
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityCacheRequest_2"; }
        }

        /// <summary>
        /// If the format format is not found, this is used.
        /// </summary>
        public override string DefaultFormatString
        {
            // Placeholders follow the base raw value order: 0 task type, 1 server name, 2 operator
            // name, 3 target name. Because of that order, {3} comes before {2} in the text.
            get { return "Cache '{0}':  on computer '{1} object '{3} updated by operator '{2}'"; }
        }
        
    }
}
