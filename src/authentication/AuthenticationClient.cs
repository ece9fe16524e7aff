/*
 * WCF client of the server's SOAP authentication service, as SoapAuthWebSvcClient calls it: the
 * contract, the session and user data it returns, and the client class that the endpoint
 * configuration named "<deployment mode>_Authentication" points at the server.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using Normenex.NAS.Objects.Faults;

namespace nasservices.authentication
{
    /// <summary>
    /// The namespace must match the one the server's data contract uses. Members arriving under
    /// another namespace are not matched and keep their defaults.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects")]
    public class User
    {
        /// <summary>
        /// The wire names come from the property names, so renaming a property changes what is read
        /// unless DataMember is given a Name.
        /// </summary>
        [DataMember] public string Login { get; set; }
        [DataMember] public int UID { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects")]
    public class SessionInfo
    {
        [DataMember] public Guid SessionId { get; set; }
        [DataMember] public bool Valid { get; set; }
        [DataMember] public string Status { get; set; }
        [DataMember] public int AccountId { get; set; }
        [DataMember] public User User { get; set; }
        /// <summary>
        /// The date is nullable, so a date the server leaves out stays null rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] public DateTime? LicenseExpirationDate { get; set; }
    }

    /// <summary>
    /// The contract attribute of the endpoint in the configuration file must give exactly this
    /// name.
    /// </summary>
    [ServiceContract(ConfigurationName = "authentication.IAuthentication")]
    public interface IAuthentication
    {
        /// <summary>
        /// The Action URIs must match the service's SOAP actions. The FaultContract attributes make
        /// these faults arrive as FaultException&lt;ServiceFault&gt; or
        /// FaultException&lt;ParameterFault&gt; instead of a plain FaultException.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IAuthentication/ValidateUser", ReplyAction = "http://tempuri.org/IAuthentication/ValidateUserResponse")]
        [FaultContract(typeof(ServiceFault), Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
        [FaultContract(typeof(ParameterFault), Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
        SessionInfo ValidateUser(string application, string host, string logon, string password, Guid licenseType);

        /// <summary>
        /// This operation is not one-way, so the caller waits for the reply and can receive the
        /// declared faults.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/IAuthentication/LogoffUser", ReplyAction = "http://tempuri.org/IAuthentication/LogoffUserResponse")]
        [FaultContract(typeof(ServiceFault), Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
        [FaultContract(typeof(ParameterFault), Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
        void LogoffUser(string application, string host, string logon);

        [OperationContract(Action = "http://tempuri.org/IAuthentication/GetNASServerVersion", ReplyAction = "http://tempuri.org/IAuthentication/GetNASServerVersionResponse")]
        [FaultContract(typeof(ServiceFault), Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
        [FaultContract(typeof(ParameterFault), Name = "ParameterFault", Namespace = "http://schemas.datacontract.org/2004/07/Normenex.NAS.Objects.Faults")]
        string GetNASServerVersion();
    }

    /// <summary>
    /// ClientBase opens its channel on the first call. After a communication failure the client is
    /// Faulted and cannot be reused, so a new instance is needed.
    /// </summary>
    public class AuthenticationClient : ClientBase<IAuthentication>, IAuthentication
    {
        /// <summary>
        /// The name selects an endpoint element in the configuration. If no element has that name,
        /// the constructor throws InvalidOperationException.
        /// </summary>
        public AuthenticationClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// Each method forwards to the channel unchanged. Faults, CommunicationException and
        /// TimeoutException reach the caller as they are thrown.
        /// </summary>
        public SessionInfo ValidateUser(string application, string host, string logon, string password, Guid licenseType) {
            return base.Channel.ValidateUser(application, host, logon, password, licenseType);
        }

        public void LogoffUser(string application, string host, string logon) {
            base.Channel.LogoffUser(application, host, logon);
        }

        public string GetNASServerVersion() {
            return base.Channel.GetNASServerVersion();
        }
    }
}
