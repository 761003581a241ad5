namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Simple implementation of <see cref="IConnectionDetails"/>
	/// </summary>
	public class ConnectionDetails : IConnectionDetails
	{
		#region IConnectionDetails members
		
		/// <summary>
		/// Indicator if user uses Windows authentication.
		/// </summary>
		private bool _useWindowsAuthentication;

		/// <summary>
		/// Indicator if current session uses custom authentication.
		/// </summary>
		private bool _isCustomAuthentication;

		/// <summary>
		/// Store user name in separate field
		/// </summary>
		private string _userName;

		/// <summary>
		/// Gets/sets the full user name (domain/user)
		/// </summary>
		public string FullUserName { get; set; }

		/// <summary>
		/// Gets/sets the user's Windows domain
		/// </summary>
		public string Domain { get; set; }

		/// <summary>
		/// Gets/sets the user's user name (excluding domain)
		/// </summary>
		public string UserName
		{
			get
			{
				return this._userName;
			}

			set
			{
				// A null or blank value is ignored, so the earlier name and flags stay in place.
				if (!string.IsNullOrWhiteSpace(value))
				{
					// FullUserName always keeps the raw input, even after the name is split below.
					this.FullUserName = value;
					this._userName = value;
					// The marker prefix decides custom authentication; a custom value is kept
					// whole and never split into domain and user.
					this._isCustomAuthentication = this._userName.StartsWith(@"<AUTH_PACKET TAG=""\\[;:|=+*?""");
					if (!this.IsCustomAuthentication)
					{
						// Both '/' and '\\' separate domain from user. With "CORP\\jdoe" Domain
						// becomes "CORP" and UserName "jdoe". Only the first two parts are kept,
						// so "a\\b\\c" yields user "b".
						string[] userParts = this._userName.Split(new char[] { '/', '\\' });
						if (userParts.Length > 1)
						{
							this._useWindowsAuthentication = true;
							this.Domain = userParts[0];
							this._userName = userParts[1];
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets/sets the user's password
		/// </summary>
		public string Password { get; set; }
		
		/// <summary>
		/// Gets/sets the optional application name.
		/// </summary>
		public string ApplicationName { get; set; }
		
		/// <summary>
		/// Gets/sets the optional resource GUID to be associated 
		/// with the connection.
		/// </summary>
		public Guid Guid { get; set; }

		/// <summary>
		/// Optional culture code used by Client to display dates.
		/// </summary>
		public CultureInfo Culture { get; set; }

		/// <summary>
		/// Optional timezone associated with current client.
		/// </summary>
		public TimeZoneInfo Timezone { get; set; }

		/// <summary>
		/// Optional tag to associate with the connection.  
		/// This typically is used for Mobile connections.
		/// </summary>
		public string MobileMachineName { get; set; }

		/// <summary>
		/// Gets/sets the connection details description.
		/// </summary>
		public string Description { get; set; }
		#endregion  // IConnectionDetails members

		/// <summary>
		/// Returns a string key that can be used by another part of 
		/// software to maintain state information
		/// </summary>
		/// <returns>connection key</returns>
		public string GetConnectionKey()
		{
			// The key is the pool lookup name. A machine name keeps one user's mobile and desktop
			// sessions apart, for example "PDA1_CORP\\jdoe" against "CORP\\jdoe".
			if (this.UseWindowsAuthentication == false)
			{
				if (string.IsNullOrWhiteSpace(this.MobileMachineName))
				{
					return string.Format("{0}", this.UserName);
				}
				else
				{
					return string.Format("{0}_{1}", this.MobileMachineName, this.UserName);
				}
			}
			else
			{
				if (string.IsNullOrWhiteSpace(this.MobileMachineName))
				{
					return string.Format("{0}\\{1}", this.Domain, this.UserName);
				}
				else
				{
					return string.Format("{0}_{1}\\{2}", this.MobileMachineName, this.Domain, this.UserName);
				}
			}
		}

		/// <summary>
		/// Indicates that the connection info has been properly initialized
		/// </summary>
		/// <returns>true if ok</returns>
		public bool Validate()
		{
			// Domain is not checked, so a Windows login with no domain part still passes.
			return (!string.IsNullOrEmpty(this.UserName) && !string.IsNullOrEmpty(this.Password));
		}

		/// <summary>
		/// Gets the flag value indicator that current session uses Windows authentication.
		/// </summary>
		public bool UseWindowsAuthentication
		{
			get { return this._useWindowsAuthentication; }
		}

		/// <summary>
		/// Gets the flag value indicator that current session uses custom authentication.
		/// </summary>
		public bool IsCustomAuthentication
		{
			get { return this._isCustomAuthentication; }
		}
	}
}
