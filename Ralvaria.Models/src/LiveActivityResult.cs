using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Ralvaria.Models
{
    /// <summary>
    /// A LiveActivity Result object that is sent/received via the WCF operations for RetrieveLiveActivity.
    /// This object defines the return status or an error, plus a string value for the log entry formatting
    /// </summary>
    [DataContract]
    [Serializable]
    public class LiveActivityResult
    {
        /// <summary>
        /// LiveActivityResult Constructor
        /// </summary>
        public LiveActivityResult()
        {
            // Starts as an empty string rather than null, so readers get "" when no log entry is
            // set.
            this.ResponseData = "";
        }

        /// <summary>
        /// The result code.  Usually this would be ResultCode.SUCCESS for valid results.
        /// </summary>
        [DataMember]
        public ResultCode StatusCode;

        /// <summary>
        /// The string contents of the result if populated.  Could be a log entry or empty, depending on the result code.
        /// </summary>
        [DataMember]
        public string ResponseData;


        /// <summary>
        /// Result code enumerator
        /// </summary>
        public enum ResultCode
        {
            /// <summary>
            /// The numbers are fixed explicitly because the enum crosses service boundaries;
            /// changing one breaks existing peers.
            /// </summary>
            SUCCESS = 0,
            UNAVAILABLE = 1,
            DATA_ERROR = 2,
            UNAUTHORIZED = 3,
            SERVER_ERROR = 4,
            PANEL_ERROR = 5,
            OTHER_ERROR = 6
        }

        /// <summary>
        /// LiveActivityResult.ToString override
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The whole object is serialized, so StatusCode appears as its number, not its name.
            return JsonConvert.SerializeObject(this);
        }
    }
}
