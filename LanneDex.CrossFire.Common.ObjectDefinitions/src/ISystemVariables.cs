using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// One named setting; the value is readable as a string, as an object or through the typed
    /// accessors below.
    /// </summary>
    [ComVisible(true)]
    [Guid("6B4CD098-C2A0-4f0d-A6D1-23E2363BBDBE")]
    public interface ISystemVariables : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        string ApplicationName { get; set; }
        string Category { get; set; }
        Guid GUID { get; set; }
        int LastModifiedByID { get; set; }
        DateTime LastModifiedTime { get; set; }
        bool Protected { get; set; }
        /// <summary>
        /// Untyped value; the typed accessors are meant to match VariableType.
        /// </summary>
        object ValueObject { get; set; }
        string Value { get; set; }
        string DefaultValue { get; set; }
        /// <summary>
        /// Read-only, formatted for display.
        /// </summary>
        string DisplayDefaultValue { get; }
        bool Modified { get; set; }
        int IntValue { get; set; }
        string StringValue { get; set; }
        double FloatValue { get; set; }
        DateTime DateTimeValue { get; set; }
        bool BoolValue { get; set; }
        long LongValue { get; set; }
        /// <summary>
        /// The type name that tells callers which typed accessor to use.
        /// </summary>
        string VariableType { get; set; }
        string ParentType { get; set; }
        int ParentID { get; set; }
        ObjectKey Parent { get; set; }
        /// <summary>
        /// List of choices for settings edited through a combo box.
        /// </summary>
        string ComboBoxItems { get; set; }
        /// <summary>
        /// Lower and upper bounds for numeric settings, stored as 64-bit values.
        /// </summary>
        long MinimumValue { get; set; }
        long MaximumValue { get; set; }

        /// <summary>
        /// The name of the MarshalByRefObject subclass that a service requires
        /// in order to do journal comments that will follow local policies or 
        /// external auditing system interactions.
        /// </summary>
        /// <remarks>
        /// this class must be instantiable by the remoting engine and must derive
        /// directly from MarshalByRefObject.
        /// </remarks>
        string AuditClassName { get; set; }
        /// <summary>
        /// PartitionID and PartitionKey identify the same partition in two forms.
        /// </summary>
        int PartitionID { get; set; }

        ObjectKey PartitionKey { get; set; }
    }
}
