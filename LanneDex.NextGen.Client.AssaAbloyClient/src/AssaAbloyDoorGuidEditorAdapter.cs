/*
 * Passes the query operator and a one-element type list holding AssaAbloyDoor to
 * GuidEditorAdapter, so this adapter is tied to that door type.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Collections.Generic;

public class AssaAbloyDoorGuidEditorAdapter : GuidEditorAdapter
{
	public AssaAbloyDoorGuidEditorAdapter(QueryOperator currentOperator)
		: base(currentOperator, new List<Type> { typeof(AssaAbloyDoor) })
	{
	}
}
