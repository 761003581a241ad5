/*
 * Opens a pop-up view for the object named by a DisplayViewer action, allowing at most one window
 * per object. Execute resolves the object's type, asks the client components manager for the
 * matching component and runs its pop-up view verb. A static dictionary keyed by type name and ID
 * records each open window; it is shared by all handler instances and guarded by a lock. The
 * FormClosed handler removes the entry again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.Actions
{
    public class DisplayViewerHandler : IWorkstationActionHandler
    {
        /// <summary>
        /// Maps "ObjectType__ObjectID" to the open form. A null value marks a window that is still
        /// being opened.
        /// </summary>
        private static Dictionary<string, Form> _popUpComponents = new Dictionary<string, Form>();

        public void Execute(IWorkstationAction action)
        {
            LanneDex.CrossFire.Common.Actions.DisplayViewer dv = action as LanneDex.CrossFire.Common.Actions.DisplayViewer;
            if (dv != null)
            {
                System.Type type = TypeManager.Instance[dv.ObjectType];

                if (type != null)
                {

                    // get the component associated with the type
                    IClientComponent component = ClientComponentsManager.GetComponent(type);

                    // the insert key data
                    if (component != null)
                    {
                        component.DataObjectKeys.Add(new ObjectKey(type, dv.ObjectID));

                        // For example, type name X and ID 42 give the key "X__42".
                        string dictionaryKey = dv.ObjectType + "__" + dv.ObjectID.ToString();

                        //detect whether the form with these values is already open
                        lock (_popUpComponents)
                        {
                            // A second request for an object already in the map focuses the
                            // existing window, if its form has been stored yet. It then disposes
                            // the newly created component instead of opening another window.
                            if (_popUpComponents.ContainsKey(dictionaryKey))
                            {
                                if (_popUpComponents[dictionaryKey] != null)
                                    _popUpComponents[dictionaryKey].Focus();

                                component.Dispose();
                                return;
                            }
                            else
                                _popUpComponents.Add(dictionaryKey, null);

                            // search for the executor for the pop up window context
                            // only one component for a given object is permitted since
                            // PopupViewExecutor locks the DataObject
                            try
                            {
                                // The lock is held while the verb runs. A result that is not a
                                // Form, or an exception, removes the reservation so a later
                                // request can try again. The exception itself is not rethrown.
                                object o = component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", EventArgs.Empty);

                                if (o != null && typeof(Form).IsAssignableFrom(o.GetType()))
                                {
                                    Form form = o as Form;
                                    _popUpComponents[dictionaryKey] = form;

                                    // Hooked here so that closing the window frees its key and
                                    // lets the object be opened again.
                                    form.FormClosed += new FormClosedEventHandler(ft_FormClosed);
                                }
                                else
                                    _popUpComponents.Remove(dictionaryKey);

                                return;
                            }
                            catch
                            {
                                _popUpComponents.Remove(dictionaryKey);
                            }
                        }
                    }
                }
            }
        }

        private void ft_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form form = sender as Form;
            Dictionary<string, Form>.Enumerator kvp;
            string keyToRemove = null;

            lock (_popUpComponents)
            {
                kvp = _popUpComponents.GetEnumerator();
                // Removal waits until the scan ends, because changing a Dictionary while
                // enumerating it throws InvalidOperationException.
                while (kvp.MoveNext())
                {
                    if (kvp.Current.Value == form)
                    {
                        keyToRemove = kvp.Current.Key;
                    }
                }
                if (keyToRemove != null)
                {
                    _popUpComponents.Remove(keyToRemove);
                }
            }
        }

    }
}
