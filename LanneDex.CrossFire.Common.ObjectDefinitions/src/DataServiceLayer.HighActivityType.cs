namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Runtime.Serialization;

    /// <summary><para>Events triggered by high command activity in the system</para></summary>
    [DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum HighActivityType
	{
        
        /// <summary><para>Generated when XF Client library are being loaded</para></summary>
        [EnumMember()]
        Writes = 0,
    }
}
