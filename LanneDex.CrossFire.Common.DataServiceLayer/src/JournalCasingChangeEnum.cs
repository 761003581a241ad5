/*
 * None plus three casing modes: first letter upper, all lower, all upper.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public enum JournalCasingChangeEnum
    {
        None,
        FirstUpperCase,
        AllLowerCase,
        AllUpperCase,
    }

}
