/*
 * Five conjunctions numbered implicitly 0 to 4, so inserting one shifts the later values.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer 
{
    public enum QueryConjunction
    {
        AND,
        OR,
        AND_NOT,
        OR_NOT,
        NONE
    }
}
