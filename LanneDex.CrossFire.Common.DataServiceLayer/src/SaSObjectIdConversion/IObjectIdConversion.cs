/*
 * A delegate that maps an old int object id and a type name to a new int id.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer.SaSObjectIdConversion
{
    public delegate int ConvertObjectId(int oldObjectId, string objectType);
}
