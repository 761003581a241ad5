using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IImportTemplatePair interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("3899906F-54F7-4fd4-B5F4-7A05F32B8723")]
    public interface IImportTemplatePair : IObject
    {
        #region Required API

        /// <summary>
        /// Gets or sets the GUID.
        /// </summary>
        /// <value>The GUID.</value>
        Guid GUID
        { get; set; }

        /// <summary>
        /// Owner ID.
        /// </summary>
        int OwnerID
        { get; set; }

        /// <summary>
        /// Owner Type.
        /// </summary>
        Type OwnerType
        { get; set; }

        /// <summary>
        /// Template Type.
        /// </summary>
        Type TemplateType
        { get; set; }

        /// <summary>
        /// Template ID.
        /// </summary>
        int TemplateID
        { get; set; }

        /// <summary>
        /// The order of the template. This defines which template will be called first.
        /// </summary>
        int TemplateOrder
        { get; set; }

        /// <summary>
        /// XML encoded criteria.
        /// </summary>
        string XmlEncodedCriteria
        { get; set; }

        /// <summary>
        /// Defines if the template would be applied on data when it is being added.
        /// </summary>
        bool ApplyOnAdd
        { get; set; }

        /// <summary>
        /// Defines if the template would be applied on data when it is being updated.
        /// </summary>
        bool ApplyOnUpdate
        { get; set; }

        /// <summary>
        /// Gets the name of the template.
        /// </summary>
        string TemplateName
        { get; }

        /// <summary>
        /// Gets the template object.
        /// </summary>
        IDataServiceObject TemplateObject
        { get; }

        /// <summary>
        /// Gets or sets the query expression.
        /// </summary>
        /// <value>The query expression.</value>
        QueryExpression QueryExpression 
        { get; set; }

        /// <summary>
        /// Gets the query where clause.
        /// </summary>
        /// <value>The query where clause.</value>
        string QueryWhereClause 
        { get; }

        /// <summary>
        /// Gets the edit ID.
        /// </summary>
        Guid EditID { get; }
        #endregion
    }
}
