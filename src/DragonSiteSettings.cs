namespace nasservices {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.caltevan.com/NAS", IsNullable=false)]
    public partial class DragonSiteSettings {
        
        private DragonSiteSettingsRoamingUserDirectory roamingUserDirectoryField;
        
        private string localCacheDirectoryField;
        
        private bool allowDisconnectedModeField;
        
        private bool synchronizeCustomWordsImmediatelyField;
        
        private bool allowOfflineModeField;
        
        private bool autoSwitchToTrayIconModeField;
        
        private bool mergeVocDeltaWhenFullField;
        
        private bool mergeVocDeltaWhenFullFieldSpecified;
        
        private bool accessNetworkOnOpenCloseOnlyField;
        
        private bool accessNetworkOnOpenCloseOnlyFieldSpecified;
        
        private bool askBeforeBreakingLockField;
        
        private bool askBeforeBreakingLockFieldSpecified;
        
        private bool setAudioLevelsEachMachineField;
        
        private bool saveAcousticInformationField;
        
        private bool copyDragonLogToNetworkField;
        
        private bool copyAcousticInfoToNetworkField;
        
        private bool copyAcousticInfoToNetworkFieldSpecified;
        
        private bool conserveArchiveField;
        
        private uint diskSpaceForNetworkArchiveMBField;
        
        private bool diskSpaceForNetworkArchiveMBFieldSpecified;
        
        private bool storeCorrectionInArchiveField;
        
        private uint storeCorrectionArchiveSizeMinutesField;
        
        private uint diskSpaceForPlaybackMBField;
        
        private bool createUsabilityLogField;
        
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
        
        private bool allowNASSingleSignOnField;
        
        private bool allowNASSingleSignOnFieldSpecified;
        
        private int allowNASLDAPSignOnField;
        
        private bool allowNASLDAPSignOnFieldSpecified;
        
        private bool displayvSyncStatusTrayIconField;
        
        private bool displayvSyncStatusTrayIconFieldSpecified;
        
        private bool disableBestMatchCoreMismatchWarningField;
        
        private bool disableBestMatchCoreMismatchWarningFieldSpecified;
        
        private int saveDictationWithDocumentField;
        
        private bool saveDictationWithDocumentFieldSpecified;
        
        private uint autoBackupProfileEveryNSavesField;
        
        private bool doNotBackupProfileField;
        
        private bool doNotBackupProfileFieldSpecified;
        
        private bool enableRoamingUserField;
        
        private bool mergeVocDeltaField;
        
        private bool promptBeforeNetworkSaveField;
        
        private bool disableCmdChanges4RestrictedUsersField;
        
        private bool noDictationField;
        
        private bool doNotAllowSavedCredentialsField;
        
        private string phoneticAlphabetFileContentField;
        
        private bool enableBackgroundProfileSaveField;
        
        private bool saveCustomWordsAndAutoTextToNMSField;
        
        private byte versionField;
        
        private bool versionFieldSpecified;
        
        public DragonSiteSettings() {
            this.allowDisconnectedModeField = true;
            this.synchronizeCustomWordsImmediatelyField = false;
            this.allowOfflineModeField = true;
            this.autoSwitchToTrayIconModeField = false;
            this.setAudioLevelsEachMachineField = true;
            this.saveAcousticInformationField = true;
            this.copyDragonLogToNetworkField = true;
            this.conserveArchiveField = true;
            this.storeCorrectionInArchiveField = true;
            this.storeCorrectionArchiveSizeMinutesField = ((uint)(180u));
            this.diskSpaceForPlaybackMBField = ((uint)(40u));
            this.createUsabilityLogField = false;
            this.autoBackupProfileEveryNSavesField = ((uint)(5u));
            this.enableRoamingUserField = false;
            this.mergeVocDeltaField = true;
            this.promptBeforeNetworkSaveField = false;
            this.disableCmdChanges4RestrictedUsersField = false;
            this.noDictationField = false;
            this.doNotAllowSavedCredentialsField = false;
            this.enableBackgroundProfileSaveField = true;
            this.saveCustomWordsAndAutoTextToNMSField = true;
        }
        
        public DragonSiteSettingsRoamingUserDirectory RoamingUserDirectory {
            get {
                return this.roamingUserDirectoryField;
            }
            set {
                this.roamingUserDirectoryField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool AllowDisconnectedMode {
            get {
                return this.allowDisconnectedModeField;
            }
            set {
                this.allowDisconnectedModeField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool SetAudioLevelsEachMachine {
            get {
                return this.setAudioLevelsEachMachineField;
            }
            set {
                this.setAudioLevelsEachMachineField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool SaveAcousticInformation {
            get {
                return this.saveAcousticInformationField;
            }
            set {
                this.saveAcousticInformationField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool CopyDragonLogToNetwork {
            get {
                return this.copyDragonLogToNetworkField;
            }
            set {
                this.copyDragonLogToNetworkField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ConserveArchive {
            get {
                return this.conserveArchiveField;
            }
            set {
                this.conserveArchiveField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool StoreCorrectionInArchive {
            get {
                return this.storeCorrectionInArchiveField;
            }
            set {
                this.storeCorrectionInArchiveField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(uint), "180")]
        public uint StoreCorrectionArchiveSizeMinutes {
            get {
                return this.storeCorrectionArchiveSizeMinutesField;
            }
            set {
                this.storeCorrectionArchiveSizeMinutesField = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CreateUsabilityLog {
            get {
                return this.createUsabilityLogField;
            }
            set {
                this.createUsabilityLogField = value;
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
        
        public bool AllowNASSingleSignOn {
            get {
                return this.allowNASSingleSignOnField;
            }
            set {
                this.allowNASSingleSignOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowNASSingleSignOnSpecified {
            get {
                return this.allowNASSingleSignOnFieldSpecified;
            }
            set {
                this.allowNASSingleSignOnFieldSpecified = value;
            }
        }
        
        public int AllowNASLDAPSignOn {
            get {
                return this.allowNASLDAPSignOnField;
            }
            set {
                this.allowNASLDAPSignOnField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowNASLDAPSignOnSpecified {
            get {
                return this.allowNASLDAPSignOnFieldSpecified;
            }
            set {
                this.allowNASLDAPSignOnFieldSpecified = value;
            }
        }
        
        public bool DisplayvSyncStatusTrayIcon {
            get {
                return this.displayvSyncStatusTrayIconField;
            }
            set {
                this.displayvSyncStatusTrayIconField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayvSyncStatusTrayIconSpecified {
            get {
                return this.displayvSyncStatusTrayIconFieldSpecified;
            }
            set {
                this.displayvSyncStatusTrayIconFieldSpecified = value;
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
        
        public int SaveDictationWithDocument {
            get {
                return this.saveDictationWithDocumentField;
            }
            set {
                this.saveDictationWithDocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SaveDictationWithDocumentSpecified {
            get {
                return this.saveDictationWithDocumentFieldSpecified;
            }
            set {
                this.saveDictationWithDocumentFieldSpecified = value;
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
        
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool DoNotAllowSavedCredentials {
            get {
                return this.doNotAllowSavedCredentialsField;
            }
            set {
                this.doNotAllowSavedCredentialsField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
    public partial class DragonSiteSettingsRoamingUserDirectory {
        
        private string nameField;
        
        private string locationField;
        
        private string dMENE20LocationField;
        
        private string nASUNCLocationField;
        
        private DragonSiteSettingsRoamingUserDirectoryHttpSettings httpSettingsField;
        
        private DragonSiteSettingsRoamingUserDirectorySslSettings sslSettingsField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public string DMENE20Location {
            get {
                return this.dMENE20LocationField;
            }
            set {
                this.dMENE20LocationField = value;
            }
        }
        
        public string NASUNCLocation {
            get {
                return this.nASUNCLocationField;
            }
            set {
                this.nASUNCLocationField = value;
            }
        }
        
        public DragonSiteSettingsRoamingUserDirectoryHttpSettings HttpSettings {
            get {
                return this.httpSettingsField;
            }
            set {
                this.httpSettingsField = value;
            }
        }
        
        public DragonSiteSettingsRoamingUserDirectorySslSettings SslSettings {
            get {
                return this.sslSettingsField;
            }
            set {
                this.sslSettingsField = value;
            }
        }
    }
}
