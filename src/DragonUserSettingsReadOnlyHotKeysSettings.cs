namespace nasservices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public class DragonUserSettingsReadOnlyHotKeysSettings {
        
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
        
        public string microphoneHotKey {
            get {
                return this.microphoneHotKeyField;
            }
            set {
                this.microphoneHotKeyField = value;
            }
        }
        
        public string correctionHotKey {
            get {
                return this.correctionHotKeyField;
            }
            set {
                this.correctionHotKeyField = value;
            }
        }
        
        public string dictationHotKey {
            get {
                return this.dictationHotKeyField;
            }
            set {
                this.dictationHotKeyField = value;
            }
        }
        
        public string playbackHotKey {
            get {
                return this.playbackHotKeyField;
            }
            set {
                this.playbackHotKeyField = value;
            }
        }
        
        public string fastplaybackHotKey {
            get {
                return this.fastplaybackHotKeyField;
            }
            set {
                this.fastplaybackHotKeyField = value;
            }
        }
        
        public string rewindHotKey {
            get {
                return this.rewindHotKeyField;
            }
            set {
                this.rewindHotKeyField = value;
            }
        }
        
        public string dictationOnlyHotKey {
            get {
                return this.dictationOnlyHotKeyField;
            }
            set {
                this.dictationOnlyHotKeyField = value;
            }
        }
        
        public string dragonBarHotKey {
            get {
                return this.dragonBarHotKeyField;
            }
            set {
                this.dragonBarHotKeyField = value;
            }
        }
        
        public string sleepHotKey {
            get {
                return this.sleepHotKeyField;
            }
            set {
                this.sleepHotKeyField = value;
            }
        }
        
        public string pressToTalkHotKey {
            get {
                return this.pressToTalkHotKeyField;
            }
            set {
                this.pressToTalkHotKeyField = value;
            }
        }
        
        public string autopuncHotKey {
            get {
                return this.autopuncHotKeyField;
            }
            set {
                this.autopuncHotKeyField = value;
            }
        }
        
        public string dictationBoxHotKey {
            get {
                return this.dictationBoxHotKeyField;
            }
            set {
                this.dictationBoxHotKeyField = value;
            }
        }
        
        public string transferTextHotKey {
            get {
                return this.transferTextHotKeyField;
            }
            set {
                this.transferTextHotKeyField = value;
            }
        }
        
        public string hiddenModeHotKey {
            get {
                return this.hiddenModeHotKeyField;
            }
            set {
                this.hiddenModeHotKeyField = value;
            }
        }
        
        public string selectNextVariableHotKey {
            get {
                return this.selectNextVariableHotKeyField;
            }
            set {
                this.selectNextVariableHotKeyField = value;
            }
        }
        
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
