/*
 * Holds a tree of field selections for one owner type, sent by data contract. All field lookups go
 * through DataUtilities.FindTypeByName(OwnerType), so every helper here resolves names against
 * that type name and its property attributes. GetSelectedProperties flattens the tree into one
 * comma-separated list of field names. GetReportRepresentation walks the same tree recursively to
 * build a text listing of fields.
 */
namespace LanneDex.CrossFire.Common.Shared
{
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using System.Text;
    using System.Data;
    using LanneDex.CrossFire.Common.Core;

    [DataContract(Namespace = "LanneDex.CrossFire.Common.Shared")]
    public class PropertyGroup
    {
        [DataMember]
        public string OwnerType { get; set; }
        [DataMember]
        public string PropertyGroupName { get; set; }
        [DataMember]
        public List<PropertyRef> Properties { get; set; }
        [DataMember]
        public List<PropertyGroup> NestedPropertyGroups { get; set; }

        /// <summary>
        /// Equality uses FieldName, IsReadOnly and IsMandatory only, so two refs that differ just
        /// in FieldDetails compare equal and hash alike.
        /// </summary>
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Shared")]
        public class PropertyRef
        {
            [DataMember]
            public string FieldName { get; set; }
            [DataMember]
            public int FieldDetails { get; set; }
            [DataMember]
            public bool IsMandatory { get; set; }
            [DataMember]
            public bool IsReadOnly { get; set; }

            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                // Both sides are typed as references here, so this is a reference-identity
                // shortcut, not a recursive call to Equals.
                if (this == obj)
                {
                    return true;
                }

                var pr = obj as PropertyRef;
                if (pr == null)
                {
                    return false;
                }

                if (pr.FieldName != this.FieldName)
                {
                    return false;
                }

                if (pr.IsReadOnly != this.IsReadOnly)
                {
                    return false;
                }

                if (pr.IsMandatory != this.IsMandatory)
                {
                    return false;
                }

                return true;
            }

            public override int GetHashCode()
            {
                // Hashes the same three values that Equals compares, so equal refs get equal
                // hashes; a null FieldName concatenates as an empty string.
                return (this.FieldName + ";" + this.IsReadOnly.ToString() + ";" + this.IsMandatory.ToString()).GetHashCode();
            }
        }

        /// <summary>
        /// Starts both lists empty rather than null, so a group built in code can be walked at
        /// once; GetSelectedProperties still checks both lists for null.
        /// </summary>
        public PropertyGroup()
        {
            this.Properties = new List<PropertyRef>();
            this.NestedPropertyGroups = new List<PropertyGroup>();
        }

        public virtual PropertyRef CreatePropertyRef()
        {
            return new PropertyRef();
        }

        public string GetSelectedProperties(string ownerType = null)
        {
            IEnumerable<string> result = null;
            // An empty or null ownerType falls back to this group's own type, so a top-level call
            // lists its own fields.
            if (string.IsNullOrEmpty(ownerType))
            {
                ownerType = this.OwnerType;
            }
            // The chosen ownerType is passed down unchanged, so only groups with that same
            // OwnerType add their fields. Groups of other types are still walked, so their nested
            // groups of the matching type are reached.
            if (this.Properties != null && ownerType == this.OwnerType)
            {
                result = from field in Properties where !string.IsNullOrEmpty(field.FieldName) select field.FieldName;
            }
            else
            {
                result = new string[] { };
            }
            if (this.NestedPropertyGroups != null)
            {
                foreach (var group in this.NestedPropertyGroups)
                {
                    // A nested call returns a joined string, which is split back on commas with
                    // empty pieces dropped; a group with no matching fields returns "", which
                    // splits into one empty piece.
                    var neededFields = from name in @group.GetSelectedProperties(ownerType).Split(',') where !string.IsNullOrEmpty(name) select name;
                    // Union removes duplicates and keeps first-seen order: own "A,B" plus nested
                    // "B,C" gives "A,B,C".
                    result = result.Union(neededFields);
                }
            }
            return string.Join(",", result);
        }

        public virtual string GetTranslatedFieldName(string fieldName)
        {
            return DataUtilities.GetTranslatedNameFromProperty(DataUtilities.FindTypeByName(this.OwnerType), fieldName);
        }

        public virtual bool IsFieldSupported(string fieldName)
        {
            return this.GetFieldType(fieldName) != null;
        }

        public virtual Type GetFieldType(string fieldName)
        {
            return DataUtilities.GetPropertyType(DataUtilities.FindTypeByName(this.OwnerType), fieldName);
        }

