namespace LanneDex.NextGen.Common.AssaAbloyObjects.Properties {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobu z wyszukiwaniem zlokalizowanych ci¹gów itp.
    /// </summary>
    // Klasa ta zosta³a automatycznie wygenerowana przez element StronglyTypedResourceBuilder
    // klasa za poœrednictwem narzêdzia takiego jak ResGen lub Visual Studio.
    // Aby dodaæ lub usun¹æ element memberowy, nale¿y edytowaæ plik .ResX, a nastêpnie
    // ponownie uruchomiæ element ResGen z opcj¹ /str lub ponownie utworzyæ projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanneDex.NextGen.Common.AssaAbloyObjects.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy zasobu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alt Unlock time.
        /// </summary>
        internal static string ABAltUnlockTime {
            get {
                return ResourceManager.GetString("ABAltUnlockTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shunt time.
        /// </summary>
        internal static string ABShuntTime {
            get {
                return ResourceManager.GetString("ABShuntTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlock time.
        /// </summary>
        internal static string ABUnlockTime {
            get {
                return ResourceManager.GetString("ABUnlockTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string AccessModeType {
            get {
                return ResourceManager.GetString("AccessModeType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Auto Unlock.
        /// </summary>
        internal static string AccessModeType_AutoUnlock {
            get {
                return ResourceManager.GetString("AccessModeType_AutoUnlock", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Double Swipe.
        /// </summary>
        internal static string AccessModeType_DoubleSwipe {
            get {
                return ResourceManager.GetString("AccessModeType_DoubleSwipe", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to First Person Through.
        /// </summary>
        internal static string AccessModeType_FirstPersonThrough {
            get {
                return ResourceManager.GetString("AccessModeType_FirstPersonThrough", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access Point ID.
        /// </summary>
        internal static string AccessPointID {
            get {
                return ResourceManager.GetString("AccessPointID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access Point Type.
        /// </summary>
        internal static string AccessPointType {
            get {
                return ResourceManager.GetString("AccessPointType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AES Encryption Key.
        /// </summary>
        internal static string AESEncryptionKey {
            get {
                return ResourceManager.GetString("AESEncryptionKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy.
        /// </summary>
        internal static string AssaAbloy {
            get {
                return ResourceManager.GetString("AssaAbloy", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Access Mode.
        /// </summary>
        internal static string AssaAbloyAccessMode {
            get {
                return ResourceManager.GetString("AssaAbloyAccessMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refers to the Access Mode preference, such as AutoUnlock or first person through operations.
        /// </summary>
        internal static string AssaAbloyAccessModeAccessModeTypeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeAccessModeTypeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy door group associated with the Access Mode.
        /// </summary>
        internal static string AssaAbloyAccessModeAssaAbloyDoorGroupToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeAssaAbloyDoorGroupToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy door associated with the Access Mode.
        /// </summary>
        internal static string AssaAbloyAccessModeAssaAbloyDoorToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeAssaAbloyDoorToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string AssaAbloyAccessModeDescription {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined description of the API.
        /// </summary>
        internal static string AssaAbloyAccessModeDescriptionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeDescriptionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door group object associated with the Access Mode.
        /// </summary>
        internal static string AssaAbloyAccessModeDoorGroupIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeDoorGroupIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door object associated with the Access Mode.
        /// </summary>
        internal static string AssaAbloyAccessModeDoorIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeDoorIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy device service router that acts as the entry point to where this lock downloads its data.
        /// </summary>
        internal static string AssaAbloyAccessModeDSRToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeDSRToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System will not interact with the reader when this flag is disabled.
        /// </summary>
        internal static string AssaAbloyAccessModeEnabledToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the items' directly assigned folder.
        /// </summary>
        internal static string AssaAbloyAccessModeFolderIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeFolderIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the object.
        /// </summary>
        internal static string AssaAbloyAccessModeGUIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeGUIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Access Mode cannot use the AutoUnlock Access Mode together with Door Group and Reader definitions under the Assa Abloy System. Please remove the Door Group value or the Reader, or change the Access Mode type from AutoUnlock to another type..
        /// </summary>
        internal static string AssaAbloyAccessModeInvalidWithGroupAndReader {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeInvalidWithGroupAndReader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyAccessModeLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date and time when this item was last modified.
        /// </summary>
        internal static string AssaAbloyAccessModeLastmodifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeLastmodifiedTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the Access Mode.
        /// </summary>
        internal static string AssaAbloyAccessModeNameToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID of the owner of this item.
        /// </summary>
        internal static string AssaAbloyAccessModeObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique object identifier of the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyAccessModePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModePartitionIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference to the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyAccessModePartitionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModePartitionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Opetational schedule that controls when this Access Mode goes into effect.
        /// </summary>
        internal static string AssaAbloyAccessModeScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeScheduleIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the schedule that controls when this Access Mode goes into effect (disabled schedules will still start based on their defined times).
        /// </summary>
        internal static string AssaAbloyAccessModeScheduleToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeScheduleToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if this item was created from a template and if yes, then initially what template.
        /// </summary>
        internal static string AssaAbloyAccessModeTemplateToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeTemplateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Can only be selected when either Assa Abloy Door Group object or Assa Abloy Door object is selected.
        /// </summary>
        internal static string AssaAbloyAccessModeWithNoDoorInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeWithNoDoorInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You must define the operational schedule that is to control when this Access Mode goes into effect..
        /// </summary>
        internal static string AssaAbloyAccessModeWithNoScheduleInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeWithNoScheduleInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The Access Mode cannot use the AutoUnlock Access Mode together with Door Group and Schedule definitions under the Assa Abloy System. Please remove either the Door Group value or the Schedule, or change the Access Mode type from AutoUnlock to another type..
        /// </summary>
        internal static string AssaAbloyAccessModeWithScheduleGroupNotSupported {
            get {
                return ResourceManager.GetString("AssaAbloyAccessModeWithScheduleGroupNotSupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Secured Card Format.
        /// </summary>
        internal static string AssaAbloyCardFormat {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyCardFormatCardFormatIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatCardFormatIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type of Card Format used for Assa Abloy Card checks.
        /// </summary>
        internal static string AssaAbloyCardFormatCardFormatToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatCardFormatToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyCardFormatCHUIDFormatIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatCHUIDFormatIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type of CHUID Format used for Assa Abloy Card checks.
        /// </summary>
        internal static string AssaAbloyCardFormatCHUIDFormatToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatCHUIDFormatToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string AssaAbloyCardFormatDescription {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined description of the Card Format.
        /// </summary>
        internal static string AssaAbloyCardFormatDescriptionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatDescriptionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System will not interact with the reader when this flag is disabled.
        /// </summary>
        internal static string AssaAbloyCardFormatEnabledToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the items' directly assigned folder.
        /// </summary>
        internal static string AssaAbloyCardFormatFolderIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatFolderIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the object.
        /// </summary>
        internal static string AssaAbloyCardFormatGUIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatGUIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyCardFormatLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date and time when this item was last modified.
        /// </summary>
        internal static string AssaAbloyCardFormatLastmodifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatLastmodifiedTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the Card Format.
        /// </summary>
        internal static string AssaAbloyCardFormatNameToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID of the owner of this item.
        /// </summary>
        internal static string AssaAbloyCardFormatObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique object identifier of the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyCardFormatPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatPartitionIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference to the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyCardFormatPartitionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatPartitionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if this item was created from a template and if yes, then initially what template.
        /// </summary>
        internal static string AssaAbloyCardFormatTemplateToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyCardFormatTemplateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUID.
        /// </summary>
        internal static string AssaAbloyChuidUnique {
            get {
                return ResourceManager.GetString("AssaAbloyChuidUnique", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUID must be unique across the entire Assa Abloy system..
        /// </summary>
        internal static string AssaAbloyChuidUniqueMessage {
            get {
                return ResourceManager.GetString("AssaAbloyChuidUniqueMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Clearance Mode.
        /// </summary>
        internal static string AssaAbloyClearanceMode {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyClearanceModeClearanceIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeClearanceIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Refers to the preferences regarding Communication User, Double Swipe, Deadbolt Override operations.
        /// </summary>
        internal static string AssaAbloyClearanceModeClearanceModeTypeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeClearanceModeTypeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Clearance associated with the Clearance Mode.
        /// </summary>
        internal static string AssaAbloyClearanceModeClearanceToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeClearanceToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string AssaAbloyClearanceModeDescription {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined description of the API.
        /// </summary>
        internal static string AssaAbloyClearanceModeDescriptionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeDescriptionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System will not interact with the reader when this flag is disabled.
        /// </summary>
        internal static string AssaAbloyClearanceModeEnabledToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the items' directly assigned folder.
        /// </summary>
        internal static string AssaAbloyClearanceModeFolderIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeFolderIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the object.
        /// </summary>
        internal static string AssaAbloyClearanceModeGUIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeGUIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyClearanceModeLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date and time when this item was last modified.
        /// </summary>
        internal static string AssaAbloyClearanceModeLastmodifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeLastmodifiedTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the Clearance Mode.
        /// </summary>
        internal static string AssaAbloyClearanceModeNameToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID of the owner of this item.
        /// </summary>
        internal static string AssaAbloyClearanceModeObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique object identifier of the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyClearanceModePartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModePartitionIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference to the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyClearanceModePartitionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModePartitionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if this item was created from a template and if yes, then initially what template.
        /// </summary>
        internal static string AssaAbloyClearanceModeTemplateToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyClearanceModeTemplateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clear DSR On Resync When MissingSqlCe.
        /// </summary>
        internal static string AssaAbloyClearDsrOnResyncWhenMissingSqlCe {
            get {
                return ResourceManager.GetString("AssaAbloyClearDsrOnResyncWhenMissingSqlCe", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to It enables removal of all data from DSR if SqlCe database is missing. DSR ignores trigger to re-download data, if it detects data is already there even if database is missing because interal smartcard this database is based on was not deleted..
        /// </summary>
        internal static string AssaAbloyClearDsrOnResyncWhenMissingSqlCeDesc {
            get {
                return ResourceManager.GetString("AssaAbloyClearDsrOnResyncWhenMissingSqlCeDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Client Certificate Common Name.
        /// </summary>
        internal static string AssaAbloyClientCertificateCommonName {
            get {
                return ResourceManager.GetString("AssaAbloyClientCertificateCommonName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to [OPTIONAL] Common Mame (CN) of Client Certificate
        ///	used to communicate with Assa Abloy Server..
        /// </summary>
        internal static string AssaAbloyClientCertificateCommonNameDesc {
            get {
                return ResourceManager.GetString("AssaAbloyClientCertificateCommonNameDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Credential Clearance Processing Mode.
        /// </summary>
        internal static string AssaAbloyCredentialClearanceProcessingMode {
            get {
                return ResourceManager.GetString("AssaAbloyCredentialClearanceProcessingMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to
        ///Controls if CUDs are to be dynamically updated based on Clearance changes..
        /// </summary>
        internal static string AssaAbloyCredentialClearanceProcessingModeDesc {
            get {
                return ResourceManager.GetString("AssaAbloyCredentialClearanceProcessingModeDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dynamic Update.
        /// </summary>
        internal static string AssaAbloyCredentialClearanceProcessingModeDynamicUpdate {
            get {
                return ResourceManager.GetString("AssaAbloyCredentialClearanceProcessingModeDynamicUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CUDs are updated in real time..
        /// </summary>
        internal static string AssaAbloyCredentialClearanceProcessingModeDynamicUpdateDesc {
            get {
                return ResourceManager.GetString("AssaAbloyCredentialClearanceProcessingModeDynamicUpdateDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Critical Download Error(Driver).
        /// </summary>
        internal static string AssaAbloyCriticalDownloadError {
            get {
                return ResourceManager.GetString("AssaAbloyCriticalDownloadError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to GalveLio has experienced critical download error (error occured while processing)..
        /// </summary>
        internal static string AssaAbloyCriticalDownloadErrorMessage {
            get {
                return ResourceManager.GetString("AssaAbloyCriticalDownloadErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Door.
        /// </summary>
        internal static string AssaAbloyDoor {
            get {
                return ResourceManager.GetString("AssaAbloyDoor", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Alert - Asssa Abloy API Driver has registed an Admitted Passage alert..
        /// </summary>
        internal static string AssaAbloyDoorAdmittedPassage {
            get {
                return ResourceManager.GetString("AssaAbloyDoorAdmittedPassage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Door(s) has registed an Admitted Passage alert..
        /// </summary>
        internal static string AssaAbloyDoorAdmittedPassageMessage {
            get {
                return ResourceManager.GetString("AssaAbloyDoorAdmittedPassageMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Alarm property is used without using the terminology Number (i.e. Alarm2).
        /// </summary>
        internal static string AssaAbloyDoorAlarmPropertyInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyDoorAlarmPropertyInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Alt Unlock time of the door (maximum door open cycle) the lock controller uses in the event of reader is offline due to no contact.
        /// </summary>
        internal static string AssaAbloyDoorAltUnlockTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorAltUnlockTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status of the deadbolt..
        /// </summary>
        internal static string AssaAbloyDoorDeadBoltStatusToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorDeadBoltStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string AssaAbloyDoorDescription {
            get {
                return ResourceManager.GetString("AssaAbloyDoorDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to  Whether in addition to entering via a valid card swipe, you can return inside by pressing the PRX button inside the secure area.
        /// </summary>
        internal static string AssaAbloyDoorEscapeReturnAllowedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorEscapeReturnAllowedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Group.
        /// </summary>
        internal static string AssaAbloyDoorGroup {
            get {
                return ResourceManager.GetString("AssaAbloyDoorGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Group ID.
        /// </summary>
        internal static string AssaAbloyDoorGroupID {
            get {
                return ResourceManager.GetString("AssaAbloyDoorGroupID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door ID.
        /// </summary>
        internal static string AssaAbloyDoorID {
            get {
                return ResourceManager.GetString("AssaAbloyDoorID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitor state of the door..
        /// </summary>
        internal static string AssaAbloyDoorMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorMonitorStateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyDoorObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Used to stop the lock from automatically unlocking when the PRX sensor is activated (useful if you need something to tell the lock to ignore the PRX input e.g. if there is another device used for egress). It has no effect on the first_person_thru access mode..
        /// </summary>
        internal static string AssaAbloyDoorPassageAccessDeniedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorPassageAccessDeniedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageDoorForced..
        /// </summary>
        internal static string AssaAbloyDoorPassageDoorForcedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorPassageDoorForcedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Whether the lock should place an alarm if the door has been left open for longer than the durations specified in the door time configuration data..
        /// </summary>
        internal static string AssaAbloyDoorPassageDoorOpenToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorPassageDoorOpenToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Doors state when in passage mode when secured..
        /// </summary>
        internal static string AssaAbloyDoorPassageDoorSecuredToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorPassageDoorSecuredToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current RxHeld state..
        /// </summary>
        internal static string AssaAbloyDoorPassageRxHeldToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorPassageRxHeldToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current Passage mode of operation..
        /// </summary>
        internal static string AssaAbloyDoorPassageRxModeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorPassageRxModeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader object assigned to protect the door.
        /// </summary>
        internal static string AssaAbloyDoorReaderIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorReaderIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader assigned to protect the door..
        /// </summary>
        internal static string AssaAbloyDoorReaderToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorReaderToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Rejected.
        /// </summary>
        internal static string AssaAbloyDoorRejected {
            get {
                return ResourceManager.GetString("AssaAbloyDoorRejected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Alert - Assa Abloy API Driver has registed a Reject alert..
        /// </summary>
        internal static string AssaAbloyDoorRejectedMessage {
            get {
                return ResourceManager.GetString("AssaAbloyDoorRejectedMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current RxHeld state..
        /// </summary>
        internal static string AssaAbloyDoorRxHeldToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorRxHeldToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Used to stop the lock from automatically unlocking when the PRX sensor is activated (useful if you need something to tell the lock to ignore the PRX input e.g. if there is another device used for egress.) On locks that cannot be unlocked from inside, this will have no effect as there is no PRX anyway..
        /// </summary>
        internal static string AssaAbloyDoorSecuredAccessDeniedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorSecuredAccessDeniedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Typical lock action to allow normal users to gain access to the protected area (Requires valid CUD, clearance, and schedule.).
        /// </summary>
        internal static string AssaAbloyDoorSecuredAccessGrantedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorSecuredAccessGrantedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SecuredDoorForced..
        /// </summary>
        internal static string AssaAbloyDoorSecuredDoorForcedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorSecuredDoorForcedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Whether the lock should place an alarm if the door has been left open for longer than the durations specified in the door time configuration data..
        /// </summary>
        internal static string AssaAbloyDoorSecuredDoorOpenToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorSecuredDoorOpenToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Doors state when in passage mode when secured..
        /// </summary>
        internal static string AssaAbloyDoorSecuredDoorSecuredToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorSecuredDoorSecuredToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Current RxHeld state..
        /// </summary>
        internal static string AssaAbloyDoorSecuredRxHeldToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorSecuredRxHeldToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shunt time of the door (time it takes for the door to reset after it has been closed in order to allow counting by the reader).
        /// </summary>
        internal static string AssaAbloyDoorShuntTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorShuntTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlock time of the door (maximum door open cycle) .
        /// </summary>
        internal static string AssaAbloyDoorUnlockTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyDoorUnlockTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Virtual Smart Card.
        /// </summary>
        internal static string GalveLioDownload {
            get {
                return ResourceManager.GetString("GalveLioDownload", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy API Driver is in the process of downloading..
        /// </summary>
        internal static string GalveLioDownloadMessage {
            get {
                return ResourceManager.GetString("GalveLioDownloadMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Device Service Router.
        /// </summary>
        internal static string AssaAbloyDSR {
            get {
                return ResourceManager.GetString("AssaAbloyDSR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Callback Port Number.
        /// </summary>
        internal static string AssaAbloyDSRCallbackPortNumber {
            get {
                return ResourceManager.GetString("AssaAbloyDSRCallbackPortNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to [OPTIONAL] Called back by one or more instances of DSR. When not specified the default port number is used..
        /// </summary>
        internal static string AssaAbloyDSRCallbackPortNumberDesc {
            get {
                return ResourceManager.GetString("AssaAbloyDSRCallbackPortNumberDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection Encryption.
        /// </summary>
        internal static string AssaAbloyDSRConnectionEncryption {
            get {
                return ResourceManager.GetString("AssaAbloyDSRConnectionEncryption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Controls if data downloaded to Assa Abloy SmartCard via DSR will be encrypted..
        /// </summary>
        internal static string AssaAbloyDSRConnectionEncryptionDesc {
            get {
                return ResourceManager.GetString("AssaAbloyDSRConnectionEncryptionDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connection Timeout (msec).
        /// </summary>
        internal static string AssaAbloyDSRConnectionTimeout {
            get {
                return ResourceManager.GetString("AssaAbloyDSRConnectionTimeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to [OPTIONAL] Time in msec driver should wait for a DSR to respond. When not specified the default value is used. The value applies to that connection and communication pipe specifically..
        /// </summary>
        internal static string AssaAbloyDSRConnectionTimeoutDesc {
            get {
                return ResourceManager.GetString("AssaAbloyDSRConnectionTimeoutDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Status.
        /// </summary>
        internal static string AssaAbloyDSRDownloadAction {
            get {
                return ResourceManager.GetString("AssaAbloyDSRDownloadAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed to respond.
        /// </summary>
        internal static string AssaAbloyDSRFailedtoRespond {
            get {
                return ResourceManager.GetString("AssaAbloyDSRFailedtoRespond", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSR Status.
        /// </summary>
        internal static string AssaAbloyDSRStatus {
            get {
                return ResourceManager.GetString("AssaAbloyDSRStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSR Status has been Failed to respond.
        /// </summary>
        internal static string AssaAbloyDSRStatusMessage {
            get {
                return ResourceManager.GetString("AssaAbloyDSRStatusMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Magnetic Card Fields.
        /// </summary>
        internal static string AssaAbloyMagCardFields {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Card data format definition used during authentication..
        /// </summary>
        internal static string AssaAbloyMagCardFieldsCardLengthToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsCardLengthToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsDescription {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined description of the API.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsDescriptionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsDescriptionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System will not interact with the reader when this flag is disabled.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsEnabledToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the items' directly assigned folder.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsFolderIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsFolderIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the object.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsGUIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsGUIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if all data read from the magnetic credential should be passed to 3rd party access control system..
        /// </summary>
        internal static string AssaAbloyMagCardFieldsIncludeAllMagFieldsToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsIncludeAllMagFieldsToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if seperator data read from the magnetic credential should be passed to 3rd party access control system..
        /// </summary>
        internal static string AssaAbloyMagCardFieldsIncludeSeperatorToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsIncludeSeperatorToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date and time when this item was last modified.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsLastmodifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsLastmodifiedTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to First 8 bytes as a 64-bit unsigned integer..
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagCardNumberToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagCardNumberToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField1ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField1ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField2ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField2ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField3ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField3ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField4ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField4ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField5ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField5ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField6ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField6ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField7ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField7ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsMagField8ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsMagField8ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the API.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsNameToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID of the owner of this item.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Card data format definition used during authentication..
        /// </summary>
        internal static string AssaAbloyMagCardFieldsOffsetToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsOffsetToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique object identifier of the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsPartitionIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference to the partition that owns this item.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsPartitionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsPartitionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Card data format definition used during authentication..
        /// </summary>
        internal static string AssaAbloyMagCardFieldsResultToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsResultToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if this item was created from a template and if yes, then initially what template.
        /// </summary>
        internal static string AssaAbloyMagCardFieldsTemplateToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyMagCardFieldsTemplateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Max CRED per AUTH.
        /// </summary>
        internal static string AssaAbloyMaxCredPerAuth {
            get {
                return ResourceManager.GetString("AssaAbloyMaxCredPerAuth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System has reached maximum duplicate readers referencing the same serial number..
        /// </summary>
        internal static string AssaAbloyMaxCredPerAuthMessage {
            get {
                return ResourceManager.GetString("AssaAbloyMaxCredPerAuthMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Controls how to begin the processing of Clearance changes and filter effects.
        /// </summary>
        internal static string AssaAbloyPersonnelClearanceProcessingMode {
            get {
                return ResourceManager.GetString("AssaAbloyPersonnelClearanceProcessingMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to
        ///Controls if CUDs are to be updated based on direct JIT triggered operations..
        /// </summary>
        internal static string AssaAbloyPersonnelClearanceProcessingModeDesc {
            get {
                return ResourceManager.GetString("AssaAbloyPersonnelClearanceProcessingModeDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dynamic Update.
        /// </summary>
        internal static string AssaAbloyPersonnelClearanceProcessingModeDynamicUpdate {
            get {
                return ResourceManager.GetString("AssaAbloyPersonnelClearanceProcessingModeDynamicUpdate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CUDs are updated in real time..
        /// </summary>
        internal static string AssaAbloyPersonnelClearanceProcessingModeDynamicUpdateDesc {
            get {
                return ResourceManager.GetString("AssaAbloyPersonnelClearanceProcessingModeDynamicUpdateDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Reader.
        /// </summary>
        internal static string AssaAbloyReader {
            get {
                return ResourceManager.GetString("AssaAbloyReader", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the associated device..
        /// </summary>
        internal static string AssaAbloyReaderAccessPointIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAccessPointIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the associated device..
        /// </summary>
        internal static string AssaAbloyReaderAccessPointTypeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAccessPointTypeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AES Encryption Key is available only for prox readers. The programmed AES key will not be read directly by the reader..
        /// </summary>
        internal static string AssaAbloyReaderAESEncryptionInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAESEncryptionInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AESEncryptionKey.
        /// </summary>
        internal static string AssaAbloyReaderAESEncryptionKeyToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAESEncryptionKeyToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AudibleFeedback.
        /// </summary>
        internal static string AssaAbloyReaderAudibleFeedbackToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAudibleFeedbackToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if the reader audibly indicates and obeys when a card is presented in the read field and swiped..
        /// </summary>
        internal static string AssaAbloyReaderAudibleIndicatorsToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAudibleIndicatorsToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Awake time is available only for prox readers. The programmed awake time will not match the value in the prox reader..
        /// </summary>
        internal static string AssaAbloyReaderAwakeTimeInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAwakeTimeInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to How long the card encryption IC leaves the antenna/coil energized between credential presentations..
        /// </summary>
        internal static string AssaAbloyReaderAwakeTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderAwakeTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The powersupply/battery voltage in the reader..
        /// </summary>
        internal static string AssaAbloyReaderBatteryLevelToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderBatteryLevelToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The amount of useful energy left in the battery as calculated from the reader..
        /// </summary>
        internal static string AssaAbloyReaderBatteryPercentageToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderBatteryPercentageToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The battery status..
        /// </summary>
        internal static string AssaAbloyReaderBatteryStatusToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderBatteryStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Encryption is available only for prox readers. This reader is storing its credential IC programming data in the database but the actual IC cards are not updated with this information..
        /// </summary>
        internal static string AssaAbloyReaderClearanceToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderClearanceToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication error has occured with the reader..
        /// </summary>
        internal static string AssaAbloyReaderCommunicationError1 {
            get {
                return ResourceManager.GetString("AssaAbloyReaderCommunicationError1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication error has occured with the reader. The communication is not encrypted..
        /// </summary>
        internal static string AssaAbloyReaderCommunicationError2 {
            get {
                return ResourceManager.GetString("AssaAbloyReaderCommunicationError2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication Error.
        /// </summary>
        internal static string AssaAbloyReaderCommunicationErrorMessage {
            get {
                return ResourceManager.GetString("AssaAbloyReaderCommunicationErrorMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ConfirmedLowBatt.
        /// </summary>
        internal static string AssaAbloyReaderConfirmedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderConfirmedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deadbolt Status.
        /// </summary>
        internal static string AssaAbloyReaderDeadBoltStatus {
            get {
                return ResourceManager.GetString("AssaAbloyReaderDeadBoltStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string AssaAbloyReaderDescription {
            get {
                return ResourceManager.GetString("AssaAbloyReaderDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System will not interact with the reader when this flag is disabled.
        /// </summary>
        internal static string AssaAbloyReaderEnabledToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End Date Time is available only for prox readers. The prox reader does not have the concept about card validity as it is programmed at card level..
        /// </summary>
        internal static string AssaAbloyReaderEndDateTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderEndDateTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware Tamper notification received..
        /// </summary>
        internal static string AssaAbloyReaderFirmwareTamperedStatusMessage {
            get {
                return ResourceManager.GetString("AssaAbloyReaderFirmwareTamperedStatusMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware Tampered.
        /// </summary>
        internal static string AssaAbloyReaderFirmwareTamperedToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderFirmwareTamperedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Information available only when connected to a real prox device..
        /// </summary>
        internal static string AssaAbloyReaderFirmwareVersionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderFirmwareVersionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader Group.
        /// </summary>
        internal static string AssaAbloyReaderGroup {
            get {
                return ResourceManager.GetString("AssaAbloyReaderGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Lowbatt, communication issues and firmware tampered notification updates..
        /// </summary>
        internal static string AssaAbloyReaderJournalOnlineSyncMessagesToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderJournalOnlineSyncMessagesToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Timestamp of the last database commit from the reader..
        /// </summary>
        internal static string AssaAbloyReaderLastContactTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderLastContactTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Journal Log State.
        /// </summary>
        internal static string AssaAbloyReaderLogStateToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderLogStateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that tells if one or more active alarms are present in the reader related to shortage of useful battery energy..
        /// </summary>
        internal static string AssaAbloyReaderLowBatteryToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderLowBatteryToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Card Fields Object ID of the owner of this item.
        /// </summary>
        internal static string AssaAbloyReaderMagCardFieldsIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderMagCardFieldsIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Card Fields are useful if a reader of the magnetic type is used..
        /// </summary>
        internal static string AssaAbloyReaderMagCardFieldsInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyReaderMagCardFieldsInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID of the template.
        /// </summary>
        internal static string AssaAbloyReaderMagCardFieldsTemplateInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyReaderMagCardFieldsTemplateInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic API defines how to decode magnetic data.
        /// </summary>
        internal static string AssaAbloyReaderMagCardFieldsToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderMagCardFieldsToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name Changed.
        /// </summary>
        internal static string AssaAbloyReaderNameChanged {
            get {
                return ResourceManager.GetString("AssaAbloyReaderNameChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader object name has not been updated by the driver. The database contains the old name..
        /// </summary>
        internal static string AssaAbloyReaderNameChangedMessage {
            get {
                return ResourceManager.GetString("AssaAbloyReaderNameChangedMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to. Maximum 22 characters including ID.
        /// </summary>
        internal static string AssaAbloyReaderNameOutOfBounds {
            get {
                return ResourceManager.GetString("AssaAbloyReaderNameOutOfBounds", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader Object ID of the owner of this item.
        /// </summary>
        internal static string AssaAbloyReaderObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        internal static string AssaAbloyReaderOnlineToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderOnlineToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PinExemptScheduleKey.
        /// </summary>
        internal static string AssaAbloyReaderPinExemptScheduleKeyToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderPinExemptScheduleKeyToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PinExemptSchedule field not using the terminology scheduleid or schedulerunit (i.e. pinexemptscheduleid or pinexemptschedulerunit) key..
        /// </summary>
        internal static string AssaAbloyReaderPinExemptScheduleTemplateInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyReaderPinExemptScheduleTemplateInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduler ID object.
        /// </summary>
        internal static string AssaAbloyReaderSchedulerIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSchedulerIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference must be done using object id not the default resource name..
        /// </summary>
        internal static string AssaAbloyReaderSchedulerInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSchedulerInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ScheduleKey must use the terminology scheduleid not the plain schedulerunit key.
        /// </summary>
        internal static string AssaAbloyReaderSchedulerTemplateInvalid {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSchedulerTemplateInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduler resource or scheduler object id depending on template usage to indicate that this reader should obey a schedule for pinexempt behavior..
        /// </summary>
        internal static string AssaAbloyReaderSchedulerToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSchedulerToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Serial Number.
        /// </summary>
        internal static string AssaAbloyReaderSerialNumberToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSerialNumberToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Validity Start Date Time is available only for prox readers. The prox reader does not have the concept about card validity as it is programmed at card level..
        /// </summary>
        internal static string AssaAbloyReaderStartDateTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderStartDateTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        internal static string AssaAbloyReaderStatus {
            get {
                return ResourceManager.GetString("AssaAbloyReaderStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Reader Status has been received..
        /// </summary>
        internal static string AssaAbloyReaderStatusMessage {
            get {
                return ResourceManager.GetString("AssaAbloyReaderStatusMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync Status.
        /// </summary>
        internal static string AssaAbloyReaderSyncStatus {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSyncStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Reader are out of sync.
        /// </summary>
        internal static string AssaAbloyReaderSyncStatusMessage {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSyncStatusMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status of the items' assigned Assa Abloy Reader uptake in relation to the item intended settings. If Out of Sync is indicated then the item intended settings has not been reflected in the Assa Abloy Reader..
        /// </summary>
        internal static string AssaAbloyReaderSyncStatusToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderSyncStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tampered.
        /// </summary>
        internal static string AssaAbloyReaderTamperedStatus {
            get {
                return ResourceManager.GetString("AssaAbloyReaderTamperedStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader Type.
        /// </summary>
        internal static string AssaAbloyReaderType {
            get {
                return ResourceManager.GetString("AssaAbloyReaderType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic.
        /// </summary>
        internal static string AssaAbloyReaderType_Mag {
            get {
                return ResourceManager.GetString("AssaAbloyReaderType_Mag", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to prox.
        /// </summary>
        internal static string AssaAbloyReaderType_prox {
            get {
                return ResourceManager.GetString("AssaAbloyReaderType_prox", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discovery value. The field is not updated by the driver..
        /// </summary>
        internal static string AssaAbloyReaderTypeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderTypeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to VisibleFeedback.
        /// </summary>
        internal static string AssaAbloyReaderVisibleFeedbackToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderVisibleFeedbackToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if the reader light blinks and obeys when a card is presented in the read field.
        /// </summary>
        internal static string AssaAbloyReaderVisibleIndicatorsToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloyReaderVisibleIndicatorsToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door holidays are required to be defined and to have unique holiday lists in each Assa Abloy Door Group. If no Assa Abloy Door Group has been defined, Assa Abloy Software will treat all doors as a single group..
        /// </summary>
        internal static string AssaAbloyRecurringHolidayInGroup {
            get {
                return ResourceManager.GetString("AssaAbloyRecurringHolidayInGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Door Group has same holiday list added for differnt Assa Abloy Doors..
        /// </summary>
        internal static string AssaAbloyRecurringHolidayInGroupMessage {
            get {
                return ResourceManager.GetString("AssaAbloyRecurringHolidayInGroupMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Schedule is not available..
        /// </summary>
        internal static string AssaAbloyScheduleOutOfBounds {
            get {
                return ResourceManager.GetString("AssaAbloyScheduleOutOfBounds", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Scheduler.
        /// </summary>
        internal static string AssaAbloyScheduler {
            get {
                return ResourceManager.GetString("AssaAbloyScheduler", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time Period 1, 8 possible contact times, informing the lock controller when to attempt a data download. 00:00:00 allowed in any time period, this marks the start of the day..
        /// </summary>
        internal static string AssaAbloySchedulerContactTime1ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerContactTime1ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time Period 2, 8 possible contact times, informing the lock controller when to attempt a data download. 00:00:00 allowed in any time period, this marks the start of the day..
        /// </summary>
        internal static string AssaAbloySchedulerContactTime2ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerContactTime2ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time Period 3, 8 possible contact times, informing the lock controller when to attempt a data download. 00:00:00 allowed in any time period, this marks the start of the day..
        /// </summary>
        internal static string AssaAbloySchedulerContactTime3ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerContactTime3ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Time Period 4, 8 possible contact times, informing the lock controller when to attempt a data download. 00:00:00 allowed in any time period, this marks the start of the day..
        /// </summary>
        internal static string AssaAbloySchedulerContactTime4ToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerContactTime4ToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string AssaAbloySchedulerDescription {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User defined description of the scheduler.
        /// </summary>
        internal static string AssaAbloySchedulerDescriptionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerDescriptionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the items' directly assigned folder.
        /// </summary>
        internal static string AssaAbloySchedulerFolderIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerFolderIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Friday scheduling definition. If all Fri to Sun definitions are 00:00:00 then Saturday and Sunday is assumed to be shared with Friday. 00:00:00 to 00:00:00 represents a day without scheduling..
        /// </summary>
        internal static string AssaAbloySchedulerFridayToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerFridayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the object.
        /// </summary>
        internal static string AssaAbloySchedulerGUIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerGUIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string AssaAbloySchedulerLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date and time when this item was last modified.
        /// </summary>
        internal static string AssaAbloySchedulerLastmodifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerLastmodifiedTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monday scheduling definition. If all Mon to Thu definitions are 00:00:00 then Tuesday to Thursday is assumed to be shared with Monday. 00:00:00 to 00:00:00 represents a day without scheduling..
        /// </summary>
        internal static string AssaAbloySchedulerMondayToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerMondayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the scheduler.
        /// </summary>
        internal static string AssaAbloySchedulerNameToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID of the owner of this item.
        /// </summary>
        internal static string AssaAbloySchedulerObjectIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique object identifier of the partition that owns this item.
        /// </summary>
        internal static string AssaAbloySchedulerPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerPartitionIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference to the partition that owns this item.
        /// </summary>
        internal static string AssaAbloySchedulerPartitionToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerPartitionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saturday scheduling definition. If all Fri to Sun definitions are 00:00:00 then Saturday and Sunday is assumed to be shared with Friday. 00:00:00 to 00:00:00 represents a day without scheduling..
        /// </summary>
        internal static string AssaAbloySchedulerSaturdayToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerSaturdayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Control which template applies to this scheduler (usually meant for advanced configurations).
        /// </summary>
        internal static string AssaAbloySchedulerSchedulerTypeToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerSchedulerTypeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sleep period definition in minutes. Defines how often the lock should contact the DSR for a data exchange and is only allowed between 5 and 60 minutes (default value is 15 minutes. 0 value triggers a sleepperiod variable instead..
        /// </summary>
        internal static string AssaAbloySchedulerSleepPeriodToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerSleepPeriodToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sunday scheduling definition. If all Fri to Sun definitions are 00:00:00 then Saturday and Sunday is assumed to be shared with Friday. 00:00:00 to 00:00:00 represents a day without scheduling..
        /// </summary>
        internal static string AssaAbloySchedulerSundayToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerSundayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if this item was created from a template and if yes, then initially what template.
        /// </summary>
        internal static string AssaAbloySchedulerTemplateToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerTemplateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Thursday scheduling definition. If all Mon to Thu definitions are 00:00:00 then Tuesday to Thursday is assumed to be shared with Monday. 00:00:00 to 00:00:00 represents a day without scheduling..
        /// </summary>
        internal static string AssaAbloySchedulerThursdayToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerThursdayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tuesday scheduling definition. If all Mon to Thu definitions are 00:00:00 then Tuesday to Thursday is assumed to be shared with Monday. 00:00:00 to 00:00:00 represents a day without scheduling..
        /// </summary>
        internal static string AssaAbloySchedulerTuesdayToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerTuesdayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wednesday scheduling definition. If all Mon to Thu definitions are 00:00:00 then Tuesday to Thursday is assumed to be shared with Monday. 00:00:00 to 00:00:00 represents a day without scheduling..
        /// </summary>
        internal static string AssaAbloySchedulerWednesdayToolTipText {
            get {
                return ResourceManager.GetString("AssaAbloySchedulerWednesdayToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Skip Card Format Auto Create.
        /// </summary>
        internal static string AssaAbloySkipCardFormatAutoCreate {
            get {
                return ResourceManager.GetString("AssaAbloySkipCardFormatAutoCreate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to
        ///If enabled and the matching card format is not found then System will not automatically create the card format but will require them to be created manually..
        /// </summary>
        internal static string AssaAbloySkipCardFormatAutoCreateDesc {
            get {
                return ResourceManager.GetString("AssaAbloySkipCardFormatAutoCreateDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy System Variables.
        /// </summary>
        internal static string AssaAbloySystemVariables {
            get {
                return ResourceManager.GetString("AssaAbloySystemVariables", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to
        ///IPAddress, GUID and port specific connection details.
        ///
        ///Done automatically when the values are committed to the database..
        /// </summary>
        internal static string AssaAbloySystemVariablesDescription {
            get {
                return ResourceManager.GetString("AssaAbloySystemVariablesDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Audible Feedback.
        /// </summary>
        internal static string AudibleFeedback {
            get {
                return ResourceManager.GetString("AudibleFeedback", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Audible Indicators.
        /// </summary>
        internal static string AudibleIndicators {
            get {
                return ResourceManager.GetString("AudibleIndicators", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Awake Time.
        /// </summary>
        internal static string AwakeTime {
            get {
                return ResourceManager.GetString("AwakeTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Battery Level.
        /// </summary>
        internal static string BatteryLevel {
            get {
                return ResourceManager.GetString("BatteryLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Battery Percentage.
        /// </summary>
        internal static string BatteryPercentage {
            get {
                return ResourceManager.GetString("BatteryPercentage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        internal static string BatteryStatus_High {
            get {
                return ResourceManager.GetString("BatteryStatus_High", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        internal static string BatteryStatus_Low {
            get {
                return ResourceManager.GetString("BatteryStatus_Low", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Medium.
        /// </summary>
        internal static string BatteryStatus_Medium {
            get {
                return ResourceManager.GetString("BatteryStatus_Medium", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string BatteryStatus_Normal {
            get {
                return ResourceManager.GetString("BatteryStatus_Normal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string BatteryStatus_Unknown {
            get {
                return ResourceManager.GetString("BatteryStatus_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Very Low.
        /// </summary>
        internal static string BatteryStatus_VeryLow {
            get {
                return ResourceManager.GetString("BatteryStatus_VeryLow", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Format.
        /// </summary>
        internal static string CardFormat {
            get {
                return ResourceManager.GetString("CardFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Format do not exist anymore for active SmartCard..
        /// </summary>
        internal static string CardFormatDoesNotExist {
            get {
                return ResourceManager.GetString("CardFormatDoesNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Format ID.
        /// </summary>
        internal static string CardFormatID {
            get {
                return ResourceManager.GetString("CardFormatID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Length.
        /// </summary>
        internal static string CardLength {
            get {
                return ResourceManager.GetString("CardLength", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Length has been reached..
        /// </summary>
        internal static string CardLengthInvalid {
            get {
                return ResourceManager.GetString("CardLengthInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUID Format.
        /// </summary>
        internal static string CHUIDFormat {
            get {
                return ResourceManager.GetString("CHUIDFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUID is already used in one of the SmartCard(s)..
        /// </summary>
        internal static string CHUIDFormatAlreadyUsed {
            get {
                return ResourceManager.GetString("CHUIDFormatAlreadyUsed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUID Format do not exist anymore for active SmartCard..
        /// </summary>
        internal static string CHUIDFormatDoesNotExist {
            get {
                return ResourceManager.GetString("CHUIDFormatDoesNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CHUID Format ID.
        /// </summary>
        internal static string CHUIDFormatID {
            get {
                return ResourceManager.GetString("CHUIDFormatID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clearance.
        /// </summary>
        internal static string Clearance {
            get {
                return ResourceManager.GetString("Clearance", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clearance ID.
        /// </summary>
        internal static string ClearanceID {
            get {
                return ResourceManager.GetString("ClearanceID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clearance Mode Type.
        /// </summary>
        internal static string ClearanceModeType {
            get {
                return ResourceManager.GetString("ClearanceModeType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comm User.
        /// </summary>
        internal static string ClearanceModeType_CommUser {
            get {
                return ResourceManager.GetString("ClearanceModeType_CommUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deadbolt Override.
        /// </summary>
        internal static string ClearanceModeType_DeadBoltOverride {
            get {
                return ResourceManager.GetString("ClearanceModeType_DeadBoltOverride", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Double Swipe.
        /// </summary>
        internal static string ClearanceModeType_DoubleSwipe {
            get {
                return ResourceManager.GetString("ClearanceModeType_DoubleSwipe", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CommFail.
        /// </summary>
        internal static string CommFail {
            get {
                return ResourceManager.GetString("CommFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirmed.
        /// </summary>
        internal static string Confirmed {
            get {
                return ResourceManager.GetString("Confirmed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Confirm Reader.
        /// </summary>
        internal static string ConfirmReaderAction {
            get {
                return ResourceManager.GetString("ConfirmReaderAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact Time 1.
        /// </summary>
        internal static string ContactTime1 {
            get {
                return ResourceManager.GetString("ContactTime1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact Time 2.
        /// </summary>
        internal static string ContactTime2 {
            get {
                return ResourceManager.GetString("ContactTime2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact Time 3.
        /// </summary>
        internal static string ContactTime3 {
            get {
                return ResourceManager.GetString("ContactTime3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact Time 4.
        /// </summary>
        internal static string ContactTime4 {
            get {
                return ResourceManager.GetString("ContactTime4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deadbolt Retracted.
        /// </summary>
        internal static string DeadBolt_Retracted {
            get {
                return ResourceManager.GetString("DeadBolt_Retracted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deadbolt Thrown.
        /// </summary>
        internal static string DeadBolt_Thrown {
            get {
                return ResourceManager.GetString("DeadBolt_Thrown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deadbolt Status.
        /// </summary>
        internal static string DeadboltStatus {
            get {
                return ResourceManager.GetString("DeadboltStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Deadbolt Status has been received..
        /// </summary>
        internal static string DeadBoltStatusMessage {
            get {
                return ResourceManager.GetString("DeadBoltStatusMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Delete Provisioning Data When Disabled.
        /// </summary>
        internal static string DeleteProvisioningDataWhenDisabled {
            get {
                return ResourceManager.GetString("DeleteProvisioningDataWhenDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates that driver of the reader will instruct or has instructed it to delete all its stored data when the reader is disabled..
        /// </summary>
        internal static string DeleteProvisioningDataWhenDisabledToolTipText {
            get {
                return ResourceManager.GetString("DeleteProvisioningDataWhenDisabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        internal static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discover Reader.
        /// </summary>
        internal static string DiscoverReaderAction {
            get {
                return ResourceManager.GetString("DiscoverReaderAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed.
        /// </summary>
        internal static string DiscoverReaderStates_Failed {
            get {
                return ResourceManager.GetString("DiscoverReaderStates_Failed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to InProgress.
        /// </summary>
        internal static string DiscoverReaderStates_InProgress {
            get {
                return ResourceManager.GetString("DiscoverReaderStates_InProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        internal static string DiscoverReaderStates_Pending {
            get {
                return ResourceManager.GetString("DiscoverReaderStates_Pending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Succeeded.
        /// </summary>
        internal static string DiscoverReaderStates_Succeeded {
            get {
                return ResourceManager.GetString("DiscoverReaderStates_Succeeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DiscoverReaderStates_Unknown {
            get {
                return ResourceManager.GetString("DiscoverReaderStates_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discovery Status.
        /// </summary>
        internal static string DiscoveryStatus {
            get {
                return ResourceManager.GetString("DiscoveryStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passthru Fail.
        /// </summary>
        internal static string DoorAdmitStatus_PassThroughFail {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_PassThroughFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Random Screen Selection.
        /// </summary>
        internal static string DoorAdmitStatus_RandomScreenSelection {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_RandomScreenSelection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TwoMan Rule Fail.
        /// </summary>
        internal static string DoorAdmitStatus_TwoManRuleFail {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_TwoManRuleFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to TwoMan Rule No SecondCard.
        /// </summary>
        internal static string DoorAdmitStatus_TwoManRuleNoSecondCard {
            get {
                return ResourceManager.GetString("DoorAdmitStatus_TwoManRuleNoSecondCard", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Alt Unlock Time Out Of Range.
        /// </summary>
        internal static string DoorAltUnlockTimeOutOfRange {
            get {
                return ResourceManager.GetString("DoorAltUnlockTimeOutOfRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Closed.
        /// </summary>
        internal static string DoorClosed {
            get {
                return ResourceManager.GetString("DoorClosed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Forced.
        /// </summary>
        internal static string DoorForced {
            get {
                return ResourceManager.GetString("DoorForced", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Held.
        /// </summary>
        internal static string DoorHeld {
            get {
                return ResourceManager.GetString("DoorHeld", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door is in the use by Assa Abloy Access Modes..
        /// </summary>
        internal static string DoorIsInUsedByAssaAbloyAccessModes {
            get {
                return ResourceManager.GetString("DoorIsInUsedByAssaAbloyAccessModes", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door is referencing a reader on a different DSR..
        /// </summary>
        internal static string DoorIsReferencingAReaderOnADifferentDSR {
            get {
                return ResourceManager.GetString("DoorIsReferencingAReaderOnADifferentDSR", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Open.
        /// </summary>
        internal static string DoorOpen {
            get {
                return ResourceManager.GetString("DoorOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Door Service Router.
        /// </summary>
        internal static string DoorServiceRouter {
            get {
                return ResourceManager.GetString("DoorServiceRouter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Device Service Router (DSR).
        /// </summary>
        internal static string DoorServiceRouterDescription {
            get {
                return ResourceManager.GetString("DoorServiceRouterDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string DoorServiceRouterDescriptionToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterDescriptionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status when Discover Reader is selected against a DSR.
        /// </summary>
        internal static string DoorServiceRouterDiscoveryStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterDiscoveryStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to System will not interact with the DSR when this flag is disabled.
        /// </summary>
        internal static string DoorServiceRouterEnabledToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterEnabledToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the items' directly assigned folder.
        /// </summary>
        internal static string DoorServiceRouterFolderIDToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterFolderIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique identifier of the object.
        /// </summary>
        internal static string DoorServiceRouterGUIDToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterGUIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reachable IP Address (IPv4) or DNS name of the DSR..
        /// </summary>
        internal static string DoorServiceRouterIPAddressToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterIPAddressToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date and time when Discovery Status was last updated..
        /// </summary>
        internal static string DoorServiceRouterLastDiscoveryStatusUpdatedDateTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterLastDiscoveryStatusUpdatedDateTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID reference of the operator that last modified this item.
        /// </summary>
        internal static string DoorServiceRouterLastModifiedByIDToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterLastModifiedByIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The date and time when this item was last modified.
        /// </summary>
        internal static string DoorServiceRouterLastmodifiedTimeToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterLastmodifiedTimeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comm Fail.
        /// </summary>
        internal static string DoorServiceRouterMonitorState_CommFail {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorState_CommFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        internal static string DoorServiceRouterMonitorState_Disabled {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorState_Disabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Complete.
        /// </summary>
        internal static string DoorServiceRouterMonitorState_DownloadComplete {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorState_DownloadComplete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Error.
        /// </summary>
        internal static string DoorServiceRouterMonitorState_DownloadError {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorState_DownloadError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download InProgress.
        /// </summary>
        internal static string DoorServiceRouterMonitorState_DownloadInProgress {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorState_DownloadInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        internal static string DoorServiceRouterMonitorState_Online {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorState_Online", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorServiceRouterMonitorState_Unknown {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorState_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitor state of the DSR..
        /// </summary>
        internal static string DoorServiceRouterMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterMonitorStateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name of the DSR.
        /// </summary>
        internal static string DoorServiceRouterNameToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterNameToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Object ID of the owner of this item.
        /// </summary>
        internal static string DoorServiceRouterObjectIDToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterObjectIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unique object identifier of the partition that owns this item.
        /// </summary>
        internal static string DoorServiceRouterPartitionIDToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterPartitionIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference to the partition that owns this item.
        /// </summary>
        internal static string DoorServiceRouterPartitionToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterPartitionToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to How often the Assa Abloy API driver polls the DSR (default is 1000 ms).
        /// </summary>
        internal static string DoorServiceRouterPollPeriodToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterPollPeriodToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication port value required for DSR(default is 443).
        /// </summary>
        internal static string DoorServiceRouterPortNumberToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterPortNumberToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Communication port value required for DSR(default is 443)..
        /// </summary>
        internal static string DoorServiceRouterPortOutOfRange {
            get {
                return ResourceManager.GetString("DoorServiceRouterPortOutOfRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comm Fail.
        /// </summary>
        internal static string DoorServiceRouterStatus_CommFail {
            get {
                return ResourceManager.GetString("DoorServiceRouterStatus_CommFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        internal static string DoorServiceRouterStatus_Online {
            get {
                return ResourceManager.GetString("DoorServiceRouterStatus_Online", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string DoorServiceRouterStatus_Unknown {
            get {
                return ResourceManager.GetString("DoorServiceRouterStatus_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag that indicates if this item was created from a template and if yes, then initially what template.
        /// </summary>
        internal static string DoorServiceRouterTemplateToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceRouterTemplateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Assa Abloy Device Service Router (DSR) current Status.
        /// </summary>
        internal static string DoorServiceStatusToolTipText {
            get {
                return ResourceManager.GetString("DoorServiceStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Shunt Time Out Of Range.
        /// </summary>
        internal static string DoorShuntTimeOutOfRange {
            get {
                return ResourceManager.GetString("DoorShuntTimeOutOfRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Door Unlock Time Out Of Range.
        /// </summary>
        internal static string DoorUnlockTimeOutOfRange {
            get {
                return ResourceManager.GetString("DoorUnlockTimeOutOfRange", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Complete.
        /// </summary>
        internal static string DownloadComplete {
            get {
                return ResourceManager.GetString("DownloadComplete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Error.
        /// </summary>
        internal static string DownloadError {
            get {
                return ResourceManager.GetString("DownloadError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download In Progress.
        /// </summary>
        internal static string DownloadInProgress {
            get {
                return ResourceManager.GetString("DownloadInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSR Download Status.
        /// </summary>
        internal static string DSRDownloadStatus {
            get {
                return ResourceManager.GetString("DSRDownloadStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Complete.
        /// </summary>
        internal static string DSRDownloadStatus_Complete {
            get {
                return ResourceManager.GetString("DSRDownloadStatus_Complete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Critical Download Error.
        /// </summary>
        internal static string DSRDownloadStatus_CriticalError {
            get {
                return ResourceManager.GetString("DSRDownloadStatus_CriticalError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Error.
        /// </summary>
        internal static string DSRDownloadStatus_Error {
            get {
                return ResourceManager.GetString("DSRDownloadStatus_Error", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download Process.
        /// </summary>
        internal static string DSRDownloadStatus_InProgress {
            get {
                return ResourceManager.GetString("DSRDownloadStatus_InProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Download either complete or error..
        /// </summary>
        internal static string DSRDownloadStatus_Unknown {
            get {
                return ResourceManager.GetString("DSRDownloadStatus_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status of the download request towards the DSR..
        /// </summary>
        internal static string DSRDownloadStatusToolTipText {
            get {
                return ResourceManager.GetString("DSRDownloadStatusToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Max Readers.
        /// </summary>
        internal static string DSRLimit {
            get {
                return ResourceManager.GetString("DSRLimit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader is not found..
        /// </summary>
        internal static string DuplicateDoorReaderReference {
            get {
                return ResourceManager.GetString("DuplicateDoorReaderReference", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node Name must be unique against all Reader and Door Name including Node Names of the Assa Abloy system..
        /// </summary>
        internal static string DuplicateNameUsed {
            get {
                return ResourceManager.GetString("DuplicateNameUsed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Node Name must be unique across the entire Assa Abloy system..
        /// </summary>
        internal static string DuplicateReaderName {
            get {
                return ResourceManager.GetString("DuplicateReaderName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More than one reader is using this serial number..
        /// </summary>
        internal static string DuplicateReadersWithSerialNumber {
            get {
                return ResourceManager.GetString("DuplicateReadersWithSerialNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Egress.
        /// </summary>
        internal static string EscapeReturnAllowed {
            get {
                return ResourceManager.GetString("EscapeReturnAllowed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to False.
        /// </summary>
        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Firmware Tampered.
        /// </summary>
        internal static string FirmwareTampered {
            get {
                return ResourceManager.GetString("FirmwareTampered", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Folder ID.
        /// </summary>
        internal static string FolderID {
            get {
                return ResourceManager.GetString("FolderID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Friday.
        /// </summary>
        internal static string Friday {
            get {
                return ResourceManager.GetString("Friday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Improper Clearance Associated To Personnel.
        /// </summary>
        internal static string ImproperClearanceAssociatedToPersonnel {
            get {
                return ResourceManager.GetString("ImproperClearanceAssociatedToPersonnel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Clearance with none or invalid Clearance Mode association is assinged to Personnel. These Clearances was used by default, but are probably invalid..
        /// </summary>
        internal static string ImproperClearanceAssociatedToPersonnelMessage {
            get {
                return ResourceManager.GetString("ImproperClearanceAssociatedToPersonnelMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Include All Mag Fields.
        /// </summary>
        internal static string IncludeAllMagFields {
            get {
                return ResourceManager.GetString("IncludeAllMagFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Include Seperator.
        /// </summary>
        internal static string IncludeSeperator {
            get {
                return ResourceManager.GetString("IncludeSeperator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSR IP Address is not correct..
        /// </summary>
        internal static string InvalidIPAddress {
            get {
                return ResourceManager.GetString("InvalidIPAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The software will not be able to communicate with the DSR..
        /// </summary>
        internal static string IPAddressCannotBeEmpty {
            get {
                return ResourceManager.GetString("IPAddressCannotBeEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to DSR IP addresses are assigned multiple times in the datastore..
        /// </summary>
        internal static string IPAddressNotUnique {
            get {
                return ResourceManager.GetString("IPAddressNotUnique", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MM/dd/yy hh:mm:ss.
        /// </summary>
        internal static string JournalLogDateTimeFormat {
            get {
                return ResourceManager.GetString("JournalLogDateTimeFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Journal Online Sync Messages.
        /// </summary>
        internal static string JournalOnlineSyncMessages {
            get {
                return ResourceManager.GetString("JournalOnlineSyncMessages", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Contact Check.
        /// </summary>
        internal static string LastContactTime {
            get {
                return ResourceManager.GetString("LastContactTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Discovery Status Updated Date Time.
        /// </summary>
        internal static string LastDiscoveryStatusUpdatedDateTime {
            get {
                return ResourceManager.GetString("LastDiscoveryStatusUpdatedDateTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Modified By ID.
        /// </summary>
        internal static string LastModifiedByID {
            get {
                return ResourceManager.GetString("LastModifiedByID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last Modified Time.
        /// </summary>
        internal static string LastModifiedTime {
            get {
                return ResourceManager.GetString("LastModifiedTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locked.
        /// </summary>
        internal static string Locked {
            get {
                return ResourceManager.GetString("Locked", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LogState.
        /// </summary>
        internal static string LogState {
            get {
                return ResourceManager.GetString("LogState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Complete.
        /// </summary>
        internal static string LogState_Complete {
            get {
                return ResourceManager.GetString("LogState_Complete", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to NA.
        /// </summary>
        internal static string LogState_NA {
            get {
                return ResourceManager.GetString("LogState_NA", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        internal static string LogState_New {
            get {
                return ResourceManager.GetString("LogState_New", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Processing.
        /// </summary>
        internal static string LogState_Procesing {
            get {
                return ResourceManager.GetString("LogState_Procesing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Low Battery.
        /// </summary>
        internal static string LowBattery {
            get {
                return ResourceManager.GetString("LowBattery", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Card Fields.
        /// </summary>
        internal static string MagCardFields {
            get {
                return ResourceManager.GetString("MagCardFields", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Card Fields ID.
        /// </summary>
        internal static string MagCardFieldsID {
            get {
                return ResourceManager.GetString("MagCardFieldsID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Number.
        /// </summary>
        internal static string MagCardNumber {
            get {
                return ResourceManager.GetString("MagCardNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Card Number possible length from Secured CHUID and Magnetic Card Format does not correlate..
        /// </summary>
        internal static string MagCardNumberLengthInvalid {
            get {
                return ResourceManager.GetString("MagCardNumberLengthInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 1.
        /// </summary>
        internal static string MagField1 {
            get {
                return ResourceManager.GetString("MagField1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 2.
        /// </summary>
        internal static string MagField2 {
            get {
                return ResourceManager.GetString("MagField2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 3.
        /// </summary>
        internal static string MagField3 {
            get {
                return ResourceManager.GetString("MagField3", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 4.
        /// </summary>
        internal static string MagField4 {
            get {
                return ResourceManager.GetString("MagField4", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 5.
        /// </summary>
        internal static string MagField5 {
            get {
                return ResourceManager.GetString("MagField5", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 6.
        /// </summary>
        internal static string MagField6 {
            get {
                return ResourceManager.GetString("MagField6", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 7.
        /// </summary>
        internal static string MagField7 {
            get {
                return ResourceManager.GetString("MagField7", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Magnetic Field 8.
        /// </summary>
        internal static string MagField8 {
            get {
                return ResourceManager.GetString("MagField8", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Momentary Unlock.
        /// </summary>
        internal static string MomentaryUnlock {
            get {
                return ResourceManager.GetString("MomentaryUnlock", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monday.
        /// </summary>
        internal static string Monday {
            get {
                return ResourceManager.GetString("Monday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitor State.
        /// </summary>
        internal static string MonitorState {
            get {
                return ResourceManager.GetString("MonitorState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No Access.
        /// </summary>
        internal static string NoAccess {
            get {
                return ResourceManager.GetString("NoAccess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string Normal {
            get {
                return ResourceManager.GetString("Normal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Offset.
        /// </summary>
        internal static string Offset {
            get {
                return ResourceManager.GetString("Offset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Offset has been reached..
        /// </summary>
        internal static string OffsetInvalid {
            get {
                return ResourceManager.GetString("OffsetInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Online.
        /// </summary>
        internal static string Online {
            get {
                return ResourceManager.GetString("Online", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to OnlinLowBatt.
        /// </summary>
        internal static string OnlineLowBatt {
            get {
                return ResourceManager.GetString("OnlineLowBatt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Out_of_Sync.
        /// </summary>
        internal static string Out_of_Sync {
            get {
                return ResourceManager.GetString("Out_of_Sync", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Out_of_SyncLowBatt.
        /// </summary>
        internal static string Out_of_SyncLowBatt {
            get {
                return ResourceManager.GetString("Out_of_SyncLowBatt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Partition ID.
        /// </summary>
        internal static string PartitionID {
            get {
                return ResourceManager.GetString("PartitionID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Partition Key.
        /// </summary>
        internal static string PartitionKey {
            get {
                return ResourceManager.GetString("PartitionKey", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageAccessDenied.
        /// </summary>
        internal static string PassageAccessDenied {
            get {
                return ResourceManager.GetString("PassageAccessDenied", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passage Door Forced.
        /// </summary>
        internal static string PassageDoorForced {
            get {
                return ResourceManager.GetString("PassageDoorForced", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passage Door Open.
        /// </summary>
        internal static string PassageDoorOpen {
            get {
                return ResourceManager.GetString("PassageDoorOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passage Door Secured.
        /// </summary>
        internal static string PassageDoorSecured {
            get {
                return ResourceManager.GetString("PassageDoorSecured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passage Mode.
        /// </summary>
        internal static string PassageMode {
            get {
                return ResourceManager.GetString("PassageMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passage RxHeld.
        /// </summary>
        internal static string PassageRxHeld {
            get {
                return ResourceManager.GetString("PassageRxHeld", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passage Rx Mode.
        /// </summary>
        internal static string PassageRxMode {
            get {
                return ResourceManager.GetString("PassageRxMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageRxMode_PassageRxMode_Admit.
        /// </summary>
        internal static string PassageRxMode_Admit {
            get {
                return ResourceManager.GetString("PassageRxMode_Admit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageRxMode_Forced.
        /// </summary>
        internal static string PassageRxMode_Forced {
            get {
                return ResourceManager.GetString("PassageRxMode_Forced", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageRxMode_HeldOpen.
        /// </summary>
        internal static string PassageRxMode_HeldOpen {
            get {
                return ResourceManager.GetString("PassageRxMode_HeldOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageRxMode_Normal.
        /// </summary>
        internal static string PassageRxMode_Normal {
            get {
                return ResourceManager.GetString("PassageRxMode_Normal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageRxMode_Open.
        /// </summary>
        internal static string PassageRxMode_Open {
            get {
                return ResourceManager.GetString("PassageRxMode_Open", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageRxMode_Reject.
        /// </summary>
        internal static string PassageRxMode_Reject {
            get {
                return ResourceManager.GetString("PassageRxMode_Reject", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PassageRxMode_Secured.
        /// </summary>
        internal static string PassageRxMode_Secured {
            get {
                return ResourceManager.GetString("PassageRxMode_Secured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        internal static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PendingLowBatt.
        /// </summary>
        internal static string PendingLowBatt {
            get {
                return ResourceManager.GetString("PendingLowBatt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PinExemptSchedule.
        /// </summary>
        internal static string PinExemptSchedule {
            get {
                return ResourceManager.GetString("PinExemptSchedule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pin Exempt Schedule ID.
        /// </summary>
        internal static string PinExemptScheduleID {
            get {
                return ResourceManager.GetString("PinExemptScheduleID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduler ID object.
        /// </summary>
        internal static string PinExemptScheduleIDToolTipText {
            get {
                return ResourceManager.GetString("PinExemptScheduleIDToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference must be done using object id not the default resource name..
        /// </summary>
        internal static string PinExemptScheduleKeyToolTipText {
            get {
                return ResourceManager.GetString("PinExemptScheduleKeyToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pin Required When Defined is enabled and SchedulerKey is in use..
        /// </summary>
        internal static string PinRequiredWhenDefined {
            get {
                return ResourceManager.GetString("PinRequiredWhenDefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Datastore contains a valid Pin with a value of 0 that is associated to a PinExemptSchedule..
        /// </summary>
        internal static string PinRequiredWhenDefinedToolTipText {
            get {
                return ResourceManager.GetString("PinRequiredWhenDefinedToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Poll Period.
        /// </summary>
        internal static string PollPeriod {
            get {
                return ResourceManager.GetString("PollPeriod", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Port Number.
        /// </summary>
        internal static string PortNumber {
            get {
                return ResourceManager.GetString("PortNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReachedMaxDisplayedDuplicateReaders.
        /// </summary>
        internal static string ReachedMaxDisplayedDuplicateReaders {
            get {
                return ResourceManager.GetString("ReachedMaxDisplayedDuplicateReaders", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reader Deletion.
        /// </summary>
        internal static string ReaderDeletionCaption {
            get {
                return ResourceManager.GetString("ReaderDeletionCaption", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The reader will not be deleted if it is used by Assa Abloy Access Modes. Do you want to continue?.
        /// </summary>
        internal static string ReaderDeletionMessage {
            get {
                return ResourceManager.GetString("ReaderDeletionMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to ReaderMonitorState.
        /// </summary>
        internal static string ReaderMonitorState {
            get {
                return ResourceManager.GetString("ReaderMonitorState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to CommFail.
        /// </summary>
        internal static string ReaderMonitorState_CommFail {
            get {
                return ResourceManager.GetString("ReaderMonitorState_CommFail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Low Battery.
        /// </summary>
        internal static string ReaderMonitorState_LowBattery {
            get {
                return ResourceManager.GetString("ReaderMonitorState_LowBattery", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Normal.
        /// </summary>
        internal static string ReaderMonitorState_Normal {
            get {
                return ResourceManager.GetString("ReaderMonitorState_Normal", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tampered.
        /// </summary>
        internal static string ReaderMonitorState_Tampered {
            get {
                return ResourceManager.GetString("ReaderMonitorState_Tampered", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string ReaderMonitorState_Unknown {
            get {
                return ResourceManager.GetString("ReaderMonitorState_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitor state of the reader..
        /// </summary>
        internal static string ReaderMonitorStateToolTipText {
            get {
                return ResourceManager.GetString("ReaderMonitorStateToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reload Access Point Configuration Data.
        /// </summary>
        internal static string ReloadAccessPointConfigurationDataAction {
            get {
                return ResourceManager.GetString("ReloadAccessPointConfigurationDataAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reload Access Point Provisioning Data.
        /// </summary>
        internal static string ReloadAccessPointProvisioningDataAction {
            get {
                return ResourceManager.GetString("ReloadAccessPointProvisioningDataAction", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Result.
        /// </summary>
        internal static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to RxHeld.
        /// </summary>
        internal static string RxHeld {
            get {
                return ResourceManager.GetString("RxHeld", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Saturday.
        /// </summary>
        internal static string Saturday {
            get {
                return ResourceManager.GetString("Saturday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Schedule.
        /// </summary>
        internal static string Schedule {
            get {
                return ResourceManager.GetString("Schedule", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Schedule ID - Schedule has been removed..
        /// </summary>
        internal static string ScheduleID {
            get {
                return ResourceManager.GetString("ScheduleID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduler ID.
        /// </summary>
        internal static string SchedulerID {
            get {
                return ResourceManager.GetString("SchedulerID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Scheduler Type.
        /// </summary>
        internal static string SchedulerType {
            get {
                return ResourceManager.GetString("SchedulerType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Always ON.
        /// </summary>
        internal static string SchedulerType_AlwaysON {
            get {
                return ResourceManager.GetString("SchedulerType_AlwaysON", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comm User.
        /// </summary>
        internal static string SchedulerType_CommUser {
            get {
                return ResourceManager.GetString("SchedulerType_CommUser", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Day of Week.
        /// </summary>
        internal static string SchedulerType_DayOfWeek {
            get {
                return ResourceManager.GetString("SchedulerType_DayOfWeek", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Simple.
        /// </summary>
        internal static string SchedulerType_Simple {
            get {
                return ResourceManager.GetString("SchedulerType_Simple", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string SchedulerType_Unknown {
            get {
                return ResourceManager.GetString("SchedulerType_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secured Access Denied.
        /// </summary>
        internal static string SecuredAccessDenied {
            get {
                return ResourceManager.GetString("SecuredAccessDenied", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secured Access Granted.
        /// </summary>
        internal static string SecuredAccessGranted {
            get {
                return ResourceManager.GetString("SecuredAccessGranted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secured Door Forced.
        /// </summary>
        internal static string SecuredDoorForced {
            get {
                return ResourceManager.GetString("SecuredDoorForced", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secured Door Open.
        /// </summary>
        internal static string SecuredDoorOpen {
            get {
                return ResourceManager.GetString("SecuredDoorOpen", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secured Door Secured.
        /// </summary>
        internal static string SecuredDoorSecured {
            get {
                return ResourceManager.GetString("SecuredDoorSecured", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Secured RxHeld.
        /// </summary>
        internal static string SecuredRxHeld {
            get {
                return ResourceManager.GetString("SecuredRxHeld", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sleep Period.
        /// </summary>
        internal static string SleepPeriod {
            get {
                return ResourceManager.GetString("SleepPeriod", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Flag regarding association to other Assa Abloy objects (i.e. none, Door.Name, Door.Group.Name).
        /// </summary>
        internal static string ssaAbloyReaderTypeToolTipText {
            get {
                return ResourceManager.GetString("ssaAbloyReaderTypeToolTipText", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sunday.
        /// </summary>
        internal static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Synchronized.
        /// </summary>
        internal static string Synchronized {
            get {
                return ResourceManager.GetString("Synchronized", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SynchronizedLowBatt.
        /// </summary>
        internal static string SynchronizedLowBatt {
            get {
                return ResourceManager.GetString("SynchronizedLowBatt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sync Status.
        /// </summary>
        internal static string SyncStatus {
            get {
                return ResourceManager.GetString("SyncStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cleared.
        /// </summary>
        internal static string SyncStatus_Cleared {
            get {
                return ResourceManager.GetString("SyncStatus_Cleared", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Out_of_Sync.
        /// </summary>
        internal static string SyncStatus_Out_of_Sync {
            get {
                return ResourceManager.GetString("SyncStatus_Out_of_Sync", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        internal static string SyncStatus_Pending {
            get {
                return ResourceManager.GetString("SyncStatus_Pending", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Synchronized.
        /// </summary>
        internal static string SyncStatus_Synchronized {
            get {
                return ResourceManager.GetString("SyncStatus_Synchronized", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string SyncStatus_Unknown {
            get {
                return ResourceManager.GetString("SyncStatus_Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tampered.
        /// </summary>
        internal static string Tampered {
            get {
                return ResourceManager.GetString("Tampered", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Template.
        /// </summary>
        internal static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Thursday.
        /// </summary>
        internal static string Thursday {
            get {
                return ResourceManager.GetString("Thursday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to True.
        /// </summary>
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tuesday.
        /// </summary>
        internal static string Tuesday {
            get {
                return ResourceManager.GetString("Tuesday", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to UnknownLowBatt.
        /// </summary>
        internal static string UnknownLowBatt {
            get {
                return ResourceManager.GetString("UnknownLowBatt", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unlocked.
        /// </summary>
        internal static string Unlocked {
            get {
                return ResourceManager.GetString("Unlocked", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Visible Feedback.
        /// </summary>
        internal static string VisibleFeedback {
            get {
                return ResourceManager.GetString("VisibleFeedback", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Visible Indicators.
        /// </summary>
        internal static string VisibleIndicators {
            get {
                return ResourceManager.GetString("VisibleIndicators", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wednesday.
        /// </summary>
        internal static string Wednesday {
            get {
                return ResourceManager.GetString("Wednesday", resourceCulture);
            }
        }
    }
}
