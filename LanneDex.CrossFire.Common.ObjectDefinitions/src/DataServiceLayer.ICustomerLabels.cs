namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using System;

    /// <summary>
    /// Labels are stored as XML in XmlEncodedLabels and are meant to be read and written with
    /// XmlSerializer. GetTranslatedLabel and GetTooltip resolve in this order: the partition's
    /// custom string, then the stored label, then the default.
    /// </summary>
    public interface ICustomerLabels : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        
        /// <summary><para>Get/Set the object's Name property. Maps to the 'Name' database column</para></summary>
        string Name { get; set; }
        
        /// <summary><para>custom label is stored in this field. It's an xml structure. Yon should use XmlSerializer to write the object to or read it from the field. Maps to the 'XmlEncodedLabels' database column</para></summary>
        string XmlEncodedLabels { get; set; }
        
        /// <summary><para>Return translated label for this custom field. This will be either localized string from custom_strings partition table, the string defined in custom_labels table, or the default string if nothing was set in the first two cases. Name of current field has to be available to Controller by using correct Culture</para></summary>
        string GetTranslatedLabel();
        
        /// <summary><para>The class type of the object for which these labels are set. If OwnerClassType==typeof(Unit), ochib<>null and if the labels set are labels for this type of controller.</para></summary>
        System.Type OwnerClassType { get; set; }
        
        /// <summary><para>Return translated tooltip for this custom field. This will be either localized string from custom_strings partition table, the string defined in custom_labels table, or the default string if nothing was set in the first two cases. Name of current field has to be available to Controller by using correct Culture</para></summary>
        string GetTooltip();
    }
}
