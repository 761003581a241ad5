using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Globalization;


namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Provides access to the CrossFire TypeManager.
	/// </summary>
	[ServiceRequestEnabled(AuthorizedCallers = CallerTypes.All)]
	public interface ITypeManager
	{
		/// <summary>
		/// Constructable Classes whose constructor is public
		/// </summary>
		/// <param name="baseType"></param>
		/// <returns></returns>
		Type[] FindConstructableDerivations(Type baseType);

		/// <summary>
		/// Base Class search
		/// </summary>
		/// <param name="baseType"></param>
		/// <returns></returns>
		Type[] FindTypesByBase( Type baseType);

		/// <summary>
		/// Base Class search by base type name
		/// </summary>
		/// <param name="baseTypeFullName"></param>
		Type[] FindTypesByBase(string baseTypeFullName);

		/// <summary>
		/// Class search by implemented Interface
		/// </summary>
		/// <param name="interfaceType"></param>
		Type[] FindTypesByInterface(Type interfaceType);

		/// <summary>
		/// Class search by implemented Interface
		/// </summary>
		/// <param name="interfaceTypeFullName"></param>
		Type[] FindTypesByInterface(string interfaceTypeFullName);

		/// <summary>
		/// Returns the TypeDescription of the named type
		/// </summary>
		/// <param name="typeFullName"></param>
		/// <param name="culture"></param>
		TypeDescription FindTypeDescriptionForType(string typeFullName, CultureInfo culture);

		/// <summary>
		/// Returns the TypeDescriptions of the types implementing the named interface
		/// </summary>
		/// <param name="interfaceTypeFullName"></param>
		/// <param name="culture"></param>
		TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, CultureInfo culture);

		/// <summary>
		/// Returns the TypeDescriptions of the types derived from the named base type
		/// </summary>
		/// <param name="baseTypeFullName"></param>
		/// <param name="culture"></param>
		TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, CultureInfo culture);

		/// <summary>
		/// Returns the TypeDescription of the named type, filtered by property attribute
		/// </summary>
		/// <param name="typeFullName"></param>
		/// <param name="culture"></param>
		/// <param name="propertyAttributeFilter"></param>
		TypeDescription FindTypeDescriptionForType(string typeFullName, CultureInfo culture, string propertyAttributeFilter);

		/// <summary>
		/// Returns the TypeDescriptions of the types implementing the named interface, filtered by type attribute
		/// </summary>
		/// <param name="interfaceTypeFullName"></param>
		/// <param name="culture"></param>
		/// <param name="typeAttributeFilter"></param>
		TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, 
																 CultureInfo culture,
																 string typeAttributeFilter);

		/// <summary>
		/// Returns the TypeDescriptions of the types derived from the named base type, filtered by type attribute
		/// </summary>
		/// <param name="baseTypeFullName"></param>
		/// <param name="culture"></param>
		/// <param name="typeAttributeFilter"></param>
		TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, 
															  CultureInfo culture,
															  string typeAttributeFilter);

		/// <summary>
		/// Returns the TypeDescriptions of the types implementing the named interface, filtered by type and property attribute
		/// </summary>
		/// <param name="interfaceTypeFullName"></param>
		/// <param name="culture"></param>
		/// <param name="typeAttributeFilter"></param>
		/// <param name="propertyAttributeFilter"></param>
		TypeDescription[] FindTypeDescriptionForTypesByInterface(string interfaceTypeFullName, 
				  CultureInfo culture,
				  string typeAttributeFilter,
				  string propertyAttributeFilter);

		/// <summary>
		/// Returns the TypeDescriptions of the types derived from the named base type, filtered by type and property attribute
		/// </summary>
		/// <param name="baseTypeFullName"></param>
		/// <param name="culture"></param>
		/// <param name="typeAttributeFilter"></param>
		/// <param name="propertyAttributeFilter"></param>
		TypeDescription[] FindTypeDescriptionsForTypesByBase(string baseTypeFullName, 
															  CultureInfo culture,
															  string typeAttributeFilter,
															  string propertyAttributeFilter);

		/// <summary>
		/// Returns the derivation list of the named type
		/// </summary>
		/// <param name="typeFullName"></param>
		string[] DeriviationListForType(string typeFullName);

		/// <summary>
		/// Returns the property layout of the named type
		/// </summary>
		/// <param name="type"></param>
		/// <param name="attributeFilter"></param>
		/// <param name="inherit"></param>
		Dictionary<string, object> ObjectPropertyTypeLayout(string type, string[] attributeFilter, bool inherit);
	
		/// <summary>
		/// Class search by attribute
		/// </summary>
		/// <param name="attributeType"></param>
		Type[] FindTypesByAttribute(Type attributeType);

		/// <summary>
		/// Returns graph of string names from type name given.
		/// </summary>
		/// <param name="typeFullName"></param>
		/// <param name="limitToBaseClasses">
		/// If true, will only return the graph from typeFullName trough Objects and the ancestor Base types.
		/// </param>
		/// <param name="limitToDerivedClasses">
		/// If true, will only return the graph from typeFullName for all Base types that have typeFullName
		/// as a base, recursively.
		/// </param>
		/// <param name="includeSpecifiedType">
		/// True if the specified type should be in the tree, otherwise no and the 0 element will be starting from
		/// it's branches.
		/// </param>
		/// <returns></returns>
		string[] FindDerivationTree(
			string typeFullName,
			bool limitToBaseClasses,
			bool limitToDerivedClasses,
			bool includeSpecifiedType = false);

		/// <summary>
		/// Returns the names of the types derived from the named base type
		/// </summary>
		/// <param name="baseTypeFullName"></param>
		string[] FindTypesNamesByBase(string baseTypeFullName);

		/// <summary>
		/// Resource Service Methods: returns the translations of the given keys
		/// </summary>
		/// <param name="keys"></param>
		/// <param name="resourceLocation"></param>
		/// <param name="culture"></param>
		string[] GetTranslationsForKeys(string[] keys, string resourceLocation, CultureInfo culture);
	
		/// <summary>
		/// Returns the translations of the property value enums of the named type
		/// </summary>
		/// <param name="declaringTypeFullName"></param>
		/// <param name="culture"></param>
		Dictionary<string, Dictionary<object, string>> GetTranslationForPropertyValueEnum(string declaringTypeFullName, CultureInfo culture);
	}
}
