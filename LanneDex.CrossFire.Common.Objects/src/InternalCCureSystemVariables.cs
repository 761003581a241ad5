using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Services;
using System.CodeDom;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// A scriptable Internal System Variable
    /// </summary>
    /// 
    /// <remarks>This object is serilizable.</remarks>
    /// <endpointKind>
    ///   <applicationEndpoint/>
    /// </endpointKind>
    /// 
    [Guid("FB5BF485-0DB4-49c5-A89D-B45C86BA773C")]
    [Serializable]
    [CLSCompliant(false)]
    [ClassDescription(typeof(InternalCCureSystemVariables), "InternalCCureSystemVariablesDescription")]
    [UserSelectable(UserSelectableParams.Enabled)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ObjectKeyTagProperties("SpecialEditingRequired")]
    [DefaultSelectionColumnsAttribute("Name, Description, Value, MinimumValue, MaximumValue")]
    [ConfigurableClass(IsGroupable = false)]
    public class InternalCCureSystemVariables : InternalSystemVariables
    {
        #region Internal Security Variable Types
        /// <summary>
        /// Allows the system to reference various internal system variables.
        /// </summary>
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
        public struct InternalCCureVariableType
        {
            /// <summary>
            /// Unknown.
            /// </summary>
            [DataMember]
            public const string Unknown = "Unknown";
            /// <summary>
            /// Internal system variable.
            /// </summary>
            [DataMember]
            public const string InternalSystemVariable = "InternalSystemVariable";
            /// <summary>
            /// Option
            /// </summary>
            [DataMember]
            public const string Option = "Option";
            /// <summary>
            /// CCURE ID Setup Information Variable
            /// </summary>
            [DataMember]
            public const string BadgeSetupInformation = "BadgeSetupInformation";
            /// <summary>
            /// CCURE ID Badge Layout Information Variable
            /// </summary>
            [DataMember]
            public const string BadgeLayoutInformation = "BadgeLayoutInformation";
            /// <summary>
            /// CCURE ID Card Batch Print Information Variable
            /// </summary>
            [DataMember]
            public const string BatchPrintInformation = "BatchPrintInformation";
            /// <summary> CCURE ID Sheet Label Badge Information Variable
            /// </summary>
            [DataMember]
            public const string SheetLabelBadgeInfo = "SheetLabelBadgeInfo";
        }
        #endregion //Variable Types

        /// <summary>
        /// Constructor for the InternalCCureSystemVariables
        /// </summary>
        private InternalCCureSystemVariables()
        {
        }

        /// <summary>
        /// Sets the default values for the system variable.
        /// </summary>
        /// 
        /// <param name="loadAggregateCollection">A flag used to determine whether to load the children.</param>
        /// 
        /// <remarks>
        /// This method is called when a new object is configured.
        /// </remarks>
        protected override void Initialize(bool loadAggregateCollection)
        {
            //Call the base class to perform default initialization.
            base.Initialize(loadAggregateCollection);
        }

        /// <summary>
        /// Converts the system variable to a string.
        /// </summary>
        /// 
        /// <returns>The string representation of the object.</returns>
        /// 
        public override string ToString()
        {
            //Return the name of the object.
            return Name;
        }

        /// <summary>
        /// This method is called when creating audit entries.
        /// </summary>
        ///
        /// <param name="messageType">Identifies the message type that triggered this override</param>
        /// <param name="args">The argument collection of property changed event args</param>
        /// <param name="noAuditDetailList">A hashtable of properties whichDO NOT contribute to audit detail</param>
        /// <param name="auditProperties">A hashtable of properties which contribute to audit detail</param>
        /// <param name="enableFieldAudit">Denotes whether field audit is enabled</param>
        /// <param name="enableNoDetailAudit">Denotes whether no field detail audit is enabled</param>
        /// <param name="reserved">Reserved. Pass null.</param>
        /// 
        /// <returns>
        /// It returns an array of type object that represents the 
        /// parameters for the audit message.
        /// </returns> 
        /// 
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            object [] res = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            if (res == null)
            {
                return null;
            }

            return res;
        }

        #region Statics

        /// <summary>
        /// This method will create a new systemVariable. If an Internal System Variable exists with the same parameters passed then this method
        /// will not create a new entry else a new Internal System Variable object will be created with the specified parameters.
        /// </summary>
        /// 
        /// <param name="name">A <see cref="System.String"/> that represents the name of the system variable.</param>
        /// <param name="category">A <see cref="System.String"/> that represents the category of the system variable.</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="value">An Object that represents the value of the newly created system variable.</param>
        /// <param name="description">A <see cref="System.String"/> that represents the description of the system variable.</param>
        /// <param name="varType">A <see cref="System.String"/> that represents the type of this systemVariable.</param>
        public static void CreateInternalSystemVariable(string name, string category, string applicationName, Object value, string description, string varType)
        {
            // A variable is identified by category, name, variable type and application name
            // together; the lookup in GetInternalSystemVariable uses the same four values.
            string expression = "Category = ? and Name = ? and VariableType = ? and ApplicationName = ?";
            object[] expVal = new object[] { category, name, varType, applicationName };
            IDataServiceCollection discreteSvColl;
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            { 
                // In a multi-server environment every data service call in this class runs inside
                // a null router switch context; each such call below repeats this pattern.
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    // CreateMissing and UseValuesForEmptyCriteria are passed through to the data
                    // service as given.
                    discreteSvColl = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal, null, CollectionOptions.CreateMissing | CollectionOptions.UseValuesForEmptyCriteria) as IDataServiceCollection;
                }
            } 
            else
            {
                discreteSvColl = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal, null, CollectionOptions.CreateMissing | CollectionOptions.UseValuesForEmptyCriteria) as IDataServiceCollection;
            }

            // Any existing match stops here, so calling this again with the same key creates no
            // duplicate.
            if (discreteSvColl.Count > 0)
            {
                //This variable has already been created so do nothing.
                return;
            }

            InternalCCureSystemVariables systemVar = null;
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            { 
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    systemVar = (InternalCCureSystemVariables)ClientServerConnection.Instance.CreateObject(typeof(InternalCCureSystemVariables));
                }
            }
            else
            {
                systemVar = (InternalCCureSystemVariables)ClientServerConnection.Instance.CreateObject(typeof(InternalCCureSystemVariables));
            }
                
            if (systemVar != null)
            {
                systemVar.Name = name;
                systemVar.Category = category;
                if (applicationName != null)
                {
                    systemVar.ApplicationName = applicationName;
                }

                // The type checks run in order: int, bool, long, DateTime, float, and anything
                // else is stored as a string. A null value throws at ToString.
                if (value is int)
                {
                    systemVar.IntValue = Convert.ToInt32(value);
                    // Numeric variables get the widest long range as their limits, floats
                    // included.
                    systemVar.MinimumValue = Int64.MinValue;
                    systemVar.MaximumValue = Int64.MaxValue;
                }
                else if (value is bool)
                {
                    systemVar.BoolValue = Convert.ToBoolean(value);
                }
                else if (value is System.Int64)
                {
                    systemVar.LongValue = Convert.ToInt64(value);
                    systemVar.MinimumValue = Int64.MinValue;
                    systemVar.MaximumValue = Int64.MaxValue;
                }
                else if (value is DateTime)
                {
                    systemVar.DateTimeValue = Convert.ToDateTime(value);
                }
                else if (value is float)
                {
                    systemVar.FloatValue = Convert.ToSingle(value);
                    systemVar.MinimumValue = Int64.MinValue;
                    systemVar.MaximumValue = Int64.MaxValue;
                }
                else
                {
                    systemVar.StringValue = value.ToString();
                }

                systemVar.VariableType = varType;
                systemVar.Description = description;
                // Only the InternalSystemVariable type keeps its protection; every other type is
                // stored unprotected.
                if (systemVar.VariableType != InternalCCureVariableType.InternalSystemVariable)
                {
                    //Remove the systemVariable protection. User will have to protect the object afterwards if needed.
                    systemVar.Protected = false;
                }

                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                { 
                    using (new ContextActivator<IRouterSwitchContext>(null))
                    {
                        ClientServerConnection.Instance.PersistObject(systemVar, null);
                    }
                }
                else
                {
                    ClientServerConnection.Instance.PersistObject(systemVar, null);
                }
            }//fi systemVar
        }//CreateInternalSystemVariable()        

        /// <summary>
        /// A reference to the cached system variables.
        /// </summary>
        private static IDataServiceCollection _cache = null;

        /// <summary>
        /// A reference to the cached system variables.
        /// </summary>
        private static IDataServiceCollection _cacheCCUREIDSetupInformation = null;

        /// <summary>
        /// A reference to the cached system variables.
        /// </summary>
        private static IDataServiceCollection _cacheCCUREIDSheetLabelBadgeInfo = null;

        /// <summary>
        /// This will clear the cache objects.
        /// </summary>
        public static void InternalClearCache()
        {
            //Dispose of the old cache.
            if (_cache != null)
            {
                // Each cache is disposed before it is dropped; the next lookup rebuilds it from
                // the database.
                _cache.Dispose();
            }

            //Clear the cache.
            _cache = null;

            //ClearCache CCURE ID Setup Information
            if (_cacheCCUREIDSetupInformation != null)
            {
                _cacheCCUREIDSetupInformation.Dispose();
            }

            _cacheCCUREIDSetupInformation = null;

            //ClearCache CCURE ID Sheet Label Badge Information
            if (_cacheCCUREIDSheetLabelBadgeInfo != null)
            {
                _cacheCCUREIDSheetLabelBadgeInfo.Dispose();
            }
            _cacheCCUREIDSheetLabelBadgeInfo = null;
        }

        /// <summary>
        /// Creates the cache of internal variables.
        /// </summary>
        public static void InternalUpdateCache()
        {
            string expression = "VariableType = ?";
            // This cache holds only InternalSystemVariable entries; the other variable types have
            // caches of their own.
            object[] expVal = new object[] { InternalCCureVariableType.InternalSystemVariable };
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            { 
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    _cache = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal) as IDataServiceCollection;
                }
            }
            else
            {
                _cache = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal) as IDataServiceCollection;
            }
            // Sort and LiveData are set after the collection is assigned; a null result from
            // FindCollection would throw here.
            _cache.Sort = "Category,Name,VariableType";

            //Contains live data.
            _cache.LiveData = true;
        }

        /// <summary>
        /// Creates the cache of internal variables.
        /// </summary>
        public static void UpdateCacheCCUREIDSetupInformation()
        {
            string expression = "VariableType = ?";
            object[] expVal = new object[] { InternalCCureVariableType.BadgeSetupInformation };
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            { 
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    _cacheCCUREIDSetupInformation = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal) as IDataServiceCollection;
                }
            }
            else
            {
                _cacheCCUREIDSetupInformation = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal) as IDataServiceCollection;
            }
            _cacheCCUREIDSetupInformation.Sort = "Category,Name,VariableType";

            //Contains live data.
            _cacheCCUREIDSetupInformation.LiveData = true;
        }

        /// <summary>
        /// Creates the cache of internal variables.
        /// </summary>
        public static void UpdateCacheCCUREIDSheetLabelInfo()
        {
            string expression = "VariableType = ?";
            object[] expVal = new object[] { InternalCCureVariableType.SheetLabelBadgeInfo };
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            { 
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    _cacheCCUREIDSheetLabelBadgeInfo = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal) as IDataServiceCollection;
                }
            }
            else
            {
                _cacheCCUREIDSheetLabelBadgeInfo = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, expVal) as IDataServiceCollection;
            }
            _cacheCCUREIDSheetLabelBadgeInfo.Sort = "Category,Name,VariableType";

            //Contains live data.
            _cacheCCUREIDSheetLabelBadgeInfo.LiveData = true;
        }

        /// <summary>
        /// Sets an internal system variable to a specific value, if it does not exist it will create it and set it to the passed in value
        /// </summary>
        /// 
        /// <param name="category">Category of the variable to be set</param>
        /// <param name="name">The name of the variable to be set</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="val">The value to set the variable to</param>
        /// <param name="varType">Internal system variable type.</param>
        public static void SetInternalSystemVariable(string category, string name, string applicationName, Object val, string varType)
        {
            try
            {
                InternalCCureSystemVariables systemVar = InternalCCureSystemVariables.GetInternalSystemVariable(category, name, applicationName, varType);
                if (systemVar == null)
                {
                    //Does Not Exist so Create it
                    InternalCCureSystemVariables.CreateInternalSystemVariable(name, category, applicationName, val, "", varType);
                    return;
                }
                else
                {
                    // The stored text is compared with val.ToString(), so the variable is
                    // persisted only when its value has changed. A null val throws and ends in the
                    // catch below.
                    if (systemVar.Value != val.ToString())
                    {
                        //Update Name Module
                        if (varType == InternalCCureVariableType.BadgeSetupInformation)
                        {
                            // Badge setup changes are audited under the badge setup resource name.
                            systemVar.AuditClassName = Resources.CCUREIDBadgeSetup;
                        }

                        systemVar.ValueObject = val;
                        if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                        { 
                            using (new ContextActivator<IRouterSwitchContext>(null))
                            {
                                ClientServerConnection.Instance.PersistObject(systemVar, null);
                            }
                        }
                        else
                        {
                            ClientServerConnection.Instance.PersistObject(systemVar, null);
                        }
                    }
                }
            }
            catch //If that threw an exception try to create it
            {
                // Any failure, including a lookup error, falls back to creation;
                // CreateInternalSystemVariable does nothing when a matching entry already exists.
                InternalCCureSystemVariables.CreateInternalSystemVariable(name, category, applicationName, val, "", varType);
            }
        }

        /// <summary>
        /// Retrieves a variable value from the database
        /// </summary>
        /// 
        /// <param name="category">The category of the variable to retrieve</param>
        /// <param name="variableName">The name of the variable</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="varType">Internal system variable type.</param>
        /// 
        /// <returns >The InternalCCureSystemVariables with the specified category and name if it exists, else null.</returns>
        public static InternalCCureSystemVariables GetInternalSystemVariable(string category, string variableName, string applicationName, string varType)
        {
            try
            {
                if (_cache == null)
                {
                    // All three caches are filled on first use, whatever type is asked for; each
                    // scan below runs only when varType matches that cache.
                    InternalUpdateCache();
                }

                if (_cache != null && varType == InternalCCureVariableType.InternalSystemVariable)
                {
                    foreach (IDataServiceObject obj in _cache)
                    {
                        InternalCCureSystemVariables systemVariable = obj as InternalCCureSystemVariables;

                        if (systemVariable != null && systemVariable.Category == category && systemVariable.Name == variableName && systemVariable.VariableType == varType && systemVariable.ApplicationName == applicationName)
                        {
                            //We have found the one we are looking for.
                            return systemVariable;
                        }
                    }//next obj
                }

                if (_cacheCCUREIDSetupInformation == null)
                {
                    UpdateCacheCCUREIDSetupInformation();
                }

                if (_cacheCCUREIDSetupInformation != null && varType == InternalCCureVariableType.BadgeSetupInformation)
                {
                    foreach (IDataServiceObject obj in _cacheCCUREIDSetupInformation)
                    {
                        InternalCCureSystemVariables systemVariable = obj as InternalCCureSystemVariables;

                        if (systemVariable != null && systemVariable.Category == category && systemVariable.Name == variableName && systemVariable.VariableType == varType && systemVariable.ApplicationName == applicationName)
                        {
                            //We have found the one we are looking for.
                            return systemVariable;
                        }
                    }//next obj
                }

                if (_cacheCCUREIDSheetLabelBadgeInfo == null)
                {
                    UpdateCacheCCUREIDSheetLabelInfo();
                }

                if (_cacheCCUREIDSheetLabelBadgeInfo != null && varType == InternalCCureVariableType.SheetLabelBadgeInfo)
                {
                    foreach (IDataServiceObject obj in _cacheCCUREIDSheetLabelBadgeInfo)
                    {
                        InternalCCureSystemVariables systemVariable = obj as InternalCCureSystemVariables;

                        if (systemVariable != null && systemVariable.Category == category && systemVariable.Name == variableName && systemVariable.VariableType == varType && systemVariable.ApplicationName == applicationName)
                        {
                            //We have found the one we are looking for.
                            return systemVariable;
                        }
                    }//next obj
                }

                //Not in the cache, so look it up in the database.
                string expression = "Category = ? and Name = ? and VariableType = ? and ApplicationName = ?";
                object[] expVal = new object[] { category, variableName, varType, applicationName};

                InternalCCureSystemVariables systemVar = null;
                if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                { 
                    using (new ContextActivator<IRouterSwitchContext>(null))
                    {
                        systemVar = (InternalCCureSystemVariables)ClientServerConnection.Instance.FindObject(typeof(InternalCCureSystemVariables), expression, expVal);
                    }
                }
                else
                {
                    systemVar = (InternalCCureSystemVariables)ClientServerConnection.Instance.FindObject(typeof(InternalCCureSystemVariables), expression, expVal);
                }
                return systemVar;
            }
            catch (Exception ex)
            {
                string exceptionMsg = ex.Message;
                // Every failure is rethrown as ArgumentException, carrying the message only, so
                // the typed getters below can fall back to their default on lookup errors.
                ArgumentException error = new ArgumentException(exceptionMsg);
                throw error;
            }
        }

        /// <summary>
        /// Retrieve the value from a boolean 
        /// </summary>
        /// 
        /// <param name="category">The category of the variable</param>
        /// <param name="variableName">The name of the variable</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="defVal">The default value for the variable if it does not exist</param>
        /// <param name="varType">Internal system variable type.</param>
        /// 
        /// <returns >The bool value of the variable</returns>
        public static bool GetInternalSystemVariableBool(string category, string variableName, string applicationName, bool defVal, string varType)
        {
            bool ret = defVal;
            try
            {
                InternalCCureSystemVariables systemVar = InternalCCureSystemVariables.GetInternalSystemVariable(category, variableName, applicationName, varType);
                if (systemVar != null)
                {
                    // A missing variable, or any lookup failure, leaves the default in place.
                    ret = systemVar.BoolValue;
                }
            }
            catch (ArgumentException)
            {
                //If we cannot find one return the default value.
            }
            return ret;
        }

        /// <summary>
        /// Retrieve the integer value of a system varible
        /// </summary>
        /// 
        /// <param name="category">The category of the variable</param>
        /// <param name="variableName">The name of the variable</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="defVal">The default value for the variable if it does not exist</param>
        /// <param name="varType">Internal system variable type.</param>
        /// 
        /// <returns >The integer value of the system variable</returns>
        public static int GetInternalSystemVariableInt(string category, string variableName, string applicationName, int defVal, string varType)
        {
            int ret = defVal;
            try
            {
                InternalCCureSystemVariables systemVar = InternalCCureSystemVariables.GetInternalSystemVariable(category, variableName, applicationName, varType);
                if (systemVar != null)
                {
                    ret = systemVar.IntValue;
                }
            }
            catch (ArgumentException)
            {
                //If we cannot find one return the default value.
            }
            return ret;
        }

        /// <summary>
        /// Retrieves the long value of an internal system variable
        /// </summary>
        /// 
        /// <param name="category">The Category of the variable to be retrieved </param>
        /// <param name="variableName">The name of teh variable to be retrieved</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="defVal">The default value of the variable to be returned if it is not found</param>
        /// <param name="varType">Internal system variable type.</param>
        /// 
        /// <returns >The long value of the system variable</returns>
        public static long GetInternalSystemVariableLong(string category, string variableName, string applicationName, long defVal, string varType)
        {
            long ret = defVal;
            try
            {
                InternalCCureSystemVariables systemVar = InternalCCureSystemVariables.GetInternalSystemVariable(category, variableName, applicationName, varType);
                if (systemVar != null)
                {
                    ret = systemVar.LongValue;
                }
            }
            catch (ArgumentException)
            {
            }

            return ret;
        }

        /// <summary>
        /// Retrieves the string value of an internal system variable
        /// </summary>
        /// 
        /// <param name="category">The category of the variable to be retrieved</param>
        /// <param name="variableName">The name of the system var</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="defVal">The default value to be returned if the system variable does not exist</param>
        /// <param name="varType">Internal system variable type.</param>
        /// 
        /// <returns >The string value of the system variable</returns>
        public static string GetInternalSystemVariableString(string category, string variableName, string applicationName, string defVal, string varType)
        {
            string ret = defVal;
            try
            {
                InternalCCureSystemVariables systemVar = InternalCCureSystemVariables.GetInternalSystemVariable(category, variableName, applicationName, varType);
                if (systemVar != null)
                {
                    ret = systemVar.StringValue;
                }
            }
            catch (ArgumentException)
            {
            }
            return ret;
        }

        /// <summary>
        /// Retrieves the float value of an internal system variable
        /// </summary>
        /// 
        /// <param name="category">The category of the variable to be retrieved</param>
        /// <param name="variableName">The name of the system var</param>
        /// <param name="applicationName">Application name of the system variable.</param>
        /// <param name="defVal">The default value to be returned if the system variable does not exist</param>
        /// <param name="varType">Internal system variable type.</param>
        /// 
        /// <returns >The float value of the system variable</returns>
        public static float GetInternalSystemVariableFloat(string category, string variableName, string applicationName, float defVal, string varType)
        {
            float ret = defVal;
            try
            {
                InternalCCureSystemVariables systemVar = InternalCCureSystemVariables.GetInternalSystemVariable(category, variableName, applicationName, varType);
                // A missing variable throws NullReferenceException here, which is caught below, so
                // the default is returned. Unlike the other getters, every exception is swallowed.
                ret = (float)systemVar.FloatValue;
            }
            catch (NullReferenceException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (Exception)
            {
            }

            return ret;
        }
        # endregion Statics
    }
}
