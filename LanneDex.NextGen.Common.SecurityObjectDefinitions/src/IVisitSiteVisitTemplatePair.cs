namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents interface to manipulate underlying <see cref=
	/// "VisitSiteVisitTemplatePairView"/> class instance.
	/// </summary>
	public interface IVisitSiteVisitTemplatePair :
		IObject,
		IDataServiceObject
	{
		/// <summary>
		/// Gets or sets visit site identifier.
		/// </summary>
		int VisitSiteID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets visit template identifier.
		/// </summary>
		int VisitTemplateID
		{
			// VisitTemplateID and VisitTemplateKey refer to the same template; keep them in step.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets visit template record key.
		/// </summary>
		ObjectKey VisitTemplateKey
		{
			get;
			set;
		}
	}
}
