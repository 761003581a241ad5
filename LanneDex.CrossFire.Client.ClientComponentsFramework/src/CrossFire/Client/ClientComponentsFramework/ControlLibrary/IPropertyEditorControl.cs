namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System.ComponentModel;

    /// <summary>
    /// An edit control that adjusts itself (range, mask, length) to the property it edits.
    /// </summary>
    public interface IPropertyEditorControl
    {
        void AdjustControl(PropertyDescriptor property);
    }
}
