/*
 * Configures the property-set executor for credentials. It labels the verb, allows all properties
 * to be set, and supplies a where clause that limits the choices offered for the CHUIDFormatKey
 * property.
 */
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Client.Actions;
using System.Collections.Generic;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
	/// <summary>
	/// Summary description for PropertySetCredential.
	/// </summary>
	public class PropertySetCredentialExecutor : PropertySetExecutor, IExecutor
	{
        /// <summary>
        /// Maps a property name to the filter used when listing values for that property.
        /// </summary>
        private Dictionary<string, string> _whereClauseDictionary = new Dictionary<string,string>();

		public override string DisplayName
		{
			get
			{
                return Properties.Resources.SetCredentialProperties; ;
			}
		}

        /// <summary>
        /// Performs access control on the properties manager.
        /// </summary>
        protected override bool SettableProperties
        {
            get
            {
                // Always true, so access to the properties manager is never restricted here.
                return true;
            }
        }

        ///<summary>
        /// Defines the where clause we want used
        /// for different properties of the OBJECT
        /// </summary>
        protected override Dictionary<string, string> WhereClauseDictionary
        {
            get
            {
                // Filled lazily on first read; any dictionary that is empty when read, including
                // one assigned through the setter, gets the CHUIDFormatKey filter added to it.
                if (_whereClauseDictionary.Count == 0)
                {
                    _whereClauseDictionary.Add("CHUIDFormatKey", "Enabled!=0 and Template=0");
                }
                return _whereClauseDictionary;
            }
            set
            {
                // The assigned dictionary replaces the default one and is used as given unless it
                // is empty.
                _whereClauseDictionary = value;
            }
        }
	}
}
