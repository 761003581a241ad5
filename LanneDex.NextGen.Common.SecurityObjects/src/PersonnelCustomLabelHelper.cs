/*
 * Supplies custom-label support for Personnel by exposing the generic custom field names that can
 * be relabeled. For a given field, it finds a default label by asking a Personnel edit control for
 * the control tagged with that field and reading its text. The edit control is loaded by type name
 * and kept after it is first created. A field name falls back to itself when the editor type or
 * the tagged control can't be found.
 */
using System;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    [CLSCompliant(false)]
    public class PersonnelCustomLabelHelper : ICustomerLabelsSupport
    {
        public PersonnelCustomLabelHelper()
        {
        }

        #region ICustomerLabelsSupport support

        /// <summary>
        /// 	define the name of the tagged custom fields
        /// </summary>
        private IList<string> _customLableList;
        /// <summary>
        /// Kept across GetDefaultLabel calls once created, so later calls reuse the same editor
        /// instead of building a new one.
        /// </summary>
        private Control _theEditor;

        public IList<string> CustomFieldsList
        {
            get
            {
                // Built on first read and cached afterwards: 25 Text, 9 Int, 4 Logical and 4 Date
                // names, 42 in all, in the order Text1..Text25, Int1..Int9, Logical1..Logical4,
                // Date1..Date4.
                if (_customLableList == null)
                {
                    _customLableList = new List<string>();

                    for (int i = 1; i <= 25; i++)
                    {
                        string fieldName = string.Format("Text{0}", i.ToString());
                        _customLableList.Add(fieldName);
                    }

                    for (int i = 1; i <= 9; i++)
                    {
                        string fieldName = string.Format("Int{0}", i.ToString());
                        _customLableList.Add(fieldName);
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        string fieldName = string.Format("Logical{0}", i.ToString());
                        _customLableList.Add(fieldName);
                    }

                    for (int i = 1; i <= 4; i++)
                    {
                        string fieldName = string.Format("Date{0}", i.ToString());
                        _customLableList.Add(fieldName);
                    }
                }

                return _customLableList;
            }
        }

        /// <summary>
        /// persistent class for which we support custom labels
        /// </summary>
        public Type TableType
        {
            get { return typeof(Personnel); }
        }


        /// <summary>
        /// used by editor to get a default label for our custom field.
        /// </summary>
        /// <returns></returns>
        public string GetDefaultLabel(string fieldName)
        {
            string result = fieldName;

            // The editor type is looked up by its full name at run time; if it isn't found, no
            // editor is made and the field name comes back unchanged.
            Type type = TypeManager.Instance["LanneDex.NextGen.Client.ClientComponents.Personnel.PersonnelEditControl"];

            if (_theEditor == null && type != null)
            {
                _theEditor = Activator.CreateInstance(type, new object[] { false }) as Control; 
            }

            if (_theEditor != null)
            {
                // FindControlByTag is invoked by reflection with the editor's Controls collection
                // and the field name. For "Int3", the result is the Text of the control tagged
                // "Int3", or "Int3" itself if no control matches.
                Control ctrl = type.InvokeMember("FindControlByTag",
                    System.Reflection.BindingFlags.InvokeMethod,
                    Type.DefaultBinder,
                    _theEditor,
                    new Object[] { _theEditor.Controls, fieldName }) as Control;

                if (ctrl != null)
                {
                    result = ctrl.Text;
                }
                else
                {
                    result = fieldName;
                }
            }
            return result;
        }

        public bool IsDefault
        {
            get { return true; }
        }

        #endregion
    }
}
