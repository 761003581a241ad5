/*
 * Returns the ForeignKey that relates two types given as name strings.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public interface IRelationalProvider
    {
        ForeignKey GetRelation(string type1, string type2);
    }
}
