using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// A helper class for the encoding and decoding of the PIN credential.
	/// </summary>
	internal class PINCredential
	{
		#region Variables

		IPersonnelSettings _personnelSettings;
    /// <summary>
    /// Starts empty, so an instance from the default constructor reads as an empty PIN, and
    /// EncryptedPINValue returns "" until a PIN is set.
    /// </summary>
    private string      _decryptedPINValue = "";

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PINCredential()
		{
			this.Initialize();
		}

		/// <summary>
		/// Overloaded constructor.
		/// Constructor which accepts the encoded PIN as stored in CredentialData table.
		/// </summary>
		/// <param name="encryptedPINValue">An encyrpted PIN string.</param>
		public PINCredential(string encryptedPINValue)
		{
			this.Initialize();
			this.EncryptedPINValue = encryptedPINValue;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Property to get and set the decrypted PIN.
		/// </summary>
		public string DecryptedPINValue
		{
      get
      {
        return _decryptedPINValue;
      }
			set
			{
        _decryptedPINValue = value;
			}
		}

		/// <summary>
		/// Property to set the encrypted PIN, this decrypts the PIN and internally stores it,
		/// and to retrieve the encrypted PIN, this encodes the PIN for storage in the CredentialData
		/// table in the db.
		/// </summary>
		public string EncryptedPINValue
		{
			get
			{
				// Recomputed on every read, so the encoded form always follows the last value set
				// through either property.
				return this.Encrypt(this.DecryptedPINValue);
			}
			set
			{
				// Only the decoded form is kept; a null value passes straight through, leaving
				// DecryptedPINValue null rather than "".
				this.DecryptedPINValue = this.Decrypt(value);
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Automatic PIN generation is not supported; always returns an empty string.
		/// </summary>
    public string AutoGeneratePIN()
    {
      // An empty result matches the value of an unset PIN.
      return "";
    }

		/// <summary>
		/// Returns the PIN unchanged.
		/// </summary>
		private string Encrypt(string rawPINValue)
		{
			return rawPINValue;
		}

		/// <summary>
		/// Returns the PIN unchanged.
		/// </summary>
		private string Decrypt(string encryptedPINValue)
		{
			return encryptedPINValue;
		}

    /// <summary>
    /// Initializes the instance by loading the personnel settings object.
    /// </summary>
    private void Initialize()
    {
      ObjectKey personnelSettingsObjectKey = new ObjectKey(typeof(IPersonnelSettings), 1);
      this._personnelSettings = (IPersonnelSettings)ClientServerConnection.Instance.FindObject(personnelSettingsObjectKey, true);
    }

		#endregion

	}
}
