/*
 * Stages one system-variable value for migration and, once validated, copies it into the matching
 * live SystemVariables record. Validate checks the variable name against a static table of
 * supported names, each paired with a type code. It then finds the target record by Name and
 * Category, converts StringValue according to that code, stores the result in the matching typed
 * property and persists the target. Every failure is traced through the shared Migration switch
 * and thrown as a DataServiceException with reason SystemOperationFailed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using System.Diagnostics;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.SecurityObjects
{    
    /// <summary>
    /// IImportableEntity and the KeyFieldForImportExport attributes on Name and Category tie this
    /// class into the import path.
    /// </summary>
    [UserSelectable(UserSelectableParams.OnlyViaSubMenus)]
    [PersistentClass("MigratableSystemVariable", true)]
    [ClassDescription(typeof(MigratableSystemVariable), "MigratableSystemVariablesDescription")]
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [LanneDex.CrossFire.Common.Shared.ConfigurableClass(IsGroupable = false)]
    public class MigratableSystemVariable : DataServiceObject, IImportableEntity
    {
       /// <summary>
       /// Maps each supported variable name to a type code (1 int, 2 bool, 3 float, 4 string, 5
       /// long) that drives the switch in Validate. Being static, the table is shared by all
       /// instances.
       /// </summary>
       static Dictionary<string, int> dictMirgNameType = new Dictionary<string, int>();
       
        /// <summary>
        /// The switch is named Migration, so its level can be set in configuration under that name;
        /// it is passed to each trace call in Validate.
        /// </summary>
        protected static TraceSwitch _traceSwitch = new TraceSwitch("Migration", "System Variable Migration Trace Switch");              
        /// <summary>
        /// Validate does more than check: on success it writes into another object and persists it,
        /// so calling it changes the live system variable.
        /// </summary>
        protected override void Validate()
        {
            // The Count check fills the table only on the first call, because running the Add
            // calls again would throw ArgumentException on the duplicate keys.
            if (dictMirgNameType.Count == 0)
            {
                dictMirgNameType.Add("iStarApbMaxPingRoundTripMS", 1);
                dictMirgNameType.Add("iStarApbPingIntervalMS", 1);
                dictMirgNameType.Add("iStarApbResponseTimeoutMS", 1);
                dictMirgNameType.Add("BadPinReaderLockoutTime", 1);
                dictMirgNameType.Add("BadPinRetryNumber", 1);
                dictMirgNameType.Add("CommandCodeLength", 1);                
                dictMirgNameType.Add("Prompt1CodeLength", 1);
                dictMirgNameType.Add("Prompt2CodeLength", 1);
                dictMirgNameType.Add("DisableIZCabinetTamperUse", 2);
                dictMirgNameType.Add("MaximumVisitorCount", 1);
                dictMirgNameType.Add("NextCardTime", 1);
               
                //Migration from 2.7.3 to 3.0.0 failed
                dictMirgNameType.Add("iSTARGlobalAntipassbackCommFailureMode", 1);
                dictMirgNameType.Add("HostGlobalAntipassbackResponseTimeout", 1);
                dictMirgNameType.Add("IStarGlobalAntipassbackResponseTimeout", 1);
              
                dictMirgNameType.Add("ManualActionDefaultTimeInterval", 1);                
                dictMirgNameType.Add("DisplayPersonInAddmittedMessageOnlyWhenPINUsedForIStar", 2);
            }
            // The dictionary uses its default comparer, so the lookup is case-sensitive:
            // "badpinretrynumber" is rejected, and an unset Name ("") fails here.
            if (dictMirgNameType.ContainsKey(this.Name) == false)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Unsupported Migration Variable.");
                DataServiceException ex = new DataServiceException("UnsupportedMigrationVariable", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.SystemOperationFailed;
                throw ex;
            }
            // The order of the keys matches the two ? placeholders, Name first and Category
            // second.
            object[] keys = { this.Name, this.Category };
            SystemVariables var = ClientServerConnection.Instance.FindObject(typeof(LanneDex.CrossFire.Common.Objects.SystemVariables), "Name=? AND Category=?", keys, true) as SystemVariables;
            // Name and Category must both match an existing system variable, since no new one is
            // created.
            if (var == null)
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Unable to locate Migration Variable.");
                DataServiceException ex = new DataServiceException("UnableToLocateMigrationVariable", this.ClassType);
                ex.ReasonCode = DataServiceLayerExceptionCode.SystemOperationFailed;
                throw ex;
            }
            // The type code chosen by name decides which typed property of the target receives the
            // value.
            switch (dictMirgNameType[this.Name])
            {
                case 1:
                    // Convert.ToInt32 throws FormatException for text such as "abc" or "", and
                    // OverflowException beyond the Int32 range, before the range check is reached.
                    // Example: with MinimumValue 0 and MaximumValue 60, "75" is rejected and "30"
                    // sets IntValue to 30.
                    if (Convert.ToInt32(this.StringValue) > var.MaximumValue || Convert.ToInt32(this.StringValue) < var.MinimumValue)
                    {
                        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Migration Variable out of supported CCure 9000 Range.");
                        DataServiceException ex = new DataServiceException("MigrationVariableOutOfSupportedRange", this.ClassType);
                        ex.ReasonCode = DataServiceLayerExceptionCode.SystemOperationFailed;
                        throw ex;
                    }
                    var.Property["IntValue"] = Convert.ToInt32(this.StringValue);
                    break;
                case 2:
                    // Convert.ToBoolean accepts "True" or "false" in any letter case, but throws
                    // FormatException for text such as "1" or "yes".
                    var.Property["BoolValue"] = Convert.ToBoolean(this.StringValue);
                    break;
                case 3:
                    if (Convert.ToSingle(this.StringValue) > var.MaximumValue || Convert.ToSingle(this.StringValue) > var.MaximumValue)
                    {
                        Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Migration Variable out of supported CCure 9000 Range.");
                        DataServiceException ex = new DataServiceException("MigrationVariableOutOfSupportedRange", this.ClassType);
                        ex.ReasonCode = DataServiceLayerExceptionCode.SystemOperationFailed;
                        throw ex;
                    }
                    // Parsing follows the current culture's number format, as the other Convert
                    // calls here do.
                    var.Property["FloatValue"] = Convert.ToSingle(this.StringValue);
                    break;
                case 4:
                    // The text is copied unchanged, with no range check.
                    var.Property["StringValue"] = this.StringValue;
                    break;
                case 5:
                    // The long value gets no range check before it is stored.
                    var.Property["LongIntValue"] = Convert.ToInt64(this.StringValue);
                    break;                
                // A type code with no case here is rejected even though its name passed the table
                // check.
                default:
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Migration Variable Type Not Supported.");
                    DataServiceException inex = new DataServiceException("MigrationVariableTypeNotSupported", this.ClassType);
                    inex.ReasonCode = DataServiceLayerExceptionCode.SystemOperationFailed;
                    throw inex;                   
            }
            // This is reached only when every check and conversion has succeeded, so any earlier
            // throw skips saving the target.
            ClientServerConnection.Instance.PersistObject(var, null);
        }       
        [PersistentProperty("Name", DbType.String, Size = 100, IsIndex = false)]
        [Configurable(ConfigurableParams.KeyFieldForImportExport)]
        [ToolTipText(typeof(MigratableSystemVariable), "MigratableSystemVariableNameToolTipText")]        
        public virtual string Name
        {
            get
            {
                object o = this["Name"];
                // An unset name reads as "", which Validate rejects as unsupported.
                if (o == null)
                    return "";
                return (string)o;

            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Together with Name, Category selects the SystemVariables record in Validate.
        /// </summary>
        [PersistentProperty("Category", DbType.String, Size = 100, IsIndex = false)]        
        [ToolTipText(typeof(MigratableSystemVariable), "MigratableSystemVariableCategoryToolTipText")]
        [Configurable(ConfigurableParams.KeyFieldForImportExport)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Edit | NoAuditDetailAttributeOptions.Delete)]
        public virtual string Category
        {
            get
            {
                object o = this["Category"];
                if (o == null)
                    return "";
                return (string)o;

            }
            set
            {
                this["Category"] = value;
            }
        }
        [PersistentProperty("StringValue", DbType.String, Size = 100, IsIndex = false)]        
        [ToolTipText(typeof(MigratableSystemVariable), "MigratableSystemVariableValueToolTipText")]
        public virtual string StringValue
        {
            get
            {
                object o = this["StringValue"];
                // An unset value reads as "", which fails the int and bool conversions in Validate
                // but is stored as it is for type code 4.
                if (o == null)
                    return "";
                return (string)o;

            }
            set
            {
                this["StringValue"] = value;
            }
        }
    }
}
