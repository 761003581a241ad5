/*
 * Passes the query operator and a one-element type list holding AssaAbloyReader to
 * ObjectInQueryEditorAdapter, so this adapter is tied to that reader type.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Collections.Generic;

public class AssaAbloyReaderObjectEditorAdapter : ObjectInQueryEditorAdapter
{
	public AssaAbloyReaderObjectEditorAdapter(QueryOperator currentOperator)
		: base(currentOperator, new List<Type> { typeof(AssaAbloyReader) })
	{
	}
}
