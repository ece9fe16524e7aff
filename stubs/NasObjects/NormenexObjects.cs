/*
 * Stand-in for the server's Normenex.NAS.Objects contract assembly, which can't be had here: the
 * fault details that its SOAP services send back, with the members the library reads.
 */
using System.Runtime.Serialization;

namespace Normenex.NAS.Objects.Faults
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
    public class ServiceFault
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
    public class ParameterFault
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string ParameterName { get; set; }
        [DataMember] public string ErrorDescription { get; set; }
    }
}
