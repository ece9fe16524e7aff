/*
 * SOAP stand-in: the settings service, for the caller's own settings, the merged application
 * settings and the caller's site settings, read and saved through the REST stand-in, and the
 * removal of the caller's Dragon profile. The settings of groups, other sites, products, accounts
 * and the system are not held by the stand-in, and asking for them is refused.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Security.Cryptography;
using Nuance.NAS.Objects.Dtso;
using Nuance.NAS.Objects.Faults;

public class SettingsService : nasservices.settings.ISettings
{
    public Setting GetMergedApplicationSettings(string settingName)
    {
        string session = Rest.CallerSession();
        return session == null ? null : ToSetting(Rest.Get("/NMS/Application/DragonMedical/DragonSvc/v1/MergedSettings/" + Uri.EscapeDataString(settingName), Rest.SessionHeader(session)));
    }

    public Setting GetMySetting(string settingName)
    {
        string session = Rest.CallerSession();
        return session == null ? null : ToSetting(Rest.Get("/NMS/Platform/SettingSvc/v1/Settings/User/" + Uri.EscapeDataString(settingName), Rest.SessionHeader(session)));
    }

    public byte[] SetMySetting(string settingName, byte[] value)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return null;
        Rest.Post("/NMS/Platform/SettingSvc/v1/Settings/User/" + Uri.EscapeDataString(settingName), Rest.SessionHeader(session), Convert.ToBase64String(value));
        using (SHA1 sha = SHA1.Create())
            return sha.ComputeHash(value);
    }

    public Setting GetUserSetting(string settingName, int userId)
    {
        string session = Rest.CallerSession();
        return session == null ? null : ToSetting(Rest.Get("/NMS/Application/DragonMedical/DragonSvc/v1/Settings/User/" + Uri.EscapeDataString(settingName) + "?objectId=" + userId, Rest.SessionHeader(session)));
    }

    public byte[] SetUserSetting(string settingName, int userId, byte[] value)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return null;
        Rest.Post("/NMS/Platform/SettingSvc/v1/Settings/User/" + Uri.EscapeDataString(settingName) + "?objectId=" + userId, Rest.SessionHeader(session), Convert.ToBase64String(value));
        using (SHA1 sha = SHA1.Create())
            return sha.ComputeHash(value);
    }

    public Setting GetMySiteSetting(string settingName)
    {
        string session = Rest.CallerSession();
        return session == null ? null : ToSetting(Rest.Get("/NMS/Platform/SettingSvc/v1/Settings/Site/" + Uri.EscapeDataString(settingName), Rest.SessionHeader(session)));
    }

    public void RemoveDragonUserProfile(int userId)
    {
        string session = Rest.CallerSession();
        if (session != null)
            Rest.Send("DELETE", "/NMS/Application/DragonMedical/DragonSvc/v1/Profile/" + userId, Rest.SessionHeader(session), null);
    }

    public byte[] GetMySettingHash(string settingName) { return Hash(GetMySetting(settingName)); }
    public byte[] GetUserSettingHash(string settingName, int userId) { return Hash(GetUserSetting(settingName, userId)); }

    public Setting GetGroupSetting(string settingName, int groupId) { throw Rest.NotHeld(); }
    public byte[] SetGroupSetting(string settingName, int groupId, byte[] value) { throw Rest.NotHeld(); }
    public byte[] GetGroupSettingHash(string settingName, int groupId) { throw Rest.NotHeld(); }
    public Setting GetSiteSetting(string settingName, int siteId) { throw Rest.NotHeld(); }
    public byte[] SetSiteSetting(string settingName, int siteId, byte[] value) { throw Rest.NotHeld(); }
    public byte[] GetSiteSettingHash(string settingName, int siteId) { throw Rest.NotHeld(); }
    public Setting GetProductSetting(string settingName, int productId) { throw Rest.NotHeld(); }
    public byte[] SetProductSetting(string settingName, int productId, byte[] value) { throw Rest.NotHeld(); }
    public byte[] GetProductSettingHash(string settingName, int productId) { throw Rest.NotHeld(); }
    public Setting GetAccountSetting(string settingName, int accountId) { throw Rest.NotHeld(); }
    public Setting GetMyAccountSetting(string settingName) { throw Rest.NotHeld(); }
    public byte[] SetAccountSetting(string settingName, int accountId, byte[] value) { throw Rest.NotHeld(); }
    public byte[] GetAccountSettingHash(string settingName, int accountId) { throw Rest.NotHeld(); }
    public Setting GetSystemSetting(string settingName) { throw Rest.NotHeld(); }
    public byte[] SetSystemSetting(string settingName, byte[] value) { throw Rest.NotHeld(); }
    public byte[] GetSystemSettingHash(string settingName) { throw Rest.NotHeld(); }

    private static Setting ToSetting(Dictionary<string, object> rest)
    {
        return new Setting
        {
            Name = (string)rest["Name"],
            Value = Convert.FromBase64String((string)rest["Value"]),
            Hash = rest.ContainsKey("Hash") ? (string)rest["Hash"] : null,
        };
    }

    private static byte[] Hash(Setting setting)
    {
        return setting == null ? null : Convert.FromBase64String(setting.Hash);
    }
}
