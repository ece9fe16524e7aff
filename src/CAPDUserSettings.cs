namespace nasservices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.caltevan.com/NAS", IsNullable=false)]
    public class CAPDUserSettings {
        
        private int queryViewerLocationField;
        
        private bool queryViewerLocationFieldSpecified;
        
        private int notifierLocationField;
        
        private bool notifierLocationFieldSpecified;
        
        private byte versionField;
        
        private bool versionFieldSpecified;
        
        /// <remarks/>
        public int QueryViewerLocation {
            get {
                return this.queryViewerLocationField;
            }
            set {
                this.queryViewerLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QueryViewerLocationSpecified {
            get {
                return this.queryViewerLocationFieldSpecified;
            }
            set {
                this.queryViewerLocationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int NotifierLocation {
            get {
                return this.notifierLocationField;
            }
            set {
                this.notifierLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NotifierLocationSpecified {
            get {
                return this.notifierLocationFieldSpecified;
            }
            set {
                this.notifierLocationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionSpecified {
            get {
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
    }
}
