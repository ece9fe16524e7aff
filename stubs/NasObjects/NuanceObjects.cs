/*
 * Stand-in for the server's Nuance.NAS.Objects contract assembly, which can't be had here: the
 * fault details that its services send back, with the members the library reads.
 */
using System.Runtime.Serialization;

namespace Nuance.NAS.Objects.Faults
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
    public class ServiceFault
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string Description { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Faults")]
    public class ParameterFault
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string ParameterName { get; set; }
        [DataMember] public string ErrorDescription { get; set; }
    }
}

namespace Nuance.NAS.Objects.Dtso
{
    /// <summary>
    /// One named setting as the settings service stores it: its value is the setting's bytes.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Objects.Dtso")]
    public class Setting
    {
        [DataMember] public string Hash;
        [DataMember] public System.DateTime LastUpdate;
        [DataMember] public string Name;
        [DataMember] public int UID;
        [DataMember] public byte[] Value;
    }
}
