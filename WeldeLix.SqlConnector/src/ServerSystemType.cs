/*
 * Numeric system types; DbParameters and EnrollmentConfiguration default to CCureClient (1).
 */
namespace WeldeLix.SqlConnector
{
    public enum ServerSystemType
    {
        None        = -1,
        CCureClient = 1,
        XML         = 2
    }
}
