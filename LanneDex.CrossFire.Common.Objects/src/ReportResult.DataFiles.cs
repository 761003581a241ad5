/*
 * Defines two remote-file types for report result files that share one extension. ReportResultData
 * always stores them in a fixed storage subfolder, while ReportResultDataBySystemVariable takes
 * its directory from a system variable.
 */
using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Actions;
using System.Globalization;

namespace LanneDex.CrossFire.Common.Objects
{
	[DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
	public class ReportResultData : RemoteFile
	{
		public const string DefaultExtension = ".result";

		protected ReportResultData()
		{
		}

		public ReportResultData(string fileToken): base(fileToken)
		{ 
		}

		/// <summary>
		/// Hides the base NewToken so that callers get a token created by RemoteFile.NewToken with
		/// the report result extension already applied.
		/// </summary>
		public new static string NewToken
		{
			get { return RemoteFile.NewToken(DefaultExtension); }
		}

		protected override string FileExtension
		{
			get
			{
				return DefaultExtension;
			}
		}

    protected override string StorageSubfolder
    {
      get
      {
        return "ReportResults";
      }
    }
  }

  [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
  public class ReportResultDataBySystemVariable : SystemVariableToRemoteFile
  {
    public const string kSystemVariableCategory = "Reporting";
    public const string kSystemVariableName = "ReportResultDirectory";

		public ReportResultDataBySystemVariable()
		{
		}

		public ReportResultDataBySystemVariable(string fileToken)
			: base(fileToken)
		{
		}

		/// <summary>
		/// Reads the directory from the Reporting category. Any exception during the lookup is
		/// swallowed and gives null, so callers can treat a failed lookup the same as an unset
		/// variable.
		/// </summary>
		public override object GetSystemVariable()
		{
			try
			{
				return SystemVariables.GetSystemVariableString(kSystemVariableCategory, kSystemVariableName);
			}
			catch (Exception)
			{
			}

			return null;
		}

		protected override string FileExtension
		{
			get
			{
				// Formatting with "{0}" yields the same text as DefaultExtension, so both classes
				// build file names with the same extension.
				return string.Format(CultureInfo.CurrentCulture, "{0}", ReportResultData.DefaultExtension);
			}
		}
	}
}
