namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    /// <summary>
    /// The designer's service that keeps each designed component's information under the component's name.
    /// </summary>
    public interface IComponentDictionaryService
    {
        void SetInfo(ComponentInfo info);

        ComponentInfo GetInfo(string componentName);

        void RemoveInfo(string componentName);
    }
}
