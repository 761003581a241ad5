/*
 * A type picker built on ObjectSelectionControl. Choosing a type from the prompt form stores it as
 * an ObjectKey with 0. Incoming ObjectKey and QueryObjectKey values are reduced to a type name
 * that goes through the private string overload. With EnableNameEditing on, the name is shown as
 * given; otherwise it is resolved through TypeManager into SelectedType, whose setter shows the
 * translated name.
 */
using System;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// Summary description for TypeSelectionControl.
    /// </summary>
    public class TypeSelectionControl : ObjectSelectionControl
    {
        private System.ComponentModel.IContainer components;

        public TypeSelectionControl()
        {
            InitializeComponent();
        }

        #region Public functions

        public override Type SelectedType
        {
            get
            {
                return base.SelectedType;
            }
            set
            {
                base.SelectedType = value;
                // With editing on, the full type name is shown. Otherwise the translated name is
                // shown, and a null type gives an empty string.
                if (EnableNameEditing)
                {
                    this.SelectedName = value != null ? value.FullName : "";
                }
                else
                {
                    this.SelectedName = this.SelectedType != null ? CoreUtilities.GetTranslatedNameFromType(this.SelectedType) : "";
                }
            }
        }

        #endregion

        #region Event Handlers

        protected override void ShowPromptSelectionForm()
        {
            Type type = ShowTypeSelectionForm(SelectedType);
            if (type != null)
            {
                // No choice from the form clears Value instead.
                Value = new ObjectKey(type, 0);
            }
            else
            {
                Value = null;
            }
        }

        protected override void SetValue(ObjectKey value)
        {
            base.SetValue(value);
            // Passes the key's type full name, or null when the key or its type is missing.
            SetValue(value != null && value.ClassType != null ? value.ClassType.FullName : null);
        }

        protected override void SetValue(QueryObjectKey value)
        {
            base.SetValue(value);
            // The key's ClassType is passed on as the name.
            SetValue(value != null ? value.ClassType : null);
        }

        private void SetValue(string value)
        {
            if (EnableNameEditing)
            {
                SelectedName = value;
            }
            else
            {
                // An empty or null name clears the selection. Any other name is looked up in
                // TypeManager, and the SelectedType setter then rewrites SelectedName.
                SelectedType = string.IsNullOrEmpty(value) ? null : TypeManager.Instance[value];
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
