namespace nasservices {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.vendor.example/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.vendor.example/NAS", IsNullable=false)]
    public class DragonUserSettings {

        private bool? anchorDictationBoxField;

        private bool anchorDictationBoxFieldSpecified;

        private bool? enableHtmlSupportField;

        private bool enableHtmlSupportFieldSpecified;

        private bool? enableCmdsInHtmlWindowsField;

        private bool enableCmdsInHtmlWindowsFieldSpecified;

        private bool? enableHtmlCustomAPIField;

        private bool enableHtmlCustomAPIFieldSpecified;

        private bool? enableRecognitionModeSwitchCmdsField;

        private bool? enableWebSearchCmdsField;

        private bool? enableDesktopSearchCmdsField;

        private bool? enableEmailCalanderCmdsField;

        private bool? enableCutShortcutCmdsField;

        private bool? enableDeleteShortcutCmdsField;

        private bool? enableCopyShortcutCmdsField;

        private bool? enableMouseMotionCmdsField;

        private int? mouseMovementField;

        private bool mouseMovementFieldSpecified;

        private string leftVariableDeliminaterField;
        private string rightVariableDeliminaterField;

        private bool? enableAutomaticallySelectFirstFieldField;

        private bool enableAutomaticallySelectFirstFieldFieldSpecified;

        private bool? useClipboardForCitrixBasicDictationField;

        private bool useClipboardForCitrixBasicDictationFieldSpecified;

        private int? citrixBasicDictationOptionField;
        
        private bool citrixBasicDictationOptionFieldSpecified;

        private bool? enableNaturalLanguageCommandsField;

        private bool enableNaturalLanguageCommandsFieldSpecified;

        private bool? enableNaturalLanguageCmdsWordField;

        private bool? enableNaturalLanguageCmdsExcelField;

        private bool? enableNaturalLanguageCmdsPPTField;

        private bool? enableNaturalLanguageCmdsWPField;

        private bool? enableFacebookPostCmdsField;

        private bool? enableTwitterPostCmdsField;

        private int? uploadDragonLogFileField;

        private bool uploadDragonLogFileFieldSpecified;

        private bool? enablePSRField;

        private bool enablePSRFieldSpecified;

        private int? psrMaxScreenShotsField;

        private bool psrMaxScreenShotsFieldSpecified;

        private bool? psrShowGuiField;

        private bool psrShowGuiFieldSpecified;

        private DragonUserSettingsFormatingGeneralRules formatingGeneralRulesField;

        private string formatingMedicalRulesField;

        private DragonUserSettingsUserProfile userProfileField;

        private DragonUserSettingsReadOnlyPowerMicIISettings readOnlyPowerMicIISettingsField;

        private bool? roamingUserSaveAcousticsField;

        private bool roamingUserSaveAcousticsFieldSpecified;

        private int? autoLogoutUserSecsField;

        private bool autoLogoutUserSecsFieldSpecified;

        private bool? saveUserProfileUponAutoLogoutField;

        private bool saveUserProfileUponAutoLogoutFieldSpecified;

        private bool? removeLocalCacheAfterUsageField;

        private bool removeLocalCacheAfterUsageFieldSpecified;

        private bool? requireClickSelectLinksField;

        private bool requireClickSelectLinksFieldSpecified;

        private bool? requireClickSelectMenusField;

        private bool requireClickSelectMenusFieldSpecified;

        private bool? requireClickSelectButtonsField;

        private bool requireClickSelectButtonsFieldSpecified;

        private int? micSleepAfterNMinutesField;

        private bool micSleepAfterNMinutesFieldSpecified;

        private bool? micAsleepOnProfileOpenField;

        private bool micAsleepOnProfileOpenFieldSpecified;

        private DragonUserSettingsReadOnlyHotKeysSettings readOnlyHotKeysSettingsField;

        private byte versionField;

        private bool versionFieldSpecified;

