#pragma warning disable 1591

namespace nasservices.settings {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SettingsClient : System.ServiceModel.ClientBase<ISettings>, ISettings {
        
        public SettingsClient() {
        }
        
        public SettingsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SettingsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SettingsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SettingsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetMergedApplicationSettings(string settingName) {
            return base.Channel.GetMergedApplicationSettings(settingName);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetMySetting(string settingName) {
            return base.Channel.GetMySetting(settingName);
        }
        
        public byte[] SetMySetting(string settingName, byte[] value) {
            return base.Channel.SetMySetting(settingName, value);
        }
        
        public byte[] GetMySettingHash(string settingName) {
            return base.Channel.GetMySettingHash(settingName);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetUserSetting(string settingName, int userId) {
            return base.Channel.GetUserSetting(settingName, userId);
        }
        
        public byte[] SetUserSetting(string settingName, int userId, byte[] value) {
            return base.Channel.SetUserSetting(settingName, userId, value);
        }
        
        public byte[] GetUserSettingHash(string settingName, int userId) {
            return base.Channel.GetUserSettingHash(settingName, userId);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetGroupSetting(string settingName, int groupId) {
            return base.Channel.GetGroupSetting(settingName, groupId);
        }
        
        public byte[] SetGroupSetting(string settingName, int groupId, byte[] value) {
            return base.Channel.SetGroupSetting(settingName, groupId, value);
        }
        
        public byte[] GetGroupSettingHash(string settingName, int groupId) {
            return base.Channel.GetGroupSettingHash(settingName, groupId);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetSiteSetting(string settingName, int siteId) {
            return base.Channel.GetSiteSetting(settingName, siteId);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetMySiteSetting(string settingName) {
            return base.Channel.GetMySiteSetting(settingName);
        }
        
        public byte[] SetSiteSetting(string settingName, int siteId, byte[] value) {
            return base.Channel.SetSiteSetting(settingName, siteId, value);
        }
        
        public byte[] GetSiteSettingHash(string settingName, int siteId) {
            return base.Channel.GetSiteSettingHash(settingName, siteId);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetProductSetting(string settingName, int productId) {
            return base.Channel.GetProductSetting(settingName, productId);
        }
        
        public byte[] SetProductSetting(string settingName, int productId, byte[] value) {
            return base.Channel.SetProductSetting(settingName, productId, value);
        }
        
        public byte[] GetProductSettingHash(string settingName, int productId) {
            return base.Channel.GetProductSettingHash(settingName, productId);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetAccountSetting(string settingName, int accountId) {
            return base.Channel.GetAccountSetting(settingName, accountId);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetMyAccountSetting(string settingName) {
            return base.Channel.GetMyAccountSetting(settingName);
        }
        
        public byte[] SetAccountSetting(string settingName, int accountId, byte[] value) {
            return base.Channel.SetAccountSetting(settingName, accountId, value);
        }
        
        public byte[] GetAccountSettingHash(string settingName, int accountId) {
            return base.Channel.GetAccountSettingHash(settingName, accountId);
        }
        
        public Nuance.NAS.Objects.Dtso.Setting GetSystemSetting(string settingName) {
            return base.Channel.GetSystemSetting(settingName);
        }
        
        public byte[] SetSystemSetting(string settingName, byte[] value) {
            return base.Channel.SetSystemSetting(settingName, value);
        }
        
        public byte[] GetSystemSettingHash(string settingName) {
            return base.Channel.GetSystemSettingHash(settingName);
        }
        
        public void RemoveDragonUserProfile(int userId) {
            base.Channel.RemoveDragonUserProfile(userId);
        }
    }
}
#pragma warning restore 1591
