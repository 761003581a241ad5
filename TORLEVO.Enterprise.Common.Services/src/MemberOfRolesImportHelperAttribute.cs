namespace TORLEVO.Enterprise.Common.Services
{
	using System;
	using System.Linq;
	using LanneDex.CrossFire.Common.ClientInterfaceLayer;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.DataServiceLayer.Import;

	#region Import-Relatorer

	/// <summary>
	/// System Extension Helper
	/// </summary>
	public class MemberOfRolesImportHelperAttribute : ImportHelperPropertyAttribute
	{
		/// <summary>
		/// System extension Import helper attribute
		/// Links the imported roles to the operator
		/// </summary>
		/// <param name="propertyName">Property name</param>
		public MemberOfRolesImportHelperAttribute(string propertyName)
			: base(propertyName)
		{
		}

		/// <summary>Assign value</summary>
		/// <param name="context">Assign context</param>
		/// <param name="targetObject">Target object</param>
		/// <param name="value">Value</param>
		public override void AssignValue(IImportContext context, IDataServiceObject targetObject, string value)
		{
			// Any failure is passed on to the import, which rejects the operator's record with the
			// error, so the role pairs marked for deletion below are not saved.
			try
			{
				CoreOperator op = targetObject as CoreOperator;
				// Every existing role link is marked for deletion first, so the imported list
				// replaces the operator's roles. An empty value leaves the operator with no active
				// role.
				foreach (object obj in op.Container)
				{
					if (obj is CoreOperatorRolePair)
					{
						(obj as CoreOperatorRolePair).MarkForDeletion = true;
					}
				}

				string roles = value;
				if (roles != string.Empty)
				{
					char[] separator = new char[] { '|' };
					string[] allValues = roles.Split(separator, StringSplitOptions.RemoveEmptyEntries);
					foreach (string inSV in allValues)
					{
						string roleName = inSV;

						// Each '|' entry is read as a distinguished name, and the first comma part
						// holding "CN=" is used. First() throws when no part has it, which stops
						// the remaining entries.
						string all = roleName.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(roleNamePart => roleNamePart.Contains("CN=")).First();
						// For "CN=Admins" everything after the first '=' is taken, giving
						// "Admins".
						roleName = all.Substring(all.IndexOf('=') + 1);

						ServerResult err = null;
						CoreRole role = ClientServerConnection.Instance.FindObject(typeof(CoreRole), "Name = ? ", new object[] { roleName }) as CoreRole;

						// Implicit create Role object if not found and link it to Operator
						if (role == null)
						{
							role = ClientServerConnection.Instance.CreateObject(typeof(CoreRole)) as CoreRole;

							if (role != null)
							{
								role.Name = roleName;
								role.Description = "Imported Role";

								if (ApplicationServerClient.IsMaster)
								{
									// On the master server a new role goes into the first global
									// partition. Elsewhere it goes into this server's default
									// partition.
									role.PartitionID = CoreAppServerPartitions.GlobalPartitions.FirstOrDefault();
								}
								else
								{
									role.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
								}

								err = ClientServerConnection.Instance.PersistObject(role, null);

								if (err.Exception == null && err.Fault == null)
								{
									// The role is read back after it is saved so that the link
									// below uses the stored GUID.
									role = ClientServerConnection.Instance.FindObject(typeof(CoreRole), "Name = ? ", new object[] { roleName }) as CoreRole;
								}
							}
						}

						if (role != null)
						{
							CoreOperatorRolePair rolePair = ClientServerConnection.Instance.CreateObject(typeof(CoreOperatorRolePair)) as CoreOperatorRolePair;
							if (rolePair != null)
							{
								rolePair.RoleGuid = role.GUID;
								// The link only records the role GUID. It is tied to the operator
								// through the container when the operator is saved.
								op.Container.Add(rolePair);
							}
						}
					}
				}
			}
			catch
			{
				throw;
			}
		}
	}
	#endregion
}
