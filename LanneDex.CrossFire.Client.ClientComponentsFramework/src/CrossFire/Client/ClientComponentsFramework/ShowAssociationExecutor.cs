/*
 * Provides a context-menu command that opens an associations window for the selected object. The
 * window type is resolved by name at run time and built with the first selected key, so if that
 * type cannot be found the command does nothing. The item appears when at least one key is
 * selected and the multi-version helper allows it.
 */
using System;
using LanneDex.CrossFire.Client.Core;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    public class ShowAssociationExecutor : IExecutor
    {
        public static readonly string MenuID = typeof(ShowAssociationExecutor).FullName;
        IClientComponent _component;        

        public ShowAssociationExecutor()
        {            
        }

        #region IExecutor Members

        public string DisplayName
        {
            get { return Properties.Resources.ShowAssociations; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Show separator on every context menu item
        /// </summary>
        public bool Separator
        {
            get { return true; }
        }

        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }

            set
            {
                _component = value;
                if (_component == null)
                    throw new System.ArgumentException("ClientComponent");               
            }
        }

        public object Execute(EventArgs args)
        {
            // Only the first key is used, even when several objects are selected.
            ObjectKey key = (ObjectKey)ClientComponent.DataObjectKeys[0];

            // Resolved by name; when the type is not found, nothing is shown.
            Type typeObj = DataUtilities.FindTypeByName("LanneDex.CrossFire.Client.ClientComponents.ShowAssociation.ShowAssociationForm");
            if(typeObj != null)
            {
                Form parentForm = null;
                // The first open form becomes the owner if any exists; otherwise the window has no
                // owner.
                if (Application.OpenForms.Count > 0)
                {
                    parentForm = Application.OpenForms[0];
                }

                // The form type must have a constructor that takes the object key.
                Form showAssociationForm = DataUtilities.Downcast<Form>(Activator.CreateInstance(typeObj, key));
                showAssociationForm.Show(parentForm);
            }
            // Returns false whether or not a form was shown.
            return false;
        }


        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }


        public bool ShowOnContextMenu
        {
            get
            {
                bool hasEditUserInterface = ((ClientComponent.DataObjectKeys != null) && (ClientComponent.DataObjectKeys.Count > 0));
                
                // The multi-version check is applied first, so it can hide the item even when keys
                // are selected.
                if (!MultiVersionEnvironmentHelper.ShowOnContextMenu(ClientComponent.DataObjectKeys)) return false;
                return hasEditUserInterface;
            }
        }

        #endregion
    }
}