        public DragonUserSettings() {
            this.enableRecognitionModeSwitchCmdsField = true;
            this.enableWebSearchCmdsField = true;
            this.enableDesktopSearchCmdsField = false;
            this.enableEmailCalanderCmdsField = true;
            this.enableCutShortcutCmdsField = false;
            this.enableDeleteShortcutCmdsField = true;
            this.enableCopyShortcutCmdsField = true;
            this.enableMouseMotionCmdsField = true;
            this.enableNaturalLanguageCmdsWordField = true;
            this.enableNaturalLanguageCmdsExcelField = false;
            this.enableNaturalLanguageCmdsPPTField = false;
            this.enableNaturalLanguageCmdsWPField = false;
            this.enableFacebookPostCmdsField = true;
            this.enableTwitterPostCmdsField = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? AnchorDictationBox {
            get {
                return this.anchorDictationBoxField;
            }
            set {
                this.anchorDictationBoxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AnchorDictationBoxSpecified {
            get {
                return this.anchorDictationBoxFieldSpecified;
            }
            set {
                this.anchorDictationBoxFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnableHtmlSupport {
            get {
                return this.enableHtmlSupportField;
            }
            set {
                this.enableHtmlSupportField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableHtmlSupportSpecified {
            get {
                return this.enableHtmlSupportFieldSpecified;
            }
            set {
                this.enableHtmlSupportFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnableCmdsInHtmlWindows {
            get {
                return this.enableCmdsInHtmlWindowsField;
            }
            set {
                this.enableCmdsInHtmlWindowsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCmdsInHtmlWindowsSpecified {
            get {
                return this.enableCmdsInHtmlWindowsFieldSpecified;
            }
            set {
                this.enableCmdsInHtmlWindowsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnableHtmlCustomAPI {
            get {
                return this.enableHtmlCustomAPIField;
            }
            set {
                this.enableHtmlCustomAPIField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableHtmlCustomAPISpecified {
            get {
                return this.enableHtmlCustomAPIFieldSpecified;
            }
            set {
                this.enableHtmlCustomAPIFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableRecognitionModeSwitchCmds {
            get {
                return this.enableRecognitionModeSwitchCmdsField;
            }
            set {
                this.enableRecognitionModeSwitchCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableWebSearchCmds {
            get {
                return this.enableWebSearchCmdsField;
            }
            set {
                this.enableWebSearchCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool? EnableDesktopSearchCmds {
            get {
                return this.enableDesktopSearchCmdsField;
            }
            set {
                this.enableDesktopSearchCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableEmailCalanderCmds {
            get {
                return this.enableEmailCalanderCmdsField;
            }
            set {
                this.enableEmailCalanderCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool? EnableCutShortcutCmds {
            get {
                return this.enableCutShortcutCmdsField;
            }
            set {
                this.enableCutShortcutCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableDeleteShortcutCmds {
            get {
                return this.enableDeleteShortcutCmdsField;
            }
            set {
                this.enableDeleteShortcutCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableCopyShortcutCmds {
            get {
                return this.enableCopyShortcutCmdsField;
            }
            set {
                this.enableCopyShortcutCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableMouseMotionCmds {
            get {
                return this.enableMouseMotionCmdsField;
            }
            set {
                this.enableMouseMotionCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? MouseMovement {
            get {
                return this.mouseMovementField;
            }
            set {
                this.mouseMovementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MouseMovementSpecified {
            get {
                return this.mouseMovementFieldSpecified;
            }
            set {
                this.mouseMovementFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string LeftVariableDeliminater {
            get {
                return this.leftVariableDeliminaterField;
            }
            set {
                this.leftVariableDeliminaterField = value;
            }
        }

        /// <remarks/>
        public string RightVariableDeliminater {
            get {
                return this.rightVariableDeliminaterField;
            }
            set {
                this.rightVariableDeliminaterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnableAutomaticallySelectFirstField {
            get {
                return this.enableAutomaticallySelectFirstFieldField;
            }
            set {
                this.enableAutomaticallySelectFirstFieldField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableAutomaticallySelectFirstFieldSpecified {
            get {
                return this.enableAutomaticallySelectFirstFieldFieldSpecified;
            }
            set {
                this.enableAutomaticallySelectFirstFieldFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? UseClipboardForCitrixBasicDictation {
            get {
                return this.useClipboardForCitrixBasicDictationField;
            }
            set {
                this.useClipboardForCitrixBasicDictationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseClipboardForCitrixBasicDictationSpecified {
            get {
                return this.useClipboardForCitrixBasicDictationFieldSpecified;
            }
            set {
                this.useClipboardForCitrixBasicDictationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? CitrixBasicDictationOption {
            get {
                return this.citrixBasicDictationOptionField;
            }
            set {
                this.citrixBasicDictationOptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CitrixBasicDictationOptionSpecified {
            get {
                return this.citrixBasicDictationOptionFieldSpecified;
            }
            set {
                this.citrixBasicDictationOptionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnableNaturalLanguageCommands {
            get {
                return this.enableNaturalLanguageCommandsField;
            }
            set {
                this.enableNaturalLanguageCommandsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCommandsSpecified {
            get {
                return this.enableNaturalLanguageCommandsFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCommandsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableNaturalLanguageCmdsWord {
            get {
                return this.enableNaturalLanguageCmdsWordField;
            }
            set {
                this.enableNaturalLanguageCmdsWordField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool? EnableNaturalLanguageCmdsExcel {
            get {
                return this.enableNaturalLanguageCmdsExcelField;
            }
            set {
                this.enableNaturalLanguageCmdsExcelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool? EnableNaturalLanguageCmdsPPT {
            get {
                return this.enableNaturalLanguageCmdsPPTField;
            }
            set {
                this.enableNaturalLanguageCmdsPPTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool? EnableNaturalLanguageCmdsWP {
            get {
                return this.enableNaturalLanguageCmdsWPField;
            }
            set {
                this.enableNaturalLanguageCmdsWPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableFacebookPostCmds {
            get {
                return this.enableFacebookPostCmdsField;
            }
            set {
                this.enableFacebookPostCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool? EnableTwitterPostCmds {
            get {
                return this.enableTwitterPostCmdsField;
            }
            set {
                this.enableTwitterPostCmdsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? UploadDragonLogFile {
            get {
                return this.uploadDragonLogFileField;
            }
            set {
                this.uploadDragonLogFileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UploadDragonLogFileSpecified {
            get {
                return this.uploadDragonLogFileFieldSpecified;
            }
            set {
                this.uploadDragonLogFileFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? EnablePSR {
            get {
                return this.enablePSRField;
            }
            set {
                this.enablePSRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnablePSRSpecified {
            get {
                return this.enablePSRFieldSpecified;
            }
            set {
                this.enablePSRFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? PsrMaxScreenShots {
            get {
                return this.psrMaxScreenShotsField;
            }
            set {
                this.psrMaxScreenShotsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PsrMaxScreenShotsSpecified {
            get {
                return this.psrMaxScreenShotsFieldSpecified;
            }
            set {
                this.psrMaxScreenShotsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? PsrShowGui {
            get {
                return this.psrShowGuiField;
            }
            set {
                this.psrShowGuiField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PsrShowGuiSpecified {
            get {
                return this.psrShowGuiFieldSpecified;
            }
            set {
                this.psrShowGuiFieldSpecified = value;
            }
        }

        /// <remarks/>
        public DragonUserSettingsFormatingGeneralRules FormatingGeneralRules {
            get {
                return this.formatingGeneralRulesField;
            }
            set {
                this.formatingGeneralRulesField = value;
            }
        }

        /// <remarks/>
        public string FormatingMedicalRules {
            get {
                return this.formatingMedicalRulesField;
            }
            set {
                this.formatingMedicalRulesField = value;
            }
        }

        /// <remarks/>
        public DragonUserSettingsUserProfile UserProfile {
            get {
                return this.userProfileField;
            }
            set {
                this.userProfileField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonUserSettingsReadOnlyPowerMicIISettings ReadOnlyPowerMicIISettings {
            get {
                return this.readOnlyPowerMicIISettingsField;
            }
            set {
                this.readOnlyPowerMicIISettingsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? RoamingUserSaveAcoustics {
            get {
                return this.roamingUserSaveAcousticsField;
            }
            set {
                this.roamingUserSaveAcousticsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoamingUserSaveAcousticsSpecified {
            get {
                return this.roamingUserSaveAcousticsFieldSpecified;
            }
            set {
                this.roamingUserSaveAcousticsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? AutoLogoutUserSecs {
            get {
                return this.autoLogoutUserSecsField;
            }
            set {
                this.autoLogoutUserSecsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoLogoutUserSecsSpecified {
            get {
                return this.autoLogoutUserSecsFieldSpecified;
            }
            set {
                this.autoLogoutUserSecsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? SaveUserProfileUponAutoLogout {
            get {
                return this.saveUserProfileUponAutoLogoutField;
            }
            set {
                this.saveUserProfileUponAutoLogoutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SaveUserProfileUponAutoLogoutSpecified {
            get {
                return this.saveUserProfileUponAutoLogoutFieldSpecified;
            }
            set {
                this.saveUserProfileUponAutoLogoutFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? RemoveLocalCacheAfterUsage {
            get {
                return this.removeLocalCacheAfterUsageField;
            }
            set {
                this.removeLocalCacheAfterUsageField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoveLocalCacheAfterUsageSpecified {
            get {
                return this.removeLocalCacheAfterUsageFieldSpecified;
            }
            set {
                this.removeLocalCacheAfterUsageFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? RequireClickSelectLinks {
            get {
                return this.requireClickSelectLinksField;
            }
            set {
                this.requireClickSelectLinksField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequireClickSelectLinksSpecified {
            get {
                return this.requireClickSelectLinksFieldSpecified;
            }
            set {
                this.requireClickSelectLinksFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? RequireClickSelectMenus {
            get {
                return this.requireClickSelectMenusField;
            }
            set {
                this.requireClickSelectMenusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequireClickSelectMenusSpecified {
            get {
                return this.requireClickSelectMenusFieldSpecified;
            }
            set {
                this.requireClickSelectMenusFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? RequireClickSelectButtons {
            get {
                return this.requireClickSelectButtonsField;
            }
            set {
                this.requireClickSelectButtonsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequireClickSelectButtonsSpecified {
            get {
                return this.requireClickSelectButtonsFieldSpecified;
            }
            set {
                this.requireClickSelectButtonsFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? MicSleepAfterNMinutes {
            get {
                return this.micSleepAfterNMinutesField;
            }
            set {
                this.micSleepAfterNMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MicSleepAfterNMinutesSpecified {
            get {
                return this.micSleepAfterNMinutesFieldSpecified;
            }
            set {
                this.micSleepAfterNMinutesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public bool? MicAsleepOnProfileOpen {
            get {
                return this.micAsleepOnProfileOpenField;
            }
            set {
                this.micAsleepOnProfileOpenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MicAsleepOnProfileOpenSpecified {
            get {
                return this.micAsleepOnProfileOpenFieldSpecified;
            }
            set {
                this.micAsleepOnProfileOpenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonUserSettingsReadOnlyHotKeysSettings ReadOnlyHotKeysSettings {
            get {
                return this.readOnlyHotKeysSettingsField;
            }
            set {
                this.readOnlyHotKeysSettingsField = value;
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
