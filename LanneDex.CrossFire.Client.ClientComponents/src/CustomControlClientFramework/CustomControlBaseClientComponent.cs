using LanneDex.CrossFire.Client.Core;

namespace LanneDex.CrossFire.Client.CustomControlClientFramework
{
    /// <summary>
    /// The client component of a user defined field's custom control: the user defined field editor lists, as
    /// custom controls, the edit user interfaces of the components whose direct base type is this class.
    /// </summary>
    public class CustomControlBaseClientComponent : ClientComponentBase
    {
    }
}
