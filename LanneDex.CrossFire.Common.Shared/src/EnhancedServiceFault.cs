using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Represents service fault with enhanced information if connected to the Service.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Shared")]
    public class EnhancedServiceFault : CrossFireServiceFault
    {
        /// <summary>
        /// Creates new EnhancedServiceFault instance.
        /// </summary>
        public EnhancedServiceFault()
        {
        }

        /// <summary>
        /// Creates new EnhancedServiceFault instance.
        /// </summary>
        /// <param name="resourceLocation">Type of the resource which should be localized with ResourceId.</param>
        /// <param name="resourceId">Resource identifier.</param>
        /// <param name="faultCode">Fault code.</param>
        /// <param name="relatedInfo">Additional information/description.</param>
        /// <exception cref="System.ArgumentException"><c>resourceLocation</c> is <c>null</c> or empty. Or <c>resourceId</c> is <c>null</c> or empty.</exception>
        public EnhancedServiceFault(Type resourceLocation, string resourceId, int faultCode, IDictionary<string, object> relatedInfo = null)
            : base(resourceLocation, resourceId, faultCode)
        {
            // May be null; AttachInfo creates the dictionary on first use.
            RelatedInfo = relatedInfo;
        }

        /// <summary>
        /// Creates new EnhancedServiceFault instance.
        /// </summary>
        /// <param name="resourceLocation">Type of the resource which should be localized with ResourceId.</param>
        /// <param name="resourceId">Resource identifier.</param>
        /// <param name="faultCode">Fault code.</param>
        /// <param name="relatedInfo">Additional information/description.</param>
        /// <exception cref="System.ArgumentException"><c>resourceLocation</c> is <c>null</c> or empty. Or <c>resourceId</c> is <c>null</c> or empty.</exception>
        public EnhancedServiceFault(string resourceLocation, string resourceId, int faultCode, IDictionary<string, object> relatedInfo = null)
            : base(resourceLocation, resourceId, faultCode)
        {
            RelatedInfo = relatedInfo;
        }

        /// <summary>
        /// Additional information/description.
        /// </summary>
        [DataMember]
        public IDictionary<string, object> RelatedInfo { get; set; }

        /// <summary>
        /// Adds message parameters.
        /// </summary>
        /// <param name="formatInsertions">Insertions for localizable message.</param>
        /// <returns>This instance for concatenating Attach purposes.</returns>
        public EnhancedServiceFault AttachMessageParameters(object[] formatInsertions)
        {
            // Replaces any earlier insertions rather than appending; a null array clears them.
            StringFormatInsertions = formatInsertions;
            return this;
        }

        /// <summary>
        /// Adds ObjectKey (AdditionalInfo) for additional information/description.
        /// </summary>
        /// <param name="relatedObject">ObjectKey.</param>
        /// <param name="infoKey">Optional name key. If value is changed it should be changed also resource file identifier (CoreStringTable)</param>
        public EnhancedServiceFault AttachObjectDescriptor(ObjectKey relatedObject, string infoKey = "RelatedObject")
        {
            // A null key is ignored so callers can chain attach calls without checking first.
            if (relatedObject != null)
            {
                // The name is read from a tag property first, then from the indexer; a missing
                // name or a non-string indexer value yields an empty string, so a descriptor is
                // still attached.
                string objectName = relatedObject.ContainsProperty<string>("Name") ? relatedObject.GetTagProperty<string>("Name") :
                    relatedObject.Indexer.ContainsKey("Name") ? relatedObject.Indexer["Name"] as string : string.Empty;

                // Only the first key value identifies the object; a key with null or no values
                // attaches nothing and leaves RelatedInfo unchanged.
                if (relatedObject.Values != null && relatedObject.Values.Length > 0)
                {
                    AttachInfo(infoKey, EnhancedDataAccess.CreateObjectDescriptor(relatedObject.ClassType.FullName, relatedObject.Values[0], objectName, false));
                }
            }

            return this;
        }

        /// <summary>
        /// Adds CoreDSO (AdditionalInfo) for additional information/description.
        /// </summary>
        /// <param name="relatedObject">CoreDSO.</param>
        /// <param name="infoKey">Optional name key. If value is changed it should be changed also resource file identifier (CoreStringTable)</param>
        public EnhancedServiceFault AttachObjectDescriptor(CoreDSO relatedObject, string infoKey = "RelatedObject")
        {
            // The cast to object makes this a reference null check, so any overloaded equality
            // operator on CoreDSO is not used.
            if (relatedObject != null)
            {
                AttachInfo(infoKey, EnhancedDataAccess.CreateObjectDescriptor(relatedObject, "Name"));
            }

            return this;
        }

        private EnhancedServiceFault AttachInfo(string infoKey, object info)
        {
            // RelatedInfo is created lazily, so it stays null until something is attached, and a
            // dictionary passed to the constructor is added to directly.
            if (RelatedInfo == null)
            {
                RelatedInfo = new Dictionary<string, object>();
            }

            // The indexer overwrites an existing entry, so attaching twice with the same infoKey
            // keeps only the last descriptor; passing a different infoKey keeps both.
            RelatedInfo[infoKey] = info;
            return this;
        }
    }
}
