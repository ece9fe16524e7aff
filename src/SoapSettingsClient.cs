/*
 * Implements the settings interface over SOAP. Each call asks NmsSoapClients for a SettingsClient
 * under a lock. If none comes back, the call logs the problem and throws NullReferenceException.
 * Otherwise it forwards the call and wraps the returned Setting's Value, under the requested name,
 * in a SettingResult. A null Setting from the service becomes a null result rather than an error.
 * Setters return the service's byte array directly. Advisor settings come from local defaults, and
 * the service is never contacted for them.
 */
using Nuance.NAS.Objects;
using Nuance.NAS.Objects.Dtso;
using Nuance.NAS.Objects.Faults;
using System;
using System.Configuration;
using System.ServiceModel;
using nasservices.dragonlog;
using nasservices.nmssoapclients;
using nasservices.settings;

namespace nasservices
{
    /// <summary>
    /// No method here catches exceptions from the SOAP calls themselves, so service faults and
    /// communication errors reach the caller unchanged; only a missing SettingsClient is logged
    /// here.
    /// </summary>
    public class SoapSettingsClient : ISettingsClient
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SoapSettingsClient"/> class.
        /// </summary>
        public SoapSettingsClient(AuthenticationWrapper parent)
        {
            // The parent is kept only to build NmsSoapClients; no method below reads it again.
            m_parent = parent;
            // The lock object must exist before m_soapClients is assigned, because
            // _getSettingsClient reads that field under the same lock.
            m_syncObj = new Object();

            lock (m_syncObj)
            {
                // Built once per instance; every interface method draws its SettingsClient from
                // this object through _getSettingsClient.
                m_soapClients = new NmsSoapClients(m_parent);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns null when m_soapClients is null, and each caller turns that into a log line plus
        /// NullReferenceException, so a maintainer changing this method must keep null as the
        /// "unavailable" signal.
        /// </summary>
        private SettingsClient _getSettingsClient()
        {
            SettingsClient settingsClient = null;

            lock (m_syncObj)
            {
                // Reading the field and calling createSettingsClient inside one lock keeps
                // concurrent callers from seeing m_soapClients between checks.
                settingsClient = (m_soapClients != null) ? m_soapClients.createSettingsClient() : null;
            }

            return settingsClient;
        }
        #endregion

        #region ISettingsClient implementation

        /// <summary>
        /// Gets the specified user settings.
        /// </summary>
        /// <param name="sSettingName">The name of the setting to file.</param>
        public SettingResult GetMySetting(string sSettingName)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            // The same guard opens every service-backed method: log first, then throw, so the
            // failure is recorded even if the caller swallows the exception.
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:GetMySetting() - settingsClient is NULL"));

                throw new NullReferenceException("Unable to call GetMySetting.  settingsClient is null");
            }

            // The name is passed to the service as given, with no empty or null check on this
            // side.
            Nuance.NAS.Objects.Dtso.Setting settingResponse = settingsClient.GetMySetting(sSettingName);

            if (settingResponse != null)
            {
                // The result carries the caller's name, not a name read from the response, and
                // Value is passed along without any decoding step.
                SettingResult retVal = new SettingResult(sSettingName, settingResponse.Value);
                return retVal;
            }
            else
            {
                // A missing setting is reported as null, so callers must null-check instead of
                // catching an exception.
                return null;
            }
        }

        /// <summary>
        /// Sets the specified user settings.
        /// </summary>
        /// <param name="sSettingName">The name of the setting to file.</param>
        /// <param name="value">The setting value to store.</param>
        public byte[] SetMySetting(string sSettingName, byte[] value)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:SetMySetting() - settingsClient is NULL"));

