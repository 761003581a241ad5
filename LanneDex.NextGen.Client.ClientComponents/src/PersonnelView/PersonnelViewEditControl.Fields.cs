// The fields that PersonnelViewEditControl's code keeps and the controls its InitializeComponent creates, declared as the
// designer declares them (their declarations were not shipped).
using System;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using Object = LanneDex.NextGen.Client.ClientComponents.ObjectDataSource;

namespace LanneDex.NextGen.Client.ClientComponents.PersonnelView
{
    partial class PersonnelViewEditControl
    {
        /// <summary>
        /// Same ViewDesignerControl type as _designer; the two are separate fields, so assigning
        /// one leaves the other unchanged.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner.ViewDesignerControl viewDesigner;
        /// <summary>
        /// A BindingSource passes the items of its DataSource on to any controls bound through it.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        /// <summary>
        /// ErrorProvider shows its icon beside a control only while SetError has given that control
        /// non-empty text.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.HelpProvider helpProvider;
        /// <summary>
        /// A Container disposes every component added to it when the Container itself is disposed.
        /// </summary>
        private System.ComponentModel.Container components;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner.ViewDesignerControl _designer;
        private FieldMap _fieldMap;
        private IPersonnelView _personnelView;
        /// <summary>
        /// Declared as the IDataServiceObject interface, so it can hold any implementation of it.
        /// </summary>
        private IDataServiceObject _dataObject;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner.ComponentInfo _layoutInfo;
    }
}
