/*
 * Passes the query operator and a one-element type list holding the security Reader type to
 * ObjectInQueryEditorAdapter, binding this adapter to readers.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.CrossFire.Client.ClientComponents.Query;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using System;
using System.Collections.Generic;

public class ReaderObjectEditorAdapter : ObjectInQueryEditorAdapter
{
	public ReaderObjectEditorAdapter(QueryOperator currentOperator)
		: base(currentOperator, new List<Type> { typeof(Reader) })
	{
	}
}
