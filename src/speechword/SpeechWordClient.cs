#pragma warning disable 1591

// WCF proxy for the speech word service and the data contracts its operations exchange, in the
// style of settings/SettingsClient.cs.
namespace nasservices.speechword {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The namespace is set explicitly, so this class reads fault details sent in the server's
    /// Faults namespace whatever namespace the other contracts in this file are given;
    /// ParameterFault uses the same one.
    /// </summary>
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

    [DataContract]
    public class SpeechWord {
    }

    [CollectionDataContract]
    public class SpeechWordCollection : List<SpeechWord> {
    }

    [CollectionDataContract]
    public class SpeechWordSaveResultCollection : List<int> {
    }

    [DataContract]
    public class SpeechWordSearchBlock {
    }

    /// <summary>
    /// With no Order set, DataContractSerializer writes these members alphabetically (Locale,
    /// ProductGuid, SpokenForm, State, WrittenForm) rather than in declared order, so reordering
    /// the fields changes nothing on the wire, but renaming one does.
    /// </summary>
    [DataContract]
    public class SpeechWordUser {
        [DataMember]
        public string WrittenForm;
        [DataMember]
        public string SpokenForm;
        [DataMember]
        public short State;
        [DataMember]
        public string Locale;
        [DataMember]
        public Guid ProductGuid;
    }

    [CollectionDataContract]
    public class SpeechWordUserCollection : List<SpeechWordUser> {
    }

    [DataContract]
    public class SpeechWordSearchBlockUser {
        [DataMember]
        public bool IncludeInteractive;
        [DataMember]
        public bool IncludeDisabled;
        [DataMember]
        public bool IncludeBatch;
        [DataMember]
        public string Locale;
        [DataMember]
        public bool LocaleExactMatch;
        /// <summary>
        /// A DateTime is always written, so a filter built without setting this field sends
        /// DateTime.MinValue instead of leaving the field out.
        /// </summary>
        [DataMember]
        public DateTime TouchedSince;
    }

    [DataContract]
    public class PagingData {
        [DataMember]
        public int StartingRow;
        [DataMember]
        public int NumberRows;
    }

    [DataContract]
    public class SpeechWordSet {
        /// <summary>
        /// This is a plain array, unlike the CollectionDataContract lists above; a null array is
        /// written as a nil element.
        /// </summary>
        [DataMember]
        public SpeechWordUser[] Words;
        [DataMember]
        public DateTime ServerTime;
    }

    /// <summary>
    /// Makes the debugger step over these one-line forwarders instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SpeechWordClient : System.ServiceModel.ClientBase<ISpeechWord>, ISpeechWord {

        /// <summary>
        /// The name selects a client endpoint element in the application configuration, from which
        /// ClientBase takes the address and binding for the channel.
        /// </summary>
        public SpeechWordClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public SpeechWordCollection SelectSpeechWords(SpeechWordSearchBlock searchBlock, PagingData page) {
            // ClientBase creates Channel on first access, opens it automatically on the first
            // call, and reuses it for every later call on this client; each method below forwards
            // in the same way. Nothing is caught here, so a failed call surfaces as the channel's
            // exception.
            return base.Channel.SelectSpeechWords(searchBlock, page);
        }

        public SpeechWordSet SelectSpeechWordsUser(SpeechWordSearchBlockUser searchBlock, PagingData page) {
            return base.Channel.SelectSpeechWordsUser(searchBlock, page);
        }

        public SpeechWordSet SelectSpeechWordsUserDeleted(SpeechWordSearchBlockUser searchBlock, PagingData page) {
            return base.Channel.SelectSpeechWordsUserDeleted(searchBlock, page);
        }

        public SpeechWordUser SelectSpeechWordUser(string writtenForm, string spokenForm, string languageCode) {
            return base.Channel.SelectSpeechWordUser(writtenForm, spokenForm, languageCode);
        }

        public SpeechWord SelectSpeechWord(int UID) {
            return base.Channel.SelectSpeechWord(UID);
        }

        public int SaveSpeechWord(SpeechWord def) {
            return base.Channel.SaveSpeechWord(def);
        }

        public SpeechWordSaveResultCollection SaveSpeechWords(SpeechWordCollection def) {
            return base.Channel.SaveSpeechWords(def);
        }

        public int SaveSpeechWordUser(SpeechWordUser def) {
            return base.Channel.SaveSpeechWordUser(def);
        }

        public int SaveSpeechWordUserSet(SpeechWordUserCollection wordlist, int numberofWords) {
            return base.Channel.SaveSpeechWordUserSet(wordlist, numberofWords);
        }

        public void DisableSpeechWord(int uid) {
            base.Channel.DisableSpeechWord(uid);
        }

        public void DisableSpeechWordUser(SpeechWordUser word) {
            base.Channel.DisableSpeechWordUser(word);
        }

        public void EnableSpeechWord(int uid) {
            base.Channel.EnableSpeechWord(uid);
        }

        public void EnableSpeechWordUser(SpeechWordUser word) {
            base.Channel.EnableSpeechWordUser(word);
        }

        public void DeleteSpeechWord(int uid) {
            base.Channel.DeleteSpeechWord(uid);
        }

        public void ApplyBatchWordsToDragonProfiles() {
            base.Channel.ApplyBatchWordsToDragonProfiles();
        }
    }
}
