using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace nasservices.speechdata {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="speechdata.ISpeechData")]
    public interface ISpeechData {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechData/StoreKPIData", ReplyAction="http://tempuri.org/ISpeechData/StoreKPIDataResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void StoreKPIData(string partnerId, string accountGuid, string siteGuid, string productGuid, string applicationName, string sessionId, int dataVersion, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechData/StoreUsageData", ReplyAction="http://tempuri.org/ISpeechData/StoreUsageDataResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void StoreUsageData(string partnerId, string accountGuid, string siteGuid, string productGuid, string applicationName, int transactionType, string sessionId, int dataVersion, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechData/GetSpeechSettings", ReplyAction="http://tempuri.org/ISpeechData/GetSpeechSettingsResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        SpeechSettings GetSpeechSettings(string partnerId, string accountGuid, string siteGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechData/GetKPI", ReplyAction="http://tempuri.org/ISpeechData/GetKPIResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        KPITransaction[] GetKPI(string partnerId, string organizationGuid, string siteGuid, string productGuid, System.DateTime startDate, System.DateTime endDate);
    }
    }
