namespace LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer
{
    /// <summary>
    /// Interface for editors of parameters
    /// </summary>
    public interface IEventAssessParametersEditor
    {
        /// <summary>
        /// Method is calling for saving data from "edit" controls to parameters object.
        /// </summary>
        /// <returns>True - all fine. False - error durining validation or saving</returns>
        bool SaveData();
    }
}