        public virtual DbType? GetFieldDbType(string fieldName)
        {
            return DataUtilities.GetPropertyDbType(DataUtilities.FindTypeByName(this.OwnerType), fieldName);
        }

        /// <summary>
        /// Looks for the integer range attribute first and falls back to the decimal one; returns
        /// false when neither is on the property.
        /// </summary>
        public virtual bool GetFieldMinMax(string fieldName, out decimal minVal, out decimal maxVal)
        {
            ControlIntegerRangeValidationAttribute attr = DataUtilities.FindPropertyAttribute<ControlIntegerRangeValidationAttribute>(DataUtilities.FindTypeByName(this.OwnerType), fieldName);
            bool result = attr != null;
            if (result)
            {
                minVal = attr.Minimum;
                maxVal = attr.Maximum;
            }
            else
            {
                // Sets the defaults before the decimal lookup, so both out values are assigned on
                // every path, even when no attribute is found.
                minVal = long.MinValue;
                maxVal = long.MaxValue;
                ControlDecimalRangeValidationAttribute decimalAttr = DataUtilities.FindPropertyAttribute<ControlDecimalRangeValidationAttribute>(DataUtilities.FindTypeByName(this.OwnerType), fieldName);
                result = decimalAttr != null;
                if (result)
                {
                    minVal = decimalAttr.Minimum;
                    maxVal = decimalAttr.Maximum;
                }
            }
            return result;
        }

        public virtual bool GetFieldSize(string fieldName, out int size)
        {
            PersistentPropertyAttribute attr = DataUtilities.FindPropertyAttribute<PersistentPropertyAttribute>(DataUtilities.FindTypeByName(this.OwnerType), fieldName);
            bool result = attr != null;
            if (result)
            {
                size = attr.Size;
            }
            else
            {
                // Returns -1 as the size when the property has no PersistentPropertyAttribute.
                size = -1;
            }
            return result;
        }

        public virtual bool GetFieldDetails(string fieldName, out int details)
        {
            PersistentPropertyAttribute attr = DataUtilities.FindPropertyAttribute<PersistentPropertyAttribute>(DataUtilities.FindTypeByName(this.OwnerType), fieldName);
            bool result = attr != null;
            // Details start at PropertyDetails.Default and take the attribute's Scale only when
            // the attribute exists; any exception while reading Scale is swallowed and leaves the
            // default.
            details = (int)AttributesFinalizer.PropertyDetails.Default;
            try
            {
                if (result)
                {
                    details = attr.Scale;
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public virtual string GetReportRepresentation(bool useIndentation = false)
        {
            var q = BuildReportRepresentation(new StringBuilder(), useIndentation, 0);
            return q.ToString();
        }

        /// <summary>
        /// Each nesting level adds 2 spaces before the group title, and fields sit 4 spaces past
        /// their group. A root title starts at column 0 with its fields at 4; a child title starts
        /// at 2 with its fields at 6.
        /// </summary>
        private StringBuilder BuildReportRepresentation(StringBuilder buffer, bool useIndentation, int level)
        {
            var typeName = CoreUtilities.GetTranslatedNameFromType(DataUtilities.FindTypeByName(this.OwnerType));
            // Without indentation no group titles are written, and each field uses the
            // full-field-name format instead of the short one.
            if (useIndentation)
            {
                buffer.Append(' ', level);
                buffer.AppendFormat(LanneDex.CrossFire.Common.Shared.Properties.Resources.PropertyGroupTitle, this.PropertyGroupName, typeName);
                buffer.AppendLine();
            }
            foreach (var sp in this.Properties)
            {
                var fs = useIndentation ? LanneDex.CrossFire.Common.Shared.Properties.Resources.PropertyGorupFieldName : LanneDex.CrossFire.Common.Shared.Properties.Resources.PropertyGorupFullFieldName;
                // The mandatory marker is passed as a format argument only for mandatory fields
                // and as an empty string otherwise; the translated type name is always passed too.
                var fieldName = string.Format(fs, this.GetTranslatedFieldName(sp.FieldName), (sp.IsMandatory ? LanneDex.CrossFire.Common.Shared.Properties.Resources.PropertyGroupFieldMandatory : ""), typeName);
                if (useIndentation)
                {
                    buffer.Append(' ', level + 4);
                }
                buffer.AppendLine(fieldName);
            }

            foreach (var grp in this.NestedPropertyGroups)
            {
                grp.BuildReportRepresentation(buffer, useIndentation,level+2);
            }
            return buffer;
        }
    }
}
