/*
 * Contract that the REST and SOAP settings clients share: a user's, the merged, the site's and the
 * account's settings, saving them back, the advisor settings and removing a roaming profile.
 */
using System;

namespace nasservices
{
    public interface ISettingsClient
    {
        SettingResult GetMySetting(string sSettingName);
        byte[] SetMySetting(string sSettingName, byte[] value);
        SettingResult GetMergedApplicationSettings(string sSettingName);
        SettingResult GetUserSetting(string sSettingName, int nUserUID);
        byte[] SetUserSetting(string sSettingName, int nUserUID, byte[] value);
        SettingResult GetMySiteSetting(string sSiteSettingName);
        SettingResult GetMyAccountSetting(string sAccountSettingName);
        DragonMedicalAdvisorSettings GetMedicalAdvisorSettings(bool bIgnoreNotFoundError = false);
        void RemoveDragonUserProfile(int nUserUID);
    }
}
