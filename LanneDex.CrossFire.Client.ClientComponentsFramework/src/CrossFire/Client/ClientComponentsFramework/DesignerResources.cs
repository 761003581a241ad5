namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Names the resources that hold the view designer's property categories: GlobalizedCategory reads them from
    /// this namespace's Properties.Resources (keys PropertyCategory_System, _Layout, _Behavior, _Translation).
    /// </summary>
    internal static class DesignerResources
    {
    }
}
