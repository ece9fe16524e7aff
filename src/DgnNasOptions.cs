/*
 * Names 170 options as one COM-visible enum whose implicit values run from 0 to 169, each value
 * being the member's position in declaration order. The members come in related runs, such as the
 * RUDir connection options, two matching PMII button runs and the HK_ hotkeys that close the enum.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because values are positions, inserting, removing or reordering a member shifts every later
    /// value, so a number already held by a caller or COM client would then name a different
    /// option; adding new members at the end keeps existing values.
    /// </summary>
    [ComVisible(true), Guid("5974E1A6-3604-4f38-94E3-7DB36E8CFA31")]
    public enum DgnNASOptions
    {
        /// <summary>
        /// BackupLocationUserProfiles is 0, which is also default(DgnNASOptions), so an unassigned
        /// field of this type reads as this option.
        /// </summary>
        BackupLocationUserProfiles,
        DataDistributionLocation,
        DisableAdvancedScriptingCmds,
        EncryptPatientInfo,
        AnchorDictationBox,
        InsertTextGraphicCmd,
        EnableAutomaticallySelectFirstField,
        UseClipboardForCitrixBasicDictation,
        SaveUserProfileUponAutoLogout,
        CreateBM4ProfilesByDefault,
        SaveDictationWithDocument,
        AutoBackupProfileEveryNSaves,
        DoNotBackupProfile,
        DisableCmdChanges4RestrictedUsers,
        NoDictation,
        DoNotAllowSavedCredentials,
        SynchronizeCustomWordsImmediately,
        PhoneticAlphabetFileContent,
        StatisticsInterval,
        MaxTextGraphicsSize,
        LocalCacheDirectory,
        AllowDisconnectedMode,
        AllowOfflineMode,
        AutoSwitchToTrayIconMode,
        MergeVocDeltaWhenFull,
        AccessNetworkOnOpenCloseOnly,
        AskBeforeBreakingLock,
        SetAudioLevelsEachMachine,
        SaveAcousticInformation,
        CopyDragonLogToNetwork,
        CopyAcousticInfoToNetwork,
        ConserveArchive,
        DiskSpaceForNetworkArchiveMB,
        RemoveLocalCacheAfterUsage,
        VSyncSelectSaySupport,
        AllowNASSingleSignOn,
        AllowNASLDAPSignOn,
        DisplayvSyncStatusTrayIcon,
        DisableBestMatchCoreMismatchWarning,
        RoamingUserSaveAcoustics,
        SaveCustomWordsAndAutoTextToNMS,
        /// <summary>
        /// RUDirName (41) to RUDirSslUseOpenSsl (66) form a run of 26 RUDir members; the Http ones
        /// share names with HttpAuthenticationTypeEnum, HttpFollowRedirectsTypeEnum and
        /// HttpProxyTypeEnum, but nothing in this enum links them.
        /// </summary>
        RUDirName,
        RUDirLocation,
        RUDir20Location,
        RUDirHttpAuthenticationType,
        RUDirHttpConnectionTimeout,
        RUDirHttpFollowRedirects,
        RUDirHttpLockTimeout,
        RUDirHttpPassword,
        RUDirHttpPromptForPassword,
        RUDirHttpProxyServerAuthentication,
        RUDirHttpProxyServerName,
        RUDirHttpProxyServerPort,
        RUDirHttpProxyServerPwd,
        RUDirHttpProxyServerUser,
        RUDirHttpProxyType,
        RUDirHttpTimeoutIfInactive,
        RUDirHttpUseProxyServer,
        RUDirHttpUser,
        RUDirSslCertificateStore,
        RUDirSslCertificateStorePwd,
        RUDirSslCertificateStoreType,
        RUDirSslEnabledProtocols,
        RUDirSslOpenSslCADirectory,
        RUDirSslOpenSslCAFile,
        RUDirSslOpenSslCipherList,
        RUDirSslUseOpenSsl,
        EnableRoamingUser,
        MergeVocDelta,
        PromptBeforeNetworkSave,
        StoreCorrectionInArchive,
        StoreCorrectionArchiveSizeMinutes,
        DiskSpaceForPlaybackMB,
        CreateUsabilityLog,
        EnableDataCollection,
        AutoLogOutAfterMinutes,
        AutoLogOutAfterPromptSeconds,
        DisableAutoSwitchDictationSource,
        MicSleepAfterNMinutes,
        MicAsleepOnProfileOpen,
        EnableMouseMotionCmds,
        MouseMovement,
        EnableHtmlSupport,
        EnableCmdsInHtmlWindows,
        EnableHtmlCustomAPI,
        RequireClickToSelectHyperLinksInHTMLWnds,
        RequireClickToSelectMenus,
        RequireClickToSelectButtons,
        EnableRecognitionModeSwitchCmds,
        EnableWebSearchCmds,
        EnableDesktopSearchCmds,
        EnableEmailCalanderCmds,
        EnableCutShortcutCmds,
        EnableDeleteShortcutCmds,
        EnableCopyShortcutCmds,
        LeftVariableDeliminater,
        RightVariableDeliminater,
        EnableNaturalLanguageCommands,
        EnableNaturalLanguageCmdsWord,
        EnableNaturalLanguageCmdsExcel,
        EnableNaturalLanguageCmdsPPT,
        EnableNaturalLanguageCmdsWP,
        EnableFacebookPostCmds,
        EnableTwitterPostCmds,
        FormatingGeneralRules,
        FormatingMedicalRules,
        UserName,
        UserLanguage,
        UserLanguageAccent,
        UserDictationSource,
        UserTopic,
        UserProfileGUID,
        EnableTouchPad,
        /// <summary>
        /// PMIIGlobalTranscribe (113) to PMIIGlobalTrigger (125) are 13 members; the PMIIDictBox
        /// run repeats the same suffixes in the same order, so each PMIIDictBox value is its
        /// PMIIGlobal partner plus 13, e.g. PMIIGlobalDictate 116 and PMIIDictBoxDictate 129.
        /// </summary>
        PMIIGlobalTranscribe,
        PMIIGlobalTabBackward,
        PMIIGlobalTabForward,
        PMIIGlobalDictate,
        PMIIGlobalRewind,
        PMIIGlobalFastForward,
        PMIIGlobalStopPlay,
        PMIIGlobalCustomLeft,
        PMIIGlobalEnterSelect,
        PMIIGlobalCustomRight,
        PMIIGlobalMouseLeft,
        PMIIGlobalMouseRight,
        PMIIGlobalTrigger,
        /// <summary>
        /// Adding a member to only one of the two PMII runs breaks the plus-13 pairing for every
        /// member after it.
        /// </summary>
        PMIIDictBoxTranscribe,
        PMIIDictBoxTabBackward,
        PMIIDictBoxTabForward,
        PMIIDictBoxDictate,
        PMIIDictBoxRewind,
        PMIIDictBoxFastForward,
        PMIIDictBoxStopPlay,
        PMIIDictBoxCustomLeft,
        PMIIDictBoxEnterSelect,
        PMIIDictBoxCustomRight,
        PMIIDictBoxMouseLeft,
        PMIIDictBoxMouseRight,
        PMIIDictBoxTrigger,
        UploadDragonLogFile,
        EnablePSR,
        PsrMaxScreenShots,
        PsrShowGui,
        EnableCAPD,
        /// <summary>
        /// QueryViewerLocation, NotifierLocation, DisableFinalTextTransfer and
        /// PatientIdentificationMethod (144 to 147) share names with IEhriSvc properties; the enum
        /// itself does not connect them.
        /// </summary>
        QueryViewerLocation,
        NotifierLocation,
        DisableFinalTextTransfer,
        PatientIdentificationMethod,
        SecretKey,
        BaseCapdUrl,
        Version,
        nsnuwsettings,
        nswarpsettings,
        nsaswsettings,
        /// <summary>
        /// The 16 HK_ members hold 154 to 169, so HK_LightEditorHotKey has the highest value in the
        /// enum.
        /// </summary>
        HK_microphoneHotKey,
        HK_correctionHotKey,
        HK_dictationHotKey,
        HK_playbackHotKey,
        HK_fastplaybackHotKey,
        HK_rewindHotKey,
        HK_dictationOnlyHotKey,
        HK_dragonBarHotKey,
        HK_sleepHotKey,
        HK_pressToTalkHotKey,
        HK_autopuncHotKey,
        HK_dictationBoxHotKey,
        HK_transferTextHotKey,
        HK_hiddenModeHotKey,
        HK_selectNextVariableHotKey,
        HK_LightEditorHotKey
    }
}
