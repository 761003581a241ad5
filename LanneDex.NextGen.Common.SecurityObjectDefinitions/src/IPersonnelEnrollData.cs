/*
 * Declares a COM-visible enrollment record that ties a name and GUID to a card serial number,
 * enrollment data and a computer name.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("9FA32700-0814-420b-B2EC-C5E6A7B4AE74")]
	[ComVisible(true)]
	public interface IPersonnelEnrollData : IObject, IDataServiceObject
	{
		string Name { get; set; }
		Guid GUID { get; set; }
		string CardSerialNumber { get; set; }
		/// <summary>
		/// EnrollData is a plain string, so any encoding of it is left to the implementation.
		/// </summary>
		string EnrollData { get; set; }
		string ComputerName { get; set; }
	}
}
