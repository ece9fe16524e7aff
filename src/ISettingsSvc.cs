/*
 * COM contract of SettingsWrapper for the host: download and cache the user's settings, read and
 * change options, save them back, the advisor settings, file contents and the roaming profile.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("2B9E4D61-7A3C-4F85-B1E2-5D8C0A7F3E96")]
    public interface ISettingsSvc
    {
        void SetNmsSettingsMessageTracing(bool bOn);
        /// <summary>
        /// The host calls this on each new wrapper before reading options, choosing edition,
        /// language and dialect.
        /// </summary>
        void Initialize(DgnEditionTypes editionType, DgnLanguageOptions langOption, DgnDialectOptions dialectOption);
        /// <summary>
        /// The host passes true here before starting the advisor.
        /// </summary>
        void DownloadMedicalAdvisorSettings(bool bIgnoreNotFoundError = false);
        Boolean IsAdvisorSilentModeTextEnabled();
        DragonMedicalAdvisorSettings GetCachedMedicalAdvisorSettings();
        /// <summary>
        /// In the host, put_Option followed by SaveSettings is what makes a second, newly
        /// initialized wrapper read the changed topic back from the server.
        /// </summary>
        void SaveSettings();
        /// <summary>
        /// Values are untyped. The host writes the user topic as a string and reads it back through
        /// get_Option.
        /// </summary>
        void put_Option(DgnNASOptions Option, Object Value);
        object get_Option(DgnNASOptions Option);
        void get_EnrollmentOptions(string nsnuwsettingsFile, string nswarpsettingsFile, string nsaswsettingsFile);
        object get_UserPowerMicOption(DgnNASOptions Option);
        object get_UserHotKeysOption(DgnNASOptions Option);
        object get_FormattingOption(String Option);
        void put_FormattingOption(String Option, Object Value);
        void UploadFileContentToNms(DgnNASOptions Option, String filePath, Boolean bIniFile);
        /// <summary>
        /// The bIniFile flag is the same one that the upload method takes.
        /// </summary>
        void DownLoadFileContentFromNms(DgnNASOptions Option, String filePath, Boolean bIniFile);
        void put_EnrollmentOptions(string nsnuwsettingsFile, string nswarpsettingsFile, string nsaswsettingsFile);
        void put_HotkeysOption(DgnNASOptions Option, String Value);
        void put_PowerMicOption(DgnNASOptions Option, String Value);
        /// <summary>
        /// Takes no user argument, unlike the settings client's method, which takes a user UID.
        /// </summary>
        void RemoveDragonUserProfile();
    }
}
