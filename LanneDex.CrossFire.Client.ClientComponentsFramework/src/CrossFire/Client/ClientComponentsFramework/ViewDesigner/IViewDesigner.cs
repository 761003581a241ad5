namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    using System;

    /// <summary>
    /// A designer of a view's layout: loads a control type's layout, hands back the edited one, and is reset or hidden.
    /// </summary>
    public interface IViewDesigner
    {
        void Reset();

        void LoadView(Type controlType, ComponentInfo rootComponent, IComponentPresentationService fieldMap);

        ComponentInfo SaveView();

        void HideEditor(bool hide);
    }
}
