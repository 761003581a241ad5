/*
 * Mask kinds, numbered implicitly from Unknown 0 to ZipCode 7.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	public enum UdfMaskTypes
	{ 
        Unknown = 0,
        Alphabetic,
        Alphanumeric,
        Numeric,
        PhoneNumber,
        PhoneNumberNoAreaCode,
        SocialSecurityNumber,
        ZipCode
	}
}
