/*
 * Accumulates escaped Nodes elements, one per AddXmlQuery call, and CreateQueryStatement joins
 * them in call order inside a data root.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	using System;
	using System.Collections.Generic;
	using System.Text;
   
	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
   
	public class XmlQueryHelper
	{
		#region Variables

		private const string XML_QUERY_PARTS_FORMAT = "<Nodes Node=\"{0}\" Value=\"{1}\" Conjunction=\"{2}\"/>";
		private const string XML_QUERY_FORMAT = "<data>{0}</data>";

		private List<string> _xmlQueryParts = new List<string>();

		#endregion

		public void AddXmlQuery(string node, string value, QueryConjunction conjunction)
		{
         // The first part has nothing before it to join, so its conjunction is forced to NONE.
         if (_xmlQueryParts.Count == 0)
             conjunction = QueryConjunction.NONE;

         // Node and value are XML escaped before insertion, so quotes or angle brackets
         // in them stay part of the attribute text.
         _xmlQueryParts.Add(String.Format(XML_QUERY_PARTS_FORMAT, System.Security.SecurityElement.Escape(node), System.Security.SecurityElement.Escape(value), conjunction.ToString()));
		}

		public string CreateQueryStatement()
		{
			System.Text.StringBuilder sb = new StringBuilder();

			foreach (string queryPart in _xmlQueryParts)
				sb.Append(queryPart);

			// With no parts this yields an empty data element; parts are never cleared, so later
			// calls repeat earlier parts.
			return String.Format(XML_QUERY_FORMAT, sb.ToString());
		}
	}
}
