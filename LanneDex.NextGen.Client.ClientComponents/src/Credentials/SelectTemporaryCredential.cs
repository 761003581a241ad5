/*
 * Lets the user pick one credential and, when a person is given, assigns and activates it as that
 * person's temporary credential. A single-select picker offers credentials that are not templates,
 * lost, stolen or deleted, leaving out the person's own live credentials. If the chosen credential
 * belongs to someone else, the user must confirm a warning. If the person still has enabled
 * credentials, the user chooses which ones to disable before activation. Any cancel returns null
 * before changes are made; with no person, the picked credential is returned untouched.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Windows.Forms;
using System.Globalization;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    public class SelectTemporaryCredential
    {
        public static ICredential SelectCredential(IPersonnel person)
        {
            var objectSelector = new ObjectSelectionControl();
            objectSelector.LoadOnInitilization = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.LoadOptionsForInitialization.OnlyLoadRequired;
            objectSelector.EnableToolbar = false;
            objectSelector.GroupsButtonEnabled = false;
            objectSelector.ObjectsButtonEnabled = false;
            objectSelector.AllowMultiSelect = false;
            objectSelector.Text = Resources.SelectTemporaryCredential;
            objectSelector.GlobalOnlyOverride = true;
            objectSelector.SetValidTypes(new[] { typeof(Credential) });
            objectSelector.EditModeOnColumnName = "CardNumber";
            // Adds one AND clause per credential in the person's container whose status is above
            // -1. For example, IDs 12 and 15 give " AND ObjectID <> 12 AND ObjectID <> 15". The
            // string stays empty when there is no person.
            string exclude = "";
            if (person != null)
            {
                foreach (var cred in person.Container)
                {
                    if (cred is ICredential && (int)((ICredential)cred).Status > -1)
                    {
                        exclude += " AND ObjectID <> " + ((ICredential)cred).ObjectID;
                    }
                }                
            }
            objectSelector.WhereClause = string.Format("Template = 0 AND Lost = 0 AND Stolen = 0 AND Status <> -1 {0}", exclude);
            var keys = objectSelector.ShowObjectSelectionForm(null);
            if (keys == null || !keys.Any())
            {
                return null;
            }

            // Only one key can come back because multi-select is off.
            var theKey = keys.First();
            var credential = ClientServerConnection.Instance.FindObject(theKey, false) as ICredential;
            // A credential still tied to a real person needs the user's OK; Cancel is the default
            // button, so pressing Enter backs out.
            if (credential.PersonnelID != HiddenPersonnel.HIDDEN_PERSONNEL_ID)
            {
                var personOfCredential = ClientServerConnection.Instance.FindObject(typeof(Personnel), credential.PersonnelID, false) as Personnel;
                if (personOfCredential != null)
                {
                    // Right-to-left cultures get mirrored, right-aligned message box text.
                    MessageBoxOptions mbo = CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;
                    if (DialogResult.OK != MessageBox.Show(
                        string.Format(CultureInfo.CurrentCulture, Resources.TempCredentialWarning, personOfCredential.Name),
                        Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, mbo))
                    {
                        return null;
                    }
                }
            }
            if (person == null)
            {
                return credential;
            }
            // Only a person holding at least one enabled credential is asked which ones to
            // disable.
            var hasCredentials = person.Container.OfType<Credential>().Any(c => !c.Disabled);
            if (hasCredentials)
            {
                List<ObjectKey> disabledCredentialObjectKeys = null;
                if (DialogResult.OK != DisableExistingCredentialForm.DisplayForm(person, out disabledCredentialObjectKeys))
                {
                    return null;
                }
                // Keys whose class is not Credential are used as indexes into the person's
                // container. Each one that resolves to a credential is disabled directly, marked
                // as disabled by the new card, and dropped from the list, so only the remaining
                // keys go to DisableCredentialsByTempCard. ToArray copies the keys first, so
                // removing them inside the loop is allowed.
                foreach (var key in disabledCredentialObjectKeys.Where(k => k.ClassType != typeof(Credential)).ToArray())
                {
                    var cred = person.Container[(int)key.Values[0]] as Credential;
                    if (cred != null)
                    {
                        cred.DisabledByID = credential.ObjectID;
                        cred.Disabled = true;
                        disabledCredentialObjectKeys.Remove(key);
                    }
                }
                ((Personnel)person).DisableCredentialsByTempCard(disabledCredentialObjectKeys.ToArray(), credential);
            }
            ((Personnel)person).AssignAndActivateTemporaryCredential(credential, false, true);
            return credential;
        }
    }
}
