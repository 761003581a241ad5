using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
    /// <summary>
    /// Edit support for lookup id type properties
    /// </summary>
    class LookupIdEditorAdapter: CustomEditorAdapter
    {
        /// <summary>
        /// The lookup the property declares. While it is null, AdjustEditControl does nothing,
        /// while EditControlType and CreateDefaultQueryObjectKey throw.
        /// </summary>
        private LookUpIDAttribute _lookupInfo;
        private Common.Interfaces.ICrossfireUserControl _parentControl;

        public LookupIdEditorAdapter(LookUpIDAttribute lookupInfo, Common.Interfaces.ICrossfireUserControl parentControl, QueryOperator currentOperator)
            : base(currentOperator, null, null, "Value")
        {
            _lookupInfo = lookupInfo;
            _parentControl = parentControl;
        }

        /// <summary>
        /// Create the QueryObjectKey to use when no actual object one is available in the query model
        /// </summary>
        /// <returns>The QueryObjectKey to use.</returns>
        private QueryObjectKey CreateDefaultQueryObjectKey()
        {
            // A type lookup matches on the class field only. An instance lookup also sets the
            // field and the target class name, and the class name is null when TargetType is not
            // set.
            QueryObjectKey key = new QueryObjectKey();

            if (_lookupInfo.IsTypeLookup == true)
            {
                key.ClassField = _lookupInfo.PersistentTypeProperty;
                key.QueryType = QueryObjectType.TypeClass;
            }
            else
            {
                key.ClassField = _lookupInfo.PersistentTypeProperty;
                key.Field = _lookupInfo.PersistProperty;
                key.ClassType = _lookupInfo.TargetType != null ? _lookupInfo.TargetType.FullName : null;
                key.QueryType = QueryObjectType.Instance;
            }

            return key;
        }

        /// <summary>
        /// Gets the type to use when locating an edit control that can be used to edit values of this type
        /// </summary>
        public override Type EditControlType
        {
            get 
            {
                // Instance lookups are edited with an object selector, and type lookups with a
                // type selector.
                if (_lookupInfo.IsTypeLookup == false)
                {
                    return typeof(ObjectSelectionControl);
                }
                else
                {
                    return typeof(TypeSelectionControl);
                }
            }
        }

        /// <summary>
        /// Adjust the edit controls properties so that it will display the operand correctly
        /// in read mode and make it possible for the user to update the operand if the
        /// edit control is in edit mode
        /// </summary>
        /// <param name="editControl">The edit control to adjust</param>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
        {
            ObjectSelectionControl objectSelectionControl = editControl as ObjectSelectionControl;

            if (_lookupInfo != null)
            {
                // QueryObjectKey not set so use the default one

                QueryObjectKey key = CreateDefaultQueryObjectKey();

                if (objectSelectionControl != null)
                {
                    objectSelectionControl.SelectedQueryKey = key;
                    objectSelectionControl.SelectedType = _lookupInfo.TargetType;
                    objectSelectionControl.EnableNameEditing = false;

                    // The valid types are copied into a new list, so the control does not share
                    // the attribute's array.
                    objectSelectionControl.SetValidTypes(new List<Type>(_lookupInfo.ValidLookupTypes));
                    // Multiple selection is allowed only for the ContainsAnyOf and ContainsAllOf
                    // operators. CurrentOperator is read when the control is adjusted, so changing
                    // the operator requires adjusting the control again.
                    objectSelectionControl.AllowMultiSelect = this.CurrentOperator == QueryOperator.ContainsAnyOf ||
                                                              this.CurrentOperator == QueryOperator.ContainsAllOf;

                    // The control's own filter is turned off. The only restriction is the Template
                    // where clause below, when it applies.
                    objectSelectionControl.NoFilter = true;

                    // Any property whose name contains "Template" is limited to template objects
                    // through a parameterized where clause.
                    if (_lookupInfo.PropertyName != null && _lookupInfo.PropertyName.Contains("Template"))
                    {
                        objectSelectionControl.WhereClause = "Template = ?";
                        objectSelectionControl.WhereArgs = new object[] { true };
                    }
                }
            }
        }

        /// <summary>
        /// Adjust the criteria expression before used in a search
        /// </summary>
        /// <param name="expression">The criteria expression to adjust</param>
        /// <param name="queryPropertyInfo">Information about the query property</param>
        public override void AdjustExpression(CriteriaExpression expression, IQueryPropertyInfo queryPropertyInfo)
        {
            // IsNull and IsNotNull have no user operand. The default key is set as the operand so
            // the query still knows which field or class to test.
            if (expression.Operator == QueryOperator.IsNULL || 
                expression.Operator == QueryOperator.IsNotNULL)
            {
                QueryObjectKey key = CreateDefaultQueryObjectKey();
                expression.Operand = key;
            }
            else
            {
                base.AdjustExpression(expression, queryPropertyInfo);
            }
        }
    }
}
