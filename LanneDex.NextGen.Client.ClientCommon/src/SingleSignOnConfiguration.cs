/*
 * Holds two single sign-on flags and stores them through .NET binary serialization. The special
 * constructor and GetObjectData read and write the same two keys, so files written earlier only
 * load while those keys stay unchanged.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace LanneDex.NextGen.Client.ClientCommon
{
    [Serializable()]
    public class SingleSignOnConfiguration : System.Runtime.Serialization.ISerializable
    {
        
        public bool SingleSignOn { get; set; }
        public bool AlwaysUseSingleSignOnDialog { get; set; }

        /// <summary>
        /// Defaults are sign-on on and dialog off, the same pair Utility falls back to when the
        /// stored file cannot be read.
        /// </summary>
        public SingleSignOnConfiguration()
        {
            this.SingleSignOn = true;
             this.AlwaysUseSingleSignOnDialog = false;
        }
        public SingleSignOnConfiguration(bool useSingleSignOn, bool useDialog)
        {
            this.SingleSignOn = useSingleSignOn;
            this.AlwaysUseSingleSignOnDialog = useDialog;
        }
        /// <summary>
        /// Called by the formatter during deserialization; a missing key makes GetValue throw,
        /// which the reader turns into defaults.
        /// </summary>
        public SingleSignOnConfiguration(SerializationInfo info,
                            StreamingContext ctxt)
        {
            this.SingleSignOn = (bool)info.GetValue("SingleSignOn", typeof(bool));
            this.AlwaysUseSingleSignOnDialog = (bool)info.GetValue("AlwaysUseSingleSignOnDialog", typeof(bool));
            
        }
        void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo oInfo,
                            StreamingContext oContext)
        {
            oInfo.AddValue("SingleSignOn", this.SingleSignOn);
            oInfo.AddValue("AlwaysUseSingleSignOnDialog", this.AlwaysUseSingleSignOnDialog);
           
        }
    }
    
}
