namespace nasservices {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public class DragonEngAllSettingsRoamingUserDirectory {
        
        private string nameField;
        
        private string locationField;
        
        private string dMENE20LocationField;
        
        private string nASUNCLocationField;
        
        private DragonEngAllSettingsRoamingUserDirectoryHttpSettings httpSettingsField;
        
        private DragonEngAllSettingsRoamingUserDirectorySslSettings sslSettingsField;

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        /// <remarks/>
        public string DMENE20Location {
            get {
                return this.dMENE20LocationField;
            }
            set {
                this.dMENE20LocationField = value;
            }
        }
        
        /// <remarks/>
        public string NASUNCLocation {
            get {
                return this.nASUNCLocationField;
            }
            set {
                this.nASUNCLocationField = value;
            }
        }
        
        /// <remarks/>
        public DragonEngAllSettingsRoamingUserDirectoryHttpSettings HttpSettings {
            get {
                return this.httpSettingsField;
            }
            set {
                this.httpSettingsField = value;
            }
        }
        
        /// <remarks/>
        public DragonEngAllSettingsRoamingUserDirectorySslSettings SslSettings {
            get {
                return this.sslSettingsField;
            }
            set {
                this.sslSettingsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public class DragonEngAllSettingsRoamingUserDirectoryHttpSettings {
        
        private bool promptForPasswordField;
        
        private bool promptForPasswordFieldSpecified;
        
        private string userField;
        
        private string passwordField;
        
        private string authenticationTypeField;
        
        private bool useProxyServerField;
        
        private bool useProxyServerFieldSpecified;
        
        private string proxyTypeField;
        
        private string proxyServerNameField;
        
        private ushort proxyServerPortField;
        
        private bool proxyServerPortFieldSpecified;
        
        private string proxyServerUserField;
        
        private string proxyServerPwdField;
        
        private string proxyServerAuthenticationField;
        
        private string followRedirectsField;
        
        private uint lockTimeoutField;
        
        private bool lockTimeoutFieldSpecified;
        
        private uint connectionTimeoutField;
        
        private bool connectionTimeoutFieldSpecified;
        
        private bool timeoutIfInactiveField;
        
        private bool timeoutIfInactiveFieldSpecified;

        /// <remarks/>
        public bool PromptForPassword {
            get {
                return this.promptForPasswordField;
            }
            set {
                this.promptForPasswordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PromptForPasswordSpecified {
            get {
                return this.promptForPasswordFieldSpecified;
            }
            set {
                this.promptForPasswordFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public string AuthenticationType {
            get {
                return this.authenticationTypeField;
            }
            set {
                this.authenticationTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool UseProxyServer {
            get {
                return this.useProxyServerField;
            }
            set {
                this.useProxyServerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseProxyServerSpecified {
            get {
                return this.useProxyServerFieldSpecified;
            }
            set {
                this.useProxyServerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ProxyType {
            get {
                return this.proxyTypeField;
            }
            set {
                this.proxyTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ProxyServerName {
            get {
                return this.proxyServerNameField;
            }
            set {
                this.proxyServerNameField = value;
            }
        }
        
        /// <remarks/>
        public ushort ProxyServerPort {
            get {
                return this.proxyServerPortField;
            }
            set {
                this.proxyServerPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProxyServerPortSpecified {
            get {
                return this.proxyServerPortFieldSpecified;
            }
            set {
                this.proxyServerPortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ProxyServerUser {
            get {
                return this.proxyServerUserField;
            }
            set {
                this.proxyServerUserField = value;
            }
        }
        
        /// <remarks/>
        public string ProxyServerPwd {
            get {
                return this.proxyServerPwdField;
            }
            set {
                this.proxyServerPwdField = value;
            }
        }
        
        /// <remarks/>
        public string ProxyServerAuthentication {
            get {
                return this.proxyServerAuthenticationField;
            }
            set {
                this.proxyServerAuthenticationField = value;
            }
        }
        
        /// <remarks/>
        public string FollowRedirects {
            get {
                return this.followRedirectsField;
            }
            set {
                this.followRedirectsField = value;
            }
        }
        
        /// <remarks/>
        public uint LockTimeout {
            get {
                return this.lockTimeoutField;
            }
            set {
                this.lockTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockTimeoutSpecified {
            get {
                return this.lockTimeoutFieldSpecified;
            }
            set {
                this.lockTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public uint ConnectionTimeout {
            get {
                return this.connectionTimeoutField;
            }
            set {
                this.connectionTimeoutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConnectionTimeoutSpecified {
            get {
                return this.connectionTimeoutFieldSpecified;
            }
            set {
                this.connectionTimeoutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool TimeoutIfInactive {
            get {
                return this.timeoutIfInactiveField;
            }
            set {
                this.timeoutIfInactiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeoutIfInactiveSpecified {
            get {
                return this.timeoutIfInactiveFieldSpecified;
            }
            set {
                this.timeoutIfInactiveFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public class DragonEngAllSettingsRoamingUserDirectorySslSettings {
        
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
