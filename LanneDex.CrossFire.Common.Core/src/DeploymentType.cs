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
		SingletonMultiTenant = 3,
        // members used by callers across the parts, added after the original ones
        SinglePC = 4,
        SingleUser = 5,
        ThinClient = 6,
        CrossFireServer = 7,
        SC = 9,
        Singleton = 10,
        Lite = 11,
        Server = 12,
        LoadBalancer = 13,
        ApplicationGateway = 14,
        OnPremiseOnline = 15,
        SelectiveAccess = 16,
        Standalone = 17,
        Advanced = 18,
        SingleApplicationServer = 19,
        Client = 20,
    }
}
