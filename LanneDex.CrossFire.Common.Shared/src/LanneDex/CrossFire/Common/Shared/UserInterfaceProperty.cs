/*
 * Attribute placed, possibly several times, on properties or fields to describe how they appear in
 * a user interface: which control type edits them, whether they take part in quick search, which
 * control property carries the bound value, and three general-purpose values. Its private fields
 * are data contract members, so its settings can also be serialized with that contract.
 * ControlBindingProperty falls back to a name derived from ControlType when none is set.
 */
using System;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// AllowMultiple permits several instances on one member, and Inherited marks the attribute as
    /// inheritable by derived members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    [DataContract(Namespace = "LanneDex.VelveVo.Common.Shared")]
    public sealed class UserInterfaceProperty : Attribute                
    {
        /// <summary>
        /// The Name values, not the field names, are the serialized member names, so renaming a
        /// field keeps stored data readable while changing a Name does not.
        /// </summary>
        [DataMember(Name = "MiscInteger")]
        private int _miscInteger;
        [DataMember(Name = "MiscString")]
        private string _miscString;
        [DataMember(Name = "MiscBool")]
        private bool _miscBool;
        [DataMember(Name = "QuickSearch")]
        private bool _quickSearch;   
        /// <summary>
        /// Holds the full type name of a control, compared verbatim by ControlBindingProperty.
        /// </summary>
        [DataMember(Name = "ControlType")]
        private string _controlType;
        [DataMember(Name = "ControlBindingProperty")]
        private string _controlBindingProperty;

        public UserInterfaceProperty()
        {
        }

        public string ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }

        public bool QuickSearch
        {
            get { return _quickSearch; }
            set { _quickSearch = value; }
        }

        public string ControlBindingProperty
        { 
            get
            {
                // An explicitly set value always wins; setting it back to null restores the
                // fallback below.
                if (_controlBindingProperty != null)
                {
                    return _controlBindingProperty;
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.TextBox")
                {
                    // Fallback by exact, case-sensitive full name: text and masked text boxes bind
                    // Text, check boxes and radio buttons Checked, combo, list and checked list
                    // boxes SelectedItem, and numeric, track bar, date picker and selection
                    // controls Value.
                    return "Text";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine")
                {
                    return "Text";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.CheckBox")
                {
                    return "Checked";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.ComboBox")
                {
                    return "SelectedItem";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox")
                {
                    return "Text";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.CheckedListBox")
                {
                    return "SelectedItem";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.ListBox")
                {
                    return "SelectedItem";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown")
                {
                    return "Value";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.NumericUpDownDecimal")
                {
                    return "Value";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.RadioButton")
                {
                    return "Checked";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.TrackBar")
                {
                    return "Value";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker")
                {
                    return "Value";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")
                {
                    return "Value";
                }
                else if (_controlType == "LanneDex.VelveVo.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")
                {
                    return "Value";
                }
                // A null or unknown control type yields an empty string, never null.
                return "";
            }

            set
            {
                _controlBindingProperty = value;
            }
        }
        
        public string MiscString
        {
            get { return _miscString; }
            set { _miscString = value; }
        }

        public bool MiscBool
        {
            get { return _miscBool; }
            set { _miscBool = value; }
        }

        public int MiscInteger
        {
            get { return _miscInteger; }
            set { _miscInteger = value; }
        }
    }
}
