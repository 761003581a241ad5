namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Describes deployment type
	/// </summary>
	public enum DeploymentType
	{
		/// <summary>
		/// Undefined
		/// </summary>
		Undefined = -1,
		
		/// <summary>
		/// Normal deployment (Includes multi tenant database or not)
		/// </summary>
		Normal = 0,
		
		/// <summary>
		/// Hosted
		/// </summary>
		Hosted = 1,

		/// <summary>
		/// SingleTierScalable
		/// </summary>
		SingleTierScalable = 2,

		/// <summary>
		/// SingleTierScalable SingletonMultiTenant
		/// </summary>
		SingletonMultiTenant = 3
	}
}
