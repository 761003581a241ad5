using System.Collections.Generic;
using System.Xml;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
	public interface ICustomLoginAuthorizer
	{
		string KeyTypeName { get; }
		ServerResult LookupCustomOperator (XmlDocument customAuthorization, string password);
		string InterpretCustomLoginTag (XmlDocument xmlDoc, ClientInfo clientInfo);
		/// <summary>
		/// Receives args keyed by name, whereas ServiceRequest passes them as a positional
		/// object[].
		/// </summary>
		CrossFireServiceFault AllowCustomServiceRequest (XmlDocument xmlDocLogin, string serviceName, string request, System.Collections.Generic.IDictionary<string, object> args);
	}
}
