/*
 * Exposes the transfer service's file operations as a ClientBase proxy whose methods pass their
 * arguments unchanged to the channel and return its result. The chunk, size, log and completion
 * calls each take an xferGuid string. The two fault classes have the same contract name and
 * namespace as their counterparts in the speech word client, so either one matches the same fault
 * detail.
 */
#pragma warning disable 1591

// WCF proxy for the transfer service and the faults its operations declare, in the style of
// settings/SettingsClient.cs.
namespace nasservices.transfer {
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
    public class ServiceFault {
        [DataMember]
        public int ErrorCode;
        [DataMember]
        public string Description;
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
    public class ParameterFault {
        [DataMember]
        public int ErrorCode;
        [DataMember]
        public string ParameterName;
        [DataMember]
        public string ErrorDescription;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TransferClient : System.ServiceModel.ClientBase<ITransfer>, ITransfer {

        /// <summary>
        /// The name selects a client endpoint element in the application configuration, which
        /// supplies this channel's address and binding.
        /// </summary>
        public TransferClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// The offset is an int, so a chunk can start no later than byte 2,147,483,647, while
        /// GetFileSize below reports sizes as a long.
        /// </summary>
        public int UploadFileChunk(string xferGuid, int offset, byte[] data) {
            return base.Channel.UploadFileChunk(xferGuid, offset, data);
        }

        public byte[] DownloadFileChunk(string xferGuid, int offset, int bytesRequested) {
            return base.Channel.DownloadFileChunk(xferGuid, offset, bytesRequested);
        }

        public long GetFileSize(string xferGuid) {
            return base.Channel.GetFileSize(xferGuid);
        }

        public bool PostClientLog(string productGuid, string xferGuid, string deviceName, string filename, int compression) {
            return base.Channel.PostClientLog(productGuid, xferGuid, deviceName, filename, compression);
        }

        public bool PostClientLogForUser(string productGuid, string xferGuid, string userGuid, System.DateTime dtDatePosted, string deviceName, string filename, int compression) {
            return base.Channel.PostClientLogForUser(productGuid, xferGuid, userGuid, dtDatePosted, deviceName, filename, compression);
        }

        public string CompletePreNotifyDictationUpload(string xferGuid) {
            return base.Channel.CompletePreNotifyDictationUpload(xferGuid);
        }

        public void CompleteFileTransfer(string xferGuid) {
            base.Channel.CompleteFileTransfer(xferGuid);
        }

        public bool PostServerLog(string productGuid, string xferGuid, string deviceName, string filename, System.DateTime timeBegin, System.DateTime timeEnd, int type, int taskid) {
            return base.Channel.PostServerLog(productGuid, xferGuid, deviceName, filename, timeBegin, timeEnd, type, taskid);
        }
    }
}
