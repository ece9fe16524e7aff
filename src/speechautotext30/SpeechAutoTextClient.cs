/*
 * Describes the speech auto-text service to WCF and gives a ClientBase proxy for it, with the data
 * contracts its four operations carry. A search block and PagingData select one page of a user's
 * auto-text descriptions together with the server time. A UID and a format select one body as
 * bytes, and a description plus its body is saved and answered with the item's UID and touched
 * time. A UID alone disables one item. Each proxy method hands its arguments to the channel that
 * ClientBase builds from the named endpoint, and server errors arrive as ServiceFault or
 * ParameterFault details.
 */
#pragma warning disable 1591

// WCF proxy for the speech auto-text service and the data contracts its operations exchange, in
// the style of settings/SettingsClient.cs, with the operations that the SOAP auto-text client
// (SpeechAutoTextClient.cs) calls.
namespace nasservices.speechautotext30 {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// This Namespace must equal the one named in each FaultContract below, or a fault's detail
    /// will not be read into this type.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
    public class ServiceFault {
        [DataMember]
        public int ErrorCode;
        [DataMember]
        public string Description;
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
    public class ParameterFault {
        [DataMember]
        public int ErrorCode;
        [DataMember]
        public string ParameterName;
        [DataMember]
        public string ErrorDescription;
    }

    public enum ParameterFaultErrors {
        ParameterValidationFailedGeneral = 1,
    }

    // The body formats the service stores: rich text or plain text.
    public enum READFormat {
        /// <summary>
        /// The operations take the format as an int, so a READFormat is passed cast, for example
        /// Text as 1.
        /// </summary>
        RTF = 0,
        Text = 1,
    }

    /// <summary>
    /// Being [Flags], a value may carry more bits than 0x1, so test RequiresExtraConfirmation with
    /// a bitwise AND rather than equality.
    /// </summary>
    [Flags]
    public enum CommandFlags : uint {
        // The same bit as the item's protected (confidential) contents flag.
        RequiresExtraConfirmation = 0x1,
    }

    // Index of the spoken names in AlternateSpokenNames.
    public enum SpokenNameType {
        /// <summary>
        /// Value 0 selects the first entry of AlternateSpokenNames.
        /// </summary>
        MYDNS_CurrentName = 0,
    }

    /// <summary>
    /// Asks the select operation for NumberRows rows beginning at row StartingRow.
    /// </summary>
    [DataContract]
    public class PagingData {
        [DataMember]
        public int StartingRow;
        [DataMember]
        public int NumberRows;
    }

    [DataContract]
    public class SpeechMetaData {
        [DataMember]
        public string Name;
        [DataMember]
        public string Value;
    }

    /// <summary>
    /// CollectionDataContract gives the list its own contract name while it serializes as a plain
    /// sequence of items; the two string collections below work the same way.
    /// </summary>
    [CollectionDataContract]
    public class SpeechMetaDataCollection : List<SpeechMetaData> {
    }

    [CollectionDataContract]
    public class SpokenNameCollection : List<string> {
    }

    [CollectionDataContract]
    public class DisplayStringCollection : List<string> {
    }

    [DataContract]
    public class SpeechAutoTextSearchBlockUser {
        [DataMember]
        public string Locale;
        [DataMember]
        public bool IncludeDeleted;
        [DataMember]
        public DateTime TouchedSince;
        /// <summary>
        /// Nullable, so the search can go without a UID instead of with 0; an unset TouchedSince
        /// goes as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public int? UID;
        [DataMember]
        public bool LocaleExactMatch;
    }

    [DataContract]
    public class SpeechAutoTextUI {
        [DataMember]
        public int UID;
        [DataMember]
        public string Name;
        [DataMember]
        public string Description;
        [DataMember]
        public string Locale;
        [DataMember]
        public string OwningObjectType;
        [DataMember]
        public Guid ProductGuid;
        [DataMember]
        public DateTime Touched;
        [DataMember]
        public bool Deleted;
        [DataMember]
        public bool Protected;
        [DataMember]
        public bool InitialFormatIsText;
        [DataMember]
        public SpokenNameCollection AlternateSpokenNames;
        [DataMember]
        public DisplayStringCollection DisplayStrings;
        [DataMember]
        public SpeechMetaDataCollection MetaDataDictionary;
    }

    /// <summary>
    /// The lower-case member names are the wire names, so they must keep their case.
    /// </summary>
    [DataContract]
    public class SpeechAutoTextUISet {
        [DataMember]
        public List<SpeechAutoTextUI> autoTexts;
        [DataMember]
        public DateTime serverTime;
    }

