using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    /// <summary>
    /// The fields behind the editor's control maps (.16) and the scope of a linked document (.13).
    /// </summary>
    public partial class PersonnelEditControl
    {
        /// <summary>
        /// Whether a linked document belongs to this person alone or is shared.
        /// </summary>
        private enum DocumentScope
        {
            DocumentPrivate,
            DocumentShared
        }

        partial struct UdfMap
        {
            private LanneDex.CrossFire.Common.Objects.FieldDescriptor _fd;
            private Control _udfControl;
        }

        private partial class NonUdfMap
        {
            private string _fieldName;
            private Control _nonUdfControl;
        }

        partial struct MapOldResourceToNewResource
        {
            private string _oldControlName;
            private Control _newControl;
        }

        private abstract partial class UnboundControl
        {
            /// <summary>
            /// Custom save and load of the control's value; null for the control's own way.
            /// </summary>
            protected Func<DataServiceObject, Control, bool> _doSave;
            protected Func<DataServiceObject, Control, bool> _doLoad;

            /// <summary>
            /// Writes the control's value to the field of the object; false when it could not.
            /// </summary>
            public abstract bool Save(DataServiceObject dataObject);

            /// <summary>
            /// Shows the field of the object in the control; false when it could not.
            /// </summary>
            public abstract bool Load(DataServiceObject dataObject);
        }

        private partial class UnboundCheckboxControl
        {
            private ControlLibrary.CheckBox _checkBox;
        }
    }
}
