/*
 * Sign yields bytes for a string; Rehash takes the data with such bytes and returns a bool.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public interface ISignature
    {
        byte[] Sign(string data);

        bool Rehash(string data, byte[] signature);
    }
}
