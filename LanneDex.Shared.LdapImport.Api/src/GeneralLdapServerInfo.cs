/*
 * Holds general facts about an LDAP server for the import: vendor and version text, SASL
 * mechanisms both as text and as combinable flags, supported controls, and whether it is a
 * simulator or a real implementation.
 */
using System;

namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// LDAP Server vendor, version, supported SASL mechanisms, controls, and implementation State.
	/// </summary>
	[Serializable]
	public sealed class GeneralLdapServerInfo
	{
		string _serverVendor = "";
		string _serverVersions = "";
		string _saslMechanisms = "";
		/// <summary>
		/// The flag fields start at their None value of zero until assigned.
		/// </summary>
		SaslMechanisms _saslMechanismsEnum;
		LdapControls _supportedControls;
		ImplementationClass _implClass;

		/// <summary>
		/// This is the only place the implementation class is set, since Implemention has no
		/// setter.
		/// </summary>
		public GeneralLdapServerInfo(ImplementationClass implClass)
		{
			_implClass = implClass;
		}

		public ImplementationClass Implemention
		{
			get { return _implClass; }
		}

		public string ServerVendor
		{
			get { return _serverVendor; }
			set { _serverVendor = value; }
		}

		public string ServerVersions
		{
			get { return _serverVersions; }
			set { _serverVersions = value; }
		}

		public string SaslMechanisms
		{
			get { return _saslMechanisms; }
			set { _saslMechanisms = value; }
		}

		public SaslMechanisms SaslMechanismEnum
		{
			get { return _saslMechanismsEnum; }
			set { _saslMechanismsEnum = value; }
		}

		public LdapControls SupportedControls
		{
			get { return _supportedControls; }
			set { _supportedControls = value; }
		}
	};
}
