namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    using System;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// The interface which describes the functionality of the Import context.
    /// The context is populated and passed along to <see cref="IDataServiceObject.Import">Import method of a data service object</see>.
    /// </summary>
    public interface IImportContext
    {
        /// <summary>
        /// Does the 'ReverseLookup' to import objects (not yet persisted in the database) properly.
        /// </summary>
        /// <remarks>
        /// In the functionality of import function, you should use FindById, and other Search methods.
        /// However, if you doing the reverse lookup on the object which is about to be saved, and it gets
        /// intermediate id, which is guaranteed to be unique for the entire import operation,
        /// then use the <paramref name="currentObject"/> parameter (whatever
        /// is provided for you) instead of null to find the mapping for this value.
        /// </remarks>
        /// <param name="lookup">The value of the LookUpID attribute.</param>
        /// <param name="currentObject">
        ///     This parameter is given and used if you are performing nested compounds, but not 'blanket' compounds. For example:
        ///     <para>
        ///     Let's imagine there we have a compound tree to collect the values from X table (all what we need from it is the Key field)
        ///     and we have table Y which has a reference to a X.Key ('XKey') and table Z which refers to a Y.Key. Marking Z.YKey with
        ///     a LookupID attribute with lookup to Y table (ideal world for Y and XKey are compounds for Y table we're setting YKey in) 
        ///     should be sufficient to do a reverse lookup.
        ///     Now, Z (the inner object) has access to the 'XKey' of type Y, but if it is referred to provide the 'XKey' of type X, which has mapping for 'XKey' of type X in Y table,
        ///     this parameter must be provided and of type Y if the X.Key is not an IObjectMapper.
        ///     </para>
        ///     <para>
        ///     Another example, the opposite of what was just described:
        ///     Let's imagine there we have a picklist tree to Export the X with property (table Y) which is a reference to X's Key.
        ///     To lookup back the property of Y by X as '{X}' we obtain X which has a picklist Y field, but this time is IObjectMapper,
        ///     which has a reference back to the X: 'X.Y.XField = X.Key'. By gaining access on ImportContext in the importHelper method for the 'XKey',
        ///     it may not know that it is currently doing the 'Y.XField' job. However, providing the 'Y' as 'currentObject' in this case will
        ///     solve the problem.
        ///     </para>
        ///     <para>
        ///     By default, PopulateImportContext() will handle everything but the the exceptional cases like 'Blanket compounds'.
        ///     Use this parameter to tell the importHelperFunction that you're still handling that request.
        ///     </para>
        /// IMPORTANT: for business entities, you should only use this parameter if the row in the message is already a nested compound (e.g. CAccessLevel which is part of EntityGroup sends to the client the detailed
        /// values of CAccessLevel inside EntityGroup).
        /// However, if EntityGroup is sending the compound 'blanket' to the client and you're using LookUpID in CAccessLevel, then don't provide the 'currentObject'. The error from such lookup would not be an error.
        /// </param>
        /// <param name="value">The value to look-up for.</param>
        object ReverseLookup(LookUpIDAttribute lookup, IDataServiceObject currentObject, object value);

        /// <summary>
        /// Does the 'ReverseLookup' to import objects (not yet persisted in the database) properly.
        /// </summary>
        /// <remarks>
        /// NOTE that this is an overload of <see cref="ReverseLookup(LanneDex.CrossFire.Common.DataServiceLayer.LookUpIDAttribute,LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject,object)"/>
        /// which provides the ability to pass an <see cref="IImportPropertyBag"/> instead of <see cref="IDataServiceObject"/> that would be either
        /// passed along with the <see cref="LanneDex.CrossFire.Common.DataService.XCSerializableAttribute.XMLTypeName">Compound.XMLTypeName</see>,
        /// or equally passed for those compounds that use MessageID.
        /// The performance of such call is much worse than calling <see cref="ReverseLookup(LanneDex.CrossFire.Common.DataServiceLayer.LookUpIDAttribute,LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject,object)"/>
        /// first, however it must be used in the situation where it is very like that the context object which we use for compound is unique and may require a lot more than simple reverse lookup,
        /// i.e. CAccessRightsHolder&lt;T&gt;-using classes.
        /// </remarks>
        /// <param name="lookup">The LookUpID attribute <see cref="LanneDex.CrossFire.Common.DataServiceLayer.LookUpIDAttribute" /></param>
        /// <param name="currentObject">The context object.</param>
        /// <param name="value">The value to look-up for.</param>
        /// <returns>The reverse lookup object. Throws an exception if the value or currentObject is null, or the found object does not match the type expected by <paramref name="lookup">LookUpID attribute</paramref>.</returns>
        object ReverseLookup(LookUpIDAttribute lookup, IImportPropertyBag currentObject, object value);

        /// <summary>
        /// Determines whether the specified type is the type which is a <see cref="LanneDex.CrossFire.Common.DataService.XCSerializableAttribute">compound</see> for the current import request handling
        /// (set by <see cref="RootConfigurationModifyMessage"/>.XMLTypeName, if ImportHandler is available; otherwise equals to the XML type name of the compound object).
        /// For Business Entities, this method can be used to determine that following methods can be used either on the message
        /// StoredProcedures (usage of <see cref="ReverseLookup(LanneDex.CrossFire.Common.DataServiceLayer.LookUpIDAttribute,LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject,object)"/> with
        /// currentObject parameter provided) or maintained like in the 'Blanket compound' cases within the compound (when the lookup<see cref="LookUpIDAttribute"/> type matches one of the compounds, while
        /// the currentObject can safely not be provided (just as ReverseLookup(LookUpIDAttribute, null)).
        /// IMPORTANT: for business entities, you should only use the currentObject if the row in the message is already a nested compound (e.g. CAccessLevel which is part of EntityGroup sends to the client the detailed
        /// values of CAccessLevel inside EntityGroup). For more information, see parameter description for <see cref="ReverseLookup(LanneDex.CrossFire.Common.DataServiceLayer.LookUpIDAttribute,LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject,object)"/>.
        /// However, if EntityGroup is sending the compound 'blanket' to the client and you're using LookUpID in CAccessLevel, then don't provide the currentObject. The error from such lookup would not be an error.
        /// </summary>
        /// <param name="objectType">The object type.</param>
        /// <param name="isImportableEntity"><c>true</c> if the object is an entity that, the data from: every column in it, all compound structures bound below the <b>direct</b> child of the entity [see remark], and all the compounds inside those compounds can be imported to the server. Used to avoid the exceptions where compound is defined as import="false", and data message is given in "Blanket" style or all columns are Composition='none'.</param>
        /// <remarks>
        /// For example if we have an entity XYZ which is composed using the following tables and compound hierarchies:
        /// T1 -> T2
        /// T1 -> T10 -> T20 -> T21(XYZ)
        ///            \    \
        ///             \    > T30
        ///              > T40
        /// it means that one can provide the 'XYZ' or 'XYZ' with all accompanying tables (like T30) in the message, along with a cloned branch of T20,T10,T1
        /// (when using Blanket). If the import is called from XYZ for T10, and T10 does not have 'import enabled', but is referred to the 'input' of XYZ, in the compound
        /// configuration, the exception must be thrown. T30 must be imported if it has any impact on XYZ. T40 must also be imported, and any table it refers to (like T41)
        /// or any table T30 refers to (like T31).
        /// The tables that are standalone, like T1 and T2 - ARE NOT a direct child of the entity, therefore only provided the table is imported, factors the toImportEntity state.
        /// </remarks>
        /// <returns><c>true</c> if the request for
        /// <see cref="ReverseLookup(LanneDex.CrossFire.Common.DataServiceLayer.LookUpIDAttribute,LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject,object)">LookUpID Reverse Lookup</see> will be populated with 'currentObject';
        /// <c>false</c> if there is no need for any compound. Although, in the situation when <paramref name="isImportableEntity">isImportableEntity</paramref>
        /// is <c>false</c>, a LookUpID reverse lookup may require context parameter for other compounds if any table referred to points to 'null' unsupported value ('0' value for Integer LookUpID),
        /// in which case the request needs to examine other compounds using this method.</returns>
        bool IsImportableType(Type objectType, out bool isImportableEntity);

        /// <summary>
        /// Determines whether the specified property is the importable property for the <paramref name="objectType">current type</paramref>;
        /// i.e. if the XVS attribute 'import' is not set for this field. This method uses the import roles and member names, so the correct import
        /// behavior is respected even when the Refactoring tool DOES NOT respect this compound behavior or even when the Refactoring Tool cannot
        /// set the import behavior accordingly without correcting the XSD files manually. The MemberName must be specified to work on non-column
        /// refactored files, and is equal to the C#/VB member name; i.e. for CLicenseOptionHolder LicenseOption member variable defined as XCSerializableMemberInfo
        /// (this way compound configuration is verified to check if the member (column or refactored child) is not protected with the 'import' attribute),
        /// you should use LicenseOption as the 'memberName' value.
        /// </summary>
        bool IsImportableProperty(Type objectType, string propertyName);

        /// <summary>
        /// Returns the instance of LookUpIDAttribute for given object type and property. This method works just like
        /// <see cref="IsImportableProperty(System.Type,string)"/>, so it uses also the member name.
        /// </summary>
        LookUpIDAttribute FindLookupIDAttribute(Type objectType, string propertyName);

        /// <summary>
        /// Returns the instance of ImportHelperPropertyAttribute for given object type and property. This method works just like
        /// <see cref="IsImportableProperty(System.Type,string)"/>, so it uses also the member name.
        /// </summary>
        ImportHelperPropertyAttribute FindHelperPropertyAttribute(Type objectType, string propertyName);

        /// <summary>
        /// The most generic way of getting the attribute associated with given member/class in the RAD configuration, so this method should properly fit in new cenarios.
        /// Like the rest of the functionality provided in implementation of IImportContext, it respects the import roles and member names (as applicable) so the correct behavior is
        /// always respecten as long as the configuration and new compound imports were expressed properly.
        /// </summary>
        /// <returns>null if no attribute for given query could be found. Otherwise an instance of the matching attribute.</returns>
        Attribute FindClassAttribute(Type attributeType, Type objectType);
    }

    /// <summary>
    /// The interface used only for hashtable objects passed as compounds (XMLTypeName should be set),
    /// to wrap the original access requests in <see cref="IImportContext.ReverseLookup(LanneDex.CrossFire.Common.DataServiceLayer.LookUpIDAttribute,LanneDex.CrossFire.Common.ObjectDefinitions.IImportPropertyBag, object)"/> method.
    /// All hashtables are converted to Helper from <see cref="TORLEVO.Enterprise.Common.Services.TorlevoDictionary"/>, marked as IImportPropertyBag using <see cref="LanneDex.CrossFire.Common.DataService.XCSerializableAttribute.XMLTypeName"/>
    /// by PopulateImportContext. This happens if IObjectMapper.Import method of the specified type wasn't already available (we're importing the TorlevoDictionary only) or if that call was 'External', as opposed
    /// to called inside the PopulateImportContext(), which makes all these object available.
    /// </summary>
    /// <remarks>
    /// IMPORTANT: it is it fool-proof, but when comparing the values handed back by class methods, using either == or .Equals in the importHelper method, be sure to use {reverseLookup param}.GetValue("{column name}")
    /// and not the 'property bag' itself.
    /// </remarks>
    public interface IImportPropertyBag
    {
        /// <summary>
        /// Reads one field of the wrapped dictionary row by its column name; this is the only
        /// member the bag exposes, so importHelper code reaches the row data through this call
        /// alone. When comparing the result in an importHelper method, with either == or Equals,
        /// compare the value returned here rather than the bag object itself, since the bag is only
        /// a wrapper around the underlying hashtable.
        /// </summary>
        object GetValue(string propertyName);
    }
}
