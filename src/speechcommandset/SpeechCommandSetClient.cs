/*
 * Describes the speech command set service to WCF and gives a ClientBase proxy for it, with the
 * data contracts its two operations use. One lists the user's command sets for a locale a page at
 * a time, optionally with the interactive ones. The other asks for one set's body by UID and
 * returns a Guid rather than the body's content. Each proxy method forwards to the channel built
 * from the named endpoint configuration.
 */
#pragma warning disable 1591

// WCF proxy for the speech command set service and the data contracts its operations exchange,
// in the style of settings/SettingsClient.cs, with the operations that CommandSets.cs calls.
namespace nasservices.speechcommandset {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// A separate type from the auto-text PagingData, since each lives in its own namespace; the
    /// two are not interchangeable in code.
    /// </summary>
    [DataContract]
    public class PagingData {
        [DataMember]
        public int StartingRow;
        [DataMember]
        public int NumberRows;
    }

    [DataContract]
    public class SpeechCommandSetUI {
        [DataMember]
        public string Description;
        [DataMember]
        public string Locale;
        [DataMember]
        public string Name;
        [DataMember]
        public string OwningObjectName;
        [DataMember]
        public string OwningObjectType;
        /// <summary>
        /// Nullable, so the reply may carry no owning UID; check HasValue before use.
        /// </summary>
        [DataMember]
        public int? OwningObjectUID;
        [DataMember]
        public DateTime Touched;
        [DataMember]
        public int UID;
    }

    [CollectionDataContract]
    public class SpeechCommandSetUICollection : List<SpeechCommandSetUI> {
    }

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="speechcommandset.ISpeechCommandSet")]
    public interface ISpeechCommandSet {

        /// <summary>
        /// No fault contracts are declared here, so a server fault reaches the caller as a plain
        /// FaultException.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechCommandSet/SelectSpeechCommandSetsUIUser", ReplyAction="http://tempuri.org/ISpeechCommandSet/SelectSpeechCommandSetsUIUserResponse")]
        SpeechCommandSetUICollection SelectSpeechCommandSetsUIUser(string locale, bool includeInteractive, PagingData page);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechCommandSet/DownloadSpeechCommandSetBody", ReplyAction="http://tempuri.org/ISpeechCommandSet/DownloadSpeechCommandSetBodyResponse")]
        Guid DownloadSpeechCommandSetBody(int UID);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SpeechCommandSetClient : System.ServiceModel.ClientBase<ISpeechCommandSet>, ISpeechCommandSet {

        public SpeechCommandSetClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public SpeechCommandSetUICollection SelectSpeechCommandSetsUIUser(string locale, bool includeInteractive, PagingData page) {
            return base.Channel.SelectSpeechCommandSetsUIUser(locale, includeInteractive, page);
        }

        public Guid DownloadSpeechCommandSetBody(int UID) {
            return base.Channel.DownloadSpeechCommandSetBody(UID);
        }
    }
}
