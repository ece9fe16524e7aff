namespace nasservices {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.naunce.com/NAS")]
    public partial class DragonEngUserSettingsUserProfile {
        
        private string languageField;
        
        private string languageAccentField;
        
        private string nameField;
        
        private string gUIDField;
        
        private string[] inputDevicesField;
        
        private string[] languageTopicsField;
        
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
        
        public string LanguageAccent {
            get {
                return this.languageAccentField;
            }
            set {
                this.languageAccentField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string GUID {
            get {
                return this.gUIDField;
            }
            set {
                this.gUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Device", IsNullable=false)]
        public string[] InputDevices {
            get {
                return this.inputDevicesField;
            }
            set {
                this.inputDevicesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Topic", IsNullable=false)]
        public string[] LanguageTopics {
            get {
                return this.languageTopicsField;
            }
            set {
                this.languageTopicsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.naunce.com/NAS")]
    public partial class DragonEngUserSettingsReadOnlyPowerMicIISettings {
        
        private bool restrictClientPowerMicSettingField;
        
        private bool restrictClientPowerMicSettingFieldSpecified;
        
        private bool enableTouchPadField;
        
        private DragonEngUserSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons globalApplicationButtonsField;
        
        private DragonEngUserSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons dictationBoxApplicationButtonsField;
        
        public DragonEngUserSettingsReadOnlyPowerMicIISettings() {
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
        public DragonEngUserSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons GlobalApplicationButtons {
            get {
                return this.globalApplicationButtonsField;
            }
            set {
                this.globalApplicationButtonsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngUserSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons DictationBoxApplicationButtons {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.naunce.com/NAS")]
    public partial class DragonEngUserSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.naunce.com/NAS")]
    public partial class DragonEngUserSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.naunce.com/NAS")]
    public partial class DragonEngUserSettingsReadOnlyHotKeysSettings {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.naunce.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.naunce.com/NAS", IsNullable=false)]
    public partial class DragonEngGroupSettings {
        
        private string dataDistributionLocationField;
        
        private bool doNotAllowRestrictedUsersModifyCmdsField;
        
        private bool disableMacroRecorderCmdsField;
        
        private bool disableAdvancedScriptingCmdsField;
        
        private bool doNotAllowRestrictedUsersModifyCmdsVocabulariesField;
        
        private bool anchorDictationBoxField;
        
        private bool anchorDictationBoxFieldSpecified;
        
        private bool enableMouseMotionCmdsField;
        
        private bool enableRecognitionModeSwitchCmdsField;
        
        private bool enableWebSearchCmdsField;
        
        private bool enableDesktopSearchCmdsField;
        
        private bool enableEmailCalanderCmdsField;
        
        private bool enableCutShortcutCmdsField;
        
        private bool enableDeleteShortcutCmdsField;
        
        private bool enableCopyShortcutCmdsField;
        
        private string leftVariableDeliminaterField;
        
        private string rightVariableDeliminaterField;
        
        private bool enableAutomaticallySelectFirstFieldField;
        
        private bool enableNaturalLanguageCommandsField;
        
        private bool enableNaturalLanguageCommandsFieldSpecified;
        
        private bool enableNaturalLanguageCmdsWordField;
        
        private bool useClipboardForCitrixBasicDictationField;
        
        private bool useClipboardForCitrixBasicDictationFieldSpecified;
        
        private int citrixBasicDictationOptionField;
        
        private bool enableNaturalLanguageCmdsExcelField;
        
        private bool enableNaturalLanguageCmdsPPTField;
        
        private bool enableNaturalLanguageCmdsWPField;
        
        private bool enableFacebookPostCmdsField;
        
        private bool enableFacebookPostCmdsFieldSpecified;
        
        private bool enableTwitterPostCmdsField;
        
        private bool enableTwitterPostCmdsFieldSpecified;
        
        private bool enableSmartPhoneServerField;
        
        private DragonEngGroupSettingsFormatingGeneralRules formatingGeneralRulesField;
        
        private string formatingMedicalRulesField;
        
        private DragonEngGroupSettingsPowerMicIISettings powerMicIISettingsField;
        
        private string languageTopicField;
        
        private bool enableHtmlSupportField;
        
        private bool enableCmdsInHtmlWindowsField;
        
        private bool enableHtmlCustomAPIField;
        
        private bool enableHtmlCustomAPIFieldSpecified;
        
        private bool requireClickSelectLinksField;
        
        private bool requireClickSelectMenusField;
        
        private bool requireClickSelectButtonsField;
        
        private int mouseMovementField;
        
        private bool mouseMovementFieldSpecified;
        
        private bool createBM4ProfilesByDefaultField;
        
        private int uploadDragonLogFileField;
        
        private bool enablePSRField;
        
        private int psrMaxScreenShotsField;
        
        private bool psrShowGuiField;
        
        private int micSleepAfterNMinutesField;
        
        private bool micAsleepOnProfileOpenField;
        
        private DragonEngGroupSettingsHotKeysSettings hotKeysSettingsField;
        
        private byte versionField;
        
        private bool versionFieldSpecified;
        
        public DragonEngGroupSettings() {
            this.doNotAllowRestrictedUsersModifyCmdsField = false;
            this.disableMacroRecorderCmdsField = false;
            this.disableAdvancedScriptingCmdsField = false;
            this.doNotAllowRestrictedUsersModifyCmdsVocabulariesField = false;
            this.enableMouseMotionCmdsField = true;
            this.enableRecognitionModeSwitchCmdsField = true;
            this.enableWebSearchCmdsField = true;
            this.enableDesktopSearchCmdsField = false;
            this.enableEmailCalanderCmdsField = true;
            this.enableCutShortcutCmdsField = false;
            this.enableDeleteShortcutCmdsField = true;
            this.enableCopyShortcutCmdsField = true;
            this.leftVariableDeliminaterField = "[";
            this.rightVariableDeliminaterField = "]";
            this.enableAutomaticallySelectFirstFieldField = true;
            this.enableNaturalLanguageCmdsWordField = true;
            this.citrixBasicDictationOptionField = 0;
            this.enableNaturalLanguageCmdsExcelField = false;
            this.enableNaturalLanguageCmdsPPTField = false;
            this.enableNaturalLanguageCmdsWPField = false;
            this.enableSmartPhoneServerField = true;
            this.enableHtmlSupportField = true;
            this.enableCmdsInHtmlWindowsField = true;
            this.requireClickSelectLinksField = true;
            this.requireClickSelectMenusField = true;
            this.requireClickSelectButtonsField = true;
            this.createBM4ProfilesByDefaultField = false;
            this.uploadDragonLogFileField = 0;
            this.enablePSRField = false;
            this.psrMaxScreenShotsField = 50;
            this.psrShowGuiField = false;
            this.micSleepAfterNMinutesField = 5;
            this.micAsleepOnProfileOpenField = false;
        }
        
        public string DataDistributionLocation {
            get {
                return this.dataDistributionLocationField;
            }
            set {
                this.dataDistributionLocationField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DoNotAllowRestrictedUsersModifyCmds {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsField;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DisableMacroRecorderCmds {
            get {
                return this.disableMacroRecorderCmdsField;
            }
            set {
                this.disableMacroRecorderCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DisableAdvancedScriptingCmds {
            get {
                return this.disableAdvancedScriptingCmdsField;
            }
            set {
                this.disableAdvancedScriptingCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DoNotAllowRestrictedUsersModifyCmdsVocabularies {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsVocabulariesField;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsVocabulariesField = value;
            }
        }
        
        public bool AnchorDictationBox {
            get {
                return this.anchorDictationBoxField;
            }
            set {
                this.anchorDictationBoxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnchorDictationBoxSpecified {
            get {
                return this.anchorDictationBoxFieldSpecified;
            }
            set {
                this.anchorDictationBoxFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableMouseMotionCmds {
            get {
                return this.enableMouseMotionCmdsField;
            }
            set {
                this.enableMouseMotionCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableRecognitionModeSwitchCmds {
            get {
                return this.enableRecognitionModeSwitchCmdsField;
            }
            set {
                this.enableRecognitionModeSwitchCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableWebSearchCmds {
            get {
                return this.enableWebSearchCmdsField;
            }
            set {
                this.enableWebSearchCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnableDesktopSearchCmds {
            get {
                return this.enableDesktopSearchCmdsField;
            }
            set {
                this.enableDesktopSearchCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableEmailCalanderCmds {
            get {
                return this.enableEmailCalanderCmdsField;
            }
            set {
                this.enableEmailCalanderCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnableCutShortcutCmds {
            get {
                return this.enableCutShortcutCmdsField;
            }
            set {
                this.enableCutShortcutCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableDeleteShortcutCmds {
            get {
                return this.enableDeleteShortcutCmdsField;
            }
            set {
                this.enableDeleteShortcutCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableCopyShortcutCmds {
            get {
                return this.enableCopyShortcutCmdsField;
            }
            set {
                this.enableCopyShortcutCmdsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("[")]
        public string LeftVariableDeliminater {
            get {
                return this.leftVariableDeliminaterField;
            }
            set {
                this.leftVariableDeliminaterField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute("]")]
        public string RightVariableDeliminater {
            get {
                return this.rightVariableDeliminaterField;
            }
            set {
                this.rightVariableDeliminaterField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableAutomaticallySelectFirstField {
            get {
                return this.enableAutomaticallySelectFirstFieldField;
            }
            set {
                this.enableAutomaticallySelectFirstFieldField = value;
            }
        }
        
        public bool EnableNaturalLanguageCommands {
            get {
                return this.enableNaturalLanguageCommandsField;
            }
            set {
                this.enableNaturalLanguageCommandsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCommandsSpecified {
            get {
                return this.enableNaturalLanguageCommandsFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCommandsFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableNaturalLanguageCmdsWord {
            get {
                return this.enableNaturalLanguageCmdsWordField;
            }
            set {
                this.enableNaturalLanguageCmdsWordField = value;
            }
        }
        
        public bool UseClipboardForCitrixBasicDictation {
            get {
                return this.useClipboardForCitrixBasicDictationField;
            }
            set {
                this.useClipboardForCitrixBasicDictationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseClipboardForCitrixBasicDictationSpecified {
            get {
                return this.useClipboardForCitrixBasicDictationFieldSpecified;
            }
            set {
                this.useClipboardForCitrixBasicDictationFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int CitrixBasicDictationOption {
            get {
                return this.citrixBasicDictationOptionField;
            }
            set {
                this.citrixBasicDictationOptionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnableNaturalLanguageCmdsExcel {
            get {
                return this.enableNaturalLanguageCmdsExcelField;
            }
            set {
                this.enableNaturalLanguageCmdsExcelField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnableNaturalLanguageCmdsPPT {
            get {
                return this.enableNaturalLanguageCmdsPPTField;
            }
            set {
                this.enableNaturalLanguageCmdsPPTField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnableNaturalLanguageCmdsWP {
            get {
                return this.enableNaturalLanguageCmdsWPField;
            }
            set {
                this.enableNaturalLanguageCmdsWPField = value;
            }
        }
        
        public bool EnableFacebookPostCmds {
            get {
                return this.enableFacebookPostCmdsField;
            }
            set {
                this.enableFacebookPostCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableFacebookPostCmdsSpecified {
            get {
                return this.enableFacebookPostCmdsFieldSpecified;
            }
            set {
                this.enableFacebookPostCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableTwitterPostCmds {
            get {
                return this.enableTwitterPostCmdsField;
            }
            set {
                this.enableTwitterPostCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableTwitterPostCmdsSpecified {
            get {
                return this.enableTwitterPostCmdsFieldSpecified;
            }
            set {
                this.enableTwitterPostCmdsFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableSmartPhoneServer {
            get {
                return this.enableSmartPhoneServerField;
            }
            set {
                this.enableSmartPhoneServerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngGroupSettingsFormatingGeneralRules FormatingGeneralRules {
            get {
                return this.formatingGeneralRulesField;
            }
            set {
                this.formatingGeneralRulesField = value;
            }
        }
        
        public string FormatingMedicalRules {
            get {
                return this.formatingMedicalRulesField;
            }
            set {
                this.formatingMedicalRulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngGroupSettingsPowerMicIISettings PowerMicIISettings {
            get {
                return this.powerMicIISettingsField;
            }
            set {
                this.powerMicIISettingsField = value;
            }
        }
        
        public string LanguageTopic {
            get {
                return this.languageTopicField;
            }
            set {
                this.languageTopicField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableHtmlSupport {
            get {
                return this.enableHtmlSupportField;
            }
            set {
                this.enableHtmlSupportField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableCmdsInHtmlWindows {
            get {
                return this.enableCmdsInHtmlWindowsField;
            }
            set {
                this.enableCmdsInHtmlWindowsField = value;
            }
        }
        
        public bool EnableHtmlCustomAPI {
            get {
                return this.enableHtmlCustomAPIField;
            }
            set {
                this.enableHtmlCustomAPIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableHtmlCustomAPISpecified {
            get {
                return this.enableHtmlCustomAPIFieldSpecified;
            }
            set {
                this.enableHtmlCustomAPIFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool RequireClickSelectLinks {
            get {
                return this.requireClickSelectLinksField;
            }
            set {
                this.requireClickSelectLinksField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool RequireClickSelectMenus {
            get {
                return this.requireClickSelectMenusField;
            }
            set {
                this.requireClickSelectMenusField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool RequireClickSelectButtons {
            get {
                return this.requireClickSelectButtonsField;
            }
            set {
                this.requireClickSelectButtonsField = value;
            }
        }
        
        public int MouseMovement {
            get {
                return this.mouseMovementField;
            }
            set {
                this.mouseMovementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MouseMovementSpecified {
            get {
                return this.mouseMovementFieldSpecified;
            }
            set {
                this.mouseMovementFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CreateBM4ProfilesByDefault {
            get {
                return this.createBM4ProfilesByDefaultField;
            }
            set {
                this.createBM4ProfilesByDefaultField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int UploadDragonLogFile {
            get {
                return this.uploadDragonLogFileField;
            }
            set {
                this.uploadDragonLogFileField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnablePSR {
            get {
                return this.enablePSRField;
            }
            set {
                this.enablePSRField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(50)]
        public int PsrMaxScreenShots {
            get {
                return this.psrMaxScreenShotsField;
            }
            set {
                this.psrMaxScreenShotsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PsrShowGui {
            get {
                return this.psrShowGuiField;
            }
            set {
                this.psrShowGuiField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(5)]
        public int MicSleepAfterNMinutes {
            get {
                return this.micSleepAfterNMinutesField;
            }
            set {
                this.micSleepAfterNMinutesField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool MicAsleepOnProfileOpen {
            get {
                return this.micAsleepOnProfileOpenField;
            }
            set {
                this.micAsleepOnProfileOpenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngGroupSettingsHotKeysSettings HotKeysSettings {
            get {
                return this.hotKeysSettingsField;
            }
            set {
                this.hotKeysSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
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
