/*
 * Data contract for one usage upload in the REST body; DataContractJsonSerializer writes each
 * public field as a JSON member, and Data carries the uploaded bytes as base64.
 */
using System.Runtime.Serialization;

namespace nasservices
{
        [DataContract()]
        public class TrendData
        {
            [DataMember()]
            public string ApplicationName;

            [DataMember()]
            public string Data;

            [DataMember()]
            public int DataVersion;

            [DataMember()]
            public string OrganizationGuid;

            [DataMember()]
            public string PartnerGuid;
            
            [DataMember()]
            public string ProductGuid;

            [DataMember()]
            public string SessionID;

            [DataMember()]
            public string SiteGuid;
        }
}
