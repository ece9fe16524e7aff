/*
 * Declares COM-visible interfaces for one license, with its identifier, expiry and type name, and
 * for an index-based list of licenses that callers fill, query and edit.
 */
using System;
using System.Runtime.InteropServices;
using Nuance.NAS.Objects.Dtso;
using Nuance.NAS.Objects.Faults;
using SMC = System.ServiceModel.Channels;

namespace nasservices.restwebsvcclients
{
    [Guid("F7FE4230-7168-4D56-BAEE-5E3F868BCCCD")]
    [ComVisible(true)]
    public interface ILicenseInfo
    {
        Guid LicenseGuid { get; set; }
        DateTime ExpiresOn { get; set; }
        string LicenseTypeName { get; set; }

        bool IsValid();
        bool IsExpired();
    }

    [Guid("19BB5A35-981D-42A6-9C25-D14AD0061AB0")]
    [ComVisible(true)]
    public interface ILicenseInfoList
    {
        int Count { get; }
        int ValidLicenseCount { get; }

        void Add(ILicenseInfo item);
        /// <summary>
        /// The index-based getters return strings, so COM callers receive text rather than Guid or
        /// DateTime values.
        /// </summary>
        string GetGuidString(Int32 index);
        string GetLicenseTypeName(Int32 index);
        string GetExpiration(Int32 index);
        bool IsValidLicense(Int32 index);
        bool IsExpiredLicense(Int32 index);
        void Clear();

        /// <summary>
        /// Finds the entry by license identifier rather than by index, unlike the getters above.
        /// </summary>
        void ChangeExpirationDate(Guid guidToChange, DateTime newExpDate);
    }
}
