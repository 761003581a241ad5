/*
 * Context-menu verb that opens the person who owns a selected credential for editing. It acts only
 * on a single selection. It loads the credential, builds a Personnel key from its PersonnelID, and
 * runs the framework edit verb on the personnel component, modally and saving on close.
 * ShowOnContextMenu does the same lookup to hide the item when the credential is missing or
 * belongs to the hidden personnel record.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

using LanneDex.NextGen.Client.ClientComponents.Properties;
using System;
using System.Drawing;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    public class EditPersonnelExecutor : IExecutor
    {
        private LanneDex.CrossFire.Client.Core.IClientComponent _component;

        public string DisplayName
        {
            get { return Resources.EditPersonVerb; }
        }

        public Icon DisplayIcon
        {
            get { return Resources.EditIcon; }
        }

        public bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            // The value is stored before the null check, so setting null leaves the field null and
            // then throws.
            set
            {
                _component = value;
                if (_component == null)
                    throw new ArgumentException("ClientComponent");
            }
        }

        public object Execute(EventArgs args)
        {
            // Returns false for zero or several selected keys, and null in every other case,
            // including when no personnel component is registered.
            if (ClientComponent.DataObjectKeys.Count != 1)
                return false;
            ObjectKey objectKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
            ICredential credential = ClientServerConnection.Instance.FindObject(objectKey, false) as ICredential;
            if (credential == null)
                return null;
            IClientComponent personnelComponent = ClientComponentsManager.GetComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel));
            if (personnelComponent != null)
            {
                ExecutorEventArgs eventArgs = new ExecutorEventArgs();
                // Opens the personnel editor modally and saves the record when the form closes.
                eventArgs.ModelessForm = false;
                eventArgs.SaveObjectOnClose = true;
                personnelComponent.DataObjectKeys.Add(new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), credential.PersonnelID));
                personnelComponent.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", eventArgs);
            }
            return null;
        }

        public void Execute(object sender, System.EventArgs args)
        {
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                if (ClientComponent.DataObjectKeys.Count != 1)
                    return false;
                ObjectKey objectKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                ICredential credential = ClientServerConnection.Instance.FindObject(objectKey, false) as ICredential;
                // The hidden personnel ID is excluded, so credentials tied to that record show no
                // edit-person item.
                if (credential == null || credential.PersonnelID == HiddenPersonnel.HIDDEN_PERSONNEL_ID)
                    return false;
                return true;
            }
        }
    }
}
