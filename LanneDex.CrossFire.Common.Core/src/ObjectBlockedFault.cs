/*
 * A separate fault subtype whose only behaviour comes from CrossFireServiceFault.
 */
namespace LanneDex.CrossFire.Common.Core
{

	[global::System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.Core")]
	public class ObjectBlockedFault : CrossFireServiceFault
	{
		public ObjectBlockedFault()
			: base()
		{ }

		/// <summary>
		/// Carries over the type name, resource id, argument type names and insertions; FaultCode
		/// keeps its default of zero.
		/// </summary>
		public ObjectBlockedFault(CrossFireServiceFault fault)
			: base(fault.ResourceTypeFullName, fault.ResourceId, fault.ResourceFullNameForArgs, fault.StringFormatInsertions) { }
	}
}
