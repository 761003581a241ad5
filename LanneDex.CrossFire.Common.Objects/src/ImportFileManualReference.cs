/*
 * Represents an import file reference that reports itself as a manual import, passing its source
 * and file name unchanged to the base.
 */
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
	[DataContract]
	public class ImportFileManualReference : ImportFileReference
	{
		public ImportFileManualReference( IImportSource importSource, string fileName)
			: base( importSource, fileName)
		{
		}

		/// <summary>
		/// Every instance answers true, whatever source or file name it was built with.
		/// </summary>
		public override bool IsManualImport
		{
			get
			{
				return true;
			}
		}
	}
}
