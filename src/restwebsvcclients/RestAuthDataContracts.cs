/*
 * The JSON bodies that the sign-in client reads from and sends to the management server.
 */
using System;
using System.Runtime.Serialization;

namespace nasservices.restwebsvcclients
{
    /// <summary>
    /// DataMember without a Name maps each field to the JSON key of the same spelling, so renaming
    /// a field here changes what is read; a key the reply lacks leaves the field at its default,
    /// such as null, Guid.Empty or 0.
    /// </summary>
    [DataContract]
    public class ValidateCredentialsResponse
    {
        [DataMember]
        public string SessionToken;
        [DataMember]
        public DateTime SessionTokenExpirationTime;
        [DataMember]
        public string NMSRedirect;
        [DataMember]
        public Guid OrganizationGuid;
        [DataMember]
        public int OrganizationUID;
        [DataMember]
        public int UserUID;
    }

    [DataContract]
    public class LicenseGrantResponse
    {
        [DataMember]
        public DateTime ExpiresOn;
        [DataMember]
        public Guid LicenseTypeGuid;
        [DataMember]
        public string LicenseTypeName;
        [DataMember]
        public string OrganizationName;
    }

    [DataContract]
    public class NormenexUnityExpirationDate
    {
        [DataMember]
        public string Status;
        /// <summary>
        /// The date stays text, so its format is not checked when the body is read and any parsing
        /// falls to the reader.
        /// </summary>
        [DataMember]
        public string ExpirationDate;
    }

    [DataContract]
    public class RestGroupsResponse
    {
        [DataMember]
        public string Name;
    }

    [DataContract]
    public class ClientVersionInformation
    {
        [DataMember]
        public string ClientVersion;
        [DataMember]
        public string ClientBuild;
        [DataMember]
        public string ClientDeviceName;
        [DataMember]
        public string OperatingSystemVersion;
        [DataMember]
        public string ClientOther;
    }

    [DataContract]
    public class DragonPropertiesUser
    {
        [DataMember]
        public bool DNSDataCollection;
        [DataMember]
        public string DragonProfileFolderName;
        [DataMember]
        public int DragonProfileLatestVersion;
        /// <summary>
        /// Nullable, so a reply without a value reads as null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? LastDNSDataCollection;
        [DataMember]
        public int PreferredSiteUID;
    }

    /// <summary>
    /// The outcome of a roaming profile save that NotifyProfileSaved reports.
    /// </summary>
    public enum eProfileSaveResult
    {
        /// <summary>
        /// FAILED is 0, so an eProfileSaveResult left at its default reads as a failure.
        /// </summary>
        FAILED = 0,
        SUCCEEDED_ADDED = 1,
        SUCCEEDED_UPDATED = 2,
    }
}
