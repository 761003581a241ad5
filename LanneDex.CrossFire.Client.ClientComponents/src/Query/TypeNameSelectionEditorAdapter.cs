/*
 * Adapts a TypeSelectionControl as a query value editor. The editing flag chosen at construction
 * selects which control property is read (SelectedName when editable, SelectedQueryKey otherwise)
 * and is pushed into the control's EnableNameEditing. ConvertValueType stamps ClassField on
 * QueryObjectKey values and hands other values to the base.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
	public class TypeNameSelectionEditorAdapter : CustomEditorAdapter
	{
		private bool _enableEditing;
		private LookUpIDAttribute _lookupInfo;

		/// <summary>
		/// The bound property name follows the flag, so an editable adapter reads a name and a
		/// non-editable one reads a query key.
		/// </summary>
		public TypeNameSelectionEditorAdapter(QueryOperator currentOperator, bool enableEditing): base(currentOperator, null, typeof(TypeSelectionControl), enableEditing ? "SelectedName" : "SelectedQueryKey")
		{
			_enableEditing = enableEditing;
		}
		
		public TypeNameSelectionEditorAdapter(QueryOperator currentOperator): this(currentOperator, true)
		{
		}

		/// <summary>
		/// Always non-editable, so values arrive through SelectedQueryKey.
		/// </summary>
		public TypeNameSelectionEditorAdapter(QueryOperator currentOperator, LookUpIDAttribute lookupInfo): this(currentOperator, false)
		{
			_lookupInfo = lookupInfo;
		}

		public override void AdjustEditControl(Control editControl, IQueryPropertyInfo queryPropertyInfo)
		{
			if (editControl is TypeSelectionControl)
				(editControl as TypeSelectionControl).EnableNameEditing = _enableEditing;
		}

		public override object ConvertValueType(IQueryPropertyInfo queryPropertyInfo, object value)
		{
			if (value is QueryObjectKey)
			{
				// The key is changed in place and returned as the same instance.
				var qKey = value as QueryObjectKey;
				// Lookup info, when given, wins over the queried property's own name.
				if (_lookupInfo != null)
				{
					qKey.ClassField = _lookupInfo.PersistentTypeProperty;
				}
				else
				{
					qKey.ClassField = queryPropertyInfo.PropertyName;
				}
			}
			else
				value = base.ConvertValueType(queryPropertyInfo, value);
			return value;
		}

	}

}
