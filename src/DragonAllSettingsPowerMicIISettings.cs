using System;
using System.Xml.Serialization;

namespace nasservices
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsPowerMicIISettings {
        
        private bool restrictClientPowerMicSettingField;

        private bool restrictClientPowerMicSettingFieldSpecified;

        private bool enableTouchPadField;

        private DragonAllSettingsPowerMicIISettingsGlobalApplicationButtons globalApplicationButtonsField;

        private DragonAllSettingsPowerMicIISettingsDictationBoxApplicationButtons dictationBoxApplicationButtonsField;
        
        public DragonAllSettingsPowerMicIISettings() {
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

        [System.Xml.Serialization.XmlIgnore]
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
        public DragonAllSettingsPowerMicIISettingsGlobalApplicationButtons GlobalApplicationButtons {
            get {
                return this.globalApplicationButtonsField;
            }
            set {
                this.globalApplicationButtonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonAllSettingsPowerMicIISettingsDictationBoxApplicationButtons DictationBoxApplicationButtons {
            get {
                return this.dictationBoxApplicationButtonsField;
            }
            set {
                this.dictationBoxApplicationButtonsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsPowerMicIISettingsGlobalApplicationButtons {
        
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

        public DragonAllSettingsPowerMicIISettingsGlobalApplicationButtons()
        {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsPowerMicIISettingsDictationBoxApplicationButtons {
        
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

        public DragonAllSettingsPowerMicIISettingsDictationBoxApplicationButtons()
        {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsReadOnlyPowerMicIISettings {
        
        private bool restrictClientPowerMicSettingField;

        private bool restrictClientPowerMicSettingFieldSpecified;

        private bool enableTouchPadField;

        private DragonAllSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons globalApplicationButtonsField;

        private DragonAllSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons dictationBoxApplicationButtonsField;
        
        public DragonAllSettingsReadOnlyPowerMicIISettings() {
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

        [System.Xml.Serialization.XmlIgnore]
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
        public DragonAllSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons GlobalApplicationButtons {
            get {
                return this.globalApplicationButtonsField;
            }
            set {
                this.globalApplicationButtonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonAllSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons DictationBoxApplicationButtons {
            get {
                return this.dictationBoxApplicationButtonsField;
            }
            set {
                this.dictationBoxApplicationButtonsField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons {
        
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
        
        public string MouseLeft {
            get {
                return this.mouseLeftField;
            }
            set {
                this.mouseLeftField = value;
            }
        }
        
        public string MouseRight {
            get {
                return this.mouseRightField;
            }
            set {
                this.mouseRightField = value;
            }
        }
        
        public string Trigger {
            get {
                return this.triggerField;
            }
            set {
                this.triggerField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons {
        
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
        
        public string MouseLeft {
            get {
                return this.mouseLeftField;
            }
            set {
                this.mouseLeftField = value;
            }
        }
        
        public string MouseRight {
            get {
                return this.mouseRightField;
            }
            set {
                this.mouseRightField = value;
            }
        }
        
        public string Trigger {
            get {
                return this.triggerField;
            }
            set {
                this.triggerField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsHotKeysSettings {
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.naunce.com/NAS")]
    public class DragonAllSettingsReadOnlyHotKeysSettings {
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
