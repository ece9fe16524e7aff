#pragma warning disable 1591

namespace nasservices {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DragonGroupSettingsHotKeysSettings {
        
        private string microphoneHotKeyField;
        
        private string correctionHotKeyField;
        
        private string dictationHotKeyField;
        
        private string playbackHotKeyField;
        
        private string fastplaybackHotKeyField;
        
        private string rewindHotKeyField;
        
        private string dictationOnlyHotKeyField;
        
        private string dragonBarHotKeyField;
        
        private string sleepHotKeyField;
        
        private string pressToTalkHotKeyField;
        
        private string autopuncHotKeyField;
        
        private string dictationBoxHotKeyField;
        
        private string transferTextHotKeyField;
        
        private string hiddenModeHotKeyField;
        
        private string selectNextVariableHotKeyField;
        
        private string lightEditorHotKeyField;
        
        /// <remarks/>
        public string microphoneHotKey {
            get {
                return this.microphoneHotKeyField;
            }
            set {
                this.microphoneHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string correctionHotKey {
            get {
                return this.correctionHotKeyField;
            }
            set {
                this.correctionHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string dictationHotKey {
            get {
                return this.dictationHotKeyField;
            }
            set {
                this.dictationHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string playbackHotKey {
            get {
                return this.playbackHotKeyField;
            }
            set {
                this.playbackHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string fastplaybackHotKey {
            get {
                return this.fastplaybackHotKeyField;
            }
            set {
                this.fastplaybackHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string rewindHotKey {
            get {
                return this.rewindHotKeyField;
            }
            set {
                this.rewindHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string dictationOnlyHotKey {
            get {
                return this.dictationOnlyHotKeyField;
            }
            set {
                this.dictationOnlyHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string dragonBarHotKey {
            get {
                return this.dragonBarHotKeyField;
            }
            set {
                this.dragonBarHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string sleepHotKey {
            get {
                return this.sleepHotKeyField;
            }
            set {
                this.sleepHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string pressToTalkHotKey {
            get {
                return this.pressToTalkHotKeyField;
            }
            set {
                this.pressToTalkHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string autopuncHotKey {
            get {
                return this.autopuncHotKeyField;
            }
            set {
                this.autopuncHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string dictationBoxHotKey {
            get {
                return this.dictationBoxHotKeyField;
            }
            set {
                this.dictationBoxHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string transferTextHotKey {
            get {
                return this.transferTextHotKeyField;
            }
            set {
                this.transferTextHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string hiddenModeHotKey {
            get {
                return this.hiddenModeHotKeyField;
            }
            set {
                this.hiddenModeHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string selectNextVariableHotKey {
            get {
                return this.selectNextVariableHotKeyField;
            }
            set {
                this.selectNextVariableHotKeyField = value;
            }
        }
        
        /// <remarks/>
        public string LightEditorHotKey {
            get {
                return this.lightEditorHotKeyField;
            }
            set {
                this.lightEditorHotKeyField = value;
            }
        }
    }
}

#pragma warning restore 1591
