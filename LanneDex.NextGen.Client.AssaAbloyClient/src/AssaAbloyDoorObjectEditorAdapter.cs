/*
 * Passes the query operator and a one-element type list holding AssaAbloyDoor to
 * ObjectInQueryEditorAdapter, so this adapter is tied to that door type.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Collections.Generic;

public class AssaAbloyDoorObjectEditorAdapter : ObjectInQueryEditorAdapter
{
	public AssaAbloyDoorObjectEditorAdapter(QueryOperator currentOperator)
		: base(currentOperator, new List<Type> { typeof(AssaAbloyDoor) })
	{
	}
}
