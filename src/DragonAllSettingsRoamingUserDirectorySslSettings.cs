#pragma warning disable 1591

namespace nasservices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public class DragonAllSettingsRoamingUserDirectorySslSettings {
        
        private string certificateStoreTypeField;
        
        private string certificateStoreField;
        
        private string certificateStorePwdField;
        
        private bool useOpenSslField;
        
        private bool useOpenSslFieldSpecified;
        
        private string openSslCipherListField;
        
        private string openSslCAFileField;
        
        private string openSslCADirectoryField;
        
        private string enabledProtocolsField;
        
        /// <remarks/>
        public string CertificateStoreType {
            get {
                return this.certificateStoreTypeField;
            }
            set {
                this.certificateStoreTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CertificateStore {
            get {
                return this.certificateStoreField;
            }
            set {
                this.certificateStoreField = value;
            }
        }
        
        /// <remarks/>
        public string CertificateStorePwd {
            get {
                return this.certificateStorePwdField;
            }
            set {
                this.certificateStorePwdField = value;
            }
        }
        
        /// <remarks/>
        public bool UseOpenSsl {
            get {
                return this.useOpenSslField;
            }
            set {
                this.useOpenSslField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseOpenSslSpecified {
            get {
                return this.useOpenSslFieldSpecified;
            }
            set {
                this.useOpenSslFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string OpenSslCipherList {
            get {
                return this.openSslCipherListField;
            }
            set {
                this.openSslCipherListField = value;
            }
        }
        
        /// <remarks/>
        public string OpenSslCAFile {
            get {
                return this.openSslCAFileField;
            }
            set {
                this.openSslCAFileField = value;
            }
        }
        
        /// <remarks/>
        public string OpenSslCADirectory {
            get {
                return this.openSslCADirectoryField;
            }
            set {
                this.openSslCADirectoryField = value;
            }
        }
        
        /// <remarks/>
        public string EnabledProtocols {
            get {
                return this.enabledProtocolsField;
            }
            set {
                this.enabledProtocolsField = value;
            }
        }
    }
}

#pragma warning restore 1591
