namespace nasservices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.caltevan.com/NAS", IsNullable=false)]
    public class CAPDSettings {
        
        private bool enableCAPDField;
        
        private bool enableCAPDFieldSpecified;
        
        private bool disableFinalTextTransferField;
        
        private bool disableFinalTextTransferFieldSpecified;
        
        private int queryViewerLocationField;
        
        private bool queryViewerLocationFieldSpecified;
        
        private int notifierLocationField;
        
        private bool notifierLocationFieldSpecified;
        
        private int patientIdentificationMethodField;
        
        private bool patientIdentificationMethodFieldSpecified;
        
        private byte versionField;
        
        private bool versionFieldSpecified;
        
        /// <remarks/>
        public bool EnableCAPD {
            get {
                return this.enableCAPDField;
            }
            set {
                this.enableCAPDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCAPDSpecified {
            get {
                return this.enableCAPDFieldSpecified;
            }
            set {
                this.enableCAPDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool DisableFinalTextTransfer {
            get {
                return this.disableFinalTextTransferField;
            }
            set {
                this.disableFinalTextTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableFinalTextTransferSpecified {
            get {
                return this.disableFinalTextTransferFieldSpecified;
            }
            set {
                this.disableFinalTextTransferFieldSpecified = value;
            }
        }
        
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
        public int PatientIdentificationMethod {
            get {
                return this.patientIdentificationMethodField;
            }
            set {
                this.patientIdentificationMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PatientIdentificationMethodSpecified {
            get {
                return this.patientIdentificationMethodFieldSpecified;
            }
            set {
                this.patientIdentificationMethodFieldSpecified = value;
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
