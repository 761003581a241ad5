/*
 * User roles, numbered 1 through 5.
 */
namespace WeldeLix.SqlConnector
{
    public enum USER_TYPE
    {
        ENROLLMENT_USER = 1,
        UPDATE_USER = 2,
        READER_USER = 3,
        SYSTEM_ADMIN = 4,
        SUPER_ADMIN = 5
    }
}
