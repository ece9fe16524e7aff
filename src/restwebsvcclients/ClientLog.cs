/*
 * The JSON body that registers an uploaded file as a client log with the server.
 */
using System.Runtime.Serialization;

namespace nasservices.restwebsvcclients
{
    [DataContract]
    public class ClientLog
    {
        [DataMember]
        public string deviceName;
        [DataMember]
        public string filename;
        [DataMember]
        public bool isCompressed;
        [DataMember]
        public string productGuid;
        [DataMember]
        public string xferGuid;
    }
}
