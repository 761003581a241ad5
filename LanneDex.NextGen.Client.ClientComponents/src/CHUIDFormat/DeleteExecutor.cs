using System.Collections.Generic;
using NGC = LanneDex.NextGen.Common.SecurityObjects;
using NGCObjDef = LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Client.ClientComponents.CHUIDFormat
{
	/// <summary>
	/// A delete executor that supports more than just one data object key
	/// permitting the selection of more than one object to delete.
	/// </summary>
	public class DeleteExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor
	{
		/// <summary>
		/// Gets the delete warning prompt, warning when deleting the selected
		/// CHUIDFormats would reduce the maximum CHUID length
		/// </summary>
		/// <param name="count">the count of objects to delete</param>
		/// <returns>String of warning prompt</returns>
		protected override string GetDeleteWarningMessage(int count)
		{
			// The current maximum length is read before the ids are gathered, so it can be
			// compared with the recomputed value.
			int maxChuidLength = NGC.CHUIDFormat.GetMaxChuidLength();

			List<int> ids = new List<int>();
			try
			{
				foreach (ObjectKey aKey in ClientComponent.DataObjectKeys)
				{
					// This assumes each selected key is an ObjectIdentifier whose first value is
					// the integer id, and a key of any other shape throws.
					int id = (int)aKey.Values[0];
					ids.Add(id);
				}

				int result = LanneDex.NextGen.Common.SecurityObjects.CHUIDFormat.RecomputeCHUIDLengthAfterDelete(ids);

				// Only a strict decrease is warned about. For example, 40 now and 32 after the
				// delete triggers the warning, while 40 and 40 gives the plain prompt.
				if (maxChuidLength > result)
				{
					if (count > 1)
					{
						return string.Format(Properties.Resources.DeleteCHUIDFormatWarningSome, count);
					}
					else
					{
						return Properties.Resources.DeleteCHUIDFormatWarningOne;
					}
				}
				else
				{
					return base.GetDeleteWarningMessage(count);
				}
			}
			catch
			{
				return base.GetDeleteWarningMessage(count);
			}
		}
	}
}
