namespace nasservices {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public class DragonAllSettingsRoamingUserDirectory {
        
        private string nameField;
        
        private string locationField;
        
        private string dMENE20LocationField;
        
        private string nASUNCLocationField;
        
        private DragonAllSettingsRoamingUserDirectoryHttpSettings httpSettingsField;
        
        private DragonAllSettingsRoamingUserDirectorySslSettings sslSettingsField;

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
        public DragonAllSettingsRoamingUserDirectoryHttpSettings HttpSettings {
            get {
                return this.httpSettingsField;
            }
            set {
                this.httpSettingsField = value;
            }
        }
        
        /// <remarks/>
        public DragonAllSettingsRoamingUserDirectorySslSettings SslSettings {
            get {
                return this.sslSettingsField;
            }
            set {
                this.sslSettingsField = value;
            }
        }
    }
}
