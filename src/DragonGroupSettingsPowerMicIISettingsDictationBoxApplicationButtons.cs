#pragma warning disable 1591

namespace nasservices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DragonGroupSettingsPowerMicIISettingsDictationBoxApplicationButtons {
        
        private string transcribeField;
        
        private string tabBackwardField;
        
        private string tabForwardField;
        
        private string dictateField;
        
        private string rewindField;
        
        private string fastForwardField;
        
        private string stopPlayField;
        
        private string customLeftField;
        
        private string enterSelectField;
        
        private string customRightField;
        
        private string mouseLeftField;
        
        private string mouseRightField;
        
        private string triggerField;
        
        public DragonGroupSettingsPowerMicIISettingsDictationBoxApplicationButtons() {
            this.mouseLeftField = "38";
            this.mouseRightField = "39";
            this.triggerField = "38";
        }
        
        /// <remarks/>
        public string Transcribe {
            get {
                return this.transcribeField;
            }
            set {
                this.transcribeField = value;
            }
        }
        
        /// <remarks/>
        public string TabBackward {
            get {
                return this.tabBackwardField;
            }
            set {
                this.tabBackwardField = value;
            }
        }
        
        /// <remarks/>
        public string TabForward {
            get {
                return this.tabForwardField;
            }
            set {
                this.tabForwardField = value;
            }
        }
        
        /// <remarks/>
        public string Dictate {
            get {
                return this.dictateField;
            }
            set {
                this.dictateField = value;
            }
        }
        
        /// <remarks/>
        public string Rewind {
            get {
                return this.rewindField;
            }
            set {
                this.rewindField = value;
            }
        }
        
        /// <remarks/>
        public string FastForward {
            get {
                return this.fastForwardField;
            }
            set {
                this.fastForwardField = value;
            }
        }
        
        /// <remarks/>
        public string StopPlay {
            get {
                return this.stopPlayField;
            }
            set {
                this.stopPlayField = value;
            }
        }
        
        /// <remarks/>
        public string CustomLeft {
            get {
                return this.customLeftField;
            }
            set {
                this.customLeftField = value;
            }
        }
        
        /// <remarks/>
        public string EnterSelect {
            get {
                return this.enterSelectField;
            }
            set {
                this.enterSelectField = value;
            }
        }
        
        /// <remarks/>
        public string CustomRight {
            get {
                return this.customRightField;
            }
            set {
                this.customRightField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("38")]
        public string MouseLeft {
            get {
                return this.mouseLeftField;
            }
            set {
                this.mouseLeftField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("39")]
        public string MouseRight {
            get {
                return this.mouseRightField;
            }
            set {
                this.mouseRightField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("38")]
        public string Trigger {
            get {
                return this.triggerField;
            }
            set {
                this.triggerField = value;
            }
        }
    }
}

#pragma warning restore 1591
