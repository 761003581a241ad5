using System;

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
	/// <summary>
	/// Returned as an interface by GetWorkstation, so the concrete type must be a known type.
	/// </summary>
	public interface IWorkstation
	{
		int ObjectID { get; }
		string Name { get; }
		string DisplayName { get; }
		Guid GUID { get; }
		string Description { get; }
		bool Enabled { get; }
	}

}
