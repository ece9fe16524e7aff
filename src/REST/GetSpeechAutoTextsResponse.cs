/*
 * Defines the data contract for a response carrying two lists, speech commands and auto-texts,
 * plus the server's send time. Entries in both lists hold the same owner, naming, flag, locale,
 * hash and timestamp members. The two entry types differ only in Body: an auto-text carries a
 * SpeechAutoTextBody object, while a command carries its body as a string. Only members tagged
 * [DataMember] travel on the wire. Touched and ServerTime are left out of the payload when they
 * hold DateTime's default value, and they read back as that default when absent.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace nasservices.REST
{
    [DataContract]
    //RESTful service response
    public class GetSpeechAutoTextsResponse
    {
        /// <summary>
        /// Read by RestSelectAutoTextsResult when its isAutoText argument is false.
        /// </summary>
        [DataMember]
        public List<SpeechCommand> SpeechCommands;

        /// <summary>
        /// Read by RestSelectAutoTextsResult when its isAutoText argument is true.
        /// </summary>
        [DataMember]
        public List<SpeechAutoText> SpeechAutoTexts;

        [DataContract]
        public class SpeechAutoText
        {
            /// <summary>
            /// The String.Empty initializers hold for instances built in code. The data contract
            /// serializers create objects without running constructors or field initializers, so a
            /// string member absent from the payload comes back null.
            /// </summary>
            [DataMember]
            public string Application = String.Empty;

            /// <summary>
            /// RestSelectAutoTextsResult uses the SpokenForm of element 0 as the entry's name, so
            /// that code needs this list to be non-null and to hold at least one element.
            /// </summary>
            [DataMember]
            public List<SpeechCommandName> AlternateNames;

            [DataMember]
            public string CommandSetName = String.Empty;

            /// <summary>
            /// Nullable so an entry can belong to no command set.
            /// </summary>
            [DataMember]
            public int? CommandSetUID = null;

            /// <summary>
            /// The declaration order here differs from SpeechCommand's. Members without an Order
            /// value are written alphabetically, so both entry types still serialize their members
            /// in the same order.
            /// </summary>
            [DataMember]
            public bool Disabled;

            [DataMember]
            public string Description = String.Empty;

            [DataMember]
            public bool InitialFormatIsText;

            [DataMember]
            public List<SpeechMetaData> MetaDataDictionary;
            
            [DataMember]
            public string Hash = String.Empty;

            [DataMember]
            public string Locale = String.Empty;

            [DataMember]
            public string Name = String.Empty;

            [DataMember]
            public int OwnerUID;
            
            [DataMember]
            public string OwnerName = String.Empty;

            [DataMember]
            public string OwnerType = String.Empty;

            [DataMember]
            public Guid ProductGuid;

            [DataMember]
            public bool Protected;

            [DataMember]
            public bool ReadOnly;

            //Setting it to false will prevent this property from 
            //being written if it's not used. This can save time in
            //the serialization process on the server.
            [DataMember(EmitDefaultValue = false, IsRequired = false)]
            public DateTime Touched;
            
            [DataMember]
            public int UID;

            /// <summary>
            /// Unlike SpeechCommand.Body, which is a plain string, the auto-text body is a
            /// SpeechAutoTextBody object.
            /// </summary>
            [DataMember]
            public SpeechAutoTextBody Body;

            [DataMember]
            public string Type = String.Empty;
        }

        [DataContract]
        public class SpeechCommand
        {
            [DataMember]
            public string Application = String.Empty;

            [DataMember]
            public List<SpeechCommandName> AlternateNames;
            
            [DataMember]
            public string CommandSetName = String.Empty;
            
            [DataMember]
            public int? CommandSetUID = null;
            
            [DataMember]
            public string Description = String.Empty;
            
            [DataMember]
            public bool Disabled;
            
            [DataMember]
            public bool InitialFormatIsText;
            
            [DataMember]
            public List<SpeechMetaData> MetaDataDictionary;
            
            [DataMember]
            public string Hash = String.Empty;
            
            [DataMember]
            public string Locale = String.Empty;
            
            [DataMember]
            public string Name = String.Empty;
            
            [DataMember]
            public int OwnerUID;
            
            [DataMember]
            public string OwnerName = String.Empty;
            
            [DataMember]
            public string OwnerType = String.Empty;

            [DataMember]
            public Guid ProductGuid;
            
            [DataMember]
            public bool Protected;
            
            [DataMember]
            public bool ReadOnly;
            
            //Setting it to false will prevent this property from 
            //being written if it's not used. This can save time in
            //the serialization process on the server.
            [DataMember(EmitDefaultValue = false, IsRequired = false)]
            public DateTime Touched;
            
            [DataMember]
            public int UID;
            
            [DataMember]
            public string Body = String.Empty;
            
            [DataMember]
            public string Type = String.Empty;
        }
        /// <summary>
        /// The time on the server at the time that the response was sent.
        /// This can be used as a timestamp.
        /// </summary>        
        [DataMember(EmitDefaultValue=false, IsRequired=false)]
        public DateTime ServerTime;

    }
}
