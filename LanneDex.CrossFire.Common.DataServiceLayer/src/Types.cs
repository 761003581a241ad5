/*
 * Three plain holders for name translation: a type with a name, a reflected property with its
 * translated name, and an enum-valued property with its original, upper-case and translated names
 * and values. None computes anything; each has only a parameterless constructor and settable
 * members, so the code that fills them must keep related members consistent.
 */
using System;
using System.Reflection;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Xml.Schema;
using System.Xml.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class TypeTranslation
    {
        public Type type;
        public string name;

        public TypeTranslation()
        {
        }
    }

    public class PropertyTranslation
    {
        public PropertyInfo PropInfo { get; set; }
        public string TranslatedPropertyName { get; set; }

        public PropertyTranslation() { }
    }

    public class EnumPropertyTranslation
    {
        public EnumPropertyTranslation() { }
        public string PropertyName { get; set; }
        /// <summary>
        /// The Upper members are not derived from their counterparts here; whoever fills the object
        /// must set both forms.
        /// </summary>
        public string PropertyNameUpper { get; set; }
        public string TranslatedPropertyName { get; set; }
        public string TranslatedEnumValue { get; set; }
        public string TranslatedEnumValueUpper { get; set; }
        public string EnumName { get; set; }
        public string EnumNameUpper { get; set; }
        public object EnumValue { get; set; }
    }
}
