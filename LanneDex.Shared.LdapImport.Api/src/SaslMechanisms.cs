/*
 * Bit flags for the SASL mechanisms a server may offer; each value is a distinct power of two, so
 * several can be combined in one long value, with None as zero.
 */
using System;

namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// SASL mechanisms.
	/// </summary>
	[Flags]
	public enum SaslMechanisms : long
	{
		None = 0,
		Kerberos_V4 = 1,
		Gssapi = 2,
		Skey = 4,
		External = 8,
		Cram_md5 = 16,
		Anonymous = 32,
		Otp = 64,
		Gss_spnego = 128,
		Plain = 256,
		Securid = 512,
		Ntlm = 1024,
		Nmas_login = 2048,
		Nmas_Authen = 4096,
		Digest_MD5 = 8192,
		U_rsa_sha1_enc = 16384,
		M_rsa_sha1_enc = 32768,
		U_dsa_sha1 = 65536,
		M_dsa_sha1 = 131072,
		U_ecdsa_sha1 = 262144,
		M_ecdsa_sha1 = 524288,
		Kerberos_v5 = 1048576,
		Nmas_samba_auth = 2097152,
	}
}
