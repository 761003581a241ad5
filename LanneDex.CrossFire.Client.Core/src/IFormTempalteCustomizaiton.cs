namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Interface description for toolstrip button item customization interfaces
    /// </summary>
    public interface IFormTempalteCustomizaiton
    {
        /// <summary>
        /// Customize the Form Template
        /// </summary>
        /// <param name="parentForm"></param>
        void CustomizeFormTemplate(FormTemplate parentForm);
    }
}
