/*
 * Scans loaded assembly content for classes and properties that carry persistence or audit
 * attributes, and turns them into ClassInfo records with ClassPropertyInfo children.
 * FindClassPropertyInformation first counts every type so it can report progress through
 * _progressEvent. It then walks the types again, matching attributes by the text of their TypeId
 * rather than by type. The private helpers read a named property off an attribute object by
 * reflection. Each returns a fixed fallback when the attribute has no such property, so attributes
 * can be read without referencing their types.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;

namespace UtilityLibrary
{
    public class PropertyFinder
    {
        /// <summary>
        /// Handlers receive the zero-based index of the type about to be examined, the total type
        /// count and a status message.
        /// </summary>
        public event PropertyFinderProgressDelegate _progressEvent = null;

        public ObservableCollection<ClassInfo> FindClassPropertyInformation(IList<AssemblyContent> assemblies)
        {
            ObservableCollection<ClassInfo> entireClassDefinition = new ObservableCollection<ClassInfo>();
            // Counted in a separate pass so the progress total is known before the first report.
            int assemblyTypeCount = 0;

            foreach (AssemblyContent asmc in assemblies)
            {
                foreach (AssemblyContentType ech in asmc.AssemblyTypes)
                {
                    assemblyTypeCount++;
                }
            }

            int currentTypeIndex = 0;

            foreach (AssemblyContent asmc in assemblies)
            {
                foreach (AssemblyContentType ech in asmc.AssemblyTypes)
                {
                    // The counter only advances when a handler is attached; post-increment makes
                    // the first report 0 of the total.
                    if (_progressEvent != null)
                        _progressEvent(currentTypeIndex++, assemblyTypeCount, "Discovering persistent attributes...");

                    if (ech.AssmTypeAttributes != null)
                    {
                        foreach (Attribute attr in ech.AssmTypeAttributes)
                        {
                            // Attribute.TypeId defaults to the attribute's Type, so its text is
                            // the full type name and the tests below are substring tests on that
                            // name.
                            if (attr.TypeId != null)
                            {
                                
                                //////////////////////////////////////////////////// 
                                // look for the Persistent class information      //
                                // the derived library classes will either have a //
                                // PersistentClass attribute or are ignored       //
                                ////////////////////////////////////////////////////
                                if (attr.TypeId.ToString().IndexOf("PersistentClassAttribute") != -1 || attr.TypeId.ToString().IndexOf("NoAuditDetailAttribute") != -1)      // classes are not marked as NoAudit, only the properties
                                {
                                    // Created and added before its properties are read, once for
                                    // each matching attribute, so a type carrying both attribute
                                    // kinds yields two ClassInfo entries.
                                    ClassInfo classInfo = new ClassInfo();
                                    entireClassDefinition.Add(classInfo);

                                    var assemblyAttribute = attr;
                                    classInfo.ClassName = ech.AssmType.Name;
                                    classInfo.ClassFullName = ech.AssmType.FullName;
                                    classInfo.ClassAssemblyName = asmc.Assm.FullName;

                                    // Null when the attribute has no public Table property or its
                                    // value is null.
                                    classInfo.ClassDbTableName = GetPersistentClassStringAttribute(assemblyAttribute, "Table");
                                    
                                    foreach (PropertyInfo pi in ech.AssmPublicProperties)
                                    {
                                        // Only properties with an entry in the attribute
                                        // dictionary are considered; others get no record.
                                        if (ech.AssmPublicPropertyAttributes.ContainsKey(pi))
                                        {
                                            ClassPropertyInfo propertyInfo = null;

                                            foreach (Attribute attribute in ech.AssmPublicPropertyAttributes[pi])
                                            {
                                                if (attribute.TypeId != null)
                                                {
                                                    /////////////////////////////////// 
                                                    // define the property            // 
                                                    // if either an audit or a        //
                                                    // persistent attribute is found, //
                                                    // establish the class property   //
                                                    // information once only          //
                                                    ///////////////////////////////////
                                                    if ((attribute.TypeId.ToString().IndexOf("PersistentPropertyAttribute") != -1 || attribute.TypeId.ToString().IndexOf("NoAuditDetailAttribute") != -1))
                                                    {
                                                        if (propertyInfo == null)      // establish the property information class
                                                        {
                                                            propertyInfo = new ClassPropertyInfo();
                                                            classInfo.PropertiesInformation.Add(propertyInfo);
                                                            propertyInfo.ClassName = ech.AssmType.Name;
                                                            propertyInfo.PropertyName = pi.Name;
                                                        }

                                                        // A property with both attribute kinds gets its
                                                        // persistence fields from one and IsAuditable from
                                                        // the other; without the audit attribute IsAuditable
                                                        // is not set here.
                                                        if (attribute.TypeId.ToString().IndexOf("PersistentPropertyAttribute") != -1)
                                                        {
                                                            propertyInfo.IsPersistent = true;
                                                            Attribute checkedAttribute = attribute;

                                                            propertyInfo.PropertyDbTableFieldName = GetPersistentClassStringAttribute(checkedAttribute, "SourceColumn");
                                                            propertyInfo.IsAutogenerated = GetPersistentClassBooleanAttribute(checkedAttribute, "AutoGenerated");
                                                            // This line and the next both read DefaultValue:
                                                            // here it becomes a flag that is true for a non-null
                                                            // value with non-empty text, and the next line keeps
                                                            // the raw object.
                                                            propertyInfo.IsDefaultValue = GetPersistentClassDefaultValueBooleanAttribute(checkedAttribute, "DefaultValue");
                                                            propertyInfo.DefaultValue = GetPersistentClassObjectAttribute(checkedAttribute, "DefaultValue");
                                                            propertyInfo.IsVolatile = GetPersistentClassBooleanAttribute(checkedAttribute, "Volatile");
                                                            propertyInfo.IsPrimaryKey = GetPersistentClassBooleanAttribute(checkedAttribute, "PrimaryKey");
                                                            propertyInfo.IsNullable = GetPersistentClassBooleanAttribute(checkedAttribute, "Nullable");
                                                            propertyInfo.IsIndexed = GetPersistentClassBooleanAttribute(checkedAttribute, "IsIndex");
                                                            // Scale and Size are unboxed, so the attribute's
                                                            // properties must be exactly byte and int; a missing
                                                            // property gives 0.
                                                            propertyInfo.Scale = GetPersistentClassByteAttribute(checkedAttribute, "Scale");
                                                            propertyInfo.Size = GetPersistentClassIntAttribute(checkedAttribute, "Size");
                                                            // Falls back to DbType.Object when the attribute
                                                            // exposes no DbType property.
                                                            propertyInfo.DataType = GetPersistentClassAttributeDbType(checkedAttribute);
                                                            // Taken from the reflected property's own type, not
                                                            // from the attribute.
                                                            propertyInfo.IsDataTypeEnum = (pi.PropertyType.IsEnum);
                                                        }
                                                        else
                                                        {
                                                            propertyInfo.IsAuditable = GetAuditableAttributeAuditOptionValue(attribute);                                                            
                                                        }
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return entireClassDefinition;
        }

    
        /// <summary>
        /// Returns the first record whose PropertyName equals the name by ordinal, case-sensitive
        /// comparison; returns null when the class is null, the name is null or empty, or nothing
        /// matches.
        /// </summary>
        private ClassPropertyInfo GetPersistentClassPropertyInfoObject(ClassInfo pci, string propertyName)
        {
            ClassPropertyInfo selectedClassProperty = null;

            if (pci != null && !String.IsNullOrEmpty(propertyName))
            {
                IEnumerable<ClassPropertyInfo> matchingProperties = pci.PropertiesInformation.Where(pp => pp.PropertyName == propertyName);

                if (matchingProperties.Count() > 0)
                {
                    selectedClassProperty = matchingProperties.FirstOrDefault();
                }
            }

            return selectedClassProperty;
        }

        /// <summary>
        /// get the named property value from the attribute as a string
        /// </summary>
        private string GetPersistentClassStringAttribute(Object persistentClassAttribute, string propertyName)
        {
            string retValue = null;

            // GetProperty with only a name finds public properties, so non-public attribute
            // members read as missing.
            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty(propertyName);

            if (pi != null)
            {
                object value = pi.GetValue(persistentClassAttribute, null);
                // The value's ToString is returned, so a number comes back as its text.
                retValue = value != null ? value.ToString() : null;
            }

            return retValue;
        }

        /// <summary>
        /// get the DbType property value from the attribute
        /// </summary>
        private System.Data.DbType GetPersistentClassAttributeDbType(Object persistentClassAttribute)
        {
            System.Data.DbType retValue = System.Data.DbType.Object;

            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty("DbType");

            if (pi != null)
            {
                retValue = (System.Data.DbType)pi.GetValue(persistentClassAttribute, null);
            }

            return retValue;
        }
       

        /// <summary>
        /// get the property value from the attribute of any type
        /// </summary>
        private bool GetPersistentClassBooleanAttribute(Object persistentClassAttribute, string propertyName)
        {
            bool retValue = false;

            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty(propertyName);

            if (pi != null)
            {
                // The value's text is parsed, so "True" or "true" give true and anything
                // unparseable leaves false.
                Boolean.TryParse(pi.GetValue(persistentClassAttribute, null).ToString(), out retValue); ;
            }

            return retValue;
        }

        /// <summary>
        /// true when the named property of the attribute holds a non-empty value
        /// </summary>
        private bool GetPersistentClassDefaultValueBooleanAttribute(Object persistentClassAttribute, string propertyName)
        {
            bool retValue = false;

            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty(propertyName);

            if (pi != null)
            {
                var retAttributeValue = pi.GetValue(persistentClassAttribute, null);

                // An empty string counts as no default, so "" and null both give false.
                retValue = retAttributeValue != null && retAttributeValue.ToString() != "";
            }

            return retValue;
        }

        /// <summary>
        /// get the named property value from the attribute
        /// </summary>
        private Object GetPersistentClassObjectAttribute(Object persistentClassAttribute, string propertyName)
        {
            Object retValue = null;

            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty(propertyName);

            if (pi != null)
            {
                retValue = pi.GetValue(persistentClassAttribute, null);
            }

            return retValue;
        }

        /// <summary>
        /// get the named property value from the attribute as an int
        /// </summary>
        private int GetPersistentClassIntAttribute(Object persistentClassAttribute, string propertyName)
        {
            int retValue = 0;

            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty(propertyName);

            if (pi != null)
            {
                // Unboxing throws InvalidCastException when the boxed value is not exactly an int,
                // such as a long or short.
                retValue = (int)(pi.GetValue(persistentClassAttribute, null));
            }

            return retValue;
        }

        /// <summary>
        /// get the named property value from the attribute as a short
        /// </summary>
        private short GetPersistentClassShortAttribute(Object persistentClassAttribute, string propertyName)
        {
            short retValue = 0;

            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty(propertyName);

            if (pi != null)
            {
                // Same unboxing rule as the int reader: only a boxed short is accepted.
                retValue = (short)(pi.GetValue(persistentClassAttribute, null));
            }

            return retValue;
        }

        /// <summary>
        /// get the named property value from the attribute as a byte
        /// </summary>
        private byte GetPersistentClassByteAttribute(Object persistentClassAttribute, string propertyName)
        {
            byte retValue = 0;

            System.Reflection.PropertyInfo pi = persistentClassAttribute.GetType().GetProperty(propertyName);

            if (pi != null)
            {
                // A boxed byte is required; a boxed int such as 2 fails the cast rather than
                // converting.
                retValue = (byte)(pi.GetValue(persistentClassAttribute, null));
            }

            return retValue;
        }

        private bool GetAuditableAttributeAuditOptionValue(Object auditableAttribute)
        {
            // Auditable is the default: only an AuditOption whose text is exactly "NotAuditable"
            // turns it off, and a missing or null AuditOption keeps true.
            bool retValue = true;

            System.Reflection.PropertyInfo pi = auditableAttribute.GetType().GetProperty("AuditOption");

            if (pi != null)
            {
                var auditOption = pi.GetValue(auditableAttribute, null);

                if (auditOption != null && auditOption.ToString() == "NotAuditable")
                    retValue = false;
            }

            return retValue;
        }
    }
}
