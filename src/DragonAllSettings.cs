namespace nasservices
{
    using System.Xml.Serialization;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute("DragonAllSettings", Namespace="http://www.caltevan.com/NAS", IsNullable=false)]
    public partial class DragonAllSettings {
        
        private bool encryptPatientInfoField;
        
        private bool encryptPatientInfoFieldSpecified;
        
        private int statisticsIntervalField;
        
        private bool statisticsIntervalFieldSpecified;
        
        private int maxTextGraphicsSizeField;
        
        private bool maxTextGraphicsSizeFieldSpecified;
        
        private DragonAllSettingsRoamingUserDirectory roamingUserDirectoryField;
        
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

        private bool enableSmartPhoneServerField;

        private bool enableBackgroundProfileSaveField;

        private bool saveCustomWordsAndAutoTextToNMSField;

        private bool enableTwitterPostCmdsField;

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

        private DragonAllSettingsFormatingGeneralRules formatingGeneralRulesField;
        
        private string formatingMedicalRulesField;
        
        private DragonAllSettingsUserProfile userProfileField;
        
        private DragonAllSettingsPowerMicIISettings powerMicIISettingsField;
        
        private DragonAllSettingsReadOnlyPowerMicIISettings readOnlyPowerMicIISettingsField;
        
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
        
        private bool requireClickSelectButtonsField;
        
        private int mouseMovementField;
        
        private bool mouseMovementFieldSpecified;
        
        private bool disableBestMatchCoreMismatchWarningField;
        
        private bool disableBestMatchCoreMismatchWarningFieldSpecified;
        
        private bool createBM4ProfilesByDefaultField;
        
        private int micSleepAfterNMinutesField;
        
        private bool micAsleepOnProfileOpenField;
        
        private DragonAllSettingsHotKeysSettings hotKeysSettingsField;
        
        private DragonAllSettingsReadOnlyHotKeysSettings readOnlyHotKeysSettingsField;
        
        private byte versionField;
        
        private bool versionFieldSpecified;
        
        public DragonAllSettings() 
        {
            this.doNotAllowSavedCredentialsField = false;
            this.synchronizeCustomWordsImmediatelyField = false;
            this.allowOfflineModeField = true;
            this.autoSwitchToTrayIconModeField = false;
            this.diskSpaceForPlaybackMBField = 40;
            this.enableAutomaticallySelectFirstFieldField = true;
            this.citrixBasicDictationOptionField = 0;
            this.enableFacebookPostCmdsField = true;
            this.enableSmartPhoneServerField = true;
            this.enableBackgroundProfileSaveField = true;
            this.saveCustomWordsAndAutoTextToNMSField = true;
            this.enableTwitterPostCmdsField = true;
            this.uploadDragonLogFileField = 0;
            this.enablePSRField = false;
            this.psrMaxScreenShotsField = 50;
            this.psrShowGuiField = false;
            this.saveDictationWithDocumentField = 2;
            this.autoBackupProfileEveryNSavesField = 5;
            this.enableRoamingUserField = false;
            this.mergeVocDeltaField = true;
            this.promptBeforeNetworkSaveField = false;
            this.disableCmdChanges4RestrictedUsersField = false;
            this.noDictationField = false;
            this.requireClickSelectMenusField = true;
            this.requireClickSelectButtonsField = true;
            this.createBM4ProfilesByDefaultField = false;
            this.micSleepAfterNMinutesField = 5;
            this.micAsleepOnProfileOpenField = false;
        }
        
        public bool EncryptPatientInfo {
            get {
                return this.encryptPatientInfoField;
            }
            set {
                this.encryptPatientInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptPatientInfoSpecified {
            get {
                return this.encryptPatientInfoFieldSpecified;
            }
            set {
                this.encryptPatientInfoFieldSpecified = value;
            }
        }
        
        public int StatisticsInterval {
            get {
                return this.statisticsIntervalField;
            }
            set {
                this.statisticsIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatisticsIntervalSpecified {
            get {
                return this.statisticsIntervalFieldSpecified;
            }
            set {
                this.statisticsIntervalFieldSpecified = value;
            }
        }
        
        public int MaxTextGraphicsSize {
            get {
                return this.maxTextGraphicsSizeField;
            }
            set {
                this.maxTextGraphicsSizeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxTextGraphicsSizeSpecified {
            get {
                return this.maxTextGraphicsSizeFieldSpecified;
            }
            set {
                this.maxTextGraphicsSizeFieldSpecified = value;
            }
        }
        
        public DragonAllSettingsRoamingUserDirectory RoamingUserDirectory {
            get {
                return this.roamingUserDirectoryField;
            }
            set {
                this.roamingUserDirectoryField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DoNotAllowSavedCredentials {
            get {
                return this.doNotAllowSavedCredentialsField;
            }
            set {
                this.doNotAllowSavedCredentialsField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool SynchronizeCustomWordsImmediately {
            get {
                return this.synchronizeCustomWordsImmediatelyField;
            }
            set {
                this.synchronizeCustomWordsImmediatelyField = value;
            }
        }
        
        public string PhoneticAlphabetFileContent {
            get {
                return this.phoneticAlphabetFileContentField;
            }
            set {
                this.phoneticAlphabetFileContentField = value;
            }
        }
        
        public string LocalCacheDirectory {
            get {
                return this.localCacheDirectoryField;
            }
            set {
                this.localCacheDirectoryField = value;
            }
        }
        
        public bool AllowDisconnectedMode {
            get {
                return this.allowDisconnectedModeField;
            }
            set {
                this.allowDisconnectedModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowDisconnectedModeSpecified {
            get {
                return this.allowDisconnectedModeFieldSpecified;
            }
            set {
                this.allowDisconnectedModeFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool AllowOfflineMode {
            get {
                return this.allowOfflineModeField;
            }
            set {
                this.allowOfflineModeField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AutoSwitchToTrayIconMode {
            get {
                return this.autoSwitchToTrayIconModeField;
            }
            set {
                this.autoSwitchToTrayIconModeField = value;
            }
        }
        
        public bool MergeVocDeltaWhenFull {
            get {
                return this.mergeVocDeltaWhenFullField;
            }
            set {
                this.mergeVocDeltaWhenFullField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MergeVocDeltaWhenFullSpecified {
            get {
                return this.mergeVocDeltaWhenFullFieldSpecified;
            }
            set {
                this.mergeVocDeltaWhenFullFieldSpecified = value;
            }
        }
        
        public bool AccessNetworkOnOpenCloseOnly {
            get {
                return this.accessNetworkOnOpenCloseOnlyField;
            }
            set {
                this.accessNetworkOnOpenCloseOnlyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccessNetworkOnOpenCloseOnlySpecified {
            get {
                return this.accessNetworkOnOpenCloseOnlyFieldSpecified;
            }
            set {
                this.accessNetworkOnOpenCloseOnlyFieldSpecified = value;
            }
        }
        
        public bool AskBeforeBreakingLock {
            get {
                return this.askBeforeBreakingLockField;
            }
            set {
                this.askBeforeBreakingLockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AskBeforeBreakingLockSpecified {
            get {
                return this.askBeforeBreakingLockFieldSpecified;
            }
            set {
                this.askBeforeBreakingLockFieldSpecified = value;
            }
        }
        
        public bool SetAudioLevelsEachMachine {
            get {
                return this.setAudioLevelsEachMachineField;
            }
            set {
                this.setAudioLevelsEachMachineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SetAudioLevelsEachMachineSpecified {
            get {
                return this.setAudioLevelsEachMachineFieldSpecified;
            }
            set {
                this.setAudioLevelsEachMachineFieldSpecified = value;
            }
        }
        
        public bool SaveAcousticInformation {
            get {
                return this.saveAcousticInformationField;
            }
            set {
                this.saveAcousticInformationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SaveAcousticInformationSpecified {
            get {
                return this.saveAcousticInformationFieldSpecified;
            }
            set {
                this.saveAcousticInformationFieldSpecified = value;
            }
        }
        
        public bool CopyDragonLogToNetwork {
            get {
                return this.copyDragonLogToNetworkField;
            }
            set {
                this.copyDragonLogToNetworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyDragonLogToNetworkSpecified {
            get {
                return this.copyDragonLogToNetworkFieldSpecified;
            }
            set {
                this.copyDragonLogToNetworkFieldSpecified = value;
            }
        }
        
        public bool CopyAcousticInfoToNetwork {
            get {
                return this.copyAcousticInfoToNetworkField;
            }
            set {
                this.copyAcousticInfoToNetworkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CopyAcousticInfoToNetworkSpecified {
            get {
                return this.copyAcousticInfoToNetworkFieldSpecified;
            }
            set {
                this.copyAcousticInfoToNetworkFieldSpecified = value;
            }
        }
        
        public bool ConserveArchive {
            get {
                return this.conserveArchiveField;
            }
            set {
                this.conserveArchiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ConserveArchiveSpecified {
            get {
                return this.conserveArchiveFieldSpecified;
            }
            set {
                this.conserveArchiveFieldSpecified = value;
            }
        }
        
        public uint DiskSpaceForNetworkArchiveMB {
            get {
                return this.diskSpaceForNetworkArchiveMBField;
            }
            set {
                this.diskSpaceForNetworkArchiveMBField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DiskSpaceForNetworkArchiveMBSpecified {
            get {
                return this.diskSpaceForNetworkArchiveMBFieldSpecified;
            }
            set {
                this.diskSpaceForNetworkArchiveMBFieldSpecified = value;
            }
        }
        
        public bool StoreCorrectionInArchive {
            get {
                return this.storeCorrectionInArchiveField;
            }
            set {
                this.storeCorrectionInArchiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoreCorrectionInArchiveSpecified {
            get {
                return this.storeCorrectionInArchiveFieldSpecified;
            }
            set {
                this.storeCorrectionInArchiveFieldSpecified = value;
            }
        }
        
        public ushort StoreCorrectionArchiveSizeMinutes {
            get {
                return this.storeCorrectionArchiveSizeMinutesField;
            }
            set {
                this.storeCorrectionArchiveSizeMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StoreCorrectionArchiveSizeMinutesSpecified {
            get {
                return this.storeCorrectionArchiveSizeMinutesFieldSpecified;
            }
            set {
                this.storeCorrectionArchiveSizeMinutesFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "40")]
        public uint DiskSpaceForPlaybackMB {
            get {
                return this.diskSpaceForPlaybackMBField;
            }
            set {
                this.diskSpaceForPlaybackMBField = value;
            }
        }
        
        public bool CreateUsabilityLog {
            get {
                return this.createUsabilityLogField;
            }
            set {
                this.createUsabilityLogField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateUsabilityLogSpecified {
            get {
                return this.createUsabilityLogFieldSpecified;
            }
            set {
                this.createUsabilityLogFieldSpecified = value;
            }
        }
        
        public bool EnableHtmlSupport {
            get {
                return this.enableHtmlSupportField;
            }
            set {
                this.enableHtmlSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableHtmlSupportSpecified {
            get {
                return this.enableHtmlSupportFieldSpecified;
            }
            set {
                this.enableHtmlSupportFieldSpecified = value;
            }
        }
        
        public bool EnableCmdsInHtmlWindows {
            get {
                return this.enableCmdsInHtmlWindowsField;
            }
            set {
                this.enableCmdsInHtmlWindowsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCmdsInHtmlWindowsSpecified {
            get {
                return this.enableCmdsInHtmlWindowsFieldSpecified;
            }
            set {
                this.enableCmdsInHtmlWindowsFieldSpecified = value;
            }
        }

        public bool EnableHtmlCustomAPI
        {
            get
            {
                return this.enableHtmlCustomAPIField;
            }
            set
            {
                this.enableHtmlCustomAPIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableHtmlCustomAPISpecified
        {
            get
            {
                return this.enableHtmlCustomAPIFieldSpecified;
            }
            set
            {
                this.enableHtmlCustomAPIFieldSpecified = value;
            }
        }

        public string DataDistributionLocation {
            get {
                return this.dataDistributionLocationField;
            }
            set {
                this.dataDistributionLocationField = value;
            }
        }
        
        public bool DoNotAllowRestrictedUsersModifyCmds {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsField;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoNotAllowRestrictedUsersModifyCmdsSpecified {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsFieldSpecified;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsFieldSpecified = value;
            }
        }
        
        public bool DisableMacroRecorderCmds {
            get {
                return this.disableMacroRecorderCmdsField;
            }
            set {
                this.disableMacroRecorderCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableMacroRecorderCmdsSpecified {
            get {
                return this.disableMacroRecorderCmdsFieldSpecified;
            }
            set {
                this.disableMacroRecorderCmdsFieldSpecified = value;
            }
        }
        
        public bool DisableAdvancedScriptingCmds {
            get {
                return this.disableAdvancedScriptingCmdsField;
            }
            set {
                this.disableAdvancedScriptingCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableAdvancedScriptingCmdsSpecified {
            get {
                return this.disableAdvancedScriptingCmdsFieldSpecified;
            }
            set {
                this.disableAdvancedScriptingCmdsFieldSpecified = value;
            }
        }
        
        public bool DoNotAllowRestrictedUsersModifyCmdsVocabularies {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsVocabulariesField;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsVocabulariesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoNotAllowRestrictedUsersModifyCmdsVocabulariesSpecified {
            get {
                return this.doNotAllowRestrictedUsersModifyCmdsVocabulariesFieldSpecified;
            }
            set {
                this.doNotAllowRestrictedUsersModifyCmdsVocabulariesFieldSpecified = value;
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
        
        public bool EnableMouseMotionCmds {
            get {
                return this.enableMouseMotionCmdsField;
            }
            set {
                this.enableMouseMotionCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableMouseMotionCmdsSpecified {
            get {
                return this.enableMouseMotionCmdsFieldSpecified;
            }
            set {
                this.enableMouseMotionCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableRecognitionModeSwitchCmds {
            get {
                return this.enableRecognitionModeSwitchCmdsField;
            }
            set {
                this.enableRecognitionModeSwitchCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableRecognitionModeSwitchCmdsSpecified {
            get {
                return this.enableRecognitionModeSwitchCmdsFieldSpecified;
            }
            set {
                this.enableRecognitionModeSwitchCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableWebSearchCmds {
            get {
                return this.enableWebSearchCmdsField;
            }
            set {
                this.enableWebSearchCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableWebSearchCmdsSpecified {
            get {
                return this.enableWebSearchCmdsFieldSpecified;
            }
            set {
                this.enableWebSearchCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableDesktopSearchCmds {
            get {
                return this.enableDesktopSearchCmdsField;
            }
            set {
                this.enableDesktopSearchCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableDesktopSearchCmdsSpecified {
            get {
                return this.enableDesktopSearchCmdsFieldSpecified;
            }
            set {
                this.enableDesktopSearchCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableEmailCalanderCmds {
            get {
                return this.enableEmailCalanderCmdsField;
            }
            set {
                this.enableEmailCalanderCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableEmailCalanderCmdsSpecified {
            get {
                return this.enableEmailCalanderCmdsFieldSpecified;
            }
            set {
                this.enableEmailCalanderCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableCutShortcutCmds {
            get {
                return this.enableCutShortcutCmdsField;
            }
            set {
                this.enableCutShortcutCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCutShortcutCmdsSpecified {
            get {
                return this.enableCutShortcutCmdsFieldSpecified;
            }
            set {
                this.enableCutShortcutCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableDeleteShortcutCmds {
            get {
                return this.enableDeleteShortcutCmdsField;
            }
            set {
                this.enableDeleteShortcutCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableDeleteShortcutCmdsSpecified {
            get {
                return this.enableDeleteShortcutCmdsFieldSpecified;
            }
            set {
                this.enableDeleteShortcutCmdsFieldSpecified = value;
            }
        }
        
        public bool EnableCopyShortcutCmds {
            get {
                return this.enableCopyShortcutCmdsField;
            }
            set {
                this.enableCopyShortcutCmdsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableCopyShortcutCmdsSpecified {
            get {
                return this.enableCopyShortcutCmdsFieldSpecified;
            }
            set {
                this.enableCopyShortcutCmdsFieldSpecified = value;
            }
        }
        
        public string LeftVariableDeliminater {
            get {
                return this.leftVariableDeliminaterField;
            }
            set {
                this.leftVariableDeliminaterField = value;
            }
        }
        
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

        public bool EnableNaturalLanguageCmdsWord {
            get {
                return this.enableNaturalLanguageCmdsWordField;
            }
            set {
                this.enableNaturalLanguageCmdsWordField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsWordSpecified {
            get {
                return this.enableNaturalLanguageCmdsWordFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsWordFieldSpecified = value;
            }
        }

        public bool EnableNaturalLanguageCmdsExcel {
            get {
                return this.enableNaturalLanguageCmdsExcelField;
            }
            set {
                this.enableNaturalLanguageCmdsExcelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsExcelSpecified {
            get {
                return this.enableNaturalLanguageCmdsExcelFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsExcelFieldSpecified = value;
            }
        }

        public bool EnableNaturalLanguageCmdsPPT {
            get {
                return this.enableNaturalLanguageCmdsPPTField;
            }
            set {
                this.enableNaturalLanguageCmdsPPTField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsPPTSpecified {
            get {
                return this.enableNaturalLanguageCmdsPPTFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsPPTFieldSpecified = value;
            }
        }

        public bool EnableNaturalLanguageCmdsWP {
            get {
                return this.enableNaturalLanguageCmdsWPField;
            }
            set {
                this.enableNaturalLanguageCmdsWPField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableNaturalLanguageCmdsWPSpecified {
            get {
                return this.enableNaturalLanguageCmdsWPFieldSpecified;
            }
            set {
                this.enableNaturalLanguageCmdsWPFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableFacebookPostCmds {
            get {
                return this.enableFacebookPostCmdsField;
            }
            set {
                this.enableFacebookPostCmdsField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableBackgroundProfileSave {
            get {
                return this.enableBackgroundProfileSaveField;
            }
            set {
                this.enableBackgroundProfileSaveField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool SaveCustomWordsAndAutoTextToNMS {
            get {
                return this.saveCustomWordsAndAutoTextToNMSField;
            }
            set {
                this.saveCustomWordsAndAutoTextToNMSField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool EnableTwitterPostCmds {
            get {
                return this.enableTwitterPostCmdsField;
            }
            set {
                this.enableTwitterPostCmdsField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(2)]
        public int SaveDictationWithDocument {
            get {
                return this.saveDictationWithDocumentField;
            }
            set {
                this.saveDictationWithDocumentField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "5")]
        public uint AutoBackupProfileEveryNSaves {
            get {
                return this.autoBackupProfileEveryNSavesField;
            }
            set {
                this.autoBackupProfileEveryNSavesField = value;
            }
        }
        
        public bool DoNotBackupProfile {
            get {
                return this.doNotBackupProfileField;
            }
            set {
                this.doNotBackupProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DoNotBackupProfileSpecified {
            get {
                return this.doNotBackupProfileFieldSpecified;
            }
            set {
                this.doNotBackupProfileFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EnableRoamingUser {
            get {
                return this.enableRoamingUserField;
            }
            set {
                this.enableRoamingUserField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool MergeVocDelta {
            get {
                return this.mergeVocDeltaField;
            }
            set {
                this.mergeVocDeltaField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PromptBeforeNetworkSave {
            get {
                return this.promptBeforeNetworkSaveField;
            }
            set {
                this.promptBeforeNetworkSaveField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DisableCmdChanges4RestrictedUsers {
            get {
                return this.disableCmdChanges4RestrictedUsersField;
            }
            set {
                this.disableCmdChanges4RestrictedUsersField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool NoDictation {
            get {
                return this.noDictationField;
            }
            set {
                this.noDictationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonAllSettingsFormatingGeneralRules FormatingGeneralRules {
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
        
        public DragonAllSettingsUserProfile UserProfile {
            get {
                return this.userProfileField;
            }
            set {
                this.userProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonAllSettingsPowerMicIISettings PowerMicIISettings {
            get {
                return this.powerMicIISettingsField;
            }
            set {
                this.powerMicIISettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonAllSettingsReadOnlyPowerMicIISettings ReadOnlyPowerMicIISettings {
            get {
                return this.readOnlyPowerMicIISettingsField;
            }
            set {
                this.readOnlyPowerMicIISettingsField = value;
            }
        }
        
        public bool RoamingUserSaveAcoustics {
            get {
                return this.roamingUserSaveAcousticsField;
            }
            set {
                this.roamingUserSaveAcousticsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RoamingUserSaveAcousticsSpecified {
            get {
                return this.roamingUserSaveAcousticsFieldSpecified;
            }
            set {
                this.roamingUserSaveAcousticsFieldSpecified = value;
            }
        }
        
        public int AutoLogoutUserSecs {
            get {
                return this.autoLogoutUserSecsField;
            }
            set {
                this.autoLogoutUserSecsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoLogoutUserSecsSpecified {
            get {
                return this.autoLogoutUserSecsFieldSpecified;
            }
            set {
                this.autoLogoutUserSecsFieldSpecified = value;
            }
        }
        
        public bool SaveUserProfileUponAutoLogout {
            get {
                return this.saveUserProfileUponAutoLogoutField;
            }
            set {
                this.saveUserProfileUponAutoLogoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SaveUserProfileUponAutoLogoutSpecified {
            get {
                return this.saveUserProfileUponAutoLogoutFieldSpecified;
            }
            set {
                this.saveUserProfileUponAutoLogoutFieldSpecified = value;
            }
        }
        
        public bool RemoveLocalCacheAfterUsage {
            get {
                return this.removeLocalCacheAfterUsageField;
            }
            set {
                this.removeLocalCacheAfterUsageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoveLocalCacheAfterUsageSpecified {
            get {
                return this.removeLocalCacheAfterUsageFieldSpecified;
            }
            set {
                this.removeLocalCacheAfterUsageFieldSpecified = value;
            }
        }
        
        public int DisplayInactivityLogoutMins {
            get {
                return this.displayInactivityLogoutMinsField;
            }
            set {
                this.displayInactivityLogoutMinsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayInactivityLogoutMinsSpecified {
            get {
                return this.displayInactivityLogoutMinsFieldSpecified;
            }
            set {
                this.displayInactivityLogoutMinsFieldSpecified = value;
            }
        }
        
        public string InsertTextGraphicCmd {
            get {
                return this.insertTextGraphicCmdField;
            }
            set {
                this.insertTextGraphicCmdField = value;
            }
        }
        
        public bool DisableAutoDictationSwitch {
            get {
                return this.disableAutoDictationSwitchField;
            }
            set {
                this.disableAutoDictationSwitchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableAutoDictationSwitchSpecified {
            get {
                return this.disableAutoDictationSwitchFieldSpecified;
            }
            set {
                this.disableAutoDictationSwitchFieldSpecified = value;
            }
        }
        
        public bool VSyncSelectSaySupport {
            get {
                return this.vSyncSelectSaySupportField;
            }
            set {
                this.vSyncSelectSaySupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VSyncSelectSaySupportSpecified {
            get {
                return this.vSyncSelectSaySupportFieldSpecified;
            }
            set {
                this.vSyncSelectSaySupportFieldSpecified = value;
            }
        }
        
        public bool RequireClickSelectLinks {
            get {
                return this.requireClickSelectLinksField;
            }
            set {
                this.requireClickSelectLinksField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RequireClickSelectLinksSpecified {
            get {
                return this.requireClickSelectLinksFieldSpecified;
            }
            set {
                this.requireClickSelectLinksFieldSpecified = value;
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
        
        public bool DisableBestMatchCoreMismatchWarning {
            get {
                return this.disableBestMatchCoreMismatchWarningField;
            }
            set {
                this.disableBestMatchCoreMismatchWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisableBestMatchCoreMismatchWarningSpecified {
            get {
                return this.disableBestMatchCoreMismatchWarningFieldSpecified;
            }
            set {
                this.disableBestMatchCoreMismatchWarningFieldSpecified = value;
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
        public DragonAllSettingsHotKeysSettings HotKeysSettings {
            get {
                return this.hotKeysSettingsField;
            }
            set {
                this.hotKeysSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DragonAllSettingsReadOnlyHotKeysSettings ReadOnlyHotKeysSettings {
            get {
                return this.readOnlyHotKeysSettingsField;
            }
            set {
                this.readOnlyHotKeysSettingsField = value;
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
