namespace nasservices {
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.caltevan.com/NAS", IsNullable=false)]
    public class DragonEngAllSettings {
        private bool encryptPatientInfoField;
        private bool encryptPatientInfoFieldSpecified;
        private int statisticsIntervalField;
        private bool statisticsIntervalFieldSpecified;
        private int maxTextGraphicsSizeField;
        private bool maxTextGraphicsSizeFieldSpecified;
        private DragonEngAllSettingsRoamingUserDirectory roamingUserDirectoryField;
        private bool doNotAllowSavedCredentialsField;
        private bool synchronizeCustomWordsImmediatelyField;
        private string phoneticAlphabetFileContentField;
        private string localCacheDirectoryField;
        private bool allowDisconnectedModeField;
        private bool allowDisconnectedModeFieldSpecified;
        private bool allowOfflineModeField;
        private bool autoSwitchToTrayIconModeField;
        private bool mergeVocDeltaWhenFullField;
        private bool mergeVocDeltaWhenFullFieldSpecified;
        private bool accessNetworkOnOpenCloseOnlyField;
        private bool accessNetworkOnOpenCloseOnlyFieldSpecified;
        private bool askBeforeBreakingLockField;
        private bool askBeforeBreakingLockFieldSpecified;
        private bool setAudioLevelsEachMachineField;
        private bool setAudioLevelsEachMachineFieldSpecified;
        private bool saveAcousticInformationField;
        private bool saveAcousticInformationFieldSpecified;
        private bool copyDragonLogToNetworkField;
        private bool copyDragonLogToNetworkFieldSpecified;
        private bool copyAcousticInfoToNetworkField;
        private bool copyAcousticInfoToNetworkFieldSpecified;
        private bool conserveArchiveField;
        private bool conserveArchiveFieldSpecified;
        private uint diskSpaceForNetworkArchiveMBField;
        private bool diskSpaceForNetworkArchiveMBFieldSpecified;
        private bool storeCorrectionInArchiveField;
        private bool storeCorrectionInArchiveFieldSpecified;
        private ushort storeCorrectionArchiveSizeMinutesField;
        private bool storeCorrectionArchiveSizeMinutesFieldSpecified;
        private uint diskSpaceForPlaybackMBField;
        private bool createUsabilityLogField;
        private bool createUsabilityLogFieldSpecified;
        private bool enableHtmlSupportField;
        private bool enableHtmlSupportFieldSpecified;
        private bool enableCmdsInHtmlWindowsField;
        private bool enableCmdsInHtmlWindowsFieldSpecified;
        private bool enableHtmlCustomAPIField;
        private bool enableHtmlCustomAPIFieldSpecified;
        private string dataDistributionLocationField;
        private bool doNotAllowRestrictedUsersModifyCmdsField;
        private bool doNotAllowRestrictedUsersModifyCmdsFieldSpecified;
        private bool disableMacroRecorderCmdsField;
        private bool disableMacroRecorderCmdsFieldSpecified;
        private bool disableAdvancedScriptingCmdsField;
        private bool disableAdvancedScriptingCmdsFieldSpecified;
        private bool doNotAllowRestrictedUsersModifyCmdsVocabulariesField;
        private bool doNotAllowRestrictedUsersModifyCmdsVocabulariesFieldSpecified;
        private bool anchorDictationBoxField;
        private bool anchorDictationBoxFieldSpecified;
        private bool enableMouseMotionCmdsField;
        private bool enableMouseMotionCmdsFieldSpecified;
        private bool enableRecognitionModeSwitchCmdsField;
        private bool enableRecognitionModeSwitchCmdsFieldSpecified;
        private bool enableWebSearchCmdsField;
        private bool enableWebSearchCmdsFieldSpecified;
        private bool enableDesktopSearchCmdsField;
        private bool enableDesktopSearchCmdsFieldSpecified;
        private bool enableEmailCalanderCmdsField;
        private bool enableEmailCalanderCmdsFieldSpecified;
        private bool enableCutShortcutCmdsField;
        private bool enableCutShortcutCmdsFieldSpecified;
        private bool enableDeleteShortcutCmdsField;
        private bool enableDeleteShortcutCmdsFieldSpecified;
        private bool enableCopyShortcutCmdsField;
        private bool enableCopyShortcutCmdsFieldSpecified;
        private string leftVariableDeliminaterField;
        private string rightVariableDeliminaterField;
        private bool enableAutomaticallySelectFirstFieldField;
        private bool useClipboardForCitrixBasicDictationField;
        private bool useClipboardForCitrixBasicDictationFieldSpecified;
        private int citrixBasicDictationOptionField;
        private bool enableNaturalLanguageCommandsField;
        private bool enableNaturalLanguageCommandsFieldSpecified;
        private bool enableNaturalLanguageCmdsWordField;
        private bool enableNaturalLanguageCmdsWordFieldSpecified;
        private bool enableNaturalLanguageCmdsExcelField;
        private bool enableNaturalLanguageCmdsExcelFieldSpecified;
        private bool enableNaturalLanguageCmdsPPTField;
        private bool enableNaturalLanguageCmdsPPTFieldSpecified;
        private bool enableNaturalLanguageCmdsWPField;
        private bool enableNaturalLanguageCmdsWPFieldSpecified;
        private bool enableFacebookPostCmdsField;
        private bool enableTwitterPostCmdsField;
        private bool enableSmartPhoneServerField;
        private bool enableBackgroundProfileSaveField;
        private bool saveCustomWordsAndAutoTextToNMSField;
        private int uploadDragonLogFileField;
        private bool enablePSRField;
        private int psrMaxScreenShotsField;
        private bool psrShowGuiField;
        private int saveDictationWithDocumentField;
        private uint autoBackupProfileEveryNSavesField;
        private bool doNotBackupProfileField;
        private bool doNotBackupProfileFieldSpecified;
        private bool enableRoamingUserField;
        private bool mergeVocDeltaField;
        private bool promptBeforeNetworkSaveField;
        private bool disableCmdChanges4RestrictedUsersField;
        private bool noDictationField;
        private DragonEngAllSettingsFormatingGeneralRules formatingGeneralRulesField;
        private string formatingMedicalRulesField;
        private DragonEngAllSettingsUserProfile userProfileField;
        private DragonEngAllSettingsPowerMicIISettings powerMicIISettingsField;
        private DragonEngAllSettingsReadOnlyPowerMicIISettings readOnlyPowerMicIISettingsField;
        private bool roamingUserSaveAcousticsField;
        private bool roamingUserSaveAcousticsFieldSpecified;
        private int autoLogoutUserSecsField;
        private bool autoLogoutUserSecsFieldSpecified;
        private bool saveUserProfileUponAutoLogoutField;
        private bool saveUserProfileUponAutoLogoutFieldSpecified;
        private bool removeLocalCacheAfterUsageField;
        private bool removeLocalCacheAfterUsageFieldSpecified;
        private int displayInactivityLogoutMinsField;
        private bool displayInactivityLogoutMinsFieldSpecified;
        private string insertTextGraphicCmdField;
        private bool disableAutoDictationSwitchField;
        private bool disableAutoDictationSwitchFieldSpecified;
        private bool vSyncSelectSaySupportField;
        private bool vSyncSelectSaySupportFieldSpecified;
        private bool requireClickSelectLinksField;
        private bool requireClickSelectLinksFieldSpecified;
        private bool requireClickSelectMenusField;
        private bool requireClickSelectMenusFieldSpecified;
        private bool requireClickSelectButtonsField;
        private bool requireClickSelectButtonsFieldSpecified;
        private int mouseMovementField;
        private bool mouseMovementFieldSpecified;
        private bool disableBestMatchCoreMismatchWarningField;
        private bool disableBestMatchCoreMismatchWarningFieldSpecified;
        private bool createBM4ProfilesByDefaultField;
        private int micSleepAfterNMinutesField;
        private bool micSleepAfterNMinutesFieldSpecified;
        private bool micAsleepOnProfileOpenField;
        private bool micAsleepOnProfileOpenFieldSpecified;
        private DragonEngAllSettingsHotKeysSettings hotKeysSettingsField;
        private DragonEngAllSettingsReadOnlyHotKeysSettings readOnlyHotKeysSettingsField;
        private byte versionField;
        private bool versionFieldSpecified;
        public DragonEngAllSettings() {
            this.doNotAllowSavedCredentialsField = false;
            this.synchronizeCustomWordsImmediatelyField = false;
            this.allowOfflineModeField = true;
            this.autoSwitchToTrayIconModeField = false;
            this.diskSpaceForPlaybackMBField = 40U;
            this.enableAutomaticallySelectFirstFieldField = true;
            this.citrixBasicDictationOptionField = 0;
            this.enableFacebookPostCmdsField = true;
            this.enableTwitterPostCmdsField = true;
            this.enableSmartPhoneServerField = true;
            this.enableBackgroundProfileSaveField = true;
            this.saveCustomWordsAndAutoTextToNMSField = true;
            this.uploadDragonLogFileField = 0;
            this.enablePSRField = false;
            this.psrMaxScreenShotsField = 50;
            this.psrShowGuiField = false;
            this.saveDictationWithDocumentField = 2;
            this.autoBackupProfileEveryNSavesField = 5U;
            this.enableRoamingUserField = false;
            this.mergeVocDeltaField = true;
            this.promptBeforeNetworkSaveField = false;
            this.disableCmdChanges4RestrictedUsersField = false;
            this.noDictationField = false;
            this.createBM4ProfilesByDefaultField = false;
        }
        /// <remarks/>
        public bool EncryptPatientInfo {
            get {
                return this.encryptPatientInfoField;
            }
            set {
                this.encryptPatientInfoField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptPatientInfoSpecified {
            get {
                return this.encryptPatientInfoFieldSpecified;
            }
            set {
                this.encryptPatientInfoFieldSpecified = value;
            }
        }
        /// <remarks/>
        public int StatisticsInterval {
            get {
                return this.statisticsIntervalField;
            }
            set {
                this.statisticsIntervalField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatisticsIntervalSpecified {
            get {
                return this.statisticsIntervalFieldSpecified;
            }
            set {
                this.statisticsIntervalFieldSpecified = value;
            }
        }
        /// <remarks/>
        public int MaxTextGraphicsSize {
            get {
                return this.maxTextGraphicsSizeField;
            }
            set {
                this.maxTextGraphicsSizeField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxTextGraphicsSizeSpecified {
            get {
                return this.maxTextGraphicsSizeFieldSpecified;
            }
            set {
                this.maxTextGraphicsSizeFieldSpecified = value;
            }
        }
        /// <remarks/>
        public DragonEngAllSettingsRoamingUserDirectory RoamingUserDirectory {
            get {
                return this.roamingUserDirectoryField;
            }
            set {
                this.roamingUserDirectoryField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DoNotAllowSavedCredentials {
            get {
                return this.doNotAllowSavedCredentialsField;
            }
            set {
                this.doNotAllowSavedCredentialsField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SynchronizeCustomWordsImmediately {
            get {
                return this.synchronizeCustomWordsImmediatelyField;
            }
            set {
                this.synchronizeCustomWordsImmediatelyField = value;
            }
        }
        /// <remarks/>
        public string PhoneticAlphabetFileContent {
            get {
                return this.phoneticAlphabetFileContentField;
            }
            set {
                this.phoneticAlphabetFileContentField = value;
            }
        }
        /// <remarks/>
        public string LocalCacheDirectory {
            get {
                return this.localCacheDirectoryField;
            }
            set {
                this.localCacheDirectoryField = value;
            }
        }
        /// <remarks/>
        public bool AllowDisconnectedMode {
            get {
                return this.allowDisconnectedModeField;
            }
            set {
                this.allowDisconnectedModeField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowDisconnectedModeSpecified {
            get {
                return this.allowDisconnectedModeFieldSpecified;
            }
            set {
                this.allowDisconnectedModeFieldSpecified = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool AllowOfflineMode {
            get {
                return this.allowOfflineModeField;
            }
            set {
                this.allowOfflineModeField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AutoSwitchToTrayIconMode {
            get {
                return this.autoSwitchToTrayIconModeField;
            }
            set {
                this.autoSwitchToTrayIconModeField = value;
            }
        }
        /// <remarks/>
        public bool MergeVocDeltaWhenFull {
            get {
                return this.mergeVocDeltaWhenFullField;
            }
            set {
                this.mergeVocDeltaWhenFullField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MergeVocDeltaWhenFullSpecified {
            get {
                return this.mergeVocDeltaWhenFullFieldSpecified;
            }
            set {
                this.mergeVocDeltaWhenFullFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool AccessNetworkOnOpenCloseOnly {
            get {
                return this.accessNetworkOnOpenCloseOnlyField;
            }
            set {
                this.accessNetworkOnOpenCloseOnlyField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessNetworkOnOpenCloseOnlySpecified {
            get {
                return this.accessNetworkOnOpenCloseOnlyFieldSpecified;
            }
            set {
                this.accessNetworkOnOpenCloseOnlyFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool AskBeforeBreakingLock {
            get {
                return this.askBeforeBreakingLockField;
            }
            set {
                this.askBeforeBreakingLockField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AskBeforeBreakingLockSpecified {
            get {
                return this.askBeforeBreakingLockFieldSpecified;
            }
            set {
                this.askBeforeBreakingLockFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool SetAudioLevelsEachMachine {
            get {
                return this.setAudioLevelsEachMachineField;
            }
            set {
                this.setAudioLevelsEachMachineField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SetAudioLevelsEachMachineSpecified {
            get {
                return this.setAudioLevelsEachMachineFieldSpecified;
            }
            set {
                this.setAudioLevelsEachMachineFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool SaveAcousticInformation {
            get {
                return this.saveAcousticInformationField;
            }
            set {
                this.saveAcousticInformationField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SaveAcousticInformationSpecified {
            get {
                return this.saveAcousticInformationFieldSpecified;
            }
            set {
                this.saveAcousticInformationFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool CopyDragonLogToNetwork {
            get {
                return this.copyDragonLogToNetworkField;
            }
            set {
                this.copyDragonLogToNetworkField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyDragonLogToNetworkSpecified {
            get {
                return this.copyDragonLogToNetworkFieldSpecified;
            }
            set {
                this.copyDragonLogToNetworkFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool CopyAcousticInfoToNetwork {
            get {
                return this.copyAcousticInfoToNetworkField;
            }
            set {
                this.copyAcousticInfoToNetworkField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyAcousticInfoToNetworkSpecified {
            get {
                return this.copyAcousticInfoToNetworkFieldSpecified;
            }
            set {
                this.copyAcousticInfoToNetworkFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool ConserveArchive {
            get {
                return this.conserveArchiveField;
            }
            set {
                this.conserveArchiveField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConserveArchiveSpecified {
            get {
                return this.conserveArchiveFieldSpecified;
            }
            set {
                this.conserveArchiveFieldSpecified = value;
            }
        }
        /// <remarks/>
        public uint DiskSpaceForNetworkArchiveMB {
            get {
                return this.diskSpaceForNetworkArchiveMBField;
            }
            set {
                this.diskSpaceForNetworkArchiveMBField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiskSpaceForNetworkArchiveMBSpecified {
            get {
                return this.diskSpaceForNetworkArchiveMBFieldSpecified;
            }
            set {
                this.diskSpaceForNetworkArchiveMBFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool StoreCorrectionInArchive {
            get {
                return this.storeCorrectionInArchiveField;
            }
            set {
                this.storeCorrectionInArchiveField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoreCorrectionInArchiveSpecified {
            get {
                return this.storeCorrectionInArchiveFieldSpecified;
            }
            set {
                this.storeCorrectionInArchiveFieldSpecified = value;
            }
        }
        /// <remarks/>
        public ushort StoreCorrectionArchiveSizeMinutes {
            get {
                return this.storeCorrectionArchiveSizeMinutesField;
            }
            set {
                this.storeCorrectionArchiveSizeMinutesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoreCorrectionArchiveSizeMinutesSpecified {
            get {
                return this.storeCorrectionArchiveSizeMinutesFieldSpecified;
            }
            set {
                this.storeCorrectionArchiveSizeMinutesFieldSpecified = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(((uint)(40U)))]
        public uint DiskSpaceForPlaybackMB {
            get {
                return this.diskSpaceForPlaybackMBField;
            }
            set {
                this.diskSpaceForPlaybackMBField = value;
            }
        }
        /// <remarks/>
        public bool CreateUsabilityLog {
            get {
                return this.createUsabilityLogField;
            }
            set {
                this.createUsabilityLogField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateUsabilityLogSpecified {
            get {
                return this.createUsabilityLogFieldSpecified;
            }
            set {
                this.createUsabilityLogFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableHtmlSupport {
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
        public bool EnableCmdsInHtmlWindows {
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
        public bool EnableHtmlCustomAPI {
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
        public string DataDistributionLocation {
            get {
                return this.dataDistributionLocationField;
            }
            set {
                this.dataDistributionLocationField = value;
            }
        }
        /// <remarks/>
        public bool DoNotAllowRestrictedUsersModifyCmds {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsField;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoNotAllowRestrictedUsersModifyCmdsSpecified {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsFieldSpecified;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool DisableMacroRecorderCmds {
            get {
                return this.disableMacroRecorderCmdsField;
            }
            set {
                this.disableMacroRecorderCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableMacroRecorderCmdsSpecified {
            get {
                return this.disableMacroRecorderCmdsFieldSpecified;
            }
            set {
                this.disableMacroRecorderCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool DisableAdvancedScriptingCmds {
            get {
                return this.disableAdvancedScriptingCmdsField;
            }
            set {
                this.disableAdvancedScriptingCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableAdvancedScriptingCmdsSpecified {
            get {
                return this.disableAdvancedScriptingCmdsFieldSpecified;
            }
            set {
                this.disableAdvancedScriptingCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool DoNotAllowRestrictedUsersModifyCmdsVocabularies {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsVocabulariesField;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsVocabulariesField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoNotAllowRestrictedUsersModifyCmdsVocabulariesSpecified {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsVocabulariesFieldSpecified;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsVocabulariesFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool AnchorDictationBox {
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
        public bool EnableMouseMotionCmds {
            get {
                return this.enableMouseMotionCmdsField;
            }
            set {
                this.enableMouseMotionCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableMouseMotionCmdsSpecified {
            get {
                return this.enableMouseMotionCmdsFieldSpecified;
            }
            set {
                this.enableMouseMotionCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableRecognitionModeSwitchCmds {
            get {
                return this.enableRecognitionModeSwitchCmdsField;
            }
            set {
                this.enableRecognitionModeSwitchCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableRecognitionModeSwitchCmdsSpecified {
            get {
                return this.enableRecognitionModeSwitchCmdsFieldSpecified;
            }
            set {
                this.enableRecognitionModeSwitchCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableWebSearchCmds {
            get {
                return this.enableWebSearchCmdsField;
            }
            set {
                this.enableWebSearchCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableWebSearchCmdsSpecified {
            get {
                return this.enableWebSearchCmdsFieldSpecified;
            }
            set {
                this.enableWebSearchCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableDesktopSearchCmds {
            get {
                return this.enableDesktopSearchCmdsField;
            }
            set {
                this.enableDesktopSearchCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableDesktopSearchCmdsSpecified {
            get {
                return this.enableDesktopSearchCmdsFieldSpecified;
            }
            set {
                this.enableDesktopSearchCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableEmailCalanderCmds {
            get {
                return this.enableEmailCalanderCmdsField;
            }
            set {
                this.enableEmailCalanderCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableEmailCalanderCmdsSpecified {
            get {
                return this.enableEmailCalanderCmdsFieldSpecified;
            }
            set {
                this.enableEmailCalanderCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableCutShortcutCmds {
            get {
                return this.enableCutShortcutCmdsField;
            }
            set {
                this.enableCutShortcutCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCutShortcutCmdsSpecified {
            get {
                return this.enableCutShortcutCmdsFieldSpecified;
            }
            set {
                this.enableCutShortcutCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableDeleteShortcutCmds {
            get {
                return this.enableDeleteShortcutCmdsField;
            }
            set {
                this.enableDeleteShortcutCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableDeleteShortcutCmdsSpecified {
            get {
                return this.enableDeleteShortcutCmdsFieldSpecified;
            }
            set {
                this.enableDeleteShortcutCmdsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableCopyShortcutCmds {
            get {
                return this.enableCopyShortcutCmdsField;
            }
            set {
                this.enableCopyShortcutCmdsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCopyShortcutCmdsSpecified {
            get {
                return this.enableCopyShortcutCmdsFieldSpecified;
            }
            set {
                this.enableCopyShortcutCmdsFieldSpecified = value;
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableAutomaticallySelectFirstField {
            get {
                return this.enableAutomaticallySelectFirstFieldField;
            }
            set {
                this.enableAutomaticallySelectFirstFieldField = value;
            }
        }
        /// <remarks/>
        public bool UseClipboardForCitrixBasicDictation {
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
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int CitrixBasicDictationOption {
            get {
                return this.citrixBasicDictationOptionField;
            }
            set {
                this.citrixBasicDictationOptionField = value;
            }
        }
        /// <remarks/>
        public bool EnableNaturalLanguageCommands {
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
        public bool EnableNaturalLanguageCmdsWord {
            get {
                return this.enableNaturalLanguageCmdsWordField;
            }
            set {
                this.enableNaturalLanguageCmdsWordField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsWordSpecified {
            get {
                return this.enableNaturalLanguageCmdsWordFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsWordFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableNaturalLanguageCmdsExcel {
            get {
                return this.enableNaturalLanguageCmdsExcelField;
            }
            set {
                this.enableNaturalLanguageCmdsExcelField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsExcelSpecified {
            get {
                return this.enableNaturalLanguageCmdsExcelFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsExcelFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableNaturalLanguageCmdsPPT {
            get {
                return this.enableNaturalLanguageCmdsPPTField;
            }
            set {
                this.enableNaturalLanguageCmdsPPTField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsPPTSpecified {
            get {
                return this.enableNaturalLanguageCmdsPPTFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsPPTFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool EnableNaturalLanguageCmdsWP {
            get {
                return this.enableNaturalLanguageCmdsWPField;
            }
            set {
                this.enableNaturalLanguageCmdsWPField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsWPSpecified {
            get {
                return this.enableNaturalLanguageCmdsWPFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsWPFieldSpecified = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableFacebookPostCmds {
            get {
                return this.enableFacebookPostCmdsField;
            }
            set {
                this.enableFacebookPostCmdsField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableTwitterPostCmds {
            get {
                return this.enableTwitterPostCmdsField;
            }
            set {
                this.enableTwitterPostCmdsField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableSmartPhoneServer {
            get {
                return this.enableSmartPhoneServerField;
            }
            set {
                this.enableSmartPhoneServerField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableBackgroundProfileSave {
            get {
                return this.enableBackgroundProfileSaveField;
            }
            set {
                this.enableBackgroundProfileSaveField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool SaveCustomWordsAndAutoTextToNMS {
            get {
                return this.saveCustomWordsAndAutoTextToNMSField;
            }
            set {
                this.saveCustomWordsAndAutoTextToNMSField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int UploadDragonLogFile {
            get {
                return this.uploadDragonLogFileField;
            }
            set {
                this.uploadDragonLogFileField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnablePSR {
            get {
                return this.enablePSRField;
            }
            set {
                this.enablePSRField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(50)]
        public int PsrMaxScreenShots {
            get {
                return this.psrMaxScreenShotsField;
            }
            set {
                this.psrMaxScreenShotsField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PsrShowGui {
            get {
                return this.psrShowGuiField;
            }
            set {
                this.psrShowGuiField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(2)]
        public int SaveDictationWithDocument {
            get {
                return this.saveDictationWithDocumentField;
            }
            set {
                this.saveDictationWithDocumentField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(((uint)(5U)))]
        public uint AutoBackupProfileEveryNSaves {
            get {
                return this.autoBackupProfileEveryNSavesField;
            }
            set {
                this.autoBackupProfileEveryNSavesField = value;
            }
        }
        /// <remarks/>
        public bool DoNotBackupProfile {
            get {
                return this.doNotBackupProfileField;
            }
            set {
                this.doNotBackupProfileField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoNotBackupProfileSpecified {
            get {
                return this.doNotBackupProfileFieldSpecified;
            }
            set {
                this.doNotBackupProfileFieldSpecified = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnableRoamingUser {
            get {
                return this.enableRoamingUserField;
            }
            set {
                this.enableRoamingUserField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool MergeVocDelta {
            get {
                return this.mergeVocDeltaField;
            }
            set {
                this.mergeVocDeltaField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PromptBeforeNetworkSave {
            get {
                return this.promptBeforeNetworkSaveField;
            }
            set {
                this.promptBeforeNetworkSaveField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DisableCmdChanges4RestrictedUsers {
            get {
                return this.disableCmdChanges4RestrictedUsersField;
            }
            set {
                this.disableCmdChanges4RestrictedUsersField = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoDictation {
            get {
                return this.noDictationField;
            }
            set {
                this.noDictationField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngAllSettingsFormatingGeneralRules FormatingGeneralRules {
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
        public DragonEngAllSettingsUserProfile UserProfile {
            get {
                return this.userProfileField;
            }
            set {
                this.userProfileField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngAllSettingsPowerMicIISettings PowerMicIISettings {
            get {
                return this.powerMicIISettingsField;
            }
            set {
                this.powerMicIISettingsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngAllSettingsReadOnlyPowerMicIISettings ReadOnlyPowerMicIISettings {
            get {
                return this.readOnlyPowerMicIISettingsField;
            }
            set {
                this.readOnlyPowerMicIISettingsField = value;
            }
        }
        /// <remarks/>
        public bool RoamingUserSaveAcoustics {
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
        public int AutoLogoutUserSecs {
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
        public bool SaveUserProfileUponAutoLogout {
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
        public bool RemoveLocalCacheAfterUsage {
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
        public int DisplayInactivityLogoutMins {
            get {
                return this.displayInactivityLogoutMinsField;
            }
            set {
                this.displayInactivityLogoutMinsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayInactivityLogoutMinsSpecified {
            get {
                return this.displayInactivityLogoutMinsFieldSpecified;
            }
            set {
                this.displayInactivityLogoutMinsFieldSpecified = value;
            }
        }
        /// <remarks/>
        public string InsertTextGraphicCmd {
            get {
                return this.insertTextGraphicCmdField;
            }
            set {
                this.insertTextGraphicCmdField = value;
            }
        }
        /// <remarks/>
        public bool DisableAutoDictationSwitch {
            get {
                return this.disableAutoDictationSwitchField;
            }
            set {
                this.disableAutoDictationSwitchField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableAutoDictationSwitchSpecified {
            get {
                return this.disableAutoDictationSwitchFieldSpecified;
            }
            set {
                this.disableAutoDictationSwitchFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool VSyncSelectSaySupport {
            get {
                return this.vSyncSelectSaySupportField;
            }
            set {
                this.vSyncSelectSaySupportField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VSyncSelectSaySupportSpecified {
            get {
                return this.vSyncSelectSaySupportFieldSpecified;
            }
            set {
                this.vSyncSelectSaySupportFieldSpecified = value;
            }
        }
        /// <remarks/>
        public bool RequireClickSelectLinks {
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
        public bool RequireClickSelectMenus {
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
        public bool RequireClickSelectButtons {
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
        public int MouseMovement {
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
        public bool DisableBestMatchCoreMismatchWarning {
            get {
                return this.disableBestMatchCoreMismatchWarningField;
            }
            set {
                this.disableBestMatchCoreMismatchWarningField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableBestMatchCoreMismatchWarningSpecified {
            get {
                return this.disableBestMatchCoreMismatchWarningFieldSpecified;
            }
            set {
                this.disableBestMatchCoreMismatchWarningFieldSpecified = value;
            }
        }
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CreateBM4ProfilesByDefault {
            get {
                return this.createBM4ProfilesByDefaultField;
            }
            set {
                this.createBM4ProfilesByDefaultField = value;
            }
        }
        /// <remarks/>
        public int MicSleepAfterNMinutes {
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
        public bool MicAsleepOnProfileOpen {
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
        public DragonEngAllSettingsHotKeysSettings HotKeysSettings {
            get {
                return this.hotKeysSettingsField;
            }
            set {
                this.hotKeysSettingsField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonEngAllSettingsReadOnlyHotKeysSettings ReadOnlyHotKeysSettings {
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
