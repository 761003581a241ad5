using System.Globalization;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponents.Properties;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    /// <summary>
    /// Implements exectuor that is responsible for displaying warning message
    /// </summary>
    public class DeleteExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor
    {
        /// <summary>
        /// Initializes a new instance of the Import.DeleteExecutor class.
        /// </summary>
        public DeleteExecutor()
        {
        }

        /// <summary>
        /// Override to check if import objects are importing and if there are 
        /// at least one the display warning that import will be interrupted
        /// </summary>
        /// <param name="count">Number of objects that want to be deleted</param>
        /// <returns>Warning Message of Message depending on [count]</returns>
        protected override string GetDeleteWarningMessage(int count)
        {
            //Get basic message from base method
            string deleteMessage = base.GetDeleteWarningMessage(count);

            // check if any of selected objects is in status Importing
            // then append proper message to the result message.
            bool shouldNotify = false;
            // One running or paused import among the selection is enough to switch to the
            // interrupt warning.
            IImport import = null;
            // Each key is looked up on the server, so the status reflects the time of the prompt,
            // not of the selection.
            foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
            {
                import = ClientServerConnection.Instance.FindObject(key) as IImport;
                if (import != null)
                {
                    if (import.Status == ImportStatus.Importing || import.Status == ImportStatus.Paused)
                    {
                        shouldNotify = true;
                        break;
                    }
                }
            }
            // When no import is active, the base message is returned unchanged.
            if (shouldNotify)
            {
                // Plural text takes the count and the translated class name, for example 3 and the
                // import type name; a single object uses its own fixed text.
                if (count > 1)
                    deleteMessage = string.Format(CultureInfo.CurrentCulture, 
                        Resources.DeleteImportingConfirmation, count, 
                        CoreUtilities.GetTranslatedNameFromType(ClientComponent.ObjectClass));
                else
                    deleteMessage = Resources.DeleteSingleImportingConfirmation;
            }
            return deleteMessage;
        }
    }
}
