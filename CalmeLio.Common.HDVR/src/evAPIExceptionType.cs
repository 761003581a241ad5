/*
 * Classifies failures as Open, Login or SelectError, with Default as zero.
 */
namespace CalmeLio.Common.HDVR
{
    public enum evAPIExceptionType
    {
        Default = 0,
        Open,
        Login,
        SelectError,
    }
}