                throw new NullReferenceException("Unable to call SetMySetting.  settingsClient is null");
            }
            // Whatever the service returns, including null, goes straight back to the caller.
            return settingsClient.SetMySetting(sSettingName, value);
        }

        /// <summary>
        /// Gets the merged application setting.
        /// </summary>
        /// <param name="sSettingName">Name of the setting.</param>
        /// <returns>SettingResult</returns>
        public SettingResult GetMergedApplicationSettings(string sSettingName)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:GetMergedApplicationSettings() - settingsClient is NULL"));

                throw new NullReferenceException("Unable to call GetMergedApplicationSettings.  settingsClient is null");
            }

            // Same flow as GetMySetting, but the service merges the setting before returning it.
            Nuance.NAS.Objects.Dtso.Setting settingResponse = settingsClient.GetMergedApplicationSettings(sSettingName);

            if (settingResponse != null)
            {
                SettingResult retVal = new SettingResult(sSettingName, settingResponse.Value);
                return retVal;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the user setting.
        /// </summary>
        /// <param name="sSettingName">Name of the setting.</param>
        /// <param name="nUserUID">The user UID.</param>
        /// <returns>SettingResult</returns>
        public SettingResult GetUserSetting(string sSettingName, int nUserUID)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:GetUserSetting() - settingsClient is NULL"));

                throw new NullReferenceException("Unable to call GetUserSetting.  settingsClient is null");
            }

            // nUserUID selects whose setting is read; it is forwarded without validation.
            Nuance.NAS.Objects.Dtso.Setting settingResponse = settingsClient.GetUserSetting(sSettingName, nUserUID);

            if (settingResponse != null)
            {
                SettingResult retVal = new SettingResult(sSettingName, settingResponse.Value);
                return retVal;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// Sets the user setting.
        /// </summary>
        /// <param name="sSettingName">Name of the setting.</param>
        /// <param name="nUserUID">The user UID.</param>
        /// <param name="value">The value.</param>
        /// <returns>Hash</returns>
        public byte[] SetUserSetting(string sSettingName, int nUserUID, byte[] value)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:SetUserSetting() - settingsClient is NULL"));

                throw new NullReferenceException("Unable to call SetUserSetting.  settingsClient is null");
            }

            // The user UID and value go to the service as given, and its return value is passed
            // back unchanged.
            return settingsClient.SetUserSetting(sSettingName, nUserUID, value);
        }

        /// <summary>
        /// Gets the my site setting.
        /// </summary>
        /// <param name="sSiteSettingName">Name of the site setting.</param>
        /// <returns>SettingResult.</returns>
        /// <exception cref="System.NullReferenceException">Unable to call GetMySiteSetting.  settingsClient is null</exception>
        public SettingResult GetMySiteSetting(string sSiteSettingName)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:GetMySiteSetting() - settingsClient is NULL"));
                throw new NullReferenceException("Unable to call GetMySiteSetting.  settingsClient is null");
            }

            // Only the setting name is sent; which site applies is left to the service.
            Nuance.NAS.Objects.Dtso.Setting settingResponse = settingsClient.GetMySiteSetting(sSiteSettingName);
            if (settingResponse != null)
            {
                SettingResult retVal = new SettingResult(sSiteSettingName, settingResponse.Value);
                return retVal;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the my account setting.
        /// </summary>
        /// <param name="sAccountSettingName">Name of the account setting.</param>
        /// <returns>SettingResult.</returns>
        /// <exception cref="System.NullReferenceException">
        /// Unable to call GetMyAccountSetting.  settingsClient is null
        /// </exception>
        public SettingResult GetMyAccountSetting(string sAccountSettingName)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:GetMyAccountSetting() - settingsClient is NULL"));
                throw new NullReferenceException("Unable to call GetMyAccountSetting.  settingsClient is null");
            }

            // As with the site lookup, the account is not named here, only the setting.
            Nuance.NAS.Objects.Dtso.Setting settingResponse = settingsClient.GetMyAccountSetting(sAccountSettingName);
            if (settingResponse != null)
            {
                SettingResult retVal = new SettingResult(sAccountSettingName, settingResponse.Value);
                return retVal;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets Dragon Medical Advisor settings (Spell Check settings too).
        /// </summary>
        /// <returns>DragonMedicalAdvisorSettings.</returns>
        public DragonMedicalAdvisorSettings GetMedicalAdvisorSettings(bool bIgnoreNotFoundError = false)
        {
            // bIgnoreNotFoundError has no effect here, because defaults are returned on every call
            // without contacting the service.
            DragonLog.Log(String.Format("[CAPD] SoapSettingsClient:GetMedicalAdvisorSettings() - Warning: Medical Advisor not supported.  Returning default/disabled settings."));
            return DragonMedicalAdvisorSettings.CreateDefaults();
        }

        /// <summary>
        /// Removes the Dragon user profile.
        /// </summary>
        /// <param name="nUserUID">User UID.</param>
        public void RemoveDragonUserProfile(int nUserUID)
        {
            //
            // Get Dragon SettingsClient
            //
            SettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
            {
                DragonLog.Log(String.Format("[Settings] Error: SoapSettingsClient:RemoveDragonUserProfile() - settingsClient is NULL"));

                throw new NullReferenceException("Unable to call RemoveDragonUserProfile.  settingsClient is null");
            }

            // Nothing is returned, so success is signalled only by the absence of an exception.
            settingsClient.RemoveDragonUserProfile(nUserUID);
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Guards m_soapClients; created in the constructor before first use.
        /// </summary>
        private object m_syncObj;
        private AuthenticationWrapper m_parent = null;
        /// <summary>
        /// Set only in the constructor; _getSettingsClient still tolerates null.
        /// </summary>
        private NmsSoapClients m_soapClients = null;
        #endregion
    }
}
