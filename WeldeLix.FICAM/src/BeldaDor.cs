namespace WeldeLix.FICAM {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class AuthChallenge {
        
        /// <summary>
        /// What the server's certAuthenticate script is asked to do; operation carries it as a
        /// number.
        /// </summary>
        public enum OPERATION : uint {
            GET_CHALLENGE,
            DECRYPT,
        }
        
        private uint operationField;
        
        private byte[] certificateField;
        
        private byte[] challengeField;
        
        private byte[] encryptedField;
        
        private string usernameField;
        
        private string passwordField;    
        
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        public uint operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] challenge {
            get {
                return this.challengeField;
            }
            set {
                this.challengeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] encrypted {
            get {
                return this.encryptedField;
            }
            set {
                this.encryptedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CardSearch {
        
        private System.Collections.Generic.List<enrollmentCardResult> itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("Card", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.Generic.List<enrollmentCardResult> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class Enrollment {
        
        private enrollmentPerson personField;
        
        private System.Collections.Generic.List<enrollmentBiometric> biometricField;
        
        private System.Collections.Generic.List<enrollmentCard> cardField;
        
        public Enrollment() {
            this.biometricField = new System.Collections.Generic.List<enrollmentBiometric>();
            this.cardField = new System.Collections.Generic.List<enrollmentCard>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Person")]
        public enrollmentPerson Person {
            get {
                return this.personField;
            }
            set {
                this.personField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Biometric")]
        public System.Collections.Generic.List<enrollmentBiometric> Biometric {
            get {
                return this.biometricField;
            }
            set {
                this.biometricField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Card")]
        public System.Collections.Generic.List<enrollmentCard> Card {
            get {
                return this.cardField;
            }
            set {
                this.cardField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class enrollmentPerson {

        private uint personIdField;

        private string personIdentifierField;

        private string firstNameField;

        private string middleNameField;

        private string lastNameField;

        private string organizationField;

        private string emailField;

        private string workPhoneField;

        private string cellPhoneField;
        
        private string emergencyPhoneField;
        
        private string facilityIdField;
        
        private byte[] pictureDataField;

        private string lastUpdateField = "";

        private string enterDateField = "";

        private string lastUpdateByField = "";

        private string enterByField = "";
        
        public uint personId {
            get {
                return this.personIdField;
            }
            set {
                this.personIdField = value;
            }
        }
        
        public string personIdentifier {
            get {
                return this.personIdentifierField;
            }
            set {
                this.personIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string workPhone {
            get {
                return this.workPhoneField;
            }
            set {
                this.workPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cellPhone {
            get {
                return this.cellPhoneField;
            }
            set {
                this.cellPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string emergencyPhone {
            get {
                return this.emergencyPhoneField;
            }
            set {
                this.emergencyPhoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string facilityId {
            get {
                return this.facilityIdField;
            }
            set {
                this.facilityIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] pictureData {
            get {
                return this.pictureDataField;
            }
            set {
                this.pictureDataField = value;
            }
        }
        
        public string lastUpdate {
            get {
                return this.lastUpdateField;
            }
        }
        
        public string enterDate {
            get {
                return this.enterDateField;
            }
        }
        
        private string lastUpdateBy {
            get {
                return this.lastUpdateByField;
            }
        }

        private string enterBy {
            get {
                return this.enterByField;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class enrollmentBiometric {

        public enum BiometricType : byte {
            
            Finger = 1,
            
            Iris = 2,
        }
        
        public enum FingerIdentifier : byte {
            
            Unknown = 0,
            
            Right_Thumb = 1,
            
            Right_Index = 2,
            
            Right_Middle = 3,
            
            Right_Ring = 4,
            
            Right_Little = 5,
            
            Left_Thumb = 6,
            
            Left_Index = 7,
            
            Left_Middle = 8,
            
            Left_Ring = 9,
            
            Left_Little = 10,
            
            Merged = 11,
        }
        
        public enum IrisIdentifier : byte {
            
            Left = 0,
            
            Right = 1,
            
            Both = 2,
        }
        
        private uint biometricIdField;
        
        private uint personIdField;
        
        private string personIdentifierField;
        
        private uint cardIdField;

        private bool cardIdFieldSpecified;

        private byte sourceField;
        
        private byte biometricTypeField;
        
        private byte biometricIdentifierField;
        
        private byte[] biometricDataField;
        
        private string lastUpdateField;

        private string enterDateField;

        private string lastUpdateByField;

        private string enterByField;
        
        public uint biometricId {
            get {
                return this.biometricIdField;
            }
            set {
                this.biometricIdField = value;
            }
        }
        
        public uint personId {
            get {
                return this.personIdField;
            }
            set {
                this.personIdField = value;
            }
        }
        
        public string personIdentifier {
            get {
                return this.personIdentifierField;
            }
            set {
                this.personIdentifierField = value;
            }
        }
        
        public uint cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardIdSpecified {
            get {
                return this.cardIdFieldSpecified;
            }
            set {
                this.cardIdFieldSpecified = value;
            }
        }
        
        public byte source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public byte biometricType {
            get {
                return this.biometricTypeField;
            }
            set {
                this.biometricTypeField = value;
            }
        }
        
        public byte biometricIdentifier {
            get {
                return this.biometricIdentifierField;
            }
            set {
                this.biometricIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] biometricData {
            get {
                return this.biometricDataField;
            }
            set {
                this.biometricDataField = value;
            }
        }
        
        public string lastUpdate {
            get {
                return this.lastUpdateField;
            }
        }
        
        public string enterDate {
            get {
                return this.enterDateField;
            }
        }
        
        private string lastUpdateBy {
            get {
                return this.lastUpdateByField;
            }
            set {
                this.lastUpdateByField = value;
            }
        }
        
        private string enterBy {
            get {
                return this.enterByField;
            }
            set {
                this.enterByField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class enrollmentCardResult {
        
        private uint cardIdField;
        
        private uint personIdField;
        
        private string personIdentifierField;
        
        private byte statusField;
        
        private string cardNameField;
        
        private byte cardTypeField;
        
        private string cardIdentifierField;
        
        private byte[] fascnField;
        
        private string expireDateField;
        
        private string lastUpdateField;
        
        private string enterDateField;

        private string isHotField;

        public uint cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public uint personId {
            get {
                return this.personIdField;
            }
            set {
                this.personIdField = value;
            }
        }
        
        public string personIdentifier {
            get {
                return this.personIdentifierField;
            }
            set {
                this.personIdentifierField = value;
            }
        }
        
        public byte status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }
        
        public byte cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        public string cardIdentifier {
            get {
                return this.cardIdentifierField;
            }
            set {
                this.cardIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] fascn {
            get {
                return this.fascnField;
            }
            set {
                this.fascnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string expireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string enterDate {
            get {
                return this.enterDateField;
            }
            set {
                this.enterDateField = value;
            }
        }
        
        public string lastUpdate {
            get {
                return this.lastUpdateField;
            }
            set {
                this.lastUpdateField = value;
            }
        }

        public string isHot {
            get {
                return this.isHotField;
            }
            set {
                this.isHotField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class enrollmentCertificate {
        
        public enum CertificateType : byte {
            
            CHUID = 1,
            
            CAK = 2,
            
            PAK = 3,
        }
        
        private byte certificateTypeField;
        
        private byte[] certificateDataField;
        
        private byte[] cmsDataField;
        
        public byte certificateType {
            get {
                return this.certificateTypeField;
            }
            set {
                this.certificateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] certificateData {
            get {
                return this.certificateDataField;
            }
            set {
                this.certificateDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cmsData {
            get {
                return this.cmsDataField;
            }
            set {
                this.cmsDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class enrollmentCard {
        
        private uint cardIdField;
        
        private uint personIdField;
        
        private string personIdentifierField;
        
        private byte statusField;
        
        private byte cardTypeField;
        
        private string cardIdentifierField;
        
        private byte[] fascnField;
        
        private byte[] guidField;
        
        private byte[] tpkField;
        
        private string cardNameField;
        
        private string affiliationField;
        
        private string organizationField;
        
        private string issuerIdField;
        
        private string serialNumberField;
        
        private string expireDateField;
        
        private byte pictureSourceField;
        
        private byte[] pictureDataField;
        
        private byte fingerprintSourceField;
        
        private byte[] fingerprintDataField;

        private byte[] fingerprintPIVDataField;
        
        private byte[] fingerprintTWICDataField;
        
        private byte[] securityObjectField;
        
        private byte[] cccObjectField;
        
        private byte[] doObjectField;
        
        private byte[] pibObjectField;
        
        private byte[] cert1Field;
        
        private byte[] cert2Field;
        
        private byte[] cert3Field;
        
        private uint authScoreField;
        
        private uint MARSECLevelField;
        
        private string lastUpdateField;
        
        private string enterDateField;
        
        private string lastUpdateByField;
        
        private string enterbyField;
        
        private uint isHotField;
        
        private string pinField;
        
        private string validationsField;
        
        private enrollmentCertificate[] certificatesField;

        public enrollmentCard() {
        }

        public uint cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public uint personId {
            get {
                return this.personIdField;
            }
            set {
                this.personIdField = value;
            }
        }
        
        public string personIdentifier {
            get {
                return this.personIdentifierField;
            }
            set {
                this.personIdentifierField = value;
            }
        }
        
        public byte status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public byte cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        public string cardIdentifier {
            get {
                return this.cardIdentifierField;
            }
            set {
                this.cardIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] fascn {
            get {
                return this.fascnField;
            }
            set {
                this.fascnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] tpk {
            get {
                return this.tpkField;
            }
            set {
                this.tpkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string affiliation {
            get {
                return this.affiliationField;
            }
            set {
                this.affiliationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string issuerId {
            get {
                return this.issuerIdField;
            }
            set {
                this.issuerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string expireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
        
        public byte pictureSource {
            get {
                return this.pictureSourceField;
            }
            set {
                this.pictureSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] pictureData {
            get {
                return this.pictureDataField;
            }
            set {
                this.pictureDataField = value;
            }
        }
        
        public byte fingerprintSource {
            get {
                return this.fingerprintSourceField;
            }
            set {
                this.fingerprintSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] securityObject {
            get {
                return this.securityObjectField;
            }
            set {
                this.securityObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] discoveryObject {
            get {
                return this.doObjectField;
            }
            set {
                this.doObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cccObject {
            get {
                return this.cccObjectField;
            }
            set {
                this.cccObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] pibObject {
            get {
                return this.pibObjectField;
            }
            set {
                this.pibObjectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] fingerprintData {
            get {
                return this.fingerprintDataField;
            }
            set {
                this.fingerprintDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] fingerprintPIVData {
            get {
                return this.fingerprintPIVDataField;
            }
            set {
                this.fingerprintPIVDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] fingerprintTWICData {
            get {
                return this.fingerprintTWICDataField;
            }
            set {
                this.fingerprintTWICDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cert1 {
            get {
                return this.cert1Field;
            }
            set {
                this.cert1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cert2 {
            get {
                return this.cert2Field;
            }
            set {
                this.cert2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cert3 {
            get {
                return this.cert3Field;
            }
            set {
                this.cert3Field = value;
            }
        }
        
        public uint authScore {
            get {
                return this.authScoreField;
            }
            set {
                this.authScoreField = value;
            }
        }
        
        public uint MARSECLevel {
            get {
                return this.MARSECLevelField;
            }
            set {
                this.MARSECLevelField = value;
            }
        }
        
        public string lastUpdate {
            get {
                return this.lastUpdateField;
            }
        }
        
        public string enterDate {
            get {
                return this.enterDateField;
            }
        }
        
        private string lastUpdateBy {
            get {
                return this.lastUpdateByField;
            }
        }
        
        private string enterby {
            get {
                return this.enterbyField;
            }
        }
        
        public uint isHot {
            get {
                return this.isHotField;
            }
            set {
                this.isHotField = value;
            }
        }
        
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
        
        public string validations {
            get {
                return this.validationsField;
            }
            set {
                this.validationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Certificate", typeof(enrollmentCertificate), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public enrollmentCertificate[] Certificates {
            get {
                return this.certificatesField;
            }
            set {
                this.certificatesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class CardEnrollment {

        private uint cardIdField;

        private uint personIdField;

        private string personIdentifierField;

        private byte statusField;

        private byte cardTypeField;

        private string cardIdentifierField;

        private byte[] fascnField;

        private byte[] guidField;

        private byte[] tpkField;

        private string cardNameField;

        private string affiliationField;

        private string organizationField;

        private string issuerIdField;

        private string serialNumberField;

        private string expireDateField;

        private byte pictureSourceField;

        private byte[] pictureDataField;

        private byte fingerprintSourceField;

        private byte[] fingerprintPIVDataField;

        private byte[] fingerprintTWICDataField;

        private byte[] fingerprintCaptureField;

        private byte[] fingerprintCapture1Field;

        private byte[] fingerprintCapture2Field;

        private byte[] chuidContainerField;

        private byte[] securityObjectField;

        private byte[] cccObjectField;

        private byte[] doObjectField;

        private byte[] pibObjectField;

        private byte[] pakCertificate;

        private byte[] cakCertificate;

        private uint authScoreField;

        private uint MARSECLevelField;

        private string lastUpdateField;

        private string enterDateField;

        private string lastUpdateByField;

        private string enterbyField;

        private uint isHotField;

        private string pinField;

        private uint overrideField;

        private string[] clearanceField;

        private uint pacsField;

        private string usernameField;

        private string passwordField;
        
        public CardEnrollment() {
            pacsField = 1;
        }
        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public uint cardId {
            get {
                return this.cardIdField;
            }
            set {
                this.cardIdField = value;
            }
        }
        
        public uint personId {
            get {
                return this.personIdField;
            }
            set {
                this.personIdField = value;
            }
        }
        
        public string personIdentifier {
            get {
                return this.personIdentifierField;
            }
            set {
                this.personIdentifierField = value;
            }
        }
        
        public byte status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public byte cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        public string cardIdentifier {
            get {
                return this.cardIdentifierField;
            }
            set {
                this.cardIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] fascn {
            get {
                return this.fascnField;
            }
            set {
                this.fascnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="hexBinary")]
        public byte[] tpk {
            get {
                return this.tpkField;
            }
            set {
                this.tpkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string cardName {
            get {
                return this.cardNameField;
            }
            set {
                this.cardNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string affiliation {
            get {
                return this.affiliationField;
            }
            set {
                this.affiliationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string issuerId {
            get {
                return this.issuerIdField;
            }
            set {
                this.issuerIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string expireDate {
            get {
                return this.expireDateField;
            }
            set {
                this.expireDateField = value;
            }
        }
        
        public byte pictureSource {
            get {
                return this.pictureSourceField;
            }
            set {
                this.pictureSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] pictureData {
            get {
                return this.pictureDataField;
            }
            set {
                this.pictureDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] securityObject {
            get {
                return this.securityObjectField;
            }
            set {
                this.securityObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] cccObject {
            get {
                return this.cccObjectField;
            }
            set {
                this.cccObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] doObject {
            get {
                return this.doObjectField;
            }
            set {
                this.doObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] pibObject {
            get {
                return this.pibObjectField;
            }
            set {
                this.pibObjectField = value;
            }
        }

        public byte fingerprintSource {
            get {
                return this.fingerprintSourceField;
            }
            set {
                this.fingerprintSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] fingerprintPIVData {
            get {
                return this.fingerprintPIVDataField;
            }
            set {
                this.fingerprintPIVDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] fingerprintTWICData {
            get {
                return this.fingerprintTWICDataField;
            }
            set {
                this.fingerprintTWICDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] fingerprintCapture
        {
            get
            {
                return this.fingerprintCaptureField;
            }
            set
            {
                this.fingerprintCaptureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] fingerprintCapture1
        {
            get
            {
                return this.fingerprintCapture1Field;
            }
            set
            {
                this.fingerprintCapture1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] fingerprintCapture2
        {
            get
            {
                return this.fingerprintCapture2Field;
            }
            set
            {
                this.fingerprintCapture2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] chuidContainer {
            get {
                return this.chuidContainerField;
            }
            set {
                this.chuidContainerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] CAKCertificate
        {
            get
            {
                return this.cakCertificate;
            }
            set
            {
                this.cakCertificate = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] PAKCertificate
        {
            get
            {
                return this.pakCertificate;
            }
            set
            {
                this.pakCertificate = value;
            }
        }
        
        public uint authScore {
            get {
                return this.authScoreField;
            }
            set {
                this.authScoreField = value;
            }
        }
        
        public uint forwardPACS {
            get {
                return this.pacsField;
            }
            set {
                this.pacsField = value;
            }
        }
        
        public uint MARSECLevel {
            get {
                return this.MARSECLevelField;
            }
            set {
                this.MARSECLevelField = value;
            }
        }
        
        public string[] clearances {
            get {
                return this.clearanceField;
            }
            set {
                this.clearanceField = value;
            }
        }

        public string lastUpdate {
            get {
                return this.lastUpdateField;
            }
        }
        
        public string enterDate {
            get {
                return this.enterDateField;
            }
        }
        
        private string lastUpdateBy {
            get {
                return this.lastUpdateByField;
            }
        }
        
        private string enterby {
            get {
                return this.enterbyField;
            }
        }
        
        public uint isHot {
            get {
                return this.isHotField;
            }
            set {
                this.isHotField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
        
        public uint forcesave {
            get {
                return this.overrideField;
            }
            set {
                this.overrideField = value;
            }
        }

        public void writeToFile(string filename)
        {
            System.IO.StreamWriter sw = null;
            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            System.IO.MemoryStream memStream = null;
            try
            {
                System.Xml.Serialization.XmlSerializer xSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                memStream = new System.IO.MemoryStream();
                sw = new System.IO.StreamWriter(memStream);
                xSerializer.Serialize(sw, this);
                sw.Flush();
                xDoc.PreserveWhitespace = true;
                xDoc.LoadXml(System.Text.Encoding.UTF8.GetString(memStream.ToArray()));
                xDoc.Save(filename);
                return;
            }
            catch (System.Exception e)
            {
                throw new System.Exception(e.Message);
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }

        public string writeToString()
        {
            System.IO.StreamWriter sw = null;
            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            System.IO.MemoryStream memStream = null;
            string resultString = "";
            try
            {
                System.Xml.Serialization.XmlSerializer xSerializer = new System.Xml.Serialization.XmlSerializer(this.GetType());
                memStream = new System.IO.MemoryStream();
                sw = new System.IO.StreamWriter(memStream);
                xSerializer.Serialize(sw, this);
                sw.Flush();
                resultString = System.Text.Encoding.UTF8.GetString(memStream.ToArray());
            }
            catch (System.Exception e)
            {
                throw new System.Exception(e.Message);
            }
            return resultString;
        }
    }
}
