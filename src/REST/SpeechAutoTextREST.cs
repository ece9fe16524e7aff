using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace nasservices.REST 
{
    #region Supporting structures

    /// <summary>
    /// Request/response structure holding the actions associated with a speech command.
    /// </summary>
    [DataContract]
    public class SpeechCommandName 
    {
        /// <summary>
        /// Display form of the command (what would be shown in command browser dialogs)
        /// </summary>
        [DataMember]
        public string DisplayString = string.Empty;

        /// <summary>
        /// Spoken form of the command
        /// </summary>
        [DataMember]
        public string SpokenForm = string.Empty;
    }

    /// <summary>
    /// Request/response structure holding the actions associated with a meta-data item.
    /// </summary>
    [DataContract]
    public class SpeechMetaData
    {
        /// <summary>
        /// Meta-data name.
        /// </summary>
        [DataMember]
        public string Name = string.Empty;

        /// <summary>
        /// Meta-data value.
        /// </summary>
        [DataMember]
        public string Value = string.Empty;
    }

    /// <summary>
    /// Request/response structure holding the actions associated with the body of an auto-text.
    /// </summary>
    [DataContract]
    public class SpeechAutoTextBody
    {
        /// <summary>
        /// Response property containing the contents of the auto-text's body - either in plain text or RTF format.
        /// </summary>
        [DataMember]
        public string Value = string.Empty;
    }

    /// <summary>
    /// Response structure holding the identity of an at/cmd's stored item. Returned whenever
    /// an at/cmd item is created/update on the service side.
    /// </summary>
    [DataContract]
    public class PostOrPutSpeechAutoTextResponse
    {
        /// <summary>
        /// Hash of the object that was inserted/updated
        /// </summary>
        [DataMember]
        public string Hash;

        /// <summary>
        /// Last-modifed (i.e. touched) date of the command.
        /// </summary>
        [DataMember]
        public DateTime Touched;

        /// <summary>
        /// The unique identifier of the stored at/cmd item for this particular user's account.
        /// </summary>
        [DataMember]
        public int UID;
    }

    /// <summary>
    /// At/Cmd layout of an auto-text sent to the service.
    /// </summary>
    [DataContract]
    public class PutSpeechAutoText 
    {
        /// <summary>
        /// Alternate names for the at/cmd.
        /// </summary>
        [DataMember]
        public List<SpeechCommandName> AlternateNames;

        /// <summary>
        /// Description of the at/cmd.
        /// </summary>
        [DataMember]
        public string Description;

        /// <summary>
        /// True if the command has been disabled at staging.
        /// </summary>
        [DataMember]
        public Nullable<bool> Disabled = null;

        /// <summary>
        /// MetaData of the at/cmd.
        /// </summary>
        [DataMember]
        public List<SpeechMetaData> MetaDataDictionary;

        /// <summary>
        /// Name of the at/cmd.
        /// </summary>
        [DataMember]
        public string Name;

        /// <summary>
        /// True if the command is protected against operations
        /// </summary>
        [DataMember]
        public Nullable<bool> Protected = null;

        /// <summary>
        /// Body of the auto-text, either plain text or RTF format.
        /// </summary>
        [DataMember]
        public SpeechAutoTextBody Body;
    }

    /// <summary>
    /// At/Cmd layout of a non-auto-text sent to the service.
    /// </summary>
    [DataContract]
    public class PutSpeechNonAutoText
    {
        /// <summary>
        /// Alternate names for the at/cmd.
        /// </summary>
        [DataMember]
        public List<SpeechCommandName> AlternateNames;

        /// <summary>
        /// Description of the at/cmd.
        /// </summary>
        [DataMember]
        public string Description;

        /// <summary>
        /// True if the command has been disabled at staging.
        /// </summary>
        [DataMember]
        public Nullable<bool> Disabled = null;

        /// <summary>
        /// MetaData of the at/cmd.
        /// </summary>
        [DataMember]
        public List<SpeechMetaData> MetaDataDictionary;

        /// <summary>
        /// The command name for the non-auto-text.
        /// </summary>
        [DataMember]
        public string Name;

        /// <summary>
        /// True if the command is protected against operations
        /// </summary>
        [DataMember]
        public Nullable<bool> Protected = null;

        /// <summary>
        /// The action associated with this command - the text replacement.
        /// </summary>
        [DataMember]
        public string Body;
    }
    #endregion
}
