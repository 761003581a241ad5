/*
 * Static events of ClientServerConnection, the CustomUriRouter hook and the
 * CustomAuthorizationXmlTag builder. The events are static, so a handler hears every instance, and
 * the Session helpers pass the ClientInfo as sender. When CustomUriRouter is set and returns a
 * URI, requests, registrations and streams are sent there instead of to the current server.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Xml;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
	///<summary>
	/// znSAS multiple SAS task
	///</summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
	public sealed partial class ClientServerConnection : IDisposable
	{

		public static event EventHandler LostServerCommunication;
		public static event EventHandler ServerPingStatus;
		public static event EventHandler CommunicationError;
		public static event EventHandler ChannelFaulted;
		public static event EventHandler ServerCommunicationRestored;
		public static event EventHandler UriChannelWiringChange;
		public static event EventHandler UriIPChangeEvent;
		public static event EventHandler Disposing;
		public static event EventHandler SessionCreating;
		public static event EventHandler SessionCreated;
		public static event EventHandler SessionDeleted;

		public static void CreatingSession(ClientInfo cI)
		{
			if (SessionCreating != null)
			{
				SessionCreating(cI, new EventArgs());
			}
		}
		public static void CreatedSession(ClientInfo cI)
		{
			if (SessionCreated != null)
			{
				SessionCreated(cI, new EventArgs());
			}
		}
		public static void DeletedSession(ClientInfo cI)
		{
			if (SessionDeleted != null)
			{
				SessionDeleted(cI, new EventArgs());
			}
		}

		public delegate Uri CustomUriRouterDelegate();
		public CustomUriRouterDelegate CustomUriRouter { get; set; }

		// basic encryption requires this
		public class CustomAuthorizationXmlTag
		{
			internal const string CUSTOM_ELEMENT = "AUTH_PACKET";
			internal const string CUSTOM_ATTRIBUTE_NAME = "TAG";
			internal const string CUSTOM_ATTRIBUTE_VALUE = "\\\\[;:|=+*?";
			internal const string CUSTOM_ATTRIBUTE_KEY = "KEY";

			/// <summary>
			/// Equals the opening text that the public constructor writes, up to its TAG attribute.
			/// ValidateCustomUser accepts only usernames starting with this text.
			/// </summary>
			public const string CUSTOM_FULL_MARKER = "<AUTH_PACKET TAG=\"\\\\[;:|=+*?\"";

			private XmlWriter _authorizationTag;
			private StringBuilder _tagBuilder = new StringBuilder();

			/// <summary>
			/// Writes the start element with TAG and KEY attributes into _tagBuilder. Further
			/// attributes can be added until ReturnString closes the element.
			/// </summary>
			public CustomAuthorizationXmlTag(string key)
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.OmitXmlDeclaration = true;
				_authorizationTag = XmlWriter.Create(_tagBuilder, settings);
				_authorizationTag.WriteStartElement(CUSTOM_ELEMENT);
				_authorizationTag.WriteAttributeString(CUSTOM_ATTRIBUTE_NAME, CUSTOM_ATTRIBUTE_VALUE);
				_authorizationTag.WriteAttributeString(CUSTOM_ATTRIBUTE_KEY, key);
			}

			private CustomAuthorizationXmlTag()
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.OmitXmlDeclaration = true;
				_authorizationTag = XmlWriter.Create(_tagBuilder, settings);
			}

			/// <summary>
			/// Wraps an existing string without parsing it. The writer is closed first, so
			/// ReturnString returns the string unchanged and AddAttribute cannot be used on the
			/// result.
			/// </summary>
			public static CustomAuthorizationXmlTag CreateFromXmlString(string xmlString)
			{
				CustomAuthorizationXmlTag cuxt = new CustomAuthorizationXmlTag();
				cuxt._authorizationTag.Close();
				cuxt._tagBuilder.Clear();
				cuxt._tagBuilder.Append(xmlString);
				return cuxt;
			}

			public void AddAttribute(string name, string value)
			{
				// Both the name and the value are upper-cased with the invariant culture.
				_authorizationTag.WriteAttributeString(name.ToUpperInvariant(), value.ToUpperInvariant());
			}

			/// <summary>
			/// The first call closes the element and the writer; later calls return the same text.
			/// </summary>
			public string ReturnString()
			{
				if (_authorizationTag.WriteState != WriteState.Closed)
				{
					_authorizationTag.WriteEndElement();
					_authorizationTag.Flush();
					_authorizationTag.Close();
				}
				return _tagBuilder.ToString();
			}
		}
	}
}
