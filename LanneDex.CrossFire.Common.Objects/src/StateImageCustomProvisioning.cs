/*
 * Supplies the sync filter for StateImage rows. On the master application server, sync is limited
 * to images whose ReferenceObjectType names the Operator type. Elsewhere it adds an always-true
 * clause to whatever default filter is given. ReferenceObjectType is added to the filter
 * properties, and the sync properties pass through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.ServiceModel;
using System.ServiceModel.Channels;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Objects
{
    public class StateImageCustomProvisioning : ISyncCustomProvisioningDefiner
    {
        /// <summary>
        /// The {0} placeholder receives a full type name through string.Format.
        /// </summary>
        const string lormezaMASStateImageFilter = "[side].ReferenceObjectType = '{0}'";

        public string CustomFilterClause(string currentType, string defaultFilter)
        {
            string stateImageFilter = defaultFilter;
            if (ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
            {
                // Only images that reference Operator objects pass on the master server.
                string realFilter = string.Format(lormezaMASStateImageFilter, typeof (Operator).FullName);
                // The default filter is wrapped in parentheses before the AND, so an OR inside it
                // cannot escape. For example, "X=1" becomes "(X=1) AND [side].ReferenceObjectType
                // = '<Operator full name>'".
                stateImageFilter = string.IsNullOrEmpty(defaultFilter)
                                ? realFilter
                                : string.Format("({0}) AND {1}", defaultFilter, realFilter);
            }
            else
            {
                // "1=1" is always true, so off the master server the result filters exactly as the
                // default filter does.
                string defaultStateImagePersistenceFilter = "1=1";
                stateImageFilter = string.IsNullOrEmpty(defaultFilter)
                                ? defaultStateImagePersistenceFilter
                                : string.Format("({0}) AND {1}", defaultFilter, defaultStateImagePersistenceFilter);
            }

            return stateImageFilter;
        }

        public string[] CustomFilterProperties(string currentType, string[] defaultFilterProperties)
        {
            var props = new List<string>(defaultFilterProperties);
            // The column is appended without checking whether the default list already contains
            // it.
            props.Add("ReferenceObjectType");

            return props.ToArray();
        }


        public string[] CustomSyncProperties(string currentType, string[] defaultSyncProperties)
        {
            return defaultSyncProperties;
        }


        public string[] SupportedTypes
        {
            // A new array is built on each read, and it names only StateImage.
            get { return new[] { typeof(StateImage).FullName }; }
        }
    }
}
