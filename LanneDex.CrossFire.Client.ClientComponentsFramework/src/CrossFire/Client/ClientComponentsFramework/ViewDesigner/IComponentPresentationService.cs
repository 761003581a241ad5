namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    using System.Collections.Generic;

    /// <summary>
    /// How the view designer presents the components of the edited view: their group and display names,
    /// whether the operator may reach them, and which components are linked to one.
    /// </summary>
    public interface IComponentPresentationService
    {
        string GetComponentGroupName(ComponentInfo componentInfo);

        string GetComponentDisplayName(ComponentInfo componentInfo, bool useFieldName);

        bool IsComponentAccessable(string componentName);

        IEnumerable<string> GetLinkedComponents(string componentName);
    }
}
