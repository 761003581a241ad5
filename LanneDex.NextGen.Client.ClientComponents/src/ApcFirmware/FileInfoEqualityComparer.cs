using System;
using System.Collections.Generic;
using System.IO;

namespace LanneDex.NextGen.Client.ClientComponents.ApcFirmware
{
	/// <summary>
	/// Class for comparing 2 files
	/// </summary>
	public class FileInfoEqualityComparer : IEqualityComparer<FileInfo>
	{

		#region IEqualityComparer<FileInfo> Members

		/// <summary>
		/// Compare 2 files
		/// </summary>
		/// <param name="x">File to check</param>
		/// <param name="y">File to compare against</param>
		/// <returns>true if they have the same full name</returns>
		public bool Equals(FileInfo x, FileInfo y)
		{
			// The comparison is ordinal and case-sensitive, so "A.bin" and "a.bin" in the same
			// folder count as different files.
			return x.FullName.Equals(y.FullName);
		}

		/// <summary>
		/// Get the hashcode from the file name
		/// </summary>
		/// <param name="obj">FileInfo record</param>
		/// <returns>Hashcode</returns>
		public int GetHashCode(FileInfo obj)
		{
			// This hashes the same string Equals compares, so files that are equal always share a
			// hash code.
			return obj.FullName.GetHashCode();
		}

		#endregion
	}
}
