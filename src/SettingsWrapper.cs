/*
 * Keeps local cached copies of a per-user settings blob held on a remote settings server, and
 * answers option reads and writes from those copies. Initialize records the edition, language and
 * dialect, then GetAllAndUserSettings and the site request fill the caches; until then the getters
 * find nothing and return null or throw. Most reads come from the merged object. Writes go through
 * reflection into the user object, only where the new value differs, and set a dirty flag.
 * SaveSettings serializes the user object, strips elements older servers reject, uploads it, and
 * clears the flag once the upload succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.IO;
using System.Text;
using System.Reflection;
using System.Xml.Linq;
using System.Xml;
using System.Xml.XPath;

using nasservices;
using nasservices.dragonlog;


namespace nasservices {


#region Dragon settings reusable classes
    // This file contains instances of classes that are reused
    // in all languages.

    [ComVisible(false)]
    [Guid("7DF82F38-4B75-413a-AD59-46EC00B2A229")]
    public class SettingsWrapper : ISettingsSvc
	{
        /// <summary>
        /// Blob names. getSettingsBlobNameFromLangAndDialect picks one from the edition, language
        /// and dialect. The chosen string names both the merged blob and the user blob that are
        /// fetched and saved for that combination. Several constants here and below share one
        /// value, so different constants can address the same blob.
        /// </summary>
        public const string DragonUSEnglishSettingName = "DragonSettings";
        public const string DragonCorporateUSEnglishSettingName = "DragonCorporateSettings";
        public const string DragonBritishEnglishSettingName = "DragonSettingsEng";
        public const string DragonUnityUSEnglishSettingName = "DragonSettingsUnityENUS";
        public const string DragonUnityBritishEnglishSettingName = "DragonSettingsUnityENGB";
        public const string DragonUnityCanadianEnglishSettingName = "DragonSettingsUnityENCA";
        public const string DragonUnityAustralianEnglishSettingName = "DragonSettingsUnityENAU";
        public const string DragonUnityGermanSettingName = "DragonSettingsUnityDEDE";
        public const string DragonUnityFrenchSettingName = "DragonSettingsUnityFRFR";
        public const string DragonUnityDutchSettingName = "DragonSettingsUnityNLNL";
        public const string DragonUnityItalianSettingName = "DragonSettingsUnityITIT";
        public const string DragonUnitySpanishSettingName = "DragonSettingsUnityESES";

        /// <summary>
        /// Returned by getSettingsBlobNameFromLangAndDialect for a language it has no case for.
        /// Callers pass it on to the server as an ordinary blob name, so the request goes out with
        /// this value.
        /// </summary>
        public const string BadSettingsName = "BadSettingsNameFixTheCode";

        public const string DragonSiteSettingName = "DragonSettings";
        public const string DragonCorporateSiteSettingName = "DragonCorporateSettings";
        public const string DragonUnitySiteSettingName = "DragonUnitySettings";

        public const string DragonAccountSettingName = "DragonSettings";

        public const string EHRCredentialsSettingName = "EHRCredentialsSettings";
        public const string EHRiConfigSettingName = "EHRiConfigSettings";
        public const string EHRiEditChoiceDMESettingName = "EHRiEditChoiceDMESettings";
        public const string SUSSettingName = "SUSSchedularData";

        public const string SystemSettingName = "NASServer";
        public const bool DefaultAllowNASSingleSignOnValue = false;
        public const bool DefaultDisplayvSyncStatusTrayIcon = true;
        public const int DefaultAllowNASLDAPSignOnValue = 0;

        object m_syncObj;

        /// <summary>
        /// Transport chosen at construction; GetSettingsClient reads it to decide which client
        /// field to fill. It is assigned nowhere else, so at most one of the two client fields
        /// below is ever created and the other stays null.
        /// </summary>
        nasservices.nmssvcmgr.SvcCommunicationType m_eSvcCommType;

        // a single object of each type to use adapters (clients) to get settings
        SoapSettingsClient m_SoapClient = null;
        RestSettingsClient m_RestClient = null;

        // cached copies of the site and account settings objects
        DragonAllSettings m_allSettings;
        /// <summary>
        /// m_allSettings holds the merged blob and m_userSettings the user blob. This pair is
        /// active unless the dialect is BritishEnglish and the edition is not
        /// ProfessionalEnterprise. GetAllSettingsObject and GetUserSettingsObject apply that test,
        /// so code that reads or writes through them only touches the active pair.
        /// </summary>
        DragonUserSettings m_userSettings;

        // cached copies of the site and account settings objects
        DragonEngAllSettings m_engAllSettings;
        /// <summary>
        /// The same pair for the BritishEnglish dialect outside ProfessionalEnterprise, using
        /// separate generated types. Code that needs the concrete type branches on a matching test
        /// to pick one: SaveSettings, the formatting copy, rule lookup and group creation.
        /// </summary>
        DragonEngUserSettings m_engUserSettings;

        // cached copy for dragon site settings
        DragonSiteSettings m_dragonSiteSettings;
        /// <summary>
        /// Filled by DownloadMedicalAdvisorSettings, or replaced by defaults after a failed
        /// request. It stays null until that method runs, and IsAdvisorSilentModeTextEnabled treats
        /// null as silent mode off.
        /// </summary>
        DragonMedicalAdvisorSettings m_MedicalAdvisorSettings;

        // cached copy for user enrollment file settings
        UserEnrollmentFilesSettings m_userEnrollmentFilesSettings;

        /// <summary>
        /// Owner object. It supplies the session info and the server version text read by the
        /// version checks. It also holds LastError, which the public methods set before rethrowing
        /// or instead of throwing.
        /// </summary>
        AuthenticationWrapper m_parent;
        /// <summary>
        /// Captured once in the constructor. Its UserUID addresses the user blob on fetch, save and
        /// profile removal. If the owner later hands out a different session object, this field
        /// still holds the first one.
        /// </summary>
        ISessionInfo m_sessionInfo;

        /// <summary>
        /// These defaults stand until Initialize overwrites all three fields; the edition field
        /// holds the enum's default value until then. The blob-name choice and the cache selection
        /// both read these fields.
        /// </summary>
        DgnLanguageOptions m_languageOption = DgnLanguageOptions.English;
        DgnDialectOptions m_dialectOption = DgnDialectOptions.USEnglish;
        DgnEditionTypes m_editionType;

        /// <summary>
        /// When true, raw XML payloads go to the log through logByteArray: on receipt, before
        /// trimming, and before upload. Set by SetNmsSettingsMessageTracing.
        /// </summary>
        bool m_bTraceNmsXmlMsgs = false;
        /// <summary>
        /// Dirty flag. SetSettingValue sets it after a successful reflective write, Initialize
        /// clears it, and SaveSettings clears it after the server accepts the upload. SaveSettings
        /// skips the upload while it is false. Enrollment-file writes bypass SetSettingValue and
        /// leave it untouched.
        /// </summary>
        bool m_settingValueChanged = false;

        // NMS options dictionaries
        Dictionary<String, String> m_nmsToIniDateFormatDictionary = new Dictionary<String, String>()
        {
            { "DatesAsSpoken",  "Dates As Spoken" },
            { "MonthDYYYY",     "Month D, YYYY" },
            { "MonthDDYYYY",    "Month DD, YYYY" },
            { "MonDYYYY",       "Mon D, YYYY" },
            { "MonDDYYYY",      "Mon DD, YYYY" },
            { "MDYYYYSlashes",  "M/D/YYYY" },
            { "MDYYSlashes",    "M/D/YY" },
            { "MMDDYYYYSlashes","MM/DD/YYYY" },
            { "MMDDYYSlashes",  "MM/DD/YY" },
            { "MMDDYYDashes",   "MM-DD-YY" },
            { "DMonthYYYY",     "D Month, YYYY" },
            { "DMYYYYSlashes",  "D/M/YYYY" },
            { "DMYYSlashes",    "D/M/YY" },
            { "DDMMYYYYSlashes","DD/MM/YYYY" },
            { "DDMMYYSlashes",  "DD/MM/YY" },
            { "YYYYMMDDDashes", "YYYY-MM-DD" },
            { "DDMonYYDashes",  "DD-Mon-YY" }
        };

        /// <summary>
        /// Maps a server value to INI text for the NumberRange formatting option; the date-format
        /// table above has the same layout. getValueFromDictionary reads key to value and
        /// getKeyFromDictionary reads value to key, and both pass unknown input through unchanged.
        /// Example: "Ten" gives "10", "10" gives "Ten", and "7" stays "7".
        /// </summary>
        Dictionary<String, String> m_nmsToIniNumberRangeDictionary = new Dictionary<String, String>()
        {
            {"Zero", "0" },
            {"Two", "2" },
            {"Ten", "10" },
            {"OneHundred", "100" },
            {"DoNotFormat", "(infinity)" }
        };

        /// <summary>
        /// Element names that SaveSettings removes from the outgoing user XML when
        /// isBeforeNmsVersion43 is true. trimSettings matches local names at any depth. Listing the
        /// read-only button settings element therefore removes that whole element together with its
        /// nested button groups.
        /// </summary>
        readonly string[] NewNms43Settings = { "EnableAutomaticallySelectFirstField",
                "UseClipboardForCitrixBasicDictation",
                "ReadOnlyPowerMicIISettings" };

        /// <summary>
        /// Element names removed from the outgoing user XML whenever isNmsVersion5OrAfter is false,
        /// including when the server version cannot be read. The 4.3 list is applied after this
        /// one, and only for servers older than 4.3.
        /// </summary>
        readonly string[] NewNms5ProGroupSettings = { "EnableRecognitionModeSwitchCmds",
                "EnableWebSearchCmds",
                "EnableDesktopSearchCmds",
                "EnableEmailCalanderCmds",
                "EnableCutShortcutCmds",
                "EnableDeleteShortcutCmds",
                "EnableCopyShortcutCmds",
                "EnableNaturalLanguageCommands",
                "EnableNaturalLanguageCmdsWord",
                "EnableNaturalLanguageCmdsExcel",
                "EnableNaturalLanguageCmdsPPT",
                "EnableNaturalLanguageCmdsWP",
                "EnableFacebookPostCmds",
                "EnableTwitterPostCmds",
                "EnableMouseMotionCmds",
                "RequireClickSelectMenus",
                "RequireClickSelectButtons",
                "MicSleepAfterNMinutes",
                "MicAsleepOnProfileOpen",
                "DisableCmdChanges4RestrictedUsers",
                "NoDictation" };
            
        /// <summary>
        /// Stores the owner and the transport, and takes the session info from the owner at once.
        /// The owner must therefore be non-null, or the SessionInfo read throws
        /// NullReferenceException. No server call happens until Initialize.
        /// </summary>
        public SettingsWrapper(AuthenticationWrapper parent, nasservices.nmssvcmgr.SvcCommunicationType eSvcCommType)
        {
            m_parent = parent;
            m_eSvcCommType = eSvcCommType;
            m_syncObj = new object(); // sync object for caching

            m_sessionInfo = m_parent.SessionInfo;

        }

        /// <summary>
        /// Returns the client for the configured transport, creating it on first use and reusing it
        /// afterwards. For eSvcCommUnknown, eSvcCommNone or any other value it returns null.
        /// Callers treat null as no connection: put_EnrollmentOptions and RemoveDragonUserProfile
        /// throw ArgumentNullException, and the others log and return.
        /// </summary>
        public ISettingsClient GetSettingsClient()
        {
            if (m_parent == null)
                throw new NullReferenceException(String.Format("GetSettingsClient().  m_parent is null."));

            ISettingsClient settingsClient = null;
            switch (m_eSvcCommType)
            {
                case nasservices.nmssvcmgr.SvcCommunicationType.eSvcCommSOAP:
                    if (m_SoapClient == null)
                    {
                        m_SoapClient = new SoapSettingsClient(m_parent);
                    }
                    settingsClient = m_SoapClient;
                    break;
                case nasservices.nmssvcmgr.SvcCommunicationType.eSvcCommREST:
                    if (m_RestClient == null)
                    {
                        m_RestClient = new RestSettingsClient(m_parent);
                    }
                    settingsClient = m_RestClient;
                    break;
                case nasservices.nmssvcmgr.SvcCommunicationType.eSvcCommUnknown:
                    // Leave settingsClient as null
                    break;
                case nasservices.nmssvcmgr.SvcCommunicationType.eSvcCommNone:
                    // Leave settingsClient as null
                    break;
            }
            return settingsClient;

        }

        /// <summary>
        /// Fetches the merged blob, the user blob and the enrollment-file record, in that order,
        /// into the active caches. A null result or an exception on the merged or user fetch ends
        /// the method early. Fields not reached keep whatever they held before, possibly from an
        /// earlier Initialize. A failed enrollment-file fetch is only logged.
        /// </summary>
        private void GetAllAndUserSettings()
        {
            // These two editions skip the server entirely and leave the caches as they were.
            // SaveSettings uses the same test to skip uploads.
            if (m_editionType == DgnEditionTypes.ProfessionalIndividual || m_editionType == DgnEditionTypes.MedicalSubscription)
            {
                return;  // No NMS connection
            }

            // The blob name depends on m_editionType, m_languageOption and m_dialectOption, so
            // Initialize must set those fields before calling this method.
            string settingsBlobName = getSettingsBlobNameFromLangAndDialect();
            DragonLog.Log(String.Format("[NMS] Retrieving settings from NMS for Settings Blob: {0}", settingsBlobName));

            SettingResult allSettingsResult;
            SettingResult userSettingsResult;        // first retrieve settings

            ISettingsClient settingsClient = GetSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[NMS] Error: GetAllAndUserSettings cannot get SettingsClient"));
                return;
            }

            try
            {
                allSettingsResult = settingsClient.GetMergedApplicationSettings(settingsBlobName);
                // A null merged result stops before the user fetch, so the user cache also stays
                // unchanged.
                if (allSettingsResult == null)
                {
                    DragonLog.Log(String.Format("[NMS] Info: GetMergedApplicationSettings returned NULL"));
                    return;
                }

                if (m_bTraceNmsXmlMsgs)
                {
                    DragonLog.Log(String.Format("[NMS] (NMS Settings Message): All settings received from NMS"));
                    logByteArray(allSettingsResult.Value);
                }

                bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

                // Same active-pair test as GetAllSettingsObject. Filling the other pair here would
                // leave the getters reading a stale or null object.
                if ((m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
                {
                    m_engAllSettings = DgnUtilities.createObjectFromBytes<DragonEngAllSettings>(allSettingsResult.Value);

                }
                else
                {
                    // The cache is replaced only after deserialization returns, so an exception
                    // leaves the previous object in place.
                    m_allSettings = DgnUtilities.createObjectFromBytes<DragonAllSettings>(allSettingsResult.Value);
                }
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Error: GetMergedApplicationSettings exception: {0}", e.ToString()));
                return;        // can do nothing without any settings from the server
            }

            try {
                // The user blob is keyed by the blob name plus the session's UserUID.
                userSettingsResult = settingsClient.GetUserSetting(settingsBlobName, m_sessionInfo.UserUID);
                if (userSettingsResult == null)
                {
                    DragonLog.Log(String.Format("[NMS] Info: GetUserSetting returned NULL"));
                    return;
                }

                if (m_bTraceNmsXmlMsgs)
                {
                    DragonLog.Log(String.Format("[NMS] (NMS Settings Message): User settings received from NMS"));
                    logByteArray(userSettingsResult.Value);
                }

                bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

                if ((m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
                {
                    m_engUserSettings = DgnUtilities.createObjectFromBytes<DragonEngUserSettings>(userSettingsResult.Value);
                }
                else
                {
                    m_userSettings = DgnUtilities.createObjectFromBytes<DragonUserSettings>(userSettingsResult.Value);
                }
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Error: GetUserSetting exception: {0}", e.ToString()));
                return;       // can do nothing without any settings from the server
            }

            try
            {
                // This string literal is the record key, not a constant's name.
                // put_EnrollmentOptions saves under the same literal, so the two must stay equal.
                SettingResult userEnrollmentFilesResult = settingsClient.GetMySetting("UserEnrollmentFilesSettingName");
                if (userEnrollmentFilesResult != null)
                {
                    // Only a non-null result replaces the cache. Otherwise
                    // GetUserEnrollmentFilesSettingsObject creates an empty record on first use.
                    m_userEnrollmentFilesSettings = DgnUtilities.DeserializeXmlToObject<UserEnrollmentFilesSettings>(userEnrollmentFilesResult.Value);
                }
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Error: GetUserSetting exception: {0}", e.ToString()));
            }
        }

        /// <summary>
        /// Can be switched at any time and takes effect on the next fetch, trim or save.
        /// </summary>
        public void SetNmsSettingsMessageTracing(bool bOn)
        {
            m_bTraceNmsXmlMsgs = bOn;
        }

        /// <summary>
        /// Must run before the option getters and setters. It records the edition, language and
        /// dialect, clears the dirty flag and reloads the caches. The site request follows the
        /// merged and user fetches and runs even if they failed. It is skipped when the edition is
        /// MedicalSubscription or no client is available.
        /// </summary>
        public void Initialize(DgnEditionTypes editionType, DgnLanguageOptions langOption, DgnDialectOptions dialectOption)
        {
            m_editionType = editionType;
            m_languageOption = langOption;
            m_dialectOption = dialectOption;
            // Cleared before loading. Edits held in the cache objects from before this call are
            // therefore not uploaded by the next SaveSettings unless another value changes
            // afterwards.
            m_settingValueChanged = false;

            DragonLog.Log(String.Format("[NMS]: Initializing Edition: '{0}' Language: '{1}' Dialect '{2}'", editionType, langOption, dialectOption));
            GetAllAndUserSettings();

            // ProfessionalIndividual is not stopped here, unlike in GetAllAndUserSettings.
            // Provided a client is available, it reaches the site step below, which skips the
            // request for that edition and builds a default site object.
            if (m_editionType == DgnEditionTypes.MedicalSubscription)
            {
                return;  // No NMS connection
            }

            ISettingsClient settingsClient = GetSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[NMS] Error: Initialize cannot get SettingsClient"));
                return;
            }


            try
            {
                bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;
                bool bUSEngProInd = m_editionType == DgnEditionTypes.ProfessionalIndividual;

                SettingResult siteSettingsResult = null;
                if (!bUSEngProInd)
                {
                    // ProfessionalEnterprise reads the corporate site blob; other editions read
                    // the standard one.
                    siteSettingsResult = settingsClient.GetMySiteSetting(bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName);
                }
                // A null result, and the ProfessionalIndividual case, get a newly constructed site
                // object. The site getters in get_Option then read its defaults instead of finding
                // a null cache.
                if (siteSettingsResult == null)
                {
                    DragonLog.Log(String.Format("[NMS] Info: GetMySiteSetting returned NULL, create default object"));
                    m_dragonSiteSettings = new DragonSiteSettings();
                }
                else
                {
                    m_dragonSiteSettings = DgnUtilities.createObjectFromBytes<DragonSiteSettings>(siteSettingsResult.Value);
                }

                if (m_bTraceNmsXmlMsgs && siteSettingsResult != null)
                {
                    DragonLog.Log(String.Format("[NMS] (NMS Settings Message): Site settings received from NMS"));
                    logByteArray(siteSettingsResult.Value);
                }

            }
            catch (Exception e)
            {
                // On an exception the site cache keeps its previous value, which is null before
                // the first successful Initialize. get_Option then returns null for the site
                // options through GetSettingValue.
                DragonLog.Log(String.Format("[NMS] Site settings received from NMS exception: {0}", e.ToString()));                
                return;        // can do nothing without any settings from the server
            }
        }


        /// <summary>
        /// Maps edition, language and dialect to a blob name. Traced examples: English, USEnglish
        /// and ProfessionalIndividual give the ENUS constant. English, BritishEnglish and
        /// ProfessionalEnterprise give the corporate name. German under any edition except
        /// ProfessionalEnterprise gives the plain US-English name.
        /// </summary>
        private string getSettingsBlobNameFromLangAndDialect()
        {
            string lang;
            bool bUnityProInd = m_editionType == DgnEditionTypes.ProfessionalIndividual;
            bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;
            
            // This switch builds the string used to get the correct settings from NMS based on the language and dialect
            switch (m_languageOption)
            {
                case DgnLanguageOptions.English:
                    switch (m_dialectOption)
                    {
                        case DgnDialectOptions.USEnglish:
                            lang = bUnityProInd ? DragonUnityUSEnglishSettingName :
                                 bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName;

                            break;
                        // British English has its own blob, except under ProfessionalEnterprise,
                        // which shares the corporate blob with US English.
                        case DgnDialectOptions.BritishEnglish:
                            lang = bUnityProInd ? DragonUnityBritishEnglishSettingName :
                                 bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonBritishEnglishSettingName;
                            break;
                        // Any other English dialect falls back to the US or corporate blob. The
                        // ProfessionalIndividual-specific names apply only to the two dialects
                        // above.
                        default:
                            lang = bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName;
                            break;
                    }
                    break;
                // The five non-English languages in this switch map to the same two names as US
                // English, chosen by edition alone.
                case DgnLanguageOptions.French:
                    lang = bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName;
                    break;
                case DgnLanguageOptions.Spanish:
                    lang = bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName;
                    break;
                case DgnLanguageOptions.German:
                    lang = bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName;
                    break;
                case DgnLanguageOptions.Italian:
                    lang = bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName;
                    break;
                case DgnLanguageOptions.Dutch:
                    lang = bUSEngProGroup ? DragonCorporateUSEnglishSettingName : DragonUSEnglishSettingName;
                    break;
                // Reached for a language outside the six cases; after logging, the method returns
                // the sentinel and the caller uses it as the blob name.
                default:
                    DragonLog.Log(String.Format("[NMS] Error: SaveSettings failed because of invalid language ({0}) or dialect ({1}) set", m_languageOption.ToString(), m_dialectOption.ToString()));
                    return BadSettingsName; 
            }
            return lang;
        }

        /// <summary>
        /// Refreshes the advisor settings cache, passing the flag straight to the client. With no
        /// client the cache is left as it was. If the request throws, CreateDefaults replaces the
        /// cache, so IsAdvisorSilentModeTextEnabled then reflects default values rather than stale
        /// ones.
        /// </summary>
        public void DownloadMedicalAdvisorSettings(bool bIgnoreNotFoundError = false)
        {
            ISettingsClient settingsClient = GetSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[NMS] [CAPD] Error: DownloadMedicalAdvisorSettings cannot get SettingsClient"));
                return;
            }
            try
            {
                m_MedicalAdvisorSettings = settingsClient.GetMedicalAdvisorSettings(bIgnoreNotFoundError);
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] [CAPD] Medical Advisor settings received from NMS exception: {0}", e.ToString()));
                m_MedicalAdvisorSettings = DragonMedicalAdvisorSettings.CreateDefaults();
            }
        }

        /// <summary>
        /// Silent mode counts as on only when settings are loaded, SilentMode is set, and the stop
        /// date is absent or still in the future. Example: a stop date equal to the current UTC
        /// instant compares as 0 and already counts as timed out.
        /// </summary>
        public Boolean IsAdvisorSilentModeTextEnabled()
        {
            if (m_MedicalAdvisorSettings == null)
                return false;

            Boolean SilentModeEnabled = m_MedicalAdvisorSettings.SilentMode;
            DateTime? silentModeStopDate = m_MedicalAdvisorSettings.StopDate;
            DateTime now = DateTime.UtcNow;
            // DateTime.Compare compares ticks and ignores Kind, so the stored stop date is treated
            // as a UTC value when compared with DateTime.UtcNow.
            bool timedOut = silentModeStopDate != null &&
                            DateTime.Compare((DateTime)silentModeStopDate, now) <= 0;

            return (SilentModeEnabled && !timedOut);
        }

        public DragonMedicalAdvisorSettings GetCachedMedicalAdvisorSettings()
        {
            return m_MedicalAdvisorSettings;
        }

        /// <summary>
        /// Uploads the active user cache when it has changed. The steps run in order: edition
        /// guard, dirty check, serialization with the type of the active pair, trimming for older
        /// servers, then SetUserSetting under the same blob name used for the fetch. The dirty flag
        /// is cleared only after the upload returns, so any failure leaves it set for the next
        /// attempt.
        /// </summary>
        public void SaveSettings()
        {
            // Don't upload preferences if products do not connect to NMS
            if (m_editionType == DgnEditionTypes.ProfessionalIndividual || m_editionType == DgnEditionTypes.MedicalSubscription)
            {
                return;
            }

            if (!m_settingValueChanged)
            {
                DragonLog.Log(String.Format("[NMS] Skipped saving settings to NMS because no user values have changed"));
                return;
            }

            try
            {
                DragonLog.Log(String.Format("[NMS] Saving settings to NMS"));

                byte[] data;
                string privateSettingsBlockName = getSettingsBlobNameFromLangAndDialect();
                bool bUSEngProGroup = (m_editionType == DgnEditionTypes.ProfessionalEnterprise);
                
                // The serialized type must match the object GetUserSettingsObject returns.
                // Otherwise the cast throws InvalidCastException, which the general catch records
                // and rethrows.
                if ((m_languageOption == DgnLanguageOptions.English) && 
                    (m_dialectOption == DgnDialectOptions.BritishEnglish) &&
                    (!bUSEngProGroup))
                {
                    data = DgnUtilities.serializeObjectToBytes<DragonEngUserSettings>((DragonEngUserSettings)GetUserSettingsObject());
                }
                else
                {
                    data = DgnUtilities.serializeObjectToBytes<DragonUserSettings>((DragonUserSettings)GetUserSettingsObject());
                }
                        
                // A null serialization result stops here without an upload, and the dirty flag
                // stays set.
                if (data == null)
                {
                    DragonLog.Log(String.Format("[NMS] Error: SaveSettings failed because of NMS data is null"));
                    return;
                }

                // If we have an older NMS, remove some settings before sending it
                // since those older NMS versions don't support them.
                if (isNmsVersion5OrAfter() == false)
                {
                    // Worked versions: for "4.0.2" the server is not 5 or later, so the 5 list is
                    // trimmed; it is also before 4.3, so the 4.3 list is trimmed too. "4.3.0" gets
                    // only the 5 list, and "5.1" skips both. The trim helpers return the original
                    // bytes if parsing fails.
                    data = trimNew5UserSettings(data);

                    if (isBeforeNmsVersion43())
                    {
                        data = trimNew43UserSettings(data);
                    }
                }

                if (m_bTraceNmsXmlMsgs)
                {
                    DragonLog.Log(String.Format("[NMS] (NMS Settings Message): User settings to be sent to NMS"));
                    logByteArray(data);
                }

                // The client is fetched after serialization. With no client, the serialize and
                // trim work is discarded and the dirty flag stays set.
                ISettingsClient settingsClient = GetSettingsClient();
                if (settingsClient == null)
                {
                    DragonLog.Log(String.Format("[NMS] Error: SaveSettings cannot get SettingsClient"));
                    return;
                }

                settingsClient.SetUserSetting(privateSettingsBlockName, m_sessionInfo.UserUID, data);
                m_settingValueChanged = false;
            }
            catch (FaultException<Nuance.NAS.Objects.Faults.ServiceFault> sf)
            {
                // The two WCF fault types carry structured details that go into LastError before
                // rethrowing. C# requires these specific catches to come before the general
                // Exception catch.
                m_parent.LastError = String.Format("Service Fault: {0}", sf.Detail.Description);
                throw;
            }
            catch (FaultException<Nuance.NAS.Objects.Faults.ParameterFault> pf)
            {
                m_parent.LastError = String.Format("Parameter Fault: {0} {1}", pf.Detail.ParameterName, pf.Detail.ErrorDescription);
                throw;
            }
            catch (Exception e)
            {
                m_parent.LastError = e.ToString();
                throw;
            }
        }

        /// <summary>
        /// Writes one user-changeable option into a local cache; nothing reaches the server until
        /// SaveSettings. Most options are written only when the value differs from the merged
        /// cache. An ArgumentOutOfRangeException, from an unknown option or invalid dictation
        /// sources, is swallowed into LastError. Any other exception sets LastError and is
        /// rethrown.
        /// </summary>
        public void put_Option(DgnNASOptions Option, Object Value)
        {
            try
            {
                // Built before the switch and used only by the dictation-source branch. A null
                // Value makes Value.ToString() throw here, and the general catch rethrows that
                // exception.
                string invalidSettingValueMessage = String.Format(
                    "Warning: ISettingsSvc::put_Option(): Couldn't set Option: '{0}' with invalid value: '{1}'.",
                    Option.ToString(), Value.ToString());

                switch (Option)
                {
                    // Equality uses object.Equals on the stored value, so the types must match.
                    // Example: a stored bool true compared with a boxed int 1 counts as different,
                    // and a write into the user cache is attempted.
                    case DgnNASOptions.AnchorDictationBox:
                        setOptionIfDiffFromAllSettings("AnchorDictationBox", Value);
                        break;
                    case DgnNASOptions.EnableHtmlSupport:
                        setOptionIfDiffFromAllSettings("EnableHtmlSupport", Value);
                        break;
                    case DgnNASOptions.EnableCmdsInHtmlWindows:
                        setOptionIfDiffFromAllSettings("EnableCmdsInHtmlWindows", Value);
                        break;
                    case DgnNASOptions.RequireClickToSelectHyperLinksInHTMLWnds:
                        setOptionIfDiffFromAllSettings("RequireClickSelectLinks", Value);
                        break;
                    case DgnNASOptions.RequireClickToSelectMenus:
                        setOptionIfDiffFromAllSettings("RequireClickSelectMenus", Value);
                        break;
                    case DgnNASOptions.RequireClickToSelectButtons:
                        setOptionIfDiffFromAllSettings("RequireClickSelectButtons", Value);
                        break;
                    case DgnNASOptions.EnableHtmlCustomAPI:
                        // Options with a paired "<name>Specified" flag go through this variant,
                        // which also sets that flag to true before writing the value.
                        setOptionSpecifiedIfDiffFromAllSettings("EnableHtmlCustomAPI", Value);
                        break;
                    case DgnNASOptions.LeftVariableDeliminater:
                        setOptionIfDiffFromAllSettings("LeftVariableDeliminater", Value);
                        break;
                    case DgnNASOptions.RightVariableDeliminater:
                        setOptionIfDiffFromAllSettings("RightVariableDeliminater", Value);
                        break;
                    case DgnNASOptions.EnableAutomaticallySelectFirstField:
                        setOptionSpecifiedIfDiffFromAllSettings("EnableAutomaticallySelectFirstField", Value);
                        break;
                    case DgnNASOptions.UseClipboardForCitrixBasicDictation:
                        setOptionSpecifiedIfDiffFromAllSettings("UseClipboardForCitrixBasicDictation", Value);
                        break;
                    case DgnNASOptions.EnableRecognitionModeSwitchCmds:
                        setOptionIfDiffFromAllSettings("EnableRecognitionModeSwitchCmds", Value);
                        break;
                    case DgnNASOptions.EnableWebSearchCmds:
                        setOptionIfDiffFromAllSettings("EnableWebSearchCmds", Value);
                        break;
                    case DgnNASOptions.EnableDesktopSearchCmds:
                        setOptionIfDiffFromAllSettings("EnableDesktopSearchCmds", Value);
                        break;
                    case DgnNASOptions.EnableEmailCalanderCmds:
                        setOptionIfDiffFromAllSettings("EnableEmailCalanderCmds", Value);
                        break;
                    case DgnNASOptions.EnableCutShortcutCmds:
                        setOptionIfDiffFromAllSettings("EnableCutShortcutCmds", Value);
                        break;
                    case DgnNASOptions.EnableDeleteShortcutCmds:
                        setOptionIfDiffFromAllSettings("EnableDeleteShortcutCmds", Value);
                        break;
                    case DgnNASOptions.EnableCopyShortcutCmds:
                        setOptionIfDiffFromAllSettings("EnableCopyShortcutCmds", Value);
                        break;
                    case DgnNASOptions.EnableNaturalLanguageCommands:
                        setOptionIfDiffFromAllSettings("EnableNaturalLanguageCommands", Value);
                        break;
                    case DgnNASOptions.EnableNaturalLanguageCmdsWord:
                        setOptionIfDiffFromAllSettings("EnableNaturalLanguageCmdsWord", Value);
                        break;
                    case DgnNASOptions.EnableNaturalLanguageCmdsExcel:
                        setOptionIfDiffFromAllSettings("EnableNaturalLanguageCmdsExcel", Value);
                        break;
                    case DgnNASOptions.EnableNaturalLanguageCmdsPPT:
                        setOptionIfDiffFromAllSettings("EnableNaturalLanguageCmdsPPT", Value);
                        break;
                    case DgnNASOptions.EnableNaturalLanguageCmdsWP:
                        setOptionIfDiffFromAllSettings("EnableNaturalLanguageCmdsWP", Value);
                        break;
                    case DgnNASOptions.EnableFacebookPostCmds:
                        setOptionIfDiffFromAllSettings("EnableFacebookPostCmds", Value);
                        break;
                    case DgnNASOptions.EnableTwitterPostCmds:
                        setOptionIfDiffFromAllSettings("EnableTwitterPostCmds", Value);
                        break;
                    case DgnNASOptions.EnableMouseMotionCmds:
                        setOptionIfDiffFromAllSettings("EnableMouseMotionCmds", Value);
                        break;
                    case DgnNASOptions.MouseMovement:
                        // A movement value that differs from the merged one also turns
                        // EnableMouseMotionCmds on in the user cache. A value equal to the merged
                        // one changes neither setting.
                        if (!CompareSettingValue(GetAllSettingsObject(), "MouseMovement", Value))
                        {
                            SetSettingValue(GetUserSettingsObject(), "MouseMovement", Value);
                            SetSettingValue(GetUserSettingsObject(), "EnableMouseMotionCmds", true);
                        }
                        break;
                    case DgnNASOptions.MicSleepAfterNMinutes:
                        setOptionIfDiffFromAllSettings("MicSleepAfterNMinutes", Value);
                        break;
                    case DgnNASOptions.MicAsleepOnProfileOpen:
                        setOptionIfDiffFromAllSettings("MicAsleepOnProfileOpen", Value);
                        break;

                    case DgnNASOptions.EnableTouchPad:
                        // Compared against the user's own read-only button group, not the merged
                        // cache. If that group is absent, SetSettingValue logs and writes nothing;
                        // the group creation done by put_PowerMicOption does not run on this path.
                        SetSettingValueIfChanged(GetPowerMicIIReadOnlyUserSettingsObject(), "EnableTouchPad", Value);
                        break;

                    case DgnNASOptions.UserLanguage:
                        // Compared against the user cache's profile, not the merged one. The write
                        // happens whenever the user copy differs or is null.
                        SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "Language", Value);
                        break;
                    case DgnNASOptions.UserLanguageAccent:
                        try
                        {
                            // The cast throws for a non-string Value, and the catch below turns
                            // that into "General".
                            string accentStringValue = (string)Value;
                            if ((accentStringValue != null) &&
                                (accentStringValue.Length > 0))
                            {
                                // Short inputs map to stored names: "Southern" becomes
                                // "SouthernUS", "Inland" becomes "InlandNorthernUS", and
                                // "Southeast" becomes "SEAsian". The six listed names pass through
                                // as given. Any other text, empty text or null becomes "General".
                                if (accentStringValue == "Southern")
                                {
                                    SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageAccent", "SouthernUS");
                                }
                                else if (accentStringValue == "Inland")
                                {
                                    SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageAccent", "InlandNorthernUS");
                                }
                                else if (accentStringValue == "Southeast")
                                {
                                    SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageAccent", "SEAsian");
                                }
                                else if ((accentStringValue == "General") ||
                                        (accentStringValue == "Australian") ||
                                        (accentStringValue == "British") ||
                                        (accentStringValue == "Indian") ||
                                        (accentStringValue == "Spanish") ||
                                        (accentStringValue == "Pakistani"))
                                {
                                    SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageAccent", Value);
                                }
                                else
                                {
                                    SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageAccent", "General");
                                }
                            }
                            else
                            {
                                SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageAccent", "General");
                            }
                        }
                        catch (System.Exception )
                        {
                            SetSettingValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageAccent", "General");
                        }
                        break;

                    case DgnNASOptions.UserDictationSource:
                        // Value must be a string of ';'-separated integers, each a defined
                        // InputDeviceEnum value. For example, "1;3" is stored as the names of
                        // values 1 and 3. An empty string splits into one empty item, fails
                        // TryParse and is rejected. A non-string Value throws
                        // InvalidCastException, which is rethrown.
                        String[] stringEnumValues = ((String)Value).Split(';');

                        // Validate input
                        List<String> inputDeviceStringArray = new List<String>();
                        bool bInvalidInput = false;
                        // Every item is checked before anything is written, so one bad item
                        // rejects the whole list.
                        for (int idx = 0; idx < stringEnumValues.GetLength(0); idx++)
                        {
                            int intEnumValue;
                            if (!Int32.TryParse(stringEnumValues[idx], out intEnumValue) || (!Enum.IsDefined(typeof(InputDeviceEnum), intEnumValue)))
                            {
                                bInvalidInput = true;    // any error and we save nothing
                            }
                            else
                            {
                                inputDeviceStringArray.Add(getInputDeviceString((InputDeviceEnum)intEnumValue));
                            }
                        }
                        // now set the values after validation or throw an error
                        if (bInvalidInput == true)
                        {
                            // Caught by the ArgumentOutOfRangeException handler below, so the
                            // caller sees only LastError and no exception.
                            throw new ArgumentOutOfRangeException(invalidSettingValueMessage);
                        }
                        else
                        {
                            // Stored as enum names. The element-wise comparison skips the write
                            // when the list is unchanged, including its order.
                            SetSettingStringArrayValueIfChanged(GetUserProfileUserSettingsObject(), "InputDevices", inputDeviceStringArray.ToArray());
                        }

                        break;
                    case DgnNASOptions.UserTopic:
                        // Topics are stored exactly as split, without validation.
                        SetSettingStringArrayValueIfChanged(GetUserProfileUserSettingsObject(), "LanguageTopics", ((String)Value).Split(';'));
                        break;
                    case DgnNASOptions.nsnuwsettings:
                        // Enrollment values go into the enrollment-file record with no comparison
                        // and without setting the dirty flag. put_EnrollmentOptions uploads that
                        // record separately.
                        SetUserEnrollmentOptionIfDiff("NUWSettings", Value);
                        break;
                    case DgnNASOptions.nswarpsettings:
                        SetUserEnrollmentOptionIfDiff("WarpingSettings", Value);
                        break;
                    case DgnNASOptions.nsaswsettings:
                        SetUserEnrollmentOptionIfDiff("ASWSettings", Value);
                        break;
                    default:
                        // Options that cannot be written end here. The handler below swallows the
                        // exception and leaves only LastError.
                        throw new ArgumentOutOfRangeException(
                            "ISettingsSvc::put_Option(): Can't find option '{0}' or it is not a user option.", Option.ToString());
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                m_parent.LastError = e.ToString();
            }
            catch (System.Exception e)
            {
                m_parent.LastError = String.Format("ISettingsSvc::put_Option() option '{0}' caused exception: {1}", Option, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns the active user cache as an object. It may be null before a successful fetch;
        /// the reflective helpers below log and skip when they receive null.
        /// </summary>
        private object GetUserSettingsObject()
        {
            bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

            if ((m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
            {
                return (object)m_engUserSettings;
            }
            else
            {
                return (object)m_userSettings;
            }
        }

        /// <summary>
        /// The site cache is a single object whatever the dialect, filled by Initialize.
        /// </summary>
        private object GetSiteSettingsObject()
        {
            return (object)m_dragonSiteSettings;
        }

        /// <summary>
        /// Returns the active merged cache, chosen by the same dialect and edition test as the user
        /// cache. Option values are read from it by property name.
        /// </summary>
        private object GetAllSettingsObject()
        {
            bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

            if ((m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
            {
                return (object)m_engAllSettings;
            }
            else
            {
                return (object)m_allSettings;
            }
        }

        /// <summary>
        /// Creates an empty record on first use. Enrollment reads then return null values instead
        /// of failing, and enrollment writes have a target before any fetch has succeeded.
        /// </summary>
        private object GetUserEnrollmentFilesSettingsObject()
        {
            if (m_userEnrollmentFilesSettings == null)
            {
                m_userEnrollmentFilesSettings = new UserEnrollmentFilesSettings();
            }
            return (object)m_userEnrollmentFilesSettings;
        }

        /// <summary>
        /// Each of these getters walks one property deeper, by name, from the active merged or user
        /// cache. The results are untyped, and some get_ methods check them for null before
        /// reading.
        /// </summary>
        private object GetRoamingUserDirectorySettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetAllSettingsObject(), "RoamingUserDirectory");
        }

        private object GetRoamingUserHTTPSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetRoamingUserDirectorySettingsObject(), "HttpSettings");
        }

        private object GetRoamingUserSSLSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetRoamingUserDirectorySettingsObject(), "SslSettings");
        }

        private object GetUserProfileAllSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetAllSettingsObject(), "UserProfile");
        }

        private object GetUserProfileUserSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetUserSettingsObject(), "UserProfile");
        }

        /// <summary>
        /// Merged button groups sit under one property of the merged cache, and the user's own
        /// groups under a read-only property of the user cache. The get_ methods read one side or
        /// the other; put_PowerMicOption writes only into the user side.
        /// </summary>
        private object GetPowerMicIIAllSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(this.GetAllSettingsObject(), "PowerMicIISettings");
        }

        private object GetPowerMicIIReadOnlyUserSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetUserSettingsObject(), "ReadOnlyPowerMicIISettings");
        }

        /// <summary>
        /// Hotkeys follow the same split: merged values sit under HotKeysSettings, and the user's
        /// own values under ReadOnlyHotKeysSettings.
        /// </summary>
        private object GetHotKeysAllSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(this.GetAllSettingsObject(), "HotKeysSettings");
        }

        private object GetHotKeysReadOnlyUserSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetUserSettingsObject(), "ReadOnlyHotKeysSettings");
        }


        /// <summary>
        /// The global and dictation-box button groups sit one level below the button settings
        /// object, in both the merged and the user trees.
        /// </summary>
        private object GetGlobalPowerMicIIAllSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetPowerMicIIAllSettingsObject(), "GlobalApplicationButtons");
        }

        private object GetDictationBoxPowerMicIIAllSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetPowerMicIIAllSettingsObject(), "DictationBoxApplicationButtons");
        }


        private object GetGlobalPowerMicIIReadOnlyUserSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetPowerMicIIReadOnlyUserSettingsObject(), "GlobalApplicationButtons");
        }


        private object GetDictationBoxPowerMicIIReadOnlyUserSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetPowerMicIIReadOnlyUserSettingsObject(), "DictationBoxApplicationButtons");
        }



        /// <summary>
        /// The general formatting-rules object of the merged or user cache. get_FormattingOption
        /// and put_FormattingOption treat a null merged object as meaning no formatting options
        /// exist.
        /// </summary>
        private object GetAutoFormattingAllSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(this.GetAllSettingsObject(), "FormatingGeneralRules");
        }

        private object GetAutoFormattingUserSettingsObject()
        {
            return DgnUtilities.GetPropertyValue(GetUserSettingsObject(), "FormatingGeneralRules");
        }

        /// <summary>
        /// Reads a property by name. A null settings object is logged and gives null, and a lookup
        /// exception is logged and also gives null. Callers therefore cannot tell a missing option
        /// from a stored null, and casts or ToString calls on the result throw
        /// NullReferenceException inside the public get_ methods.
        /// </summary>
        private object GetSettingValue(object settingsObject, String optionString)
        {
            if (settingsObject == null)
            {
                DragonLog.Log(String.Format("[NMS] Error getting value of {0} failed setting object was null", optionString));
                return null;
            }
            object returnObject = null;

            try
            {
                returnObject = DgnUtilities.GetPropertyValue(settingsObject, optionString);
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Exception getting value of {0}: {1}", optionString, e.ToString()));
            }
            return returnObject;
        }

        /// <summary>
        /// Compares against the merged formatting object, then writes the new value into it and
        /// into the user formatting object. Returns true only when the merged value changed and the
        /// user formatting object is missing. Example: merged FormatTimes false, Value true, no
        /// user group: the merged value becomes true and the result is true.
        /// </summary>
        private bool SetAutoFormattingOptionIfChanged(String option, Object value)
        {
            bool bAllSettingsChanged = false;
            if (!CompareSettingValue(this.GetAutoFormattingAllSettingsObject(), option, value))
            {
                // Writing into the merged copy as well keeps later get_FormattingOption reads in
                // step with the change.
                SetSettingValue(this.GetAutoFormattingAllSettingsObject(), option, value);

                if (GetAutoFormattingUserSettingsObject() != null)
                {
                    SetSettingValue(GetAutoFormattingUserSettingsObject(), option, value);
                }
                else
                {
                    bAllSettingsChanged = true;
                }
            }

            return bAllSettingsChanged;
        }


        /// <summary>
        /// Writes to the user cache only when Value differs from the merged cache. A null or
        /// unreadable merged value always counts as different.
        /// </summary>
        private void setOptionIfDiffFromAllSettings(string option, object Value)
        {
            if (!CompareSettingValue(GetAllSettingsObject(), option, Value))
            {
                SetSettingValue(GetUserSettingsObject(), option, Value);
            }
        }

        /// <summary>
        /// For options with a "&lt;name&gt;Specified" companion flag, the flag is set to true in
        /// the user cache before the value is written. If the user cache is null, the flag read
        /// gives null, and unboxing it to bool throws NullReferenceException, which put_Option
        /// rethrows.
        /// </summary>
        private void setOptionSpecifiedIfDiffFromAllSettings(string option, object Value)
        {
            if (!CompareSettingValue(GetAllSettingsObject(), option, Value))
            {
                String optionSpecifiedName = option + "Specified";

                if ((bool)GetSettingValue(GetUserSettingsObject(), optionSpecifiedName) == false)
                {
                    SetSettingValue(GetUserSettingsObject(), optionSpecifiedName, true);
                }
                SetSettingValue(GetUserSettingsObject(), option, Value);
            }
        }

        /// <summary>
        /// String arrays need an element-wise comparison, because Equals on arrays compares
        /// references.
        /// </summary>
        private void SetSettingStringArrayValueIfChanged(object settingsObject, String optionString, String[] newObject)
        {
            if (!CompareStringArraySettingValue(settingsObject, optionString, newObject))
            {
                SetSettingValue(settingsObject, optionString, newObject);
            }
        }

        /// <summary>
        /// Compares against the same object it writes to, unlike setOptionIfDiffFromAllSettings,
        /// which compares against the merged cache.
        /// </summary>
        private void SetSettingValueIfChanged(object settingsObject, String optionString, Object newObject)
        {
            if (!CompareSettingValue(settingsObject, optionString, newObject))
            {
                SetSettingValue(settingsObject, optionString, newObject);
            }
        }

        /// <summary>
        /// Writes straight through DgnUtilities.SetPropertyValue. There is no comparison and no
        /// null or exception guard here, and the dirty flag is left untouched.
        /// </summary>
        private void SetUserEnrollmentOptionIfDiff(string UserEnrollmentFilesSettingName, object Value)
        {
            DgnUtilities.SetPropertyValue(GetUserEnrollmentFilesSettingsObject(), UserEnrollmentFilesSettingName, Value);
        }

        /// <summary>
        /// Central writer for option values. It rejects a null object or a null name with a log
        /// line, and on success sets the dirty flag that SaveSettings checks. A failed property
        /// write is logged and swallowed, so the caller sees no error and the flag is not set.
        /// </summary>
        private void SetSettingValue(object settingsObject, String optionString, Object newObject)
        {
            if (settingsObject == null)
            {
                DragonLog.Log(String.Format("[NMS] Error: SetSettingValue failed because setting object was null"));
                return;
            }
            if (optionString == null)
            {
                DragonLog.Log(String.Format("[NMS] Error: SetSettingValue failed because setting name was null"));
                return;
            }

            try
            {
                DgnUtilities.SetPropertyValue(settingsObject, optionString, newObject);
                m_settingValueChanged = true;
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Exception setting value of {0}: {1}", optionString, e.ToString()));
            }
        }

        /// <summary>
        /// Equal only when the current array is non-null, has the same length, and holds matching
        /// elements in the same order. A null element in the current array, or a null compObject,
        /// throws inside the try; the exception is logged and the arrays are treated as different.
        /// </summary>
        private bool CompareStringArraySettingValue(object settingsObject, String optionString, String[] compObject)
        {
            try
            {
                String[] currentValue = (String[])DgnUtilities.GetPropertyValue(settingsObject, optionString);
                if (currentValue != null && currentValue.Length == compObject.Length)
                {
                    for (int idx = 0; idx < currentValue.Length; ++idx)
                    {
                        if (!currentValue[idx].Equals(compObject[idx]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Exception comparing value of {0}: {1}", optionString, e.ToString()));
            }
            return false;
        }

        /// <summary>
        /// Uses object.Equals on the current value. A null current value or a lookup exception
        /// gives false, which callers read as a difference and answer with a write.
        /// </summary>
        private bool CompareSettingValue(object settingsObject, String optionString, Object compObject)
        {
            try
            {
                object currentValue = DgnUtilities.GetPropertyValue(settingsObject, optionString);
                if (currentValue != null)
                {
                    return currentValue.Equals(compObject);
                }
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Exception comparing value of {0}: {1}", optionString, e.ToString()));
            }
            return false;
        }

        /// <summary>
        /// Reads one option. Most values come from the merged cache. Site options come from the
        /// site cache, roaming-directory options from nested groups, and a few values from the
        /// session or the assembly. Some stored enums are converted back to API enum values. Any
        /// exception, including one for an unknown option, sets LastError and is rethrown.
        /// </summary>
        public object get_Option(DgnNASOptions Option)
        {
            try
            {
                string OptionString = Option.ToString();

                switch (Option)
                {
                    // common all account and all site settings
                    case DgnNASOptions.AllowNASSingleSignOn:  // site
                    case DgnNASOptions.AllowNASLDAPSignOn:    // site
                    case DgnNASOptions.DisplayvSyncStatusTrayIcon:  // site
                    case DgnNASOptions.SaveCustomWordsAndAutoTextToNMS:  // site
                        // These four options are read from the site cache rather than the merged
                        // one.
                        return GetSettingValue((object)GetSiteSettingsObject(), OptionString);
                    case DgnNASOptions.InsertTextGraphicCmd:    // "WriteToAppCommand" is enum and special function provides "same" return "string" name
                        // The stored enum's name is mapped back case-insensitively, and a name
                        // with no match gives ShiftInsert. A null stored value makes ToString
                        // throw.
                        return getInsertTextGraphicCmdValue(GetSettingValue((object)GetAllSettingsObject(), OptionString).ToString());
                    case DgnNASOptions.StatisticsInterval:
                        // Returns the stored value only when the Specified flag is true, and 10
                        // otherwise. With no merged cache the flag read gives null and the
                        // unboxing throws.
                        return ((bool)GetSettingValue((object)GetAllSettingsObject(), "StatisticsIntervalSpecified")) ?
                                    GetSettingValue((object)GetAllSettingsObject(), OptionString) : (object)10;    // DEFAULT (NOT SECURITY)
                    case DgnNASOptions.MaxTextGraphicsSize:
                        // Same pattern as above, with 1000 as the fallback.
                        return ((bool)GetSettingValue((object)GetAllSettingsObject(), "MaxTextGraphicsSizeSpecified")) ?
                                    GetSettingValue((object)GetAllSettingsObject(), OptionString) : (object)1000;    // DEFAULT (NOT SECURITY)
                    case DgnNASOptions.DataDistributionLocation:
                    case DgnNASOptions.DisableAdvancedScriptingCmds:
                    case DgnNASOptions.EncryptPatientInfo:
                    case DgnNASOptions.AnchorDictationBox:
                    case DgnNASOptions.EnableAutomaticallySelectFirstField:
                    case DgnNASOptions.UseClipboardForCitrixBasicDictation:
                    case DgnNASOptions.SaveUserProfileUponAutoLogout:
                    case DgnNASOptions.SaveDictationWithDocument:
                    case DgnNASOptions.AutoBackupProfileEveryNSaves:
                    case DgnNASOptions.DoNotBackupProfile:
                    case DgnNASOptions.DisableCmdChanges4RestrictedUsers:
                    case DgnNASOptions.NoDictation:
                    case DgnNASOptions.DoNotAllowSavedCredentials:
                    case DgnNASOptions.SynchronizeCustomWordsImmediately:
                    case DgnNASOptions.PhoneticAlphabetFileContent:
                    case DgnNASOptions.LocalCacheDirectory:
                    case DgnNASOptions.AllowDisconnectedMode:
                    case DgnNASOptions.AllowOfflineMode:
                    case DgnNASOptions.AutoSwitchToTrayIconMode:
                    case DgnNASOptions.MergeVocDeltaWhenFull:
                    case DgnNASOptions.AccessNetworkOnOpenCloseOnly:
                    case DgnNASOptions.AskBeforeBreakingLock:
                    case DgnNASOptions.SetAudioLevelsEachMachine:
                    case DgnNASOptions.SaveAcousticInformation:
                    case DgnNASOptions.CopyDragonLogToNetwork:
                    case DgnNASOptions.CopyAcousticInfoToNetwork:
                    case DgnNASOptions.ConserveArchive:
                    case DgnNASOptions.DiskSpaceForNetworkArchiveMB:
                    case DgnNASOptions.RemoveLocalCacheAfterUsage:
                    case DgnNASOptions.VSyncSelectSaySupport:
                    case DgnNASOptions.RoamingUserSaveAcoustics:
                    case DgnNASOptions.EnableRoamingUser:
                    case DgnNASOptions.MergeVocDelta:
                    case DgnNASOptions.PromptBeforeNetworkSave:
                    case DgnNASOptions.UploadDragonLogFile:
                    case DgnNASOptions.EnablePSR:
                    case DgnNASOptions.PsrMaxScreenShots:
                    case DgnNASOptions.PsrShowGui:
                        // Read by the option's own enum name, so these enum member names must
                        // match property names of the merged settings type.
                        return GetSettingValue((object)GetAllSettingsObject(), OptionString);
                    // Roaming-directory options map to differently named properties of nested
                    // groups; the HTTP and SSL values sit one level below the directory object.
                    case DgnNASOptions.RUDirName:
                        return GetSettingValue(GetRoamingUserDirectorySettingsObject(), "Name");

                    case DgnNASOptions.RUDirLocation:
                        return GetSettingValue(GetRoamingUserDirectorySettingsObject(), "Location");
                    case DgnNASOptions.RUDir20Location:
                        return GetSettingValue(GetRoamingUserDirectorySettingsObject(), "DMENE20Location");
                    case DgnNASOptions.RUDirHttpAuthenticationType:
                        // Enum-valued HTTP and SSL settings are turned into text and parsed back
                        // into the API enum. The helper returns its default when parsing fails.
                        return getRUDirHttpAuthenticationTypeValue(
                            (GetSettingValue(GetRoamingUserHTTPSettingsObject(), "AuthenticationType").ToString() as string));
                    case DgnNASOptions.RUDirHttpConnectionTimeout:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "ConnectionTimeout");
                    case DgnNASOptions.RUDirHttpFollowRedirects:
                        return getRUDirHttpFollowRedirectsValue(
                            (GetSettingValue(GetRoamingUserHTTPSettingsObject(), "FollowRedirects").ToString() as string));
                    case DgnNASOptions.RUDirHttpLockTimeout:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "LockTimeout");
                    case DgnNASOptions.RUDirHttpPassword:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "Password");
                    case DgnNASOptions.RUDirHttpPromptForPassword:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "PromptForPassword");
                    case DgnNASOptions.RUDirHttpProxyServerAuthentication:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "ProxyServerAuthentication");
                    case DgnNASOptions.RUDirHttpProxyServerName:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "ProxyServerName");
                    case DgnNASOptions.RUDirHttpProxyServerPort:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "ProxyServerPort");
                    case DgnNASOptions.RUDirHttpProxyServerPwd:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "ProxyServerPwd");
                    case DgnNASOptions.RUDirHttpProxyServerUser:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "ProxyServerUser");
                    case DgnNASOptions.RUDirHttpProxyType:
                        return getRUDirHttpProxyTypeValue(
                            (GetSettingValue(GetRoamingUserHTTPSettingsObject(), "ProxyType").ToString() as string));
                    case DgnNASOptions.RUDirHttpTimeoutIfInactive:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "TimeoutIfInactive");
                    case DgnNASOptions.RUDirHttpUseProxyServer:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "UseProxyServer");
                    case DgnNASOptions.RUDirHttpUser:
                        return GetSettingValue(GetRoamingUserHTTPSettingsObject(), "User");
                    case DgnNASOptions.RUDirSslCertificateStore:
                        return GetSettingValue(GetRoamingUserSSLSettingsObject(), "CertificateStore");
                    case DgnNASOptions.RUDirSslCertificateStorePwd:
                        return GetSettingValue(GetRoamingUserSSLSettingsObject(), "CertificateStorePwd");
                    case DgnNASOptions.RUDirSslCertificateStoreType:
                        return getRUDirSslCertificateStoreTypeValue(
                            (GetSettingValue(GetRoamingUserSSLSettingsObject(), "CertificateStoreType").ToString() as string));
                    case DgnNASOptions.RUDirSslEnabledProtocols:
                        return getRUDirSslEnabledProtocolsValue(
                            (GetSettingValue(GetRoamingUserSSLSettingsObject(), "EnabledProtocols").ToString() as string));
                    case DgnNASOptions.RUDirSslOpenSslCADirectory:
                        return GetSettingValue(GetRoamingUserSSLSettingsObject(), "OpenSslCADirectory");
                    case DgnNASOptions.RUDirSslOpenSslCAFile:
                        return GetSettingValue(GetRoamingUserSSLSettingsObject(), "OpenSslCAFile");
                    case DgnNASOptions.RUDirSslOpenSslCipherList:
                        return GetSettingValue(GetRoamingUserSSLSettingsObject(), "OpenSslCipherList");
                    case DgnNASOptions.RUDirSslUseOpenSsl:
                        return GetSettingValue(GetRoamingUserSSLSettingsObject(), "UseOpenSsl");
                    case DgnNASOptions.StoreCorrectionInArchive:
                    case DgnNASOptions.StoreCorrectionArchiveSizeMinutes:
                    case DgnNASOptions.DiskSpaceForPlaybackMB:
                    case DgnNASOptions.CreateUsabilityLog:
                        return GetSettingValue((object)GetAllSettingsObject(), OptionString);
                    case DgnNASOptions.EnableDataCollection:
                        // Taken from the session info, not from any cached settings blob.
                        return m_sessionInfo.DNSDataCollection;
                    case DgnNASOptions.AutoLogOutAfterMinutes:
                        // These options read server property names that differ from the enum
                        // names.
                        return GetSettingValue((object)GetAllSettingsObject(), "DisplayInactivityLogoutMins");
                    case DgnNASOptions.AutoLogOutAfterPromptSeconds:
                        return GetSettingValue((object)GetAllSettingsObject(), "AutoLogoutUserSecs");
                    case DgnNASOptions.DisableAutoSwitchDictationSource:
                        return GetSettingValue((object)GetAllSettingsObject(), "DisableAutoDictationSwitch");
                    case DgnNASOptions.RequireClickToSelectHyperLinksInHTMLWnds:
                        return GetSettingValue((object)GetAllSettingsObject(), "RequireClickSelectLinks");
                    case DgnNASOptions.RequireClickToSelectMenus:
                        return GetSettingValue((object)GetAllSettingsObject(), "RequireClickSelectMenus");
                    case DgnNASOptions.RequireClickToSelectButtons:
                        return GetSettingValue((object)GetAllSettingsObject(), "RequireClickSelectButtons");
                    // all account settings
                    case DgnNASOptions.CreateBM4ProfilesByDefault:
                    case DgnNASOptions.DisableBestMatchCoreMismatchWarning:
                    case DgnNASOptions.MicSleepAfterNMinutes:
                    case DgnNASOptions.MicAsleepOnProfileOpen:
                    case DgnNASOptions.EnableMouseMotionCmds:
                    case DgnNASOptions.MouseMovement:
                    case DgnNASOptions.EnableHtmlSupport:
                    case DgnNASOptions.EnableCmdsInHtmlWindows:
                    case DgnNASOptions.EnableHtmlCustomAPI:
                    case DgnNASOptions.EnableRecognitionModeSwitchCmds:
                    case DgnNASOptions.EnableWebSearchCmds:
                    case DgnNASOptions.EnableDesktopSearchCmds:
                    case DgnNASOptions.EnableEmailCalanderCmds:
                    case DgnNASOptions.EnableCutShortcutCmds:
                    case DgnNASOptions.EnableDeleteShortcutCmds:
                    case DgnNASOptions.EnableCopyShortcutCmds:
                    case DgnNASOptions.LeftVariableDeliminater:
                    case DgnNASOptions.RightVariableDeliminater:
                    case DgnNASOptions.EnableNaturalLanguageCommands:
                    case DgnNASOptions.EnableNaturalLanguageCmdsWord:
                    case DgnNASOptions.EnableNaturalLanguageCmdsExcel:
                    case DgnNASOptions.EnableNaturalLanguageCmdsPPT:
                    case DgnNASOptions.EnableNaturalLanguageCmdsWP:
                    case DgnNASOptions.EnableFacebookPostCmds:
                    case DgnNASOptions.EnableTwitterPostCmds:
                        // Account-level options read from the merged cache by enum name;
                        // put_Option writes many of the same names into the user cache.
                        return GetSettingValue((object)GetAllSettingsObject(), OptionString);

                    // common ALL formatting options
                    case DgnNASOptions.FormatingGeneralRules:
                    case DgnNASOptions.FormatingMedicalRules:
                        // Both formatting options return the whole merged formatting object, the
                        // same object for either, rather than a single value.
                        return GetAutoFormattingAllSettingsObject();


                    // common power mic options
                    case DgnNASOptions.PMIIGlobalTranscribe:
                        // A missing button group gives an empty string rather than null or an
                        // exception. GetSettingValue can still return null when the property
                        // itself is null.
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "Transcribe") : "" ;

                    case DgnNASOptions.PMIIGlobalTabBackward:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "TabBackward") : "";

                    case DgnNASOptions.PMIIGlobalTabForward:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "TabForward") : "";

                    case DgnNASOptions.PMIIGlobalDictate:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "Dictate") : "";

                    case DgnNASOptions.PMIIGlobalRewind:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "Rewind") : "";

                    case DgnNASOptions.PMIIGlobalFastForward:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "FastForward") : "";

                    case DgnNASOptions.PMIIGlobalStopPlay:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "StopPlay") : "";

                    case DgnNASOptions.PMIIGlobalCustomLeft:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "CustomLeft") : "";

                    case DgnNASOptions.PMIIGlobalEnterSelect:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "EnterSelect") : "";

                    case DgnNASOptions.PMIIGlobalCustomRight:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "CustomRight") : "";

                    case DgnNASOptions.PMIIGlobalMouseLeft:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "MouseLeft") : "";

                    case DgnNASOptions.PMIIGlobalMouseRight:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "MouseRight") : "";

                    case DgnNASOptions.PMIIGlobalTrigger:
                        return (GetGlobalPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIAllSettingsObject(), "Trigger") : "";

                    case DgnNASOptions.PMIIDictBoxTranscribe:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "Transcribe") : "";

                    case DgnNASOptions.PMIIDictBoxTabBackward:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "TabBackward") : "";

                    case DgnNASOptions.PMIIDictBoxTabForward:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "TabForward") : "";

                    case DgnNASOptions.PMIIDictBoxDictate:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "Dictate") : "";

                    case DgnNASOptions.PMIIDictBoxRewind:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "Rewind") : "";

                    case DgnNASOptions.PMIIDictBoxFastForward:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "FastForward") : "";

                    case DgnNASOptions.PMIIDictBoxStopPlay:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "StopPlay") : "";

                    case DgnNASOptions.PMIIDictBoxCustomLeft:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "CustomLeft") : "";

                    case DgnNASOptions.PMIIDictBoxEnterSelect:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "EnterSelect") : "";

                    case DgnNASOptions.PMIIDictBoxCustomRight:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "CustomRight") : "";

                    case DgnNASOptions.PMIIDictBoxMouseLeft:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "MouseLeft") : "";

                    case DgnNASOptions.PMIIDictBoxMouseRight:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "MouseRight") : "";

                    case DgnNASOptions.PMIIDictBoxTrigger:
                        return (GetDictationBoxPowerMicIIAllSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIAllSettingsObject(), "Trigger") : "";

                    // Second generation power mic options
                    case DgnNASOptions.EnableTouchPad:
                        return GetSettingValue(GetPowerMicIIAllSettingsObject(), OptionString);


                    // common user account options
                    case DgnNASOptions.UserName:
                        // User profile values are read from the merged cache's profile, while
                        // put_Option writes them into the user cache's profile.
                        return GetSettingValue(GetUserProfileAllSettingsObject(), "Name");
                    case DgnNASOptions.UserLanguage:
                        // The language text is parsed into the API enum; empty or unknown text
                        // gives UsEnglish.
                        return getUserLanguageValue(
                            (GetSettingValue(GetUserProfileAllSettingsObject(), "Language").ToString() as string));
                    case DgnNASOptions.UserLanguageAccent:
                        return GetSettingValue(GetUserProfileAllSettingsObject(), "LanguageAccent");
                    case DgnNASOptions.UserDictationSource:    // grab only the first one -- limited support in API
                        String[] deviceList;
                        // Only the first device is returned, and an empty list gives null. A
                        // missing list makes .Length throw, and the exception is rethrown.
                        deviceList = ((String[])GetSettingValue(GetUserProfileAllSettingsObject(), "InputDevices"));
                        if (deviceList.Length > 0)
                        {
                            return getInputDeviceValue(deviceList[0]);
                        }
                        else
                        {
                            return null;
                        }
                    case DgnNASOptions.UserTopic:    // grab only the first one -- limited support in API
                        String[] topicList;
                        topicList = ((String[])GetSettingValue(GetUserProfileAllSettingsObject(), "LanguageTopics"));
                        if (topicList.Length > 0)
                        {
                            return topicList[0];
                        }
                        else
                        {
                            return null;
                        }
                    case DgnNASOptions.UserProfileGUID:
                        // Returned as text; a null GUID value throws on ToString.
                        return GetSettingValue(GetUserProfileAllSettingsObject(), "GUID").ToString();
                        
                    case DgnNASOptions.Version:   // not a setting in NMS
                        // Reports the version of the assembly that defines the merged settings
                        // type; no cached blob is read.
                        return Assembly.GetAssembly(typeof(DragonAllSettings)).GetName().Version.ToString();

                    // user enrollment settings
                    case DgnNASOptions.nsnuwsettings:
                        // Enrollment values come from the lazily created record, so they are null
                        // until fetched or put.
                        return GetSettingValue(GetUserEnrollmentFilesSettingsObject(), "NUWSettings");
                    case DgnNASOptions.nswarpsettings:
                        return GetSettingValue(GetUserEnrollmentFilesSettingsObject(), "WarpingSettings");
                    case DgnNASOptions.nsaswsettings:
                        return GetSettingValue(GetUserEnrollmentFilesSettingsObject(), "ASWSettings");

                    // hot keys settings
                    case DgnNASOptions.HK_microphoneHotKey:
                        // Hotkey reads come from the merged hotkeys group; get_UserHotKeysOption
                        // reads the user's own copy instead.
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "microphoneHotKey");
                    case DgnNASOptions.HK_correctionHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "correctionHotKey");
                    case DgnNASOptions.HK_dictationHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "dictationHotKey");
                    case DgnNASOptions.HK_playbackHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "playbackHotKey");
                    case DgnNASOptions.HK_fastplaybackHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "fastplaybackHotKey");
                    case DgnNASOptions.HK_rewindHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "rewindHotKey");
                    case DgnNASOptions.HK_dictationOnlyHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "dictationOnlyHotKey");
                    case DgnNASOptions.HK_dragonBarHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "dragonBarHotKey");
                    case DgnNASOptions.HK_sleepHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "sleepHotKey");
                    case DgnNASOptions.HK_pressToTalkHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "pressToTalkHotKey");
                    case DgnNASOptions.HK_autopuncHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "autopuncHotKey");
                    case DgnNASOptions.HK_dictationBoxHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "dictationBoxHotKey");
                    case DgnNASOptions.HK_transferTextHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "transferTextHotKey");
                    case DgnNASOptions.HK_hiddenModeHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "hiddenModeHotKey");
                    case DgnNASOptions.HK_selectNextVariableHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "selectNextVariableHotKey");
                    case DgnNASOptions.HK_LightEditorHotKey:
                        return GetSettingValue(GetHotKeysAllSettingsObject(), "LightEditorHotKey");

                    default:
                        // An unknown option is rethrown to the caller here, unlike put_Option,
                        // which swallows its ArgumentOutOfRangeException.
                        throw new ArgumentOutOfRangeException("ISettingsSvc::get_Option(): Can't find option '{0}'.", Option.ToString());
                }
            }
            catch (Exception e)
            {
                m_parent.LastError = e.ToString();
                throw;
            }
        }

        /// <summary>
        /// Writes the three enrollment records to the given paths: the first as code-page-1252
        /// text, the other two as raw bytes. DownLoadFileContentFromNms leaves an existing
        /// non-empty file untouched, so this call does not overwrite local copies.
        /// </summary>
        public void get_EnrollmentOptions(string nsnuwsettingsFile, string nswarpsettingsFile, string nsaswsettingsFile)
        {
            DownLoadFileContentFromNms(DgnNASOptions.nsnuwsettings, nsnuwsettingsFile, true);
            DownLoadFileContentFromNms(DgnNASOptions.nswarpsettings, nswarpsettingsFile, false);
            DownLoadFileContentFromNms(DgnNASOptions.nsaswsettings, nsaswsettingsFile, false);
        }

        /// <summary>
        /// Reads button values from the user's own read-only groups instead of the merged cache. A
        /// missing group gives an empty string, or null for the touch-pad flag. An unknown option
        /// sets LastError and is rethrown.
        /// </summary>
        public object get_UserPowerMicOption(DgnNASOptions Option)
        {
            try
            {
                string OptionString = Option.ToString();

                switch (Option)
                {
                    case DgnNASOptions.PMIIGlobalTranscribe:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Transcribe") : "";

                    case DgnNASOptions.PMIIGlobalTabBackward:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "TabBackward") : "";

                    case DgnNASOptions.PMIIGlobalTabForward:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "TabForward") : "";

                    case DgnNASOptions.PMIIGlobalDictate:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Dictate") : "";

                    case DgnNASOptions.PMIIGlobalRewind:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Rewind") : "";

                    case DgnNASOptions.PMIIGlobalFastForward:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "FastForward") : "";

                    case DgnNASOptions.PMIIGlobalStopPlay:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "StopPlay") : "";

                    case DgnNASOptions.PMIIGlobalCustomLeft:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "CustomLeft") : "";

                    case DgnNASOptions.PMIIGlobalEnterSelect:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "EnterSelect") : "";

                    case DgnNASOptions.PMIIGlobalCustomRight:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "CustomRight") : "";

                    case DgnNASOptions.PMIIGlobalMouseLeft:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "MouseLeft") : "";

                    case DgnNASOptions.PMIIGlobalMouseRight:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "MouseRight") : "";

                    case DgnNASOptions.PMIIGlobalTrigger:
                        return (GetGlobalPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Trigger") : "";

                    case DgnNASOptions.PMIIDictBoxTranscribe:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Transcribe") : "";

                    case DgnNASOptions.PMIIDictBoxTabBackward:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "TabBackward") : "";

                    case DgnNASOptions.PMIIDictBoxTabForward:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "TabForward") : "";

                    case DgnNASOptions.PMIIDictBoxDictate:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Dictate") : "";

                    case DgnNASOptions.PMIIDictBoxRewind:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Rewind") : "";

                    case DgnNASOptions.PMIIDictBoxFastForward:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "FastForward") : "";

                    case DgnNASOptions.PMIIDictBoxStopPlay:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "StopPlay") : "";

                    case DgnNASOptions.PMIIDictBoxCustomLeft:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "CustomLeft") : "";

                    case DgnNASOptions.PMIIDictBoxEnterSelect:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "EnterSelect") : "";

                    case DgnNASOptions.PMIIDictBoxCustomRight:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "CustomRight") : "";

                    case DgnNASOptions.PMIIDictBoxMouseLeft:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "MouseLeft") : "";

                    case DgnNASOptions.PMIIDictBoxMouseRight:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "MouseRight") : "";

                    case DgnNASOptions.PMIIDictBoxTrigger:
                        return (GetDictationBoxPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Trigger") : "";

                    // Second generation touch pad
                    case DgnNASOptions.EnableTouchPad:
                        return (GetPowerMicIIReadOnlyUserSettingsObject() != null) ? GetSettingValue(GetPowerMicIIReadOnlyUserSettingsObject(), OptionString) : null;

                    default:
                        throw new ArgumentOutOfRangeException("ISettingsSvc::get_UserPowerMicOption(): Can't find option '{0}'.", Option.ToString());
                }
            }
            catch (Exception e)
            {
                m_parent.LastError = e.ToString();
                throw;
            }
        }

        /// <summary>
        /// Reads hotkeys from the user's own group. The null check runs before the switch, so with
        /// no user group even an unsupported option returns null instead of throwing.
        /// </summary>
        public object get_UserHotKeysOption(DgnNASOptions Option)
        {
            try
            {
                if (GetHotKeysReadOnlyUserSettingsObject() == null)
                {
                    DragonLog.Log(String.Format("[NMS] ISettingsSvc::get_UserHotKeysOption(): there is no user data."));
                    return null;
                }

                switch (Option)
                {
                    case DgnNASOptions.HK_microphoneHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "microphoneHotKey");
                    case DgnNASOptions.HK_correctionHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "correctionHotKey");
                    case DgnNASOptions.HK_dictationHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "dictationHotKey");
                    case DgnNASOptions.HK_playbackHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "playbackHotKey");
                    case DgnNASOptions.HK_fastplaybackHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "fastplaybackHotKey");
                    case DgnNASOptions.HK_rewindHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "rewindHotKey");
                    case DgnNASOptions.HK_dictationOnlyHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "dictationOnlyHotKey");
                    case DgnNASOptions.HK_dragonBarHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "dragonBarHotKey");
                    case DgnNASOptions.HK_sleepHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "sleepHotKey");
                    case DgnNASOptions.HK_pressToTalkHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "pressToTalkHotKey");
                    case DgnNASOptions.HK_autopuncHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "autopuncHotKey");
                    case DgnNASOptions.HK_dictationBoxHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "dictationBoxHotKey");
                    case DgnNASOptions.HK_transferTextHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "transferTextHotKey");
                    case DgnNASOptions.HK_hiddenModeHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "hiddenModeHotKey");
                    case DgnNASOptions.HK_selectNextVariableHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "selectNextVariableHotKey");
                    case DgnNASOptions.HK_LightEditorHotKey:
                        return GetSettingValue(GetHotKeysReadOnlyUserSettingsObject(), "LightEditorHotKey");

                    default:
                        throw new ArgumentOutOfRangeException("ISettingsSvc::get_UserHotKeysOption(): Can't find option '{0}'.", Option.ToString());
                }
            }
            catch (Exception e)
            {
                m_parent.LastError = e.ToString();
                throw;
            }
        }

        /// <summary>
        /// These enum helpers share one shape: start from a default, try a case-insensitive
        /// Enum.Parse, and keep the default on empty input or a parse failure. Enum.Parse also
        /// accepts numeric text, so "2" parses to value 2 whether or not a member has that value.
        /// </summary>
        private object getRUDirHttpAuthenticationTypeValue(string stringValue)
        {
            HttpAuthenticationTypeEnum nsRUDirHttpAuthenticationTypeValue = HttpAuthenticationTypeEnum.Basic;
            if ((stringValue != null) && (stringValue.Length > 0))
            {
                try
                {
                    nsRUDirHttpAuthenticationTypeValue = (HttpAuthenticationTypeEnum)
                        Enum.Parse(typeof(HttpAuthenticationTypeEnum), stringValue, true);
                }
                catch (System.Exception) { }
            }
            return nsRUDirHttpAuthenticationTypeValue;
        }

        /// <summary>
        /// Never is the fallback for empty or unparsable text.
        /// </summary>
        private object getRUDirHttpFollowRedirectsValue(string stringValue)
        {
            HttpFollowRedirectsTypeEnum nsRUDirHttpFollowRedirectsTypeValue = HttpFollowRedirectsTypeEnum.Never;
            if ((stringValue != null) && (stringValue.Length > 0))
            {
                try
                {
                    nsRUDirHttpFollowRedirectsTypeValue = (HttpFollowRedirectsTypeEnum)
                        Enum.Parse(typeof(HttpFollowRedirectsTypeEnum), stringValue, true);
                }
                catch (System.Exception) { }
            }
            return nsRUDirHttpFollowRedirectsTypeValue;
        }

        /// <summary>
        /// Maps the two server names to spaced INI text. Any other value, including null, is
        /// returned unchanged.
        /// </summary>
        private object convertNmsAmbiguousNumericStringsToIniValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "AsDates")
            {
                convertedValue = "As Dates";
            }
            else if (stringValue == "AsIDs")
            {
                convertedValue = "As IDs";
            }
            return convertedValue;
        }
        /// <summary>
        /// The inverse of the mapping above: the two spaced forms go back to the joined server
        /// names, and anything else passes through.
        /// </summary>
        private object convertIniAmbiguousNumericStringsToNmsValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "As Dates")
            {
                convertedValue = "AsDates";
            }
            else if (stringValue == "As IDs")
            {
                convertedValue = "AsIDs";
            }
            return convertedValue;
        }

        /// <summary>
        /// Gives the spaced INI wording for the four dash styles; for example, "DoubleHyphenSpaces"
        /// becomes "Double Hyphen Surrounded by Spaces". Unmatched values pass through.
        /// </summary>
        private object convertNmsWriteDashAsToIniValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "SingleHyphen")
            {
                convertedValue = "Single Hyphen";
            }
            else if (stringValue == "SingleHyphenSpaces")
            {
                convertedValue = "Single Hyphen Surrounded by Spaces";
            }
            else if (stringValue == "DoubleHyphen")
            {
                convertedValue = "Double Hyphen";
            }
            else if (stringValue == "DoubleHyphenSpaces")
            {
                convertedValue = "Double Hyphen Surrounded by Spaces";
            }
            return convertedValue;
        }

        /// <summary>
        /// The reverse of the dash mapping. Matching is exact and case-sensitive, so "double
        /// hyphen" passes through unconverted.
        /// </summary>
        private object convertIniWriteDashAsToNmsValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "Single Hyphen")
            {
                convertedValue = "SingleHyphen";
            }
            else if (stringValue == "Single Hyphen Surrounded by Spaces")
            {
                convertedValue = "SingleHyphenSpaces";
            }
            else if (stringValue == "Double Hyphen")
            {
                convertedValue = "DoubleHyphen";
            }
            else if (stringValue == "Double Hyphen Surrounded by Spaces")
            {
                convertedValue = "DoubleHyphenSpaces";
            }
            return convertedValue;
        }

        /// <summary>
        /// Maps the three suffix names to INI text that contains literal quote characters; for
        /// example, "AbbreviateAsHrs" becomes Abbreviate As "hrs.". Unmatched values pass through.
        /// </summary>
        private object convertNmsMilitaryTimeSuffixToIniValue(string stringValue)
        {
            {
                string convertedValue = stringValue;
                if (stringValue == "KeepHours")
                {
                    convertedValue = "Keep \"hours\"";
                }
                else if (stringValue == "AbbreviateAsHrs")
                {
                    convertedValue = "Abbreviate As \"hrs.\"";
                }
                else if (stringValue == "RemoveHours")
                {
                    convertedValue = "Remove \"hours\"";
                }
                return convertedValue;
            }
        }

        /// <summary>
        /// The reverse mapping; the input must contain the same quote characters to match.
        /// </summary>
        private object convertIniMilitaryTimeSuffixToNmsValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "Keep \"hours\"")
            {
                convertedValue = "KeepHours";
            }
            else if (stringValue == "Abbreviate As \"hrs.\"")
            {
                convertedValue = "AbbreviateAsHrs";
            }
            else if (stringValue == "Remove \"hours\"")
            {
                convertedValue = "RemoveHours";
            }
            return convertedValue;
        }

        /// <summary>
        /// Only AlwaysBeforePosition is translated; other values pass through.
        /// </summary>
        private object convertNmsWriteOclockAsToIniValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "AlwaysBeforePosition")
            {
                convertedValue = "Only before \"position\"";
            }
            return convertedValue;
        }

        /// <summary>
        /// Matches one exact INI string, case-sensitively; other text passes through.
        /// </summary>
        private object convertIniWriteOclockAsToNmsValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "Only Before \"position\"")
            {
                convertedValue = "AlwaysBeforePosition";
            }
            return convertedValue;
        }

        /// <summary>
        /// Maps server oncology separator names to lower-case INI words; for example, "NoSpaces"
        /// becomes "no separator". get_FormattingOption uses this for servers at version 4 or
        /// later.
        /// </summary>
        private object convertNmsInsertsIntoOncologyToIniValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "NoSpaces")
            {
                convertedValue = "no separator";
            }
            else if (stringValue == "Commas")
            {
                convertedValue = "commas";
            }
            else if (stringValue == "Spaces")
            {
                convertedValue = "spaces";
            }
            return convertedValue;
        }

        /// <summary>
        /// Maps feet-and-inches style names to spaced INI text; for example, "SymbolsWithSpaces"
        /// becomes "Symbols with Spaces".
        /// </summary>
        private object convertNmsExpressionsWithFeetAndInchesToIniValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "LeaveUnchanged")
            {
                convertedValue = "Leave Unchanged";
            }
            else if (stringValue == "SymbolsWithSpaces")
            {
                convertedValue = "Symbols with Spaces";
            }
            else if (stringValue == "SymbolsWithoutSpaces")
            {
                convertedValue = "Symbols without Spaces";
            }
            return convertedValue;
        }

        /// <summary>
        /// The reverse of the feet-and-inches mapping, exact and case-sensitive.
        /// </summary>
        private object convertIniExpressionsWithFeetAndInchesToNmsValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue == "Leave Unchanged")
            {
                convertedValue = "LeaveUnchanged";
            }
            else if (stringValue == "Symbols with Spaces")
            {
                convertedValue = "SymbolsWithSpaces";
            }
            else if (stringValue == "Symbols without Spaces")
            {
                convertedValue = "SymbolsWithoutSpaces";
            }
            return convertedValue;
        }

        /// <summary>
        /// Forward lookup with pass-through: a missing key comes back unchanged instead of throwing
        /// KeyNotFoundException. A null key makes ContainsKey throw ArgumentNullException.
        /// </summary>
        private String getValueFromDictionary(String key, Dictionary<String, String> dictionary)
        {
            String returnValue = key;
            if ( dictionary.ContainsKey(key))
            {
                returnValue = dictionary[key];
            }
            return returnValue;
        }

        /// <summary>
        /// Reverse lookup by value, with the same pass-through. ContainsValue and FirstOrDefault
        /// both scan the table; if values were duplicated, the first key in enumeration order would
        /// win. The two tables here have distinct values.
        /// </summary>
        private String getKeyFromDictionary(String value, Dictionary<String, String> dictionary)
        {
            String returnKey = value;
            if (dictionary.ContainsValue(value))
            {
                returnKey = dictionary.FirstOrDefault(x => x.Value == value).Key;
            }
            return returnKey;
        }

        /// <summary>
        /// Server date-format name to INI text; for example, "DDMonYYDashes" gives "DD-Mon-YY".
        /// </summary>
        private object getIniDateFormatValueFromNmsString(String nmsValue)
        {
            return getValueFromDictionary(nmsValue, m_nmsToIniDateFormatDictionary);
        }

        /// <summary>
        /// INI date text back to the server name; for example, "YYYY-MM-DD" gives "YYYYMMDDDashes".
        /// Text not in the table comes back as given, and put_FormattingOption then stores it
        /// unchanged.
        /// </summary>
        private string getNmsDateFormatStringFromIniString(String iniValue)
        {
            return getKeyFromDictionary(iniValue, m_nmsToIniDateFormatDictionary);
        }

        /// <summary>
        /// Server number-range name to INI text; for example, "DoNotFormat" gives "(infinity)".
        /// </summary>
        private object getIniNumberRangeValueFromNmsString(String nmsValue)
        {
            return getValueFromDictionary(nmsValue, m_nmsToIniNumberRangeDictionary);
        }

        /// <summary>
        /// INI number-range text back to the server name; for example, "100" gives "OneHundred".
        /// </summary>
        private string getNmsNumberRangeStringFromIniString(String iniValue)
        {
            return getKeyFromDictionary(iniValue, m_nmsToIniNumberRangeDictionary);
        }

        /// <summary>
        /// Inserts a space into the two joined capitalization names; other values pass through.
        /// CompareTo is culture-sensitive, and a null input throws NullReferenceException.
        /// </summary>
        private object getCapitalizationValue(string stringValue)
        {
            string convertedValue = stringValue;
            if (stringValue.CompareTo("InitialCaps") == 0)
            {
                convertedValue = "Initial Caps";
            }
            else if (stringValue.CompareTo("AllCaps") == 0)
            {
                convertedValue = "All Caps";
            }
            return convertedValue;
        }

        /// <summary>
        /// Tunnel is the fallback for empty or unparsable proxy types.
        /// </summary>
        private object getRUDirHttpProxyTypeValue(string stringValue)
        {
            HttpProxyTypeEnum nsRUDirHttpProxyTypeValue = HttpProxyTypeEnum.Tunnel;
            if ((stringValue != null) && (stringValue.Length > 0))
            {
                try
                {
                    nsRUDirHttpProxyTypeValue = (HttpProxyTypeEnum)
                        Enum.Parse(typeof(HttpProxyTypeEnum), stringValue, true);
                }
                catch (System.Exception) { }
            }
            return nsRUDirHttpProxyTypeValue;
        }

        /// <summary>
        /// User is the fallback certificate store type.
        /// </summary>
        private object getRUDirSslCertificateStoreTypeValue(string stringValue)
        {
            SslCertificateStoreTypeEnum nsRUDirSslCertificateStoreTypeValue = SslCertificateStoreTypeEnum.User;
            if ((stringValue != null) && (stringValue.Length > 0))
            {
                try
                {
                    nsRUDirSslCertificateStoreTypeValue = (SslCertificateStoreTypeEnum)
                        Enum.Parse(typeof(SslCertificateStoreTypeEnum), stringValue, true);
                }
                catch (System.Exception) { }
            }
            return nsRUDirSslCertificateStoreTypeValue;
        }

        /// <summary>
        /// None is the fallback for the protocol set.
        /// </summary>
        private object getRUDirSslEnabledProtocolsValue(string stringValue)
        {
            SslProtocolsEnum nsRUDirSslEnabledProtocolsValue = SslProtocolsEnum.None;
            if ((stringValue != null) && (stringValue.Length > 0))
            {
                try
                {
                    nsRUDirSslEnabledProtocolsValue = (SslProtocolsEnum)
                        Enum.Parse(typeof(SslProtocolsEnum), stringValue, true);
                }
                catch (System.Exception) { }
            }
            return nsRUDirSslEnabledProtocolsValue;
        }

        /// <summary>
        /// Matches the stored command name case-insensitively against six known names. Null or
        /// unmatched text keeps ShiftInsert.
        /// </summary>
        private object getInsertTextGraphicCmdValue(string cmd)
        {

            InsertGraphicCmdEnum nsInsertGraphicCmdValue = InsertGraphicCmdEnum.ShiftInsert;    // DEFAULT (NOT SECURITY)

            if(cmd != null)
		    {
                if(cmd.Equals("ShiftInsert", System.StringComparison.OrdinalIgnoreCase))
                {
                    nsInsertGraphicCmdValue = InsertGraphicCmdEnum.ShiftInsert;
                }
                else
                    if(cmd.Equals("CtrlV", System.StringComparison.OrdinalIgnoreCase))
                    {
                        nsInsertGraphicCmdValue = InsertGraphicCmdEnum.CtrlV;
                    }
                    else
                        if(cmd.Equals("UseWindowsPaste", System.StringComparison.OrdinalIgnoreCase))
                        {
                            nsInsertGraphicCmdValue = InsertGraphicCmdEnum.UseWindowsPaste;
                        }
                        else
                            if(cmd.Equals("SimulateKeystrokes", System.StringComparison.OrdinalIgnoreCase))
                            {
                                nsInsertGraphicCmdValue = InsertGraphicCmdEnum.SimulateKeystrokes;
                            }
                            else
                                if(cmd.Equals("HookPaste", System.StringComparison.OrdinalIgnoreCase))
                                {
                                    nsInsertGraphicCmdValue = InsertGraphicCmdEnum.HookPaste;
                                }
                                else
                                    if(cmd.Equals("CtrlVSDK", System.StringComparison.OrdinalIgnoreCase))
                                    {
                                        nsInsertGraphicCmdValue = InsertGraphicCmdEnum.CtrlVSDK;
                                    }
            }
            return nsInsertGraphicCmdValue;
        }

        /// <summary>
        /// UsEnglish is kept when the text is empty or does not parse.
        /// </summary>
        private object getUserLanguageValue(string stringValue)
        {
            LanguageEnum nsLanguageEnumValue = LanguageEnum.UsEnglish;
            if ((stringValue != null) && (stringValue.Length > 0))
            {
                try
                {
                    nsLanguageEnumValue = (LanguageEnum)
                        Enum.Parse(typeof(LanguageEnum), stringValue, true);
                }
                catch (System.Exception) { }
            }
            return nsLanguageEnumValue;
        }

        /// <summary>
        /// The enum name is used as the stored device string; getInputDeviceValue performs the
        /// reverse.
        /// </summary>
        private string getInputDeviceString(InputDeviceEnum value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Parses a stored device name case-insensitively; null or unknown names give
        /// dgndictsrcMicrophoneMicIn. An empty string reaches Enum.Parse, which throws, so the
        /// default is kept.
        /// </summary>
        private object getInputDeviceValue(string deviceName)
        {
            InputDeviceEnum nsInputDeviceEnumValue = InputDeviceEnum.dgndictsrcMicrophoneMicIn;
            if (deviceName != null)
            {
                try
                {
                    nsInputDeviceEnumValue = (InputDeviceEnum)
                        Enum.Parse(typeof(InputDeviceEnum), deviceName, true);
                }
                catch (System.Exception) { }
            }
            return nsInputDeviceEnumValue;

        }

        /// <summary>
        /// Searches the active merged formatting rules in order for the given Id and returns that
        /// rule's Value, or null when no rule matches. If Ids repeat, the first match wins. A null
        /// cache or rule list throws, and get_FormattingOption rethrows the exception after setting
        /// LastError.
        /// </summary>
        private object getFormattingRuleValue(string Name)
        {
            bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

            if ((m_languageOption == DgnLanguageOptions.English) && (m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
            {
                foreach (DragonEngAllSettingsFormatingGeneralRulesFormatRule rule in m_engAllSettings.FormatingGeneralRules.Rules)
                {
                    if (rule.Id == Name)
                    {
                        return rule.Value;
                    }
                }
            }
            else
            {
                foreach (DragonAllSettingsFormatingGeneralRulesFormatRule rule in m_allSettings.FormatingGeneralRules.Rules)
                {
                    if (rule.Id == Name)
                    {
                        return rule.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads one formatting option by its INI-style name. Many names look up rule values by a
        /// fixed Id; the rest read single properties of the merged formatting object, some
        /// converted to INI text. An unknown name is logged, sets LastError and is rethrown.
        /// </summary>
        public object get_FormattingOption(String Option)
        {
            try
            {

                // A missing formatting object gives null for any Option, including names the
                // switch does not know.
                if (GetAutoFormattingAllSettingsObject() == null)
                {
                    return null;   // if custom element doesn't exist return null value
                }


                switch (Option)
                {
                    // Each abbreviation option maps to a fixed rule Id. The Id must match one in
                    // the server's rule list, otherwise the lookup returns null.
                    case "ACL_EXP":
                        return getFormattingRuleValue("abr1");
                    case "ADHD_EXP":
                        return getFormattingRuleValue("abr2");
                    case "ADL_EXP":
                        return getFormattingRuleValue("abr3");
                    case "AEC_EXP":
                        return getFormattingRuleValue("abr4");
                    case "AICD_EXP":
                        return getFormattingRuleValue("abr5");
                    case "AKA_EXP":
                        return getFormattingRuleValue("abr6");
                    case "ALF_EXP":
                        return getFormattingRuleValue("abr7");
                    case "ALK_PHOS_EXP":
                        return getFormattingRuleValue("abr8");
                    case "ALS_EXP":
                        return getFormattingRuleValue("abr9");
                    case "AMI_EXP":
                        return getFormattingRuleValue("abr10");
                    case "AOC_EXP":
                        return getFormattingRuleValue("abr11");
                    case "ASAP_EXP":
                        return getFormattingRuleValue("abr12");
                    case "ASHD_EXP":
                        return getFormattingRuleValue("abr13");
                    case "ASM_EXP":
                        return getFormattingRuleValue("abr14");
                    case "AST_EXP":
                        return getFormattingRuleValue("abr15");
                    case "AUS_EXP":
                        return getFormattingRuleValue("abr16");
                    case "AVD_EXP":
                        return getFormattingRuleValue("abr17");
                    case "BCG_EXP":
                        return getFormattingRuleValue("abr18");
                    case "BHP_EXP":
                        return getFormattingRuleValue("abr19");
                    case "BICARB_EXP":
                        return getFormattingRuleValue("abr20");
                    case "BILI_EXP":
                        return getFormattingRuleValue("abr21");
                    case "BKA_EXP":
                        return getFormattingRuleValue("abr22");
                    case "BM_EXP":
                        return getFormattingRuleValue("abr23");
                    case "BPH_EXP":
                        return getFormattingRuleValue("abr24");
                    case "BP_EXP":
                        return getFormattingRuleValue("abr25");
                    case "BSO_EXP":
                        return getFormattingRuleValue("abr26");
                    case "BX_EXP":
                        return getFormattingRuleValue("abr27");
                    case "C_DIFF_EXP":
                        return getFormattingRuleValue("abr28");
                    case "CABG_EXP":
                        return getFormattingRuleValue("abr29");
                    case "CAD_EXP":
                        return getFormattingRuleValue("abr30");
                    case "CAF_EXP":
                        return getFormattingRuleValue("abr31");
                    case "CATH_EXP":
                        return getFormattingRuleValue("abr32");
                    case "CAT_EXP":
                        return getFormattingRuleValue("abr33");
                    case "CBC_EXP":
                        return getFormattingRuleValue("abr34");
                    case "CCU_EXP":
                        return getFormattingRuleValue("abr35");
                    case "CHEMO_EXP":
                        return getFormattingRuleValue("abr36");
                    case "CHF_EXP":
                        return getFormattingRuleValue("abr37");
                    case "CMP_EXP":
                        return getFormattingRuleValue("abr38");
                    case "CNS_EXP":
                        return getFormattingRuleValue("abr39");
                    case "COAG_EXP":
                        return getFormattingRuleValue("abr40");
                    case "COPD_EXP":
                        return getFormattingRuleValue("abr41");
                    case "CPK_EXP":
                        return getFormattingRuleValue("abr42");
                    case "CPR_EXP":
                        return getFormattingRuleValue("abr43");
                    case "CRIT_EXP":
                        return getFormattingRuleValue("abr44");
                    case "CT_EXP":
                        return getFormattingRuleValue("abr45");
                    case "CVA_EXP":
                        return getFormattingRuleValue("abr46");
                    case "D&C_EXP":
                        return getFormattingRuleValue("abr47");
                    case "DESD_EXP":
                        return getFormattingRuleValue("abr48");
                    case "DJD_EXP":
                        return getFormattingRuleValue("abr49");
                    case "DM_EXP":
                        return getFormattingRuleValue("abr50");
                    case "DRE_EXP":
                        return getFormattingRuleValue("abr51");
                    case "DSM_EXP":
                        return getFormattingRuleValue("abr52");
                    case "DTR_EXP":
                        return getFormattingRuleValue("abr53");
                    case "DVT_EXP":
                        return getFormattingRuleValue("abr54");
                    case "EBL_EXP":
                        return getFormattingRuleValue("abr55");
                    case "EBV_EXP":
                        return getFormattingRuleValue("abr56");
                    case "ECG_EXP":
                        return getFormattingRuleValue("abr57");
                    case "ECOLI_EXP":
                        return getFormattingRuleValue("abr58");
                    case "EC_EXP":
                        return getFormattingRuleValue("abr59");
                    case "ED_EXP":
                        return getFormattingRuleValue("abr61");
                    case "EES_EXP":
                        return getFormattingRuleValue("abr62");
                    case "EF_EXP":
                        return getFormattingRuleValue("abr63");
                    case "EKG_EXP":
                        return getFormattingRuleValue("abr64");
                    case "EOMI_EXP":
                        return getFormattingRuleValue("abr65");
                    case "EPSS_EXP":
                        return getFormattingRuleValue("abr66");
                    case "ERT_EXP":
                        return getFormattingRuleValue("abr67");
                    case "ER_EXP":
                        return getFormattingRuleValue("abr68");
                    case "ESM_EXP":
                        return getFormattingRuleValue("abr69");
                    case "ESWL_EXP":
                        return getFormattingRuleValue("abr70");
                    case "EX_LAP_EXP":
                        return getFormattingRuleValue("abr71");
                    case "GASTROC_EXP":
                        return getFormattingRuleValue("abr72");
                    case "FEM_EXP":
                        return getFormattingRuleValue("abr73");
                    case "FLEX_SIG_EXP":
                        return getFormattingRuleValue("abr74");
                    case "GERD_EXP":
                        return getFormattingRuleValue("abr75");
                    case "GI_EXP":
                        return getFormattingRuleValue("abr76");
                    case "GSW_EXP":
                        return getFormattingRuleValue("abr77");
                    case "GU_EXP":
                        return getFormattingRuleValue("abr78");
                    case "H&H_EXP":
                        return getFormattingRuleValue("abr79");
                    case "HCTZ_EXP":
                        return getFormattingRuleValue("abr80");
                    case "HHD_EXP":
                        return getFormattingRuleValue("abr81");
                    case "HIV_EXP":
                        return getFormattingRuleValue("abr82");
                    case "HPI_EXP":
                        return getFormattingRuleValue("abr83");
                    case "HPV_EXP":
                        return getFormattingRuleValue("abr84");
                    case "HPYLORI_EXP":
                        return getFormattingRuleValue("abr85");
                    case "HRT_EXP":
                        return getFormattingRuleValue("abr86");
                    case "IBS_EXP":
                        return getFormattingRuleValue("abr87");
                    case "ICA_EXP":
                        return getFormattingRuleValue("abr88");
                    case "ICD_EXP":
                        return getFormattingRuleValue("abr89");
                    case "ICU_EXP":
                        return getFormattingRuleValue("abr90");
                    case "IC_EXP":
                        return getFormattingRuleValue("abr91");
                    case "IDA_EXP":
                        return getFormattingRuleValue("abr92");
                    case "IDDM_EXP":
                        return getFormattingRuleValue("abr93");
                    case "IDM_EXP":
                        return getFormattingRuleValue("abr94");
                    case "IHD_EXP":
                        return getFormattingRuleValue("abr95");
                    case "IHSS_EXP":
                        return getFormattingRuleValue("abr96");
                    case "IMCU_EXP":
                        return getFormattingRuleValue("abr97");
                    case "IM_EXP":
                        return getFormattingRuleValue("abr98");
                    case "ISD_EXP":
                        return getFormattingRuleValue("abr99");
                    case "ITP_EXP":
                        return getFormattingRuleValue("abr100");
                    case "IUD_EXP":
                        return getFormattingRuleValue("abr101");
                    case "IU_EXP":
                        return getFormattingRuleValue("abr102");
                    case "IVP_EXP":
                        return getFormattingRuleValue("abr103");
                    case "KCl_EXP":
                        return getFormattingRuleValue("abr104");
                    case "KUB_EXP":
                        return getFormattingRuleValue("abr105");
                    case "LAD_EXP":
                        return getFormattingRuleValue("abr106");
                    case "LAE_EXP":
                        return getFormattingRuleValue("abr107");
                    case "LAH_EXP":
                        return getFormattingRuleValue("abr108");
                    case "LAP_CHOLE_EXP":
                        return getFormattingRuleValue("abr109");
                    case "LBBB_EXP":
                        return getFormattingRuleValue("abr110");
                    case "LCL_EXP":
                        return getFormattingRuleValue("abr111");
                    case "LEUK_TRASE_EXP":
                        return getFormattingRuleValue("abr112");
                    case "LITES_EXP":
                        return getFormattingRuleValue("abr113");
                    case "LLQ_EXP":
                        return getFormattingRuleValue("abr114");
                    case "LSM_EXP":
                        return getFormattingRuleValue("abr115");
                    case "LUQ_EXP":
                        return getFormattingRuleValue("abr116");
                    case "LVEDP_EXP":
                        return getFormattingRuleValue("abr117");
                    case "LVH_EXP":
                        return getFormattingRuleValue("abr118");
                    case "MCL_EXP":
                        return getFormattingRuleValue("abr119");
                    case "MDI_EXP":
                        return getFormattingRuleValue("abr120");
                    case "MEDS_EXP":
                        return getFormattingRuleValue("abr121");
                    case "MI_EXP":
                        return getFormattingRuleValue("abr122");
                    case "MMR_EXP":
                        return getFormattingRuleValue("abr123");
                    case "MOM_EXP":
                        return getFormattingRuleValue("abr124");
                    case "MRI_EXP":
                        return getFormattingRuleValue("abr125");
                    case "MVA_EXP":
                        return getFormattingRuleValue("abr126");
                    case "MVP_EXP":
                        return getFormattingRuleValue("abr127");
                    case "MVR_EXP":
                        return getFormattingRuleValue("abr128");
                    case "NEB_EXP":
                        return getFormattingRuleValue("abr129");
                    case "NEC_EXP":
                        return getFormattingRuleValue("abr130");
                    case "NICU_EXP":
                        return getFormattingRuleValue("abr131");
                    case "NIDDM_EXP":
                        return getFormattingRuleValue("abr132");
                    case "NITRO_EXP":
                        return getFormattingRuleValue("abr133");
                    case "NSAID_EXP":
                        return getFormattingRuleValue("abr134");
                    case "NSR_EXP":
                        return getFormattingRuleValue("abr135");
                    case "NSVD_EXP":
                        return getFormattingRuleValue("abr136");
                    case "O2_EXP":
                        return getFormattingRuleValue("abr137");
                    case "OR_EXP":
                        return getFormattingRuleValue("abr138");
                    case "OS_EXP":
                        return getFormattingRuleValue("abr139");
                    case "OTC_EXP":
                        return getFormattingRuleValue("abr140");
                    case "PAF_EXP":
                        return getFormattingRuleValue("abr141");
                    case "PCL_EXP":
                        return getFormattingRuleValue("abr142");
                    case "PCN_EXP":
                        return getFormattingRuleValue("abr143");
                    case "PEC_EXP":
                        return getFormattingRuleValue("abr144");
                    case "PERRLA_EXP":
                        return getFormattingRuleValue("abr145");
                    case "PFT_EXP":
                        return getFormattingRuleValue("abr146");
                    case "PID_EXP":
                        return getFormattingRuleValue("abr147");
                    case "PIH_EXP":
                        return getFormattingRuleValue("abr148");
                    case "PMI_EXP":
                        return getFormattingRuleValue("abr149");
                    case "POSTOP_EXP":
                        return getFormattingRuleValue("abr150");
                    case "PRI_EXP":
                        return getFormattingRuleValue("abr151");
                    case "PRO_TIME_EXP":
                        return getFormattingRuleValue("abr152");
                    case "PSA_EXP":
                        return getFormattingRuleValue("abr153");
                    case "PSIS_EXP":
                        return getFormattingRuleValue("abr154");
                    case "PSM_EXP":
                        return getFormattingRuleValue("abr155");
                    case "PTCA_EXP":
                        return getFormattingRuleValue("abr156");
                    case "PULSE_OX_EXP":
                        return getFormattingRuleValue("abr157");
                    case "PVR_EXP":
                        return getFormattingRuleValue("abr158");
                    case "RBBB_EXP":
                        return getFormattingRuleValue("abr159");
                    case "REHAB_EXP":
                        return getFormattingRuleValue("abr160");
                    case "RLQ_EXP":
                        return getFormattingRuleValue("abr161");
                    case "RPOC_EXP":
                        return getFormattingRuleValue("abr162");
                    case "RPR_EXP":
                        return getFormattingRuleValue("abr163");
                    case "RSR_EXP":
                        return getFormattingRuleValue("abr164");
                    case "RSV_EXP":
                        return getFormattingRuleValue("abr165");
                    case "RUQ_EXP":
                        return getFormattingRuleValue("abr166");
                    case "SBE_EXP":
                        return getFormattingRuleValue("abr167");
                    case "SC_EXP":
                        return getFormattingRuleValue("abr168");
                    case "SDM_EXP":
                        return getFormattingRuleValue("abr169");
                    case "SED_RATE_EXP":
                        return getFormattingRuleValue("abr170");
                    case "SEGS_EXP":
                        return getFormattingRuleValue("abr171");
                    case "SEM_EXP":
                        return getFormattingRuleValue("abr172");
                    case "SIDS_EXP":
                        return getFormattingRuleValue("abr173");
                    case "SI_EXP":
                        return getFormattingRuleValue("abr174");
                    case "SLE_EXP":
                        return getFormattingRuleValue("abr175");
                    case "SLR_EXP":
                        return getFormattingRuleValue("abr176");
                    case "SM_EXP":
                        return getFormattingRuleValue("abr177");
                    case "SOB_EXP":
                        return getFormattingRuleValue("abr178");
                    case "SSRI_EXP":
                        return getFormattingRuleValue("abr179");
                    case "SS_EXP":
                        return getFormattingRuleValue("abr180");
                    case "STD_EXP":
                        return getFormattingRuleValue("abr181");
                    case "SUBCU_EXP":
                        return getFormattingRuleValue("abr182");
                    case "SVD_EXP":
                        return getFormattingRuleValue("abr183");
                    case "SVG_EXP":
                        return getFormattingRuleValue("abr184");
                    case "SVT_EXP":
                        return getFormattingRuleValue("abr185");
                    case "T&A_EXP":
                        return getFormattingRuleValue("abr186");
                    case "TAHBSO_EXP":
                        return getFormattingRuleValue("abr187");
                    case "TAH_EXP":
                        return getFormattingRuleValue("abr188");
                    case "TB_EXP":
                        return getFormattingRuleValue("abr189");
                    case "TEE_EXP":
                        return getFormattingRuleValue("abr190");
                    case "TEMP_EXP":
                        return getFormattingRuleValue("abr191");
                    case "TIA_EXP":
                        return getFormattingRuleValue("abr192");
                    case "TIB_FIB_EXP":
                        return getFormattingRuleValue("abr193");
                    case "TMAX_EXP":
                        return getFormattingRuleValue("abr194");
                    case "TMJ_EXP":
                        return getFormattingRuleValue("abr195");
                    case "TM_EXP":
                        return getFormattingRuleValue("abr196");
                    case "TSH_EXP":
                        return getFormattingRuleValue("abr197");
                    case "TTE_EXP":
                        return getFormattingRuleValue("abr198");
                    case "TURB_EXP":
                        return getFormattingRuleValue("abr199");
                    case "TURP_EXP":
                        return getFormattingRuleValue("abr200");
                    case "UA_EXP":
                        return getFormattingRuleValue("abr201");
                    case "UC_EXP":
                        return getFormattingRuleValue("abr202");
                    case "URI_EXP":
                        return getFormattingRuleValue("abr203");
                    case "UTI_EXP":
                        return getFormattingRuleValue("abr204");
                    case "VBAC_EXP":
                        return getFormattingRuleValue("abr205");
                    case "VCUG_EXP":
                        return getFormattingRuleValue("abr206");
                    case "VFIB_EXP":
                        return getFormattingRuleValue("abr207");
                    case "VL_EXP":
                        return getFormattingRuleValue("abr208");
                    case "VMO_EXP":
                        return getFormattingRuleValue("abr209");
                    case "A_V_TACH_EXP":
                        return getFormattingRuleValue("abr210");
                    case "WNL_EXP":
                        return getFormattingRuleValue("abr211");
                    case "RBC_HPF":
                        return getFormattingRuleValue("abr212");
                    case "PARTIAL_P_CAP":
                        return getFormattingRuleValue("abr213");
                    case "ALLERGY_CAP":
                        return getFormattingRuleValue("abr214");
                    case "NKDA_EXP_CAP":
                        return getFormattingRuleValue("abr215");
                    case "AMA_EXP_CAP":
                        return getFormattingRuleValue("abr216");
                    case "DNR_EXP_CAP":
                        return getFormattingRuleValue("abr217");
                    case "AMA_CAP":
                        return getFormattingRuleValue("abr218");
                    case "DNR_CAP":
                        return getFormattingRuleValue("abr219");
                    case "DPOA_CAP":
                        return getFormattingRuleValue("abr220");
                    case "LW_CAP":
                        return getFormattingRuleValue("abr221");
                    case "CODE_BLUE_CAP":
                        return getFormattingRuleValue("abr222");
                    case "CODE_STATUS_CAP":
                        return getFormattingRuleValue("abr223");
                    case "CODE_R_CAP":
                        return getFormattingRuleValue("abr224");
                    case "CODE_S_CAP":
                        return getFormattingRuleValue("abr225");
                    case "CODE_T_CAP":
                        return getFormattingRuleValue("abr226");
                    case "TRAUMA_CAP":
                        return getFormattingRuleValue("abr227");
                    case "FISH_CAP":
                        return getFormattingRuleValue("abr228");
                    case "LEFT_RIGHT_CAP":
                        return getFormattingRuleValue("abr229");
                    case "OBGYN":
                        return getFormattingRuleValue("abr230");
                    case "DCd_EXP":
                        return getFormattingRuleValue("abr231");
                    case "NEPH_EXP":
                        return getFormattingRuleValue("abr232");
                    // From here on, the options read plain properties of the merged formatting
                    // object instead of rules.
                    case "AbbreviationOther":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatCommonEngAbbrevs");
                    case "AMBIG_DATES":
                        // ToString on a null property value throws; the catch records the
                        // exception in LastError and rethrows it.
                        string nmsValue = GetSettingValue(GetAutoFormattingAllSettingsObject(), "AmbiguousNumericStrings").ToString();
                        return convertNmsAmbiguousNumericStringsToIniValue(nmsValue);
                    case "AP_EXP":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteAPBeforeDiameter");
                    case "BIRADS":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "SpellBiradsWithoutDash");
                    case "BRACKET":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "TreatBracketAsParenthesis");
                    case "CALIX":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "SpellCalyxWithI");
                    case "CC_ML_JC":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "RewriteCCAsmL");
                    case "Contraction":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "ExpandContractions");
                    case "DASH_TYPE":
                        string aNmsValue = GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteDashAs").ToString();
                        return convertNmsWriteDashAsToIniValue(aNmsValue);
                    case "DEGREE_SYMBOL":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteDegreeSymbol");
                    case "DEPT_CAP_ALLCAP":
                        // Capitalization names are spaced for INI use; for example, "InitialCaps"
                        // becomes "Initial Caps".
                        return getCapitalizationValue(GetSettingValue(GetAutoFormattingAllSettingsObject(), "DepartmentNameCapitalization").ToString());
                    case "DIABETES_ROMAN":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "UseRomanNumeralsForDiabetes");
                    case "DISK":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "SpellDiscWithK");
                    case "DOSAGE_EXPANSION":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "ExpandDosageAbbrevs");
                    case "DOSAGE_PERIODS":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "RemovePeriodFromDosage");
                    case "DOSAGE_SPACES":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "RemoveSpacesFromDosage");
                    case "DRUG_CAP":
                        return getCapitalizationValue(GetSettingValue(GetAutoFormattingAllSettingsObject(), "DrugNameCapitalization").ToString());
                    case "DateFormat":
                        // The server's date-format name is translated through the date table, and
                        // unknown names pass through.
                        string theValue = GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatDate").ToString();
                        return getIniDateFormatValueFromNmsString(theValue);
                    case "FORMAT_HOURS_FOR_MILITARY_TIME":
                        return convertNmsMilitaryTimeSuffixToIniValue(GetSettingValue(GetAutoFormattingAllSettingsObject(), "MilitaryTimeSuffix").ToString());
                    case "FRENCH_HYP":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "HyphenateNumberAndFrench");
                    case "FT_IN":
                        return convertNmsExpressionsWithFeetAndInchesToIniValue(GetSettingValue(GetAutoFormattingAllSettingsObject(), "ExpressionsWithFeetAndInches").ToString());
                    case "HOURS_IN_DOSAGE":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "RewriteHoursInDosage");
                    case "HYB_ORD":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteOneDigitOrdinals");
                    case "KID_EXP":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "RewriteDadKidMom");
                    case "I_TO_E":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "RewriteItoE");
                    case "MM_HG_SPACE":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "SpaceBetweenMMHG");
                    case "OCLOCK":
                        return convertNmsWriteOclockAsToIniValue(GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteOclockAs").ToString());
                    case "OFF_OF":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "RewriteOffOfAsOff");
                    case "PARAGRAPH_AS_PUNCT":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "TreatParagraphAsBreakNotWord");
                    case "PAED":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "SpellOrthopdeicsWithAe");
                    case "PERCENT_SIGN":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WritePercent");
                    case "POINT_NNUM":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteSingleDigitPointHyphenated");
                    case "POS_NEG_FULL":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WritePositiveNegativeBloodType");
                    case "QUARTER_HOURS_ONLY":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatNumbersAsTimes");
                    case "TEMP_IN_CELSIUS":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "ExpectTemperatureInCelsius");
                    case "TNM":
                        // Servers reporting 2.x or 3.x, or a version that cannot be read, store a
                        // bool, which is mapped to "commas" or "spaces". Newer servers store a
                        // three-way name, converted by convertNmsInsertsIntoOncologyToIniValue.
                        if (isNmsVersion4OrAfter() == false)
                        {
                            bool value = (bool)GetSettingValue(GetAutoFormattingAllSettingsObject(), "InsertCommasOncology");
                            return value ? "commas" : "spaces";
                        }
                        else
                        {
                            string nmsStringValue = GetSettingValue(GetAutoFormattingAllSettingsObject(), "InsertsIntoOncology").ToString();
                            return convertNmsInsertsIntoOncologyToIniValue(nmsStringValue);
                        }
                    case "TwoSpacesAfterPeriod":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "TwoSpacesAfterPeriod");
                    case "UNACCENTED":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteAccentedCharsNonaccented");
                    case "USENEWLINE":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "TreatParaBreaksAsLineBreaks");
                    case "VERT_LETT":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "Insert2ndLetterVertebra");
                    case "AMP_TO_AND":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "ReplaceAmpersand");
                    case "Measure":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "AbbreviateUnitsOfMeasure");
                    case "NumberRange":
                        // The number-range name is converted to INI text through the number-range
                        // table.
                        string nmsNumberRange = GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatNumbers").ToString();
                        return getIniNumberRangeValueFromNmsString(nmsNumberRange);
                    case "NUMBER_AS_HASH":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "WriteNumberAsPound");
                    case "Time":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatTimes");
                    case "Address":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatStreetAddresses");
                    case "AddressUKAndCanada":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatUKCanadianPostcodes");
                    case "AbbreviationTitle":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "AbbreviateTitles");
                    case "PriceIsoCode":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatISOCurrencyCodes");
                    case "Price":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatPrices");
                    case "PhoneNumber":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatPhoneNumbers");
                    case "OtherNumber":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatOtherNumbers");
                    case "WebAndEmail":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatwebEMailAddresses");
                    case "NumberHalfFormatted":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "Prefer5Million5000000");
                    case "SocialSecurityNumbers":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "FormatUSSSN");
                    case "CrossUtteranceFormatting":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "AllowPausesInPhrases");
                    case "PERSON_CAP":
                        return getCapitalizationValue(GetSettingValue(GetAutoFormattingAllSettingsObject(), "PersonNameCapitalization").ToString());        
                    case "CAP_AFTER_NEWLINE":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "CapitalizeWordAfterNewLine");
                    case "VERT_HYPHENS":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "HyphenateVertebraeRanges");
                    case "VERT_NEIGHBOR_SLASH":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "PlaceSlashesBetweenAdjacentVertebrae");
                    case "AutoPunctuation":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "AutoAddCommasPeriods");
                    case "CapsLockOverridesCapsCommands":
                        return GetSettingValue(GetAutoFormattingAllSettingsObject(), "CapsLockOverridesCapCmds");
                    default:
                        // The log line and the exception both record the unknown name. The single
                        // catch below rethrows, so callers receive the exception.
                        DragonLog.Log(String.Format("[NMS] Error: ISettingsSvc::get_FormattingOption(): Can't find option '{0}'.", Option));
                        throw new ArgumentOutOfRangeException(
                            "ISettingsSvc::get_FormattingOption(): Can't find option '{0}'.", Option.ToString());
                }
            }
            catch (Exception e)
            {
                m_parent.LastError = e.ToString();
                throw;
            }
        }

        /// <summary>
        /// Writes one general formatting option; only the names in the switch can be written.
        /// Validation failures and unknown names are swallowed into LastError, while other
        /// exceptions are rethrown.
        /// </summary>
        public void put_FormattingOption(String Option, Object Value)
        {
            try
            {
                // Without a merged formatting object the write is dropped silently, and LastError
                // is not set.
                if (GetAutoFormattingAllSettingsObject() == null)
                {
                    return;   // if custom element doesn't exist return null value
                }



                // A null Value throws here, and the general catch rethrows the exception.
                string invalidSettingValueMessage = String.Format(
                    "Warning: ISettingsSvc::put_FormattingOption(): Couldn't set Option: '{0}' with invalid value: '{1}'.",
                    Option, Value.ToString());
                int intEnumValue = 0;
                bool bValidIntegerConversion = false;
                // DateFormat and NumberRange skip numeric validation and take the INI text as
                // given. Every other option needs a string that parses as an integer.
                if (Option == "DateFormat")
                {
                    bValidIntegerConversion = true;
                }
                else if (Option == "NumberRange")
                {
                    bValidIntegerConversion = true;
                }
                else
                {
                    // A non-string Value makes the (String) cast throw InvalidCastException. That
                    // exception is rethrown rather than treated as invalid input.
                    bValidIntegerConversion =
                        Int32.TryParse((String)Value, out intEnumValue);
                }
                // The parsed integer must also equal OnOff.On or OnOff.Off. Any other integer
                // parses but is rejected here.
                if (bValidIntegerConversion &&
                     Option != "DateFormat" && Option != "NumberRange" &&
                    !(intEnumValue == (int)OnOff.On || intEnumValue == (int)OnOff.Off))
                {
                    bValidIntegerConversion = false;     // not valid range
                }

                // A validation failure throws into the ArgumentOutOfRangeException catch, so the
                // caller sees only LastError. Because validation runs before the switch, an
                // unknown name with a valid value reaches the default case instead.
                if (!bValidIntegerConversion)
                {
                    throw new ArgumentOutOfRangeException(invalidSettingValueMessage);
                }

                // Set when SetAutoFormattingOptionIfChanged reports that the user formatting
                // object was missing, meaning the merged group must be copied into a new one.
                bool bAllSettingsTrulyChanged = false;    // "AnySettingToSave()" lets derived classer customize special cases
                switch (Option)
                {

                    // autoformatting
                    case "DateFormat":
                        {
                            // nmsUnitValue is numeric string value
                            string numericString = getNmsDateFormatStringFromIniString((string)Value);
                            // Example: "MM/DD/YY" becomes "MMDDYYSlashes" before the comparison;
                            // text not in the table is stored as given.
                            bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatDate", numericString);
                            break;
                        }
                    case "Time":
                        // Boolean options store whether the parsed value equals OnOff.On, so
                        // OnOff.Off stores false.
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatTimes", intEnumValue == (int)OnOff.On);
                        break;
                    case "Contraction":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("ExpandContractions", intEnumValue == (int)OnOff.On);
                        break;
                    case "Measure":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("AbbreviateUnitsOfMeasure", intEnumValue == (int)OnOff.On);
                        break;
                    case "Address":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatStreetAddresses", intEnumValue == (int)OnOff.On);
                        break;
                    case "AddressUKAndCanada":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatUKCanadianPostcodes", intEnumValue == (int)OnOff.On);
                        break;
                    case "AbbreviationTitle":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("AbbreviateTitles", intEnumValue == (int)OnOff.On);
                        break;
                    case "PriceIsoCode":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatISOCurrencyCodes", intEnumValue == (int)OnOff.On);
                        break;
                    case "Price":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatPrices", intEnumValue == (int)OnOff.On);
                        break;
                    case "PhoneNumber":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatPhoneNumbers", intEnumValue == (int)OnOff.On);
                        break;
                    case "OtherNumber":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatOtherNumbers", intEnumValue == (int)OnOff.On);
                        break;
                    case "WebAndEmail":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatwebEMailAddresses", intEnumValue == (int)OnOff.On);
                        break;
                    case "NumberHalfFormatted":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("Prefer5Million5000000", intEnumValue == (int)OnOff.On);
                        break;
                    case "SocialSecurityNumbers":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatUSSSN", intEnumValue == (int)OnOff.On);
                        break;
                    case "CrossUtteranceFormatting":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("AllowPausesInPhrases", intEnumValue == (int)OnOff.On);
                        break;
                    case "TwoSpacesAfterPeriod":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("TwoSpacesAfterPeriod", intEnumValue == (int)OnOff.On);
                        break;
                    case "NumberRange":
                        {
                            // nmsUnitValue is is numeric string value
                            string numericString = getNmsNumberRangeStringFromIniString((string)Value);
                            // Example: "(infinity)" becomes "DoNotFormat" and "2" becomes "Two".
                            bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatNumbers", numericString);
                            break;
                        }
                    case "AbbreviationOther":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("FormatCommonEngAbbrevs", intEnumValue == (int)OnOff.On);
                        break;
                    case "AutoPunctuation":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("AutoAddCommasPeriods", intEnumValue == (int)OnOff.On);
                        break;
                    case "CapsLockOverridesCapsCommands":
                        bAllSettingsTrulyChanged = this.SetAutoFormattingOptionIfChanged("CapsLockOverridesCapCmds", intEnumValue == (int)OnOff.On);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(
                            "ISettingsSvc::put_FormattingOption(): Can't find option '{0}' or it is not a General Formatting option.", Option);
                }

                // Copies the merged formatting group into a newly created user group, so the user
                // group is filled from the merged one and not from the single change alone.
                if (bAllSettingsTrulyChanged)
                {
                    copyAllFormattingSettingsToUserSettings();
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                m_parent.LastError = e.ToString();
            }
            catch (System.Exception e)
            {
                m_parent.LastError = String.Format("ISettingsSvc::put_FormattingOption() option '{0}' caused exception: {1}", Option, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Reads a local file and passes its content to put_Option. In INI mode the text is decoded
        /// as code page 1252 and skipped when empty; otherwise the raw bytes are passed even when
        /// empty. A missing path does nothing. Exceptions, including any that put_Option rethrows,
        /// are logged and swallowed here.
        /// </summary>
        public void UploadFileContentToNms(DgnNASOptions Option, String filePath, Boolean bIniFile)
        {
            if(File.Exists(filePath))
            {
                try
                {
                    if (bIniFile)
                    {

                        string iniFileContents = System.IO.File.ReadAllText(filePath, System.Text.Encoding.GetEncoding(1252));
                        if (iniFileContents.Length > 0)
                        {
                            put_Option(Option, iniFileContents);
                        }
                    }
                    else
                    {
                        byte[] imageBytes = System.IO.File.ReadAllBytes(filePath);
                        put_Option(Option, imageBytes);

                    }
                 }
                catch (System.Exception e)
                {
                    DragonLog.Log(String.Format("[NMS] UploadFileContentToNms exception: {0}", e.ToString()));
                }
            }
        }
        /// <summary>
        /// Writes an option's content to a file only when the file is missing or empty, so this
        /// method never replaces a non-empty local file. Text is written as code page 1252 and
        /// bytes as they are; null or empty content writes nothing. Exceptions, such as a wrong
        /// value type in the cast, are logged and swallowed.
        /// </summary>
        public void DownLoadFileContentFromNms(DgnNASOptions Option, String filePath, Boolean bIniFile)
        {
            if (!File.Exists(filePath) || new FileInfo(filePath).Length == 0)
            {
                try
                {
                    if (bIniFile)
                    {
                        // On failure get_Option sets LastError and rethrows, and the catch below
                        // logs the same exception.
                        string iniFileContents = (String) get_Option(Option);
                        if (iniFileContents != null && iniFileContents.Length > 0)
                        {
                            File.WriteAllText(filePath, iniFileContents, System.Text.Encoding.GetEncoding(1252));
                        }
                    }
                    else
                    {
                        byte[] imageBytes = (byte[])get_Option(Option);
                        if (imageBytes != null && imageBytes.Length > 0)
                        {
                            File.WriteAllBytes(filePath, imageBytes);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    DragonLog.Log(String.Format("[NMS] DownLoadFileContentFromNms exception: {0}", e.ToString()));
                }
            }
        }

        /// <summary>
        /// Loads the three enrollment files into the record through put_Option, then uploads the
        /// record under the same literal key that GetAllAndUserSettings reads. A missing file
        /// leaves that record field as it was. The upload happens whenever the record exists, which
        /// is the case after a file was put or after a successful fetch.
        /// </summary>
        public void put_EnrollmentOptions(string nsnuwsettingsFile, string nswarpsettingsFile, string nsaswsettingsFile)
        {
            UploadFileContentToNms(DgnNASOptions.nsnuwsettings, nsnuwsettingsFile, true);
            UploadFileContentToNms(DgnNASOptions.nswarpsettings, nswarpsettingsFile, false);
            UploadFileContentToNms(DgnNASOptions.nsaswsettings, nsaswsettingsFile, false);

            // sync object to NMS
            if (m_userEnrollmentFilesSettings != null)
            {
                    
                // A null serialization result skips the upload without writing a log line.
                byte[] data = DgnUtilities.serializeObjectToBytes<UserEnrollmentFilesSettings>(m_userEnrollmentFilesSettings);
                if (data != null)
                {
                    ISettingsClient settingsClient = GetSettingsClient();
                    if (settingsClient == null)
                    {
                        DragonLog.Log(String.Format("[NMS] Error: RemoveDragonUserProfile cannot get SettingsClient"));
                        // With no client this exception leaves the method; no catch here sets
                        // LastError, unlike RemoveDragonUserProfile.
                        throw new ArgumentNullException();
                    }
                    // Server exceptions from this call are not caught here and reach the caller.
                    settingsClient.SetMySetting("UserEnrollmentFilesSettingName", data);   // note which profile created these bytes
                }
            }

        }

        /// <summary>
        /// Writes one hotkey into the user's own hotkeys group, creating the group when it is
        /// missing. The comparison is against that user group, not the merged hotkeys, so a value
        /// equal to the merged one is still stored if the user copy differs. Unknown options are
        /// swallowed into LastError.
        /// </summary>
        public void put_HotkeysOption(DgnNASOptions Option, String Value)
        {
            try
            {
                // With no user cache the write is dropped, leaving only a warning in the log.
                if (GetUserSettingsObject() == null)
                {
                    DragonLog.Log(String.Format("[NMS] Warning: Unable to save PowerMic option because user settings object is null"));
                    return;
                }
                // Creates an empty group in the user cache so the writes below have a target.
                if (GetHotKeysReadOnlyUserSettingsObject() == null)
                {
                    createHotKeysUserSettingsObject();
                }

                switch (Option)
                {
                    case DgnNASOptions.HK_microphoneHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "microphoneHotKey", Value);
                        break;
                    case DgnNASOptions.HK_correctionHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "correctionHotKey", Value);
                        break;
                    case DgnNASOptions.HK_dictationHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "dictationHotKey", Value);
                        break;
                    case DgnNASOptions.HK_playbackHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "playbackHotKey", Value);
                        break;
                    case DgnNASOptions.HK_fastplaybackHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "fastplaybackHotKey", Value);
                        break;
                    case DgnNASOptions.HK_rewindHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "rewindHotKey", Value);
                        break;
                    case DgnNASOptions.HK_dictationOnlyHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "dictationOnlyHotKey", Value);
                        break;
                    case DgnNASOptions.HK_dragonBarHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "dragonBarHotKey", Value);
                        break;
                    case DgnNASOptions.HK_sleepHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "sleepHotKey", Value);
                        break;
                    case DgnNASOptions.HK_pressToTalkHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "pressToTalkHotKey", Value);
                        break;
                    case DgnNASOptions.HK_autopuncHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "autopuncHotKey", Value);
                        break;
                    case DgnNASOptions.HK_dictationBoxHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "dictationBoxHotKey", Value);
                        break;
                    case DgnNASOptions.HK_transferTextHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "transferTextHotKey", Value);
                        break;
                    case DgnNASOptions.HK_hiddenModeHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "hiddenModeHotKey", Value);
                        break;
                    case DgnNASOptions.HK_selectNextVariableHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "selectNextVariableHotKey", Value);
                        break;
                    case DgnNASOptions.HK_LightEditorHotKey:
                        SetSettingValueIfChanged(GetHotKeysReadOnlyUserSettingsObject(), "LightEditorHotKey", Value);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(
                            "ISettingsSvc::put_HotKeysOption(): Can't find HotKeys option '{0}' or it is not a Hotkeys option.", Option.ToString());
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                m_parent.LastError = e.ToString();
            }
            catch (System.Exception e)
            {
                m_parent.LastError = String.Format("ISettingsSvc::put_HotKeysOption() option '{0}' caused exception: {1}", Option, e.ToString());
                throw;
            }

        }

        /// <summary>
        /// Writes one button assignment into the user's own global or dictation-box group, creating
        /// the groups when the parent group is missing. The comparison is against the user copy
        /// only. Unknown options are swallowed into LastError; other exceptions are rethrown.
        /// </summary>
        public void put_PowerMicOption(DgnNASOptions Option, String Value)
        {
            try
            {
                // This only logs and carries on. When the group lookup then returns null,
                // createPMIIUserSettingsObject also creates the missing user cache.
                if (GetUserSettingsObject() == null)
                {
                    DragonLog.Log(String.Format("[NMS] Warning: Unable to save PowerMic option because user settings object is null"));
                }
                // Creation runs only when the parent group is missing. An existing parent with a
                // null child group is left as it is, and SetSettingValue logs and skips writes
                // into that child.
                if (GetPowerMicIIReadOnlyUserSettingsObject() == null)
                {
                    createPMIIUserSettingsObject();
                }

                switch (Option)
                {
                    case DgnNASOptions.PMIIGlobalTranscribe:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Transcribe", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalTabBackward:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "TabBackward", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalTabForward:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "TabForward", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalDictate:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Dictate", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalRewind:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Rewind", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalFastForward:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "FastForward", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalStopPlay:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "StopPlay", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalCustomLeft:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "CustomLeft", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalEnterSelect:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "EnterSelect", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalCustomRight:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "CustomRight", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalMouseLeft:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "MouseLeft", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalMouseRight:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "MouseRight", Value);
                        break;
                    case DgnNASOptions.PMIIGlobalTrigger:
                        SetSettingValueIfChanged(GetGlobalPowerMicIIReadOnlyUserSettingsObject(), "Trigger", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxTranscribe:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Transcribe", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxTabBackward:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "TabBackward", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxTabForward:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "TabForward", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxDictate:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Dictate", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxRewind:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Rewind", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxFastForward:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "FastForward", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxStopPlay:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "StopPlay", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxCustomLeft:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "CustomLeft", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxEnterSelect:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "EnterSelect", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxCustomRight:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "CustomRight", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxMouseLeft:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "MouseLeft", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxMouseRight:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "MouseRight", Value);
                        break;
                    case DgnNASOptions.PMIIDictBoxTrigger:
                        SetSettingValueIfChanged(GetDictationBoxPowerMicIIReadOnlyUserSettingsObject(), "Trigger", Value);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(
                            "ISettingsSvc::put_PowerMicOption(): Can't find PowerMic option '{0}' or it is not a PowerMic option.", Option.ToString());
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                m_parent.LastError = e.ToString();
            }
            catch (System.Exception e)
            {
                m_parent.LastError = String.Format("ISettingsSvc::put_PowerMicOption() option '{0}' caused exception: {1}", Option, e.ToString());
                throw;
            }

        }

        /// <summary>
        /// Prefix test on the owner's version text: "2." and "3." mean older, and anything else
        /// counts as 4 or later, so "4.0.2" and "10.1" both pass. A null version throws inside the
        /// try and gives false.
        /// </summary>
        private bool isNmsVersion4OrAfter()
        {
            bool bNms4OrAfterServer = false;
            try
            {
                bNms4OrAfterServer = (m_parent.NASServerVersion.StartsWith("2.") == false) &&
                                     (m_parent.NASServerVersion.StartsWith("3.") == false);
            }
            catch(Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Warning: Parsing the NMS version resulted in the following exception: {0}", e.ToString()));
            }

            return bNms4OrAfterServer;

        }

        /// <summary>
        /// Adds "4." to the older prefixes, so "4.3.1" gives false and "5.0" gives true. An
        /// unreadable version gives false, which makes SaveSettings trim.
        /// </summary>
        private bool isNmsVersion5OrAfter()
        {
            bool bNms5OrAfterServer = false;
            try
            {
                bNms5OrAfterServer = (m_parent.NASServerVersion.StartsWith("2.") == false) &&
                                     (m_parent.NASServerVersion.StartsWith("3.") == false) &&
                                     (m_parent.NASServerVersion.StartsWith("4.") == false);
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Warning: Parsing the NMS version resulted in the following exception: {0}", e.ToString()));
            }

            return bNms5OrAfterServer;

        }
        private bool isBeforeNmsVersion43()
        {
            bool bNmsBefore43 = false;
            try
            {
                if (!isNmsVersion4OrAfter())
                    return true;
                bNmsBefore43 = (m_parent.NASServerVersion.StartsWith("4.0.1")) || (m_parent.NASServerVersion.StartsWith("4.0.2"));
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Warning: Parsing the NMS version resulted in the following exception: {0}", e.ToString()));
            }
            return bNmsBefore43;

        }

        /// <summary>
        /// Wraps trimSettings so that a parse failure leaves the bytes untouched; the caller then
        /// uploads them unchanged.
        /// </summary>
        private byte[] trimNew43UserSettings(byte[] bytes)
        {
            try
            {
                return trimSettings(bytes, NewNms43Settings);
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS]: Exception when trimming new settings from XML before sending to older NMS: {0}", e.ToString()));
            }

            return bytes;
        }

        /// <summary>
        /// The same wrapper, applied to the version-5 list.
        /// </summary>
        private byte[] trimNew5UserSettings(byte[] bytes)
        {
            try
            {
                return trimSettings(bytes, NewNms5ProGroupSettings);
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS]: Exception when trimming new settings from XML before sending to older NMS: {0}", e.ToString()));
            }

            return bytes;
        }

        /// <summary>
        /// Loads the XML, deletes every element whose local name is in the list, at any depth and
        /// in any namespace, and returns the document text as UTF-8 bytes. A name that is absent
        /// removes nothing. A load failure propagates to the wrapper; a failure on one name is
        /// logged only when tracing is on, and the remaining names are still processed.
        /// </summary>
        private byte[] trimSettings(byte[] bytes, string[] settingsToRemove)
        {
            byte[] returnBytes = bytes;

            using (MemoryStream memStream = new MemoryStream(bytes))
            {
                if (m_bTraceNmsXmlMsgs)
                {
                    DragonLog.Log(String.Format("[NMS] (NMS Settings Message): XML message before trimming new settings before sending to older NMS"));
                    logByteArray(bytes);
                }

                XDocument xmlSettings = XDocument.Load(memStream);
                foreach (var i in settingsToRemove)
                {
                    var stringValue = i;
                    try
                    {
                        xmlSettings.Root.Descendants().Where(p => p.Name.LocalName == stringValue).Remove();
                    }
                    catch (Exception e)
                    {
                        if (m_bTraceNmsXmlMsgs)
                        {
                            DragonLog.Log(String.Format("[NMS] (NMS Settings Message): Exception occurred when trying to remove setting {0} from XML to be sent to NMS: {1}",
                                            stringValue, e.ToString()));
                        }
                    }
                }

                // The output is XDocument.ToString text, which leaves out the XML declaration,
                // re-encoded as UTF-8. The bytes can therefore differ from the input even when
                // nothing was removed.
                returnBytes = System.Text.Encoding.UTF8.GetBytes(xmlSettings.ToString());
                DragonLog.Log(String.Format("[NMS]: Trimmed new settings from XML before sending to older NMS"));
            }

            return returnBytes;
        }

        /// <summary>
        /// Dispatches to the copy for the type pair chosen by language, dialect and edition.
        /// </summary>
        private void copyAllFormattingSettingsToUserSettings()
        {
            bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

            if ((m_languageOption == DgnLanguageOptions.English) && (m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
            {
                copyBritishEnglishAllFormattingSettingsToUserSettings();
            }
            else
            {
                copyUSEnglishAllFormattingSettingsToUserSettings();
            }
        }

        /// <summary>
        /// Ensures the user cache and its hotkeys group exist, creating empty ones as needed and
        /// keeping any that already exist.
        /// </summary>
        private void createHotKeysUserSettingsObject()
        {
            bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

            if ((m_languageOption == DgnLanguageOptions.English) && (m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
            {
                if (m_engUserSettings == null)
                {
                    m_engUserSettings = new DragonEngUserSettings();
                }
                if (m_engUserSettings.ReadOnlyHotKeysSettings == null)
                {
                    m_engUserSettings.ReadOnlyHotKeysSettings = new DragonEngUserSettingsReadOnlyHotKeysSettings();
                }
            }
            else
            {
                if (m_userSettings == null)
                {
                    m_userSettings = new DragonUserSettings();
                }
                if (m_userSettings.ReadOnlyHotKeysSettings == null)
                {
                    m_userSettings.ReadOnlyHotKeysSettings = new DragonUserSettingsReadOnlyHotKeysSettings();
                }
            }
        }

        /// <summary>
        /// Ensures the user cache and its button group exist. A new group gets both child groups at
        /// once; an existing group is not touched, even if one of its children is null.
        /// </summary>
        private void createPMIIUserSettingsObject()
        {
            bool bUSEngProGroup = m_editionType == DgnEditionTypes.ProfessionalEnterprise;

            if ((m_languageOption == DgnLanguageOptions.English) && (m_dialectOption == DgnDialectOptions.BritishEnglish) && (!bUSEngProGroup))
            {
                if (m_engUserSettings == null)
                {
                    m_engUserSettings = new DragonEngUserSettings();
                }
                if (m_engUserSettings.ReadOnlyPowerMicIISettings == null)
                {
                    m_engUserSettings.ReadOnlyPowerMicIISettings = new DragonEngUserSettingsReadOnlyPowerMicIISettings();
                    m_engUserSettings.ReadOnlyPowerMicIISettings.GlobalApplicationButtons = new DragonEngUserSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons();
                    m_engUserSettings.ReadOnlyPowerMicIISettings.DictationBoxApplicationButtons = new DragonEngUserSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons();
                }
            }
            else
            {
                if (m_userSettings == null)
                {
                    m_userSettings = new DragonUserSettings();
                }
                if (m_userSettings.ReadOnlyPowerMicIISettings == null)
                {
                    m_userSettings.ReadOnlyPowerMicIISettings = new DragonUserSettingsReadOnlyPowerMicIISettings();
                    m_userSettings.ReadOnlyPowerMicIISettings.GlobalApplicationButtons = new DragonUserSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons();
                    m_userSettings.ReadOnlyPowerMicIISettings.DictationBoxApplicationButtons = new DragonUserSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons();
                }
            }
        }

        /// <summary>
        /// Ensures the user cache and its formatting group exist, then copies the merged formatting
        /// group into that group. A null merged cache throws here, and put_FormattingOption
        /// rethrows the exception after setting LastError.
        /// </summary>
        private void copyUSEnglishAllFormattingSettingsToUserSettings()
        {
            if (m_userSettings == null)
            {
                m_userSettings = new DragonUserSettings();
            }

            if (m_userSettings.FormatingGeneralRules == null)
            {
                m_userSettings.FormatingGeneralRules = new DragonUserSettingsFormatingGeneralRules();
            }

            DgnUtilities.CopyFormattingSettings(m_allSettings.FormatingGeneralRules, m_userSettings.FormatingGeneralRules);   
        }

        /// <summary>
        /// The British-type counterpart of the copy above, reading from the British merged cache.
        /// </summary>
        private void copyBritishEnglishAllFormattingSettingsToUserSettings()
        {
            if (m_engUserSettings == null)
            {
                m_engUserSettings = new DragonEngUserSettings();
            }

            if (m_engUserSettings.FormatingGeneralRules == null)
            {
                m_engUserSettings.FormatingGeneralRules = new DragonEngUserSettingsFormatingGeneralRules();
            }

            DgnUtilities.CopyFormattingSettings(m_engAllSettings.FormatingGeneralRules, m_engUserSettings.FormatingGeneralRules);
        }

        /// <summary>
        /// Logs a byte payload as ASCII text in pieces of at most 4000 characters; for example,
        /// 9000 characters go out as 0 to 4000, 4000 to 8000 and 8000 to 9000. Null input logs
        /// nothing, and exceptions are logged rather than thrown.
        /// </summary>
        private void logByteArray(byte[] dataIn)
        {
            if (dataIn == null)
            {
                return;
            }

            try
            {
                System.Text.Encoding enc = new ASCIIEncoding();
                string msgString = enc.GetString(dataIn);

                // The loop test i * 4000 < Length means an empty payload writes no lines.
                for (int i = 0; i * 4000 < msgString.Length; i++)
                {
                    int start = i * 4000;
                    int end = Math.Min(((i + 1) * 4000), msgString.Length);
                    int count = end - start;
                    DragonLog.Log(msgString.Substring(start, count));
                }
            }
            catch (Exception e)
            {
                DragonLog.Log(String.Format("[NMS] Exception logging byte array: {0}", e.ToString()));
            }

        }

        /// <summary>
        /// Asks the server to remove the profile for the session's UserUID; the local caches are
        /// not cleared. With no client, the ArgumentNullException lands in the general handler,
        /// which records it in LastError and rethrows, as is also done for the WCF faults.
        /// </summary>
        public void RemoveDragonUserProfile()
        {
            try
            {
                ISettingsClient settingsClient = GetSettingsClient();
                if (settingsClient == null)
                {
                    DragonLog.Log(String.Format("[NMS] Error: RemoveDragonUserProfile cannot get SettingsClient"));
                    throw new ArgumentNullException();
                }
                settingsClient.RemoveDragonUserProfile(m_sessionInfo.UserUID);
            }
            catch (FaultException<Nuance.NAS.Objects.Faults.ServiceFault> sf)
            {
                m_parent.LastError = String.Format("Service Fault: {0}", sf.Detail.Description);
                throw;
            }
            catch (FaultException<Nuance.NAS.Objects.Faults.ParameterFault> pf)
            {
                m_parent.LastError = String.Format("Parameter Fault: {0} {1}", pf.Detail.ParameterName, pf.Detail.ErrorDescription);
                throw;
            }
            catch (Exception e)
            {
                m_parent.LastError = e.ToString();
                throw;
            }
        }

	}
#endregion

}