    /// <summary>
    /// A byte array in a data contract travels as base64 text, so a body grows by about a third on
    /// the wire.
    /// </summary>
    [DataContract]
    public class SpeechAutoTextBodyBytes {
        [DataMember]
        public byte[] Body;
    }

    /// <summary>
    /// Carries the description and the body together, so one SaveSpeechAutoTextUser call writes
    /// both.
    /// </summary>
    [DataContract]
    public class SpeechAutoTextWithBytes {
        [DataMember]
        public SpeechAutoTextUI UIObject;
        [DataMember]
        public byte[] Body;
    }

    [DataContract]
    public class SpeechAutoTextUserResult {
        [DataMember]
        public int UID;
        [DataMember]
        public DateTime Touched;
    }

    /// <summary>
    /// ConfigurationName is the contract name that an endpoint in the application's configuration
    /// must give for this proxy to find it.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="speechautotext30.ISpeechAutoText")]
    public interface ISpeechAutoText {

        /// <summary>
        /// The Action and ReplyAction strings must match the service's exactly; the two fault
        /// contracts let a caller catch FaultException&lt;ServiceFault&gt; or
        /// FaultException&lt;ParameterFault&gt; and read ErrorCode from the detail.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechAutoText/SelectSpeechAutoTextsUIUser", ReplyAction="http://tempuri.org/ISpeechAutoText/SelectSpeechAutoTextsUIUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceFault), Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        [System.ServiceModel.FaultContractAttribute(typeof(ParameterFault), Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        SpeechAutoTextUISet SelectSpeechAutoTextsUIUser(SpeechAutoTextSearchBlockUser searchBlock, PagingData pagingData);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechAutoText/SelectSpeechAutoTextBodyBytes", ReplyAction="http://tempuri.org/ISpeechAutoText/SelectSpeechAutoTextBodyBytesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceFault), Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        [System.ServiceModel.FaultContractAttribute(typeof(ParameterFault), Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        SpeechAutoTextBodyBytes SelectSpeechAutoTextBodyBytes(int UID, int format);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechAutoText/SaveSpeechAutoTextUser", ReplyAction="http://tempuri.org/ISpeechAutoText/SaveSpeechAutoTextUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceFault), Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        [System.ServiceModel.FaultContractAttribute(typeof(ParameterFault), Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        SpeechAutoTextUserResult SaveSpeechAutoTextUser(int format, SpeechAutoTextWithBytes autoText);

        /// <summary>
        /// Returns nothing, so a fault or a communication exception is the only sign that the
        /// disable failed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISpeechAutoText/DisableSpeechAutoTextUser", ReplyAction="http://tempuri.org/ISpeechAutoText/DisableSpeechAutoTextUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceFault), Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        [System.ServiceModel.FaultContractAttribute(typeof(ParameterFault), Name="ParameterFault", Namespace="http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
        void DisableSpeechAutoTextUser(int UID);
    }

    /// <summary>
    /// After a communication exception the channel is faulted and this proxy cannot be used again,
    /// so later calls need a new SpeechAutoTextClient.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SpeechAutoTextClient : System.ServiceModel.ClientBase<ISpeechAutoText>, ISpeechAutoText {

        /// <summary>
        /// Builds the channel from the named client endpoint in configuration; construction fails
        /// if no endpoint by that name is configured.
        /// </summary>
        public SpeechAutoTextClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// Each method is one blocking round trip through the channel, and faults surface here as
        /// exceptions.
        /// </summary>
        public SpeechAutoTextUISet SelectSpeechAutoTextsUIUser(SpeechAutoTextSearchBlockUser searchBlock, PagingData pagingData) {
            return base.Channel.SelectSpeechAutoTextsUIUser(searchBlock, pagingData);
        }

        public SpeechAutoTextBodyBytes SelectSpeechAutoTextBodyBytes(int UID, int format) {
            return base.Channel.SelectSpeechAutoTextBodyBytes(UID, format);
        }

        public SpeechAutoTextUserResult SaveSpeechAutoTextUser(int format, SpeechAutoTextWithBytes autoText) {
            return base.Channel.SaveSpeechAutoTextUser(format, autoText);
        }

        public void DisableSpeechAutoTextUser(int UID) {
            base.Channel.DisableSpeechAutoTextUser(UID);
        }
    }
}
