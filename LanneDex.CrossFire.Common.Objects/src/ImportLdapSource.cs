using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.Shared.LdapImport.Api;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// The LDAP directory as an import source: its configuration, which the import LDAP
    /// configuration service receives to connect to the directory and read its schema and sample
    /// records (see ImportLdapConfigurationService).
    /// </summary>
    public class ImportLdapSource
    {
        /// <summary>
        /// How to reach the directory, which object classes to read and how many sample records
        /// to fetch.
        /// </summary>
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
        public class ConfigInfo
        {
            [DataMember(Name = "LdapConfig")]
            private LdapImportServerConfig _ldapConfig = new LdapImportServerConfig();
            [DataMember(Name = "RequestedClass")]
            private RequestedClassInfo _requestedClass;
            [DataMember(Name = "SampleRecordLimit")]
            private int _sampleRecordLimit = 10;

            [Browsable(false)]
            public LdapImportServerConfig LdapConfig
            {
                get { return _ldapConfig; }
                set { _ldapConfig = value; }
            }

            /// <summary>
            /// The object classes whose attributes are asked for; null leaves the choice to the
            /// directory.
            /// </summary>
            [Browsable(false)]
            public RequestedClassInfo RequestedClass
            {
                get { return _requestedClass; }
                set { _requestedClass = value; }
            }

            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportLdapSource_SampleRecordLimit_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportLdapSource_SampleRecordLimit_Description")]
            public int SampleRecordLimit
            {
                get { return _sampleRecordLimit; }
                set { _sampleRecordLimit = value; }
            }
        }

        /// <summary>
        /// A structural object class of the directory and the auxiliary classes read with it.
        /// </summary>
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
        public class RequestedClassInfo
        {
            [DataMember(Name = "StructuralClass")]
            private string _structuralClass;
            [DataMember(Name = "AuxiliaryClasses")]
            private List<string> _auxiliaryClasses = new List<string>();

            [GlobalizedDisplayName(typeof(RequestedClassInfo), "ImportLdapSource_SourceLdapStracturalClass_Name")]
            [GlobalizedDescription(typeof(RequestedClassInfo), "ImportLdapSource_SourceLdapStracturalClass_Description")]
            public string StructuralClass
            {
                get { return _structuralClass; }
                set { _structuralClass = value; }
            }

            [GlobalizedDisplayName(typeof(RequestedClassInfo), "ImportLdapSource_SourceLdapAuxilaryClasses_Name")]
            [GlobalizedDescription(typeof(RequestedClassInfo), "ImportLdapSource_SourceLdapAuxilaryClasses_Description")]
            public List<string> AuxiliaryClasses
            {
                get { return _auxiliaryClasses; }
                set { _auxiliaryClasses = value ?? new List<string>(); }
            }

            /// <summary>
            /// The structural class first, then the auxiliary classes.
            /// </summary>
            public List<string> GetAllClasses()
            {
                List<string> classes = new List<string>();
                if (!string.IsNullOrEmpty(_structuralClass))
                {
                    classes.Add(_structuralClass);
                }
                classes.AddRange(_auxiliaryClasses);
                return classes;
            }
        }
    }
}
