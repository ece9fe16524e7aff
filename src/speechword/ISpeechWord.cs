using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace nasservices.speechword {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="speechword.ISpeechWord")]
    public interface ISpeechWord {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SelectSpeechWords", ReplyAction="http://tempuri.org/ISpeechWord/SelectSpeechWordsResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        SpeechWordCollection SelectSpeechWords(SpeechWordSearchBlock searchBlock, PagingData page);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsUser", ReplyAction="http://tempuri.org/ISpeechWord/SelectSpeechWordsUserResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsUserParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsUserServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        SpeechWordSet SelectSpeechWordsUser(SpeechWordSearchBlockUser searchBlock, PagingData page);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsUserDeleted", ReplyAction="http://tempuri.org/ISpeechWord/SelectSpeechWordsUserDeletedResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsUserDeletedServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordsUserDeletedParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        SpeechWordSet SelectSpeechWordsUserDeleted(SpeechWordSearchBlockUser searchBlock, PagingData page);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SelectSpeechWordUser", ReplyAction="http://tempuri.org/ISpeechWord/SelectSpeechWordUserResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordUserServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordUserParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        SpeechWordUser SelectSpeechWordUser(string writtenForm, string spokenForm, string languageCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SelectSpeechWord", ReplyAction="http://tempuri.org/ISpeechWord/SelectSpeechWordResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SelectSpeechWordServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        SpeechWord SelectSpeechWord(int UID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SaveSpeechWord", ReplyAction="http://tempuri.org/ISpeechWord/SaveSpeechWordResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        int SaveSpeechWord(SpeechWord def);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SaveSpeechWords", ReplyAction="http://tempuri.org/ISpeechWord/SaveSpeechWordsResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordsServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordsParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        SpeechWordSaveResultCollection SaveSpeechWords(SpeechWordCollection def);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SaveSpeechWordUser", ReplyAction="http://tempuri.org/ISpeechWord/SaveSpeechWordUserResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordUserServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordUserParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        int SaveSpeechWordUser(SpeechWordUser def);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/SaveSpeechWordUserSet", ReplyAction="http://tempuri.org/ISpeechWord/SaveSpeechWordUserSetResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordUserSetServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/SaveSpeechWordUserSetParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        int SaveSpeechWordUserSet(SpeechWordUserCollection wordlist, int numberofWords);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/DisableSpeechWord", ReplyAction="http://tempuri.org/ISpeechWord/DisableSpeechWordResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/DisableSpeechWordServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/DisableSpeechWordParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void DisableSpeechWord(int uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/DisableSpeechWordUser", ReplyAction="http://tempuri.org/ISpeechWord/DisableSpeechWordUserResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/DisableSpeechWordUserServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/DisableSpeechWordUserParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void DisableSpeechWordUser(SpeechWordUser word);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/EnableSpeechWord", ReplyAction="http://tempuri.org/ISpeechWord/EnableSpeechWordResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/EnableSpeechWordParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/EnableSpeechWordServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void EnableSpeechWord(int uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/EnableSpeechWordUser", ReplyAction="http://tempuri.org/ISpeechWord/EnableSpeechWordUserResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/EnableSpeechWordUserServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/EnableSpeechWordUserParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void EnableSpeechWordUser(SpeechWordUser word);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/DeleteSpeechWord", ReplyAction="http://tempuri.org/ISpeechWord/DeleteSpeechWordResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/DeleteSpeechWordParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/DeleteSpeechWordServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void DeleteSpeechWord(int uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechWord/ApplyBatchWordsToDragonProfiles", ReplyAction="http://tempuri.org/ISpeechWord/ApplyBatchWordsToDragonProfilesResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ParameterFault), Action="http://tempuri.org/ISpeechWord/ApplyBatchWordsToDragonProfilesParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.speechword.ServiceFault), Action="http://tempuri.org/ISpeechWord/ApplyBatchWordsToDragonProfilesServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void ApplyBatchWordsToDragonProfiles();
    }
    }
