namespace nasservices {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.caltevan.com/NAS", IsNullable=false)]
    public class DragonGroupSettings {
        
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
        
        private bool useClipboardForCitrixBasicDictationField;
        
        private bool useClipboardForCitrixBasicDictationFieldSpecified;
        
        private int citrixBasicDictationOptionField;
        
        private bool enableNaturalLanguageCommandsField;
        
        private bool enableNaturalLanguageCommandsFieldSpecified;
        
        private bool enableNaturalLanguageCmdsWordField;
        
        private bool enableNaturalLanguageCmdsExcelField;
        
        private bool enableNaturalLanguageCmdsPPTField;
        
        private bool enableNaturalLanguageCmdsWPField;
        
        private bool enableFacebookPostCmdsField;
        
        private bool enableFacebookPostCmdsFieldSpecified;
        
        private bool enableTwitterPostCmdsField;
        
        private bool enableTwitterPostCmdsFieldSpecified;
        
        private bool enableSmartPhoneServerField;
        
        private DragonGroupSettingsFormatingGeneralRules formatingGeneralRulesField;
        
        private string formatingMedicalRulesField;
        
        private DragonGroupSettingsPowerMicIISettings powerMicIISettingsField;
        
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
        
        private DragonGroupSettingsHotKeysSettings hotKeysSettingsField;
        
        private byte versionField;
        
        private bool versionFieldSpecified;
        
        public DragonGroupSettings() {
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
            this.citrixBasicDictationOptionField = 0;
            this.enableNaturalLanguageCmdsWordField = true;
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
        public DragonGroupSettingsFormatingGeneralRules FormatingGeneralRules {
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
        public DragonGroupSettingsPowerMicIISettings PowerMicIISettings {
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
        public DragonGroupSettingsHotKeysSettings HotKeysSettings {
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
