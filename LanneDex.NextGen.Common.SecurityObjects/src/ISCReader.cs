namespace LanneDex.NextGen.Common.SecurityObjects
{
	#region Using Directives
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    #endregion
    

	///<summary>
	/// Class for the Xsecure ISC Reader.
	///</summary>
	[Guid("10e3cb2b-25ae-43c8-9cb2-7025e375e460")]
	[DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
	[UserSelectable(UserSelectableParams.IncludeInQuickSearch)]
    [CLSCompliant(false)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair", "ObjectID", "ReaderID", 42)]
	[LookUpID("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ISCBoard" })]
	[LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ISCController" })]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(CardFormat), "KeyPadFormatObjectKey", "KeyPadCardFormatID", "ObjectID", "Name")]
	[ObjectKeyTagProperties(new string[] { "Template" } )]
	[ClassDescription(typeof(ISCReader), "ISCReaderDescription")]
	public class ISCReader : Reader, IISCReader
	{
        ///<summary><para>Trace switch for this class</para></summary>
        private static TraceSwitch _traceSwitch = new TraceSwitch("ISCReader", "ISC Reader Trace Switch");

		///<summary><para>Default constructor</para></summary>
        public ISCReader() : base()
        {
        }
        
        ///<summary>
        /// Used to get and set the current KeyPad usage options.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        ///</summary>
        /// <returns>The current usage settings for the WBI KeyPad.</returns>
        [PersistentProperty("KeyPadUsed", DbType.Int32, Nullable=true, IsIndex=false)]
        [ToolTipText(typeof(ISCReader), "ISCReaderKeyPadUsedToolTipText")]
        public virtual ReaderKeyPadUsed KeyPadUsed
        {
            // A missing value reads as ReaderKeyPadUsed.None. The value is stored as an int.
            get
            {
                object o = this["KeyPadUsed"];

                if (o == null)
                {
                    return ReaderKeyPadUsed.None;
                }
                else
                {
                    return ((ReaderKeyPadUsed)o);
                }
            }
            set
            {
                this["KeyPadUsed"] = ((int)value);
            }
        }

        ///<summary>
        /// Used to get and set the number of bad reads for an ISC reader.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        ///</summary>
        /// <returns>The number of badreads allowed.</returns>
        [PersistentProperty("BadReadLimit", DbType.Byte, Nullable=true, IsIndex=false, DefaultValue=0)]
        [ToolTipText(typeof(ISCReader), "ISCReaderBadReadLimitToolTipText")]
        [ UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        [ControlIntegerRangeValidation(0,7)]
        public virtual byte BadReadLimit
        {
            // A missing value reads as 0, which matches the column default.
            get
            {
                object o = this["BadReadLimit"];

                if (o == null)
                {
                    return 0;
                }
                else
                {
                    return ((byte)o);
                }
            }
            set
            {
                this["BadReadLimit"] = value;
            }
        }

        ///<summary>
        /// Used to get and set the number of invalid card attempts for an ISC reader.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        ///</summary>
        /// <returns>The number of badreads allowed.</returns>
        [PersistentProperty("InvalidCardLimit", DbType.Int32, Nullable=true, IsIndex=false, DefaultValue = 0)]
        [ToolTipText(typeof(ISCReader), "ISCReaderInvalidCardLimitToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        [ControlIntegerRangeValidation(0,7)]
        public virtual int InvalidCardLimit
        {
            // A missing value reads as Int32.MinValue, not the column default of 0. This value
            // falls outside the 0 to 7 range that ISCValidation enforces.
            get
            {
                object o = this["InvalidCardLimit"];
                if(o == null)
                {
                    return Int32.MinValue;
                }
                else
                {
                    return (int)o;
                }
            }
            set
            {
                this["InvalidCardLimit"] = value;
            }
        }

        ///<summary>
        /// Used to get and set the duress PIN code used on an ISC reader.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        ///</summary>
        /// <returns>The duress tracking code for the defined ISCReader.</returns>
        [PersistentProperty("DuressCode", DbType.String, Size = 50, Nullable=true,  IsIndex=false)]
        [ToolTipText(typeof(ISCReader), "ISCReaderDuressCodeToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        
        public virtual String DuressCode
        {
            // A missing code reads as an empty string, which ValidateISCDuressCode rejects.
            get
            {   
                object o = this["DuressCode"];
                
                if(o == null)
                {
                    return "";
                }
                else
                {
                    return (String)o;
                }
            }
            set
            {
                this["DuressCode"] = value;
            }
        }

        ///<summary>
        /// Used to get and set the LEDControl line for the ISCReader.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        ///</summary>
        /// <returns>The defined LED control line value.</returns>
        [PersistentProperty("LEDControllLine", DbType.Byte, Nullable = true, IsIndex = false, DefaultValue=0)]
        [ToolTipText(typeof(ISCReader), "ISCReaderLEDControllLineToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox",
            QuickSearch = false)]
        public virtual ReaderLEDConfigType LEDControllLine
        {
            // The enum is stored as a byte, so its values must fit in 0 to 255. A missing value
            // reads as None.
            get
            {
                object o = this["LEDControllLine"];
                if (o == null)
                {
                    return ReaderLEDConfigType.Norm1Off2Off;
                }
                else
                {
                    return ((ReaderLEDConfigType)o);
                }
            }
            set
            {
                this["LEDControllLine"] = (byte)value; 
            }
        }

        ///<summary>
        /// Used to get and set the Reverse Read used.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        ///</summary>
        /// <returns>The indication if Reverse Read is used or not.</returns>
        [PersistentProperty("ReverseRead", DbType.Byte, Nullable = true, IsIndex = false, DefaultValue = 2)]
        [ToolTipText(typeof(ISCReader), "ISCReaderReverseReadToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox",
				QuickSearch = false)]
        public virtual ReverseReadType ReverseRead
        {
            // A missing value reads as NotUsed. The column default is the byte value 2.
            get
            {
                object o = this["ReverseRead"];

                if (o == null)
                {
                    return ReverseReadType.NotUsed;
                }
                else
                {
                    return ((ReverseReadType)o);
                }  
            }
            set
            {
                this["ReverseRead"] = (byte)value;
            }
        }

        ///<summary>
        /// Used to get and set the service indication state for the reader. When in service
        /// the system knows the reader has been taken out of service.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        ///</summary>
        /// <returns>The defined service indication state.</returns>
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false)]
        [ToolTipText(typeof(Reader), "ReaderMaintenanceModeToolTipText")]
        [UserSelectable(UserSelectableParams.IncludeInQuickSearch)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                object o = this["MaintenanceMode"];

                if (o == null)
                {
                    return false;
                }
                else
                {
                    return ((bool)o);
                }
            }
            set
            {
                this["MaintenanceMode"] = value;
            }
        }

        /// <summary>
        /// Used to get and set the key used to indicate the Keypad CardFormat.
        /// <note type="caution">
        /// Inherited from <see cref="IISCReader" />
        /// </note>
        /// </summary>
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl",
            QuickSearch = false)]
        [ToolTipText(typeof(Reader), "ReaderKeyPadCardFormatObjectKeyToolTipText")]
        [PropertyCacheEnabled("KeyPadCardFormatID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditOnCreate | NoAuditDetailAttributeOptions.NoAuditOnModify)]
        public ObjectKey KeyPadFormatObjectKey
        {
            get
            {
                // A negative format ID is shown as a key with ID 0.
                if (KeyPadCardFormatID < 0)
                {
                    return new ObjectKey(typeof(CardFormat), 0);
                }

                return new ObjectKey(typeof(CardFormat), KeyPadCardFormatID);
    
	        }
	        set
            {
                // A null key, or one without values, clears the format ID to 0. Otherwise the
                // first value of the key must be an int.
                if (value == null || (value.Values) == null)
                {
                    KeyPadCardFormatID = 0;
                }
                else
                {
                    KeyPadCardFormatID = (int)((value.Values)[0]);
                }     
            }
        }

        /// <summary>
        /// Used to get and set the IxP or an ISC.
        /// <notes type="caution">
        /// Inherited from <see cref="IControllerReference"/>
        /// </notes>
        /// </summary>
        [UserSelectable(UserSelectableParams.UserSelectableOnCreate)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [Configurable(ConfigurableParams.Required)]
        [PropertyCacheEnabled("BoardID,BoardClassType")]
        [ToolTipText(typeof(ISCReader), "ISCReaderBoardToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditOnCreate | NoAuditDetailAttributeOptions.NoAuditOnModify)]
        public virtual ObjectKey BoardObjectKey
        {
            get
            {
                // Board IDs below 1 are shown as ID 0, using whatever BoardClassType holds.
                if (BoardID < 1)
                {
                    return new ObjectKey(BoardClassType, 0);
                }	

                return new ObjectKey(BoardClassType, BoardID);
            }
            set
            {
                // Assigning null is ignored, so the current board is kept.
                if (value != null)
                {
                    BoardID = (int)((value.Values)[0]);
                    BoardClassType = value.ClassType;
                }	
            }
        }

        /// <summary>
        /// Used to get and set the ISC controller that will control the device.
        /// </summary>
        [PropertyCacheEnabled("ControllerID,ControllerClassType")]
        [UserSelectableAttribute(UserSelectableParams.UserSelectableOnCreate)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [Configurable(ConfigurableParams.Required)]
        [ToolTipText(typeof(ISCReader), "ISCReaderControllerToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.NoAuditOnCreate | NoAuditDetailAttributeOptions.NoAuditOnModify)]
        public virtual ObjectKey ControllerObjectKey
        {
            get
            {
                if (ControllerID < 1)
                {
                    // With no controller class recorded yet, an empty key falls back to the
                    // ISCController type.
                    if (ControllerClassType == null)
                    {
                        return new ObjectKey(typeof(ISCController), 0);
                    }
                    return new ObjectKey(ControllerClassType, 0);
                }
                else
                {
                    return new ObjectKey(ControllerClassType, ControllerID);
                }
            }
            set
            {
                // Assigning null is ignored. Otherwise the ID and class type are both taken from
                // the key.
                if (value != null)
                {
                    ControllerID = (int)((value.Values)[0]);
                    ControllerClassType = value.ClassType;
                }	
            }
        }
        /// <summary>
        /// Validation logic for ISC Reader setting.
        /// </summary>
        private void ISCValidation()
        {
            // A new object has every rule checked. A modified object has only the rules for its
            // changed properties checked, so values that did not change are not checked again.
            if (State == ObjectState.New)
            {	
                // The limit is turned into a string with the invariant culture, but
                // ValidateISCBadReadLimit parses it with the current culture. Plain digits from 0
                // to 7 come out the same either way.
                if (!ValidateISCBadReadLimit(BadReadLimit.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                {
					DataServiceException ex= new DataServiceException("ISCBadReadLimitOutOfRange", typeof(Reader));					
					ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
					throw ex;
                }

                if (!ValidateISCInvalidCardLimit(InvalidCardLimit.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                {
					DataServiceException ex= new DataServiceException("ISCInvalidCardLimitOutOfRange", typeof(Reader));					
					ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
					throw ex;
                }
                
                // The duress code and pad digit are checked only when duress codes are turned on.
                // When they are off, any stored value is accepted.
                if (DuressCodeUsed)
                {
                    // ValidateISCDuressCode throws its own ISCInvalidDuressCode exception instead
                    // of returning false. The throw below is therefore reached only if that method
                    // returns false.
                    if (!ValidateISCDuressCode(DuressCode))
                    {
						DataServiceException ex= new DataServiceException("ISCInvalidDuressCode", typeof(Reader));					
						ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						throw ex;
                    }

                    // PadDigit is turned into a string with the current culture. An empty string
                    // passes the pad-digit check.
                    if (!ValidateISCPadDigit(PadDigit.ToString()))
                    {
						DataServiceException ex= new DataServiceException("ISCInvalidDuressCode", typeof(Reader));					
						ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						throw ex;
                    }
                }
            
                // The keypad timeout is checked only when KeyPadUsed is something other than
                // NotUsed. The None value still triggers the check.
                if (KeyPadUsed != ReaderKeyPadUsed.None)
                {
                    if (!ValidateISCKeyPadTimeout(TimeOut.Minutes, TimeOut.Seconds))
                    {
						DataServiceException ex= new DataServiceException("ISCKeyPadLimitOutOfRange", typeof(Reader));					
						ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						throw ex;
                    }
                }

                // Templates skip the slot index check because they are not placed in a slot yet.
                if (!Template && !ValidateISCSlotIndex(SlotIndex))
                {
					DataServiceException ex= new DataServiceException("NotAniSCProperty", typeof(Reader));
					ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
					throw ex;
                }
            }
            else if (State == ObjectState.Modified)
            {	
                // Each changed property name picks one rule. Property names without a case here
                // are not checked.
                foreach (PropertyChangedEventArgs iscProperty in ChangedProperties)
                {
                    try
                    {
                        switch (iscProperty.Property)
                        {
                            case "BadReadLimit":
                                if (!ValidateISCBadReadLimit(BadReadLimit.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                                {
						            DataServiceException ex= new DataServiceException("ISCBadReadLimitOutOfRange", typeof(Reader));					
						            ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						            throw ex;
                                }
                                break;

                            case "InvalidCardLimit":
                                if (!ValidateISCInvalidCardLimit(InvalidCardLimit.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                                {
						            DataServiceException ex= new DataServiceException("ISCInvalidCardLimitOutOfRange", typeof(Reader));					
						            ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						            throw ex;
                                }
                                break;

                            case "DuressCode":
                                if (DuressCodeUsed)
                                {
                                    if (!ValidateISCDuressCode(DuressCode))
                                    {
					 	                DataServiceException ex= new DataServiceException("ISCInvalidDuressCode", typeof(Reader));					
						                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						                throw ex;
                                    }
                                }
                                break;
                            
                            case "PadDigit":
                                if (DuressCodeUsed)
                                {
                                    if (!ValidateISCPadDigit(PadDigit.ToString()))
                                    {
						                DataServiceException ex= new DataServiceException("ISCInvalidDuressCode", typeof(Reader));					
						                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						                throw ex;
                                    }
                                }
                                break;
                            
                            // This case runs on a change named KeyPadTimeout, but the value
                            // checked is TimeOut.
                            case "KeyPadTimeout":
                                if (KeyPadUsed != ReaderKeyPadUsed.None)
                                {
                                    if (!ValidateISCKeyPadTimeout(TimeOut.Minutes, TimeOut.Seconds))
                                    {
						                DataServiceException ex= new DataServiceException("ISCKeyPadLimitOutOfRange", typeof(Reader));					
						                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
						                throw ex;
                                    }
                                }
                                break;

                            // Unlike the new-object check, this runs for templates too, and it
                            // reports ISCSlotIndexInvalid instead of NotAniSCProperty.
                            case "SlotIndex":
                                if (!ValidateISCSlotIndex(SlotIndex))
                                {
					                DataServiceException ex= new DataServiceException("ISCSlotIndexInvalid", typeof(Reader));					
					                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
					                throw ex;
                                }
                                break;
                        }
                    }
                    catch (DataServiceException)
                    {
						throw;
                    }
                }
            }
        }

        /// <summary>
        /// Method used to validate the values of the duress code.
        /// </summary>
        /// <param name="codeToValidate">Value to be validated.</param>
        /// <returns>True if valid, false if not.</returns>
        public static Boolean ValidateISCDuressCode(string codeToValidate)
        { 
            const int minValue = 0;
            const int maxValue = 999999;
            Boolean validateResult = true;
            try
            {
                if(codeToValidate.Length == 0)
                {
                    validateResult = false;
                }
                else
                {
                    // Convert.ToInt32 accepts a leading sign and surrounding white space. "-1"
                    // parses but fails the range test, and text too large for an int raises
                    // OverflowException.
                    int value = Convert.ToInt32(codeToValidate);
                    if (value < minValue || value > maxValue)
                    {
                        validateResult = false;
                    }
                }
            }
            catch(FormatException)
            {
                validateResult = false;
            }
            catch(ArgumentException)
            {
                validateResult = false;
            }
            catch(OverflowException)
            {
                validateResult = false;
            }

            if(!validateResult)
            {	
                DataServiceException ex= new DataServiceException("ISCInvalidDuressCode", typeof(Reader));					
                ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
                throw ex;
            }

            return validateResult;
        }

        /// <summary>
        /// Method used to validate the values of the keypad timeout.
        /// </summary>
	    /// <param name="minute">Value to be validated.</param>
	    /// <param name="second">Value to be validated.</param>
        /// <returns>True if valid, false if not.</returns>
        public static Boolean ValidateISCKeyPadTimeout(int minute, int second)
        { 
            const int maxValue = 300;
            Boolean validateResult = true;

            if((minute * 60 + second) > maxValue)
            {
                validateResult = false;
            }
            
            return validateResult;
        }

        /// <summary>
        /// Method used to validate the values of the slot index in ISC Reader.
        /// </summary>
	    /// <param name="indexToValidate">Value to be validated.</param>
        /// <returns>True if valid, false if not.</returns>
        public static Boolean ValidateISCSlotIndex(int indexToValidate)
        { 
            const int TSNLowValue = 1;
            const int TSNHighValue = 2;
            Boolean validateResult = true;

            if(indexToValidate < TSNLowValue || indexToValidate > TSNHighValue)
            {
                validateResult = false;
            }

            return validateResult;
        }

        /// <summary>
        /// Method used to validate the values of the bad read limit.
        /// </summary>
	    /// <param name="badReadLimitValue">Value to be validated.</param>
        /// <returns>True if valid, false if not.</returns>
        public static Boolean ValidateISCBadReadLimit(string badReadLimitValue)
        { 
            const int minValue = 0;
            const int maxValue = 7;

            try
            {
                // The value is parsed with the current culture. A culture with a different
                // negative sign may reject text such as "-1" as a format error, but it still
                // returns false.
                int value = int.Parse(badReadLimitValue, System.Globalization.CultureInfo.CurrentCulture);
                if (value < minValue || value > maxValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch(OverflowException)
            {
                return false;
            }
            catch(FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Method used to validate the values of the invalid card limit.
        /// </summary>
	    /// <param name="valueToValidate">Value to be validated.</param>
        /// <returns>True if valid, false if not.</returns>
        public static Boolean ValidateISCInvalidCardLimit(string valueToValidate)
        { 
            const int minValue = 0;
            const int maxValue = 7;

            try
            {
                int value = int.Parse(valueToValidate, System.Globalization.CultureInfo.CurrentCulture);
                if (value < minValue || value > maxValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch(OverflowException)
            {
                return false;
            }
            catch(FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Method used to validate the values of the disable timeout for ISC Readers.
        /// </summary>
	    /// <param name="hour">Value to be validated.</param>
	    /// <param name="minute">Value to be validated.</param>
	    /// <param name="second">Value to be validated.</param>
        /// <returns>True if valid, false if not.</returns>
        public static Boolean ValidateISCDisableTimeout(int hour, int minute, int second)
        { 
            const int maxValue = 3600;
            Boolean validateResult = true;

            if((hour * 60 * 60 + minute * 60 + second) > maxValue)
            {
                validateResult = false;
            }

            return validateResult;
        }

        /// <summary>
        /// Method used to validate the values of the duress pad digit in ISC Reader.
        /// </summary>
	    /// <param name="valueToValidate">Value to be validated.</param>
        /// <returns>True if valid, false if not.</returns>
        public static Boolean ValidateISCPadDigit(string valueToValidate)
        { 
            const int minValue = 0;
            const int maxValue = 9;

            if(valueToValidate.Length == 0)
            {
                return true;
            }

            try
            {
                // Only FormatException is caught here. Text that overflows an int throws an
                // OverflowException to the caller.
                int value = Convert.ToInt32(valueToValidate);
                if (value < minValue || value > maxValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch(FormatException)
            {
                return false;
            }
        }
        /// <summary>
        /// See <see cref="Reader.Validate"/> for more details.
        /// </summary>
        protected override void Validate()
        {
             // A null ObjectKey is logged as ID 0.
             Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In Reader.Validate. ID: {0}", ObjectKey == null ? 0 : (ObjectKey.Values)[0]);

            //don't allow new ISC readers to be added
            if(this.State == ObjectState.New)
            {
				DataServiceException ex= new DataServiceException("NoNewISC", typeof(ISCReader));					
				ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
				throw ex;
             }
 
            // Creation is still refused above, so at this point this check only applies to objects
            // that are not new. A new reader that is not a template must belong to an aggregate
            // before it can be saved.
            if (State == ObjectState.New && Aggregate == null && Template == false)
            {
				DataServiceException ex= new DataServiceException("NullAggregate", typeof(Reader));					
				ex.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
				throw ex;
            }

            // The reader takes its partition from its aggregate. This happens before
            // ISCValidation, so the validation and saved values see the aggregate's partition.
            if (Aggregate != null)
            {
                this.SetPartitionToAggregatePartition();
            }

            ISCValidation();
            // Templates get a placeholder board key with ID 0, typed as the iStar controller
            // class. They skip related-object lookup and child I/O setup and return before base
            // validation.
            if (Template)
            { 
                ParentClassType = typeof(iStarController);
                

                // can't set parent ID since we don't know it until onLoaded
                BoardObjectKey = new ObjectKey(ParentClassType, 0);
                AppServerValidationHelper.ValidateLocalOnlyObject(this);
                return;
            }

            // The board and controller keys are copied from the related objects, and ParentID and
            // ParentClassType are then taken from the board. The key assignments must come first
            // because ParentID reads BoardID, which the BoardObjectKey setter fills.
            if (State == ObjectState.New)
            {	
                // SetRelatedObjects is called again before the controller check in case the first
                // call filled only the board.
                if (_board == null)
                {
                    SetRelatedObjects();
                }
	
                BoardObjectKey = _board.ObjectKey;

                if (_controller == null)
                {
                    SetRelatedObjects();
                }

                ControllerObjectKey = _controller.ObjectKey;

                ParentID = BoardID; 
	            ParentClassType = BoardClassType;
            }

            //Set the IO type for child Inputs and Outputs
            foreach (IDataServiceObject obj in Container)
            {
                if (obj is IInput)
                {
                    IInput readerInput = (IInput)obj;

                    if (readerInput.State == ObjectState.New)
                    {
                        readerInput.InputType = InputTypes.ISC;
                        readerInput.Controller = Controller;
                        readerInput.Enabled = true;
                    }
                }
                //Note: ISCReaders can have several collections. The WBI Reader Output will be set by 
                //NextGenAccessControlUnitParameterCollection class. Setting the Controller is necessary 
                //when unit containing the readers created from template.
                else if (obj is IOutput)
                {
                    IOutput readerOutput = (IOutput)obj;

                    if (readerOutput.State == ObjectState.New)
                    {
                        //Set the controller property for the reader output to the reader controller.
                        readerOutput.Controller = Controller;
                    }

                    // An output left at OutputTypes.Unknown is marked as a WBI reader output whether
                    // it is new or already saved. An output that already has a type is left alone.
                    if (readerOutput.OutputType == OutputTypes.Unknown)
                    {
					            readerOutput.OutputType = OutputTypes.WBIReader;
                    }
                }
            }

            // Base validation runs last, after the partition, keys and child I/O have been set up.
            AppServerValidationHelper.ValidateLocalOnlyObject(this);

            base.Validate();
        }

        /// <summary>
        /// See <see cref="CrossFire.Common.DataServiceLayer.IDataServiceObject.CopyTo"/> for more details.
        /// </summary>
        /// <param name="newObject"/>
        public override void CopyTo(IDataServiceObject newObject)
        {	
            // newObject must implement IISCReader. The reader settings are copied first, then the
            // format pairs.
            IISCReader iscReader = newObject as IISCReader;

            iscReader.BadReadLimit = this.BadReadLimit;
            iscReader.BoardObjectKey = this.BoardObjectKey;
            iscReader.ControllerObjectKey = this.ControllerObjectKey;
            iscReader.Description = this.Description;
            iscReader.DisableTimeOut = this.DisableTimeOut;
            iscReader.DuressCode = this.DuressCode;
            iscReader.DuressCodeUsed = this.DuressCodeUsed;
            iscReader.Enabled = this.Enabled;
            iscReader.InvalidCardLimit = this.InvalidCardLimit;
            // A Int32.MinValue keypad format ID means no ID is set, and it is not copied. The
            // target keeps its own value.
            if(this.KeyPadCardFormatID != Int32.MinValue)
            {
                iscReader.KeyPadCardFormatID = this.KeyPadCardFormatID;
            }
            iscReader.KeyPadUsed = this.KeyPadUsed;
            iscReader.LEDControllLine = this.LEDControllLine;
            iscReader.PadDigit = this.PadDigit;
            iscReader.ReverseRead = this.ReverseRead;
            iscReader.TimeOut = this.TimeOut;

            //Copy container too
            foreach (CrossFire.Common.DataServiceLayer.IDataServiceObject iObj in Container)
            {
                IReaderFormatPair pair = iObj as IReaderFormatPair;

                if (pair != null)
                {
                    ReaderFormatPair rfp = (ReaderFormatPair) ClientServerConnection.Instance.CreateObject(typeof(ReaderFormatPair));
                    rfp.CardFormatID = pair.CardFormatID;

                    iscReader.Container.Add( rfp );
                }
            }
            
            // State images are copied last, after all the properties and children have been set.
            ObjectUtils.CopyStateImages(this, iscReader);
        }

        /// <summary>
        /// See <see cref="Reader.ControllerClassTypeDefault"/> for more details.
        /// </summary>
        public override Type ControllerClassTypeDefault
        {
            get
            {
                return typeof(ISCController);
            }
        }

        /// <summary>
        /// Indicates whether the causelist for this class is managed by device or not
        /// </summary>
        public bool CauseListManagedByDevice
        {
            get
            {
                // The cause list is always managed by the device for this class.
                return true;
            }
        }

        /// <summary>
        /// Method is intended to be overriden to set the default values of the cause list values managed by the host.
        /// Only called if the cause list is managed by the host.
        /// </summary>
        public string GetDefaultCauseListValue(string listId)
        {
            // Returns "1" for PinRequiredStatus and an empty string for every other list ID.
            string val = "";

            switch (listId)
            {
                case "PinRequiredStatus":
                    val = 1.ToString();
                    break;
            }

            return val;
        }
    }
}
