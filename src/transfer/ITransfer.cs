using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
namespace nasservices.transfer {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="transfer.ITransfer")]
    public interface ITransfer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/UploadFileChunk", ReplyAction="http://tempuri.org/ITransfer/UploadFileChunkResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.transfer.ServiceFault), Action="http://tempuri.org/ITransfer/UploadFileChunkServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.transfer.ParameterFault), Action="http://tempuri.org/ITransfer/UploadFileChunkParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        int UploadFileChunk(string xferGuid, int offset, byte[] data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/DownloadFileChunk", ReplyAction="http://tempuri.org/ITransfer/DownloadFileChunkResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.transfer.ParameterFault), Action="http://tempuri.org/ITransfer/DownloadFileChunkParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.transfer.ServiceFault), Action="http://tempuri.org/ITransfer/DownloadFileChunkServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/GetFileSize", ReplyAction="http://tempuri.org/ITransfer/GetFileSizeResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.transfer.ParameterFault), Action="http://tempuri.org/ITransfer/GetFileSizeParameterFaultFault", Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        [System.ServiceModel.FaultContractAttribute(typeof(nasservices.transfer.ServiceFault), Action="http://tempuri.org/ITransfer/GetFileSizeServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        long GetFileSize(string xferGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/PostClientLog", ReplyAction="http://tempuri.org/ITransfer/PostClientLogResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        bool PostClientLog(string productGuid, string xferGuid, string deviceName, string filename, int compression);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/PostClientLogForUser", ReplyAction="http://tempuri.org/ITransfer/PostClientLogForUserResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        bool PostClientLogForUser(string productGuid, string xferGuid, string userGuid, System.DateTime dtDatePosted, string deviceName, string filename, int compression);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/CompletePreNotifyDictationUpload", ReplyAction="http://tempuri.org/ITransfer/CompletePreNotifyDictationUploadResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        string CompletePreNotifyDictationUpload(string xferGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/CompleteFileTransfer", ReplyAction="http://tempuri.org/ITransfer/CompleteFileTransferResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        void CompleteFileTransfer(string xferGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITransfer/PostServerLog", ReplyAction="http://tempuri.org/ITransfer/PostServerLogResponse", ProtectionLevel=System.Net.Security.ProtectionLevel.EncryptAndSign)]
        bool PostServerLog(string productGuid, string xferGuid, string deviceName, string filename, System.DateTime timeBegin, System.DateTime timeEnd, int type, int taskid);
    }
    }
