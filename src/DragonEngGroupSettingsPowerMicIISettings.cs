namespace nasservices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public partial class DragonEngGroupSettingsPowerMicIISettings {
        
        private bool restrictClientPowerMicSettingField;
        
        private bool restrictClientPowerMicSettingFieldSpecified;
        
        private bool enableTouchPadField;
        
        private DragonEngGroupSettingsPowerMicIISettingsGlobalApplicationButtons globalApplicationButtonsField;
        
        private DragonEngGroupSettingsPowerMicIISettingsDictationBoxApplicationButtons dictationBoxApplicationButtonsField;
        
        public DragonEngGroupSettingsPowerMicIISettings() {
            this.enableTouchPadField = true;
        }
        
        public bool RestrictClientPowerMicSetting {
            get {
                return this.restrictClientPowerMicSettingField;
            }
            set {
                this.restrictClientPowerMicSettingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RestrictClientPowerMicSettingSpecified {
            get {
                return this.restrictClientPowerMicSettingFieldSpecified;
            }
            set {
                this.restrictClientPowerMicSettingFieldSpecified = value;
            }
        }

        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableTouchPad {
            get {
                return this.enableTouchPadField;
            }
            set {
                this.enableTouchPadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngGroupSettingsPowerMicIISettingsGlobalApplicationButtons GlobalApplicationButtons {
            get {
                return this.globalApplicationButtonsField;
            }
            set {
                this.globalApplicationButtonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngGroupSettingsPowerMicIISettingsDictationBoxApplicationButtons DictationBoxApplicationButtons {
            get {
                return this.dictationBoxApplicationButtonsField;
            }
            set {
                this.dictationBoxApplicationButtonsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public partial class DragonEngGroupSettingsPowerMicIISettingsGlobalApplicationButtons {
        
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
        
        public DragonEngGroupSettingsPowerMicIISettingsGlobalApplicationButtons() {
            this.mouseLeftField = "38";
            this.mouseRightField = "39";
            this.triggerField = "38";
        }
        
        public string Transcribe {
            get {
                return this.transcribeField;
            }
            set {
                this.transcribeField = value;
            }
        }
        
        public string TabBackward {
            get {
                return this.tabBackwardField;
            }
            set {
                this.tabBackwardField = value;
            }
        }
        
        public string TabForward {
            get {
                return this.tabForwardField;
            }
            set {
                this.tabForwardField = value;
            }
        }
        
        public string Dictate {
            get {
                return this.dictateField;
            }
            set {
                this.dictateField = value;
            }
        }
        
        public string Rewind {
            get {
                return this.rewindField;
            }
            set {
                this.rewindField = value;
            }
        }
        
        public string FastForward {
            get {
                return this.fastForwardField;
            }
            set {
                this.fastForwardField = value;
            }
        }
        
        public string StopPlay {
            get {
                return this.stopPlayField;
            }
            set {
                this.stopPlayField = value;
            }
        }
        
        public string CustomLeft {
            get {
                return this.customLeftField;
            }
            set {
                this.customLeftField = value;
            }
        }
        
        public string EnterSelect {
            get {
                return this.enterSelectField;
            }
            set {
                this.enterSelectField = value;
            }
        }
        
        public string CustomRight {
            get {
                return this.customRightField;
            }
            set {
                this.customRightField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("38")]
        public string MouseLeft {
            get {
                return this.mouseLeftField;
            }
            set {
                this.mouseLeftField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("39")]
        public string MouseRight {
            get {
                return this.mouseRightField;
            }
            set {
                this.mouseRightField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public partial class DragonEngGroupSettingsPowerMicIISettingsDictationBoxApplicationButtons {
        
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
        
        public DragonEngGroupSettingsPowerMicIISettingsDictationBoxApplicationButtons() {
            this.mouseLeftField = "38";
            this.mouseRightField = "39";
            this.triggerField = "38";
        }
        
        public string Transcribe {
            get {
                return this.transcribeField;
            }
            set {
                this.transcribeField = value;
            }
        }
        
        public string TabBackward {
            get {
                return this.tabBackwardField;
            }
            set {
                this.tabBackwardField = value;
            }
        }
        
        public string TabForward {
            get {
                return this.tabForwardField;
            }
            set {
                this.tabForwardField = value;
            }
        }
        
        public string Dictate {
            get {
                return this.dictateField;
            }
            set {
                this.dictateField = value;
            }
        }
        
        public string Rewind {
            get {
                return this.rewindField;
            }
            set {
                this.rewindField = value;
            }
        }
        
        public string FastForward {
            get {
                return this.fastForwardField;
            }
            set {
                this.fastForwardField = value;
            }
        }
        
        public string StopPlay {
            get {
                return this.stopPlayField;
            }
            set {
                this.stopPlayField = value;
            }
        }
        
        public string CustomLeft {
            get {
                return this.customLeftField;
            }
            set {
                this.customLeftField = value;
            }
        }
        
        public string EnterSelect {
            get {
                return this.enterSelectField;
            }
            set {
                this.enterSelectField = value;
            }
        }
        
        public string CustomRight {
            get {
                return this.customRightField;
            }
            set {
                this.customRightField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("38")]
        public string MouseLeft {
            get {
                return this.mouseLeftField;
            }
            set {
                this.mouseLeftField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("39")]
        public string MouseRight {
            get {
                return this.mouseRightField;
            }
            set {
                this.mouseRightField = value;
            }
        }
        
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
