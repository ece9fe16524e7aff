using System;
using System.CodeDom.Compiler;
using System.Net.Security;
using System.ServiceModel;
using Nuance.NAS.Objects.Dtso;
using Nuance.NAS.Objects.Faults;

namespace nasservices.settings
{
    using Setting = Nuance.NAS.Objects.Dtso.Setting;
	/// <summary>
	/// Dragon Settings Service provides with ability to store/retrieve settings used by Dragon Applications
	/// </summary>
	[ServiceContract(ConfigurationName = "settings.ISettings")]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	public interface ISettings
	{
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetMergedApplicationSettingsParameterFaultFault",
			ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetMergedApplicationSettingsServiceFaultFault",
			ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetMergedApplicationSettings", ReplyAction = "http://tempuri.org/ISettings/GetMergedApplicationSettingsResponse")]
		Setting GetMergedApplicationSettings(string settingName);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetMySettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetMySetting", ReplyAction = "http://tempuri.org/ISettings/GetMySettingResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetMySettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		Setting GetMySetting(string settingName);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/SetMySettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/SetMySetting", ReplyAction = "http://tempuri.org/ISettings/SetMySettingResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/SetMySettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] SetMySetting(string settingName, byte[] value);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetMySettingHash", ReplyAction = "http://tempuri.org/ISettings/GetMySettingHashResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetMySettingHashParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetMySettingHashServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] GetMySettingHash(string settingName);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetUserSetting", ReplyAction = "http://tempuri.org/ISettings/GetUserSettingResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetUserSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetUserSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		Setting GetUserSetting(string settingName, int userId);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/SetUserSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/SetUserSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/SetUserSetting", ReplyAction = "http://tempuri.org/ISettings/SetUserSettingResponse")]
		byte[] SetUserSetting(string settingName, int userId, byte[] value);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetUserSettingHashServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetUserSettingHashParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetUserSettingHash", ReplyAction = "http://tempuri.org/ISettings/GetUserSettingHashResponse")]
		byte[] GetUserSettingHash(string settingName, int userId);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetGroupSetting", ReplyAction = "http://tempuri.org/ISettings/GetGroupSettingResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetGroupSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetGroupSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		Setting GetGroupSetting(string settingName, int groupId);

		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/SetGroupSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/SetGroupSetting", ReplyAction = "http://tempuri.org/ISettings/SetGroupSettingResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/SetGroupSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] SetGroupSetting(string settingName, int groupId, byte[] value);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetGroupSettingHash", ReplyAction = "http://tempuri.org/ISettings/GetGroupSettingHashResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetGroupSettingHashServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetGroupSettingHashParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] GetGroupSettingHash(string settingName, int groupId);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetSiteSetting", ReplyAction = "http://tempuri.org/ISettings/GetSiteSettingResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetSiteSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetSiteSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		Setting GetSiteSetting(string settingName, int siteId);

		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetMySiteSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetMySiteSetting", ReplyAction = "http://tempuri.org/ISettings/GetMySiteSettingResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetMySiteSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		Setting GetMySiteSetting(string settingName);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/SetSiteSetting", ReplyAction = "http://tempuri.org/ISettings/SetSiteSettingResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/SetSiteSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/SetSiteSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] SetSiteSetting(string settingName, int siteId, byte[] value);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetSiteSettingHash", ReplyAction = "http://tempuri.org/ISettings/GetSiteSettingHashResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetSiteSettingHashParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetSiteSettingHashServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] GetSiteSettingHash(string settingName, int siteId);

		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetProductSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetProductSetting", ReplyAction = "http://tempuri.org/ISettings/GetProductSettingResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetProductSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		Setting GetProductSetting(string settingName, int productId);

		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/SetProductSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/SetProductSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/SetProductSetting", ReplyAction = "http://tempuri.org/ISettings/SetProductSettingResponse")]
		byte[] SetProductSetting(string settingName, int productId, byte[] value);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetProductSettingHashServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetProductSettingHashParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetProductSettingHash", ReplyAction = "http://tempuri.org/ISettings/GetProductSettingHashResponse")]
		byte[] GetProductSettingHash(string settingName, int productId);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetAccountSetting", ReplyAction = "http://tempuri.org/ISettings/GetAccountSettingResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetAccountSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetAccountSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		Setting GetAccountSetting(string settingName, int accountId);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetMyAccountSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetMyAccountSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetMyAccountSetting", ReplyAction = "http://tempuri.org/ISettings/GetMyAccountSettingResponse")]
		Setting GetMyAccountSetting(string settingName);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/SetAccountSetting", ReplyAction = "http://tempuri.org/ISettings/SetAccountSettingResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/SetAccountSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/SetAccountSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] SetAccountSetting(string settingName, int accountId, byte[] value);

		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetAccountSettingHash", ReplyAction = "http://tempuri.org/ISettings/GetAccountSettingHashResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetAccountSettingHashParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetAccountSettingHashServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] GetAccountSettingHash(string settingName, int accountId);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetSystemSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetSystemSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetSystemSetting", ReplyAction = "http://tempuri.org/ISettings/GetSystemSettingResponse")]
		Setting GetSystemSetting(string settingName);

		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/SetSystemSettingParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/SetSystemSetting", ReplyAction = "http://tempuri.org/ISettings/SetSystemSettingResponse")]
		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/SetSystemSettingServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		byte[] SetSystemSetting(string settingName, byte[] value);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/GetSystemSettingHashServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/GetSystemSettingHashParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/GetSystemSettingHash", ReplyAction = "http://tempuri.org/ISettings/GetSystemSettingHashResponse")]
		byte[] GetSystemSettingHash(string settingName);

		[FaultContract(typeof(ServiceFault), Action = "http://tempuri.org/ISettings/RemoveDragonUserProfileServiceFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
		[OperationContract(ProtectionLevel = ProtectionLevel.EncryptAndSign, Action = "http://tempuri.org/ISettings/RemoveDragonUserProfile", ReplyAction = "http://tempuri.org/ISettings/RemoveDragonUserProfileResponse")]
		[FaultContract(typeof(ParameterFault), Action = "http://tempuri.org/ISettings/RemoveDragonUserProfileParameterFaultFault", ProtectionLevel = ProtectionLevel.EncryptAndSign, Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        void RemoveDragonUserProfile(int userId);
    }
}
