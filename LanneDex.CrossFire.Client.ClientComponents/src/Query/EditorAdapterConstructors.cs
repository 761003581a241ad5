using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Query
{
  // The constructors of the object selecting adapters: each edits its operand in an object selection
  // control through its Value (a name, a query key or several keys), unless a UserInterfaceProperty
  // names another control.

  public partial class NameSelectionEditorAdapter
  {
    public NameSelectionEditorAdapter(QueryOperator currentOperator)
      : base(currentOperator, null, typeof(ObjectSelectionControl), "Value")
    {
    }
  }

  public partial class ObjectIdEditorAdapter
  {
    public ObjectIdEditorAdapter(QueryOperator currentOperator)
      : base(currentOperator, null, typeof(ObjectSelectionControl), "Value")
    {
    }
  }

  public partial class GuidEditorAdapter
  {
    public GuidEditorAdapter(QueryOperator currentOperator)
      : base(currentOperator, null, typeof(ObjectSelectionControl), "Value")
    {
    }
  }
}
