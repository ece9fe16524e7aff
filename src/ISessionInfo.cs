/*
 * COM contract for the result of a sign-in, as SessionInfoWrapper fills it.
 */
using System;
using System.Runtime.InteropServices;
using nasservices.restwebsvcclients;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("3C2E8E0B-7C7A-4B0E-9E55-2F1B6C8D4A11")]
    public interface ISessionInfo
    {
        string SessionId { get; set; }
        string ApplicationName { get; set; }
        int UserUID { get; set; }
        int PreferredSiteUID { get; set; }
        bool DNSDataCollection { get; set; }
        DateTime? LastDNSDataCollection { get; set; }
        int DragonProfileLatestVersion { get; set; }
        string DragonProfileFolderName { get; set; }
        string OrganizationName { get; set; }
        /// <summary>
        /// The host treats false as a refused sign-in and then prints Status.
        /// </summary>
        bool Valid { get; set; }
        string Status { get; set; }
        Guid AccountGuid { get; set; }
        /// <summary>
        /// Read-only. The host passes it to the advisor's Initialize as the account identifier.
        /// </summary>
        string AccountGuidString { get; }
        int AccountId { get; set; }
        /// <summary>
        /// Read-only. The host reads it by index from 0 to Count-1 for each licence's GUID, type
        /// name and expiration.
        /// </summary>
        ILicenseInfoList LicenseInfo { get; }
    }
}
