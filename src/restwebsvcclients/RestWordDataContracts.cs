/*
 * The JSON bodies of the words service: a page of the user's words with the server time, a word
 * to add and a word to hide.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace nasservices.restwebsvcclients
{
    [DataContract]
    public class RestSpeechWord
    {
        [DataMember]
        public string WrittenForm;
        [DataMember]
        public string SpokenForm;
        [DataMember]
        public string Locale;
        [DataMember]
        public bool Deleted;
        [DataMember]
        public bool Hidden;
        [DataMember]
        public bool Batch;
    }

    [DataContract]
    public class HideRestSpeechWord
    {
        [DataMember]
        public string WrittenForm;
        [DataMember]
        public string SpokenForm;
        [DataMember]
        public string Locale;
    }

    [DataContract]
    public class RestWordResponse
    {
        [DataMember]
        public DateTime ServerTime;
        [DataMember]
        public List<RestSpeechWord> SpeechWords;
    }
}
