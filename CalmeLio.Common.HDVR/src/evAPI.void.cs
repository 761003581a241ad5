/*
 * Declares a parameterless void callback, passed as user data to EVAPI_CallbackEx.
 */
namespace CalmeLio.Common.HDVR
{
    public delegate void VoidFunc();
}
