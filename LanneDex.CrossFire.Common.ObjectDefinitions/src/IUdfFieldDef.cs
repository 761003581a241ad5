/*
 * Declares the COM-visible, importable definition of a Udf field: its type, mandatory setting,
 * value and length limits, default and seed values, display mask, space, uniqueness and
 * auto-increment options, labels in several forms, and the database field name and related object
 * class type it carries.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("C3831F12-D227-41C0-97C2-FE0CBAD1C3FD")]
    public interface IUdfFieldDef : IObject, IDataServiceObject, IImportableEntity
    {
        string Name { get; set; }
        string Description { get; set; }
        UdfFieldType FieldType { get; set; }
        UdfMandatory Mandatory { get; set; }
        Guid GUID { get; set; }
        int LastModifiedByID { get; set; }
        DateTime LastModifiedTime { get; set; }
        bool Protected { get; set; }
      
        bool Template { get; set; }
        /// <summary>
        /// MinValue and MaxValue are strings while MinLength and MaxLength are ints, so value
        /// limits are held as text whatever the FieldType.
        /// </summary>
        string MinValue { get; set; }
        string MaxValue { get; set; }       
        int MaxLength { get; set; }
        int MinLength { get; set; }
        int PartitionID { get; set; }
        ObjectKey PartitionKey { get; set; }
        string DefaultValue { get; set; }
        long SeedValue { get; set; }
        string XmlEncodedLabels { get; set; }
        string DisplayMask { get; set; }
        bool AllowSpaces { get; set; }
        UdfUniqueness Uniqueness { get; set; }
        bool AutoIncrement { get; set; }
        int UdfSupportedTypeID { get; set; }
        TranslateableLabel TransLateableLabels { get; set; }
        string GetTranslatedLabel(); 
        string DatabaseFieldName { get; set; }
        int FieldDetails { get; set; }
        /// <summary>
        /// IsMandatory has only a getter, beside the settable Mandatory value.
        /// </summary>
        bool IsMandatory { get; }
        string DisplayableLabels { get; set; }
        string RelatedObjectClassType { get; set; }
        string XmlUIMiscellaneous { get; set; }
        string GetTooltip();
    }
}
