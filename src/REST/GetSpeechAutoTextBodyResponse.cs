/*
 * Data contract for a reply carrying one body text, its format string and a UID.
 */
using System.Runtime.Serialization;

namespace nasservices.REST
{
    //RESTful service response
    [DataContract]
    public class GetSpeechAutoTextBodyResponse
    {
        [DataMember]
        public string Body;

        [DataMember]
        public string Format;

        [DataMember]
        public int UID;
    }
}
