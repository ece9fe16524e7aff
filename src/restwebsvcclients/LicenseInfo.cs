/*
 * Holds license records (id, type name, expiry) and answers validity and expiry questions about
 * them, mostly for COM callers that address entries by index. A LicenseInfo is valid only when its
 * id is non-empty and its expiry is at or after the current local time. LicenseInfoList keeps
 * records in the order they were added. Its index-based getters return a neutral default instead
 * of throwing when the index is out of range. ValidLicenseCount and IsValidLicense both defer to
 * each record's own IsValid, so the validity rule lives in one place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace nasservices.restwebsvcclients
{
#region LicenseInfo
    // use ILicenseInfo interface
    [Guid("BB590607-352E-4CAD-B8DB-D1FFE16E82E7")]
    [ComVisible(true)]
    public class LicenseInfo : ILicenseInfo
    {

        private Guid m_LicenseGuid;
        private DateTime m_dtExpiresOn;
        private string m_sLicenseTypeName;

        // default constructor
        public LicenseInfo()
        {
            // A default-constructed record has an empty id and the earliest possible expiry, so
            // IsValid returns false and IsExpired returns true until the properties are set.
            m_LicenseGuid = Guid.Empty;
            m_dtExpiresOn = DateTime.MinValue;
            m_sLicenseTypeName = string.Empty;
        }

        public LicenseInfo(Guid licenseGuid, DateTime dtExiresOn, string sLicenseTypeName)
        {
            m_LicenseGuid = licenseGuid;
            m_dtExpiresOn = dtExiresOn;
            m_sLicenseTypeName = sLicenseTypeName;
        }

        public Guid LicenseGuid
        {
            get { return m_LicenseGuid; }
            set { m_LicenseGuid = value; }
        }

        public DateTime ExpiresOn
        {
            get { return m_dtExpiresOn; }
            set { m_dtExpiresOn = value; }
        }

        public string LicenseTypeName
        {
            get { return m_sLicenseTypeName; }
            set { m_sLicenseTypeName = value; }
        }


        public bool IsValid()
        {
            // guid must be valid
            Guid licenseGuid = LicenseGuid;
            // An empty id alone makes the record invalid, whatever its expiry.
            bool bValid = ((licenseGuid != Guid.Empty));

            // must not be expired
            bool bExpired = this.IsExpired();

            return bValid && !(bExpired);
        }

        /// <summary>
        /// The comparison is strict, so an expiry equal to the current instant still counts as not
        /// expired.
        /// </summary>
        public bool IsExpired()
        {
            // compare the expiration date with the current local date.
            return (DateTime.Now > ExpiresOn);

        }
    }

    #endregion

    #region LicenseInfoList

    // use ILicenseInfoList interface
    [Guid("AC884687-A23E-48CC-BE1E-2E930FFF46DB")]
    [ComVisible(true)]
    public class LicenseInfoList : ILicenseInfoList
    {

        /// <summary>
        /// Add performs no checks, so repeated ids are kept side by side.
        /// </summary>
        private List<ILicenseInfo> m_InfoList;


        public LicenseInfoList()
        {
            m_InfoList = new List<ILicenseInfo>();
        }


        public LicenseInfoList(int initialSize)
        {
            m_InfoList = new List<ILicenseInfo>(initialSize);
        }


        public int Count
        {
            get { return m_InfoList.Count; }
        }

        public void Add(ILicenseInfo item)
        {
            m_InfoList.Add(item);
        }

        /// <summary>
        /// Every entry whose id matches gets the new date, so duplicates are all updated; an id
        /// that is not in the list changes nothing.
        /// </summary>
        public void ChangeExpirationDate(Guid guidToChange, DateTime newExpDate)
        {
            foreach (ILicenseInfo li in m_InfoList)
            {
                if (li.LicenseGuid == guidToChange)
                    li.ExpiresOn = newExpDate;
            }
        }

        public string GetGuidString(int index)
        {
            string sRetVal = string.Empty;
            // An out-of-range index yields an empty string rather than an exception; the other
            // index getters follow the same pattern with their own defaults.
            if ((m_InfoList != null) && ((index >= 0) && (index < m_InfoList.Count)))
            {
                sRetVal = (m_InfoList[index].LicenseGuid).ToString();
            }
            return sRetVal;
        }
        
        public string GetLicenseTypeName(int index)
        {
            string sRetVal = string.Empty;
            if ((m_InfoList != null) && ((index >= 0) && (index < m_InfoList.Count)))
            {
                sRetVal = (m_InfoList[index].LicenseTypeName).ToString();
            }
            return sRetVal;
        }

        public string GetExpiration(int index)
        {
            // For an out-of-range index the earliest DateTime is formatted instead, so the caller
            // still gets a date string.
            DateTime dtExpiration = DateTime.MinValue;
            if ((m_InfoList != null) && ((index >= 0) && (index < m_InfoList.Count)))
            {
                dtExpiration = m_InfoList[index].ExpiresOn;
            }
            // Day-month-year with 24-hour hours followed by the current culture's AM/PM
            // designator, so 14:05 appears as 14:05:00 with the afternoon designator.
            string sRetVal = String.Format("{0:dd-MM-yyyy HH:mm:ss tt}", dtExpiration);
            return sRetVal;
        }

        public bool IsValidLicense(int index)
        {
            bool bRetVal = false;
            if ((m_InfoList != null) && ((index >= 0) && (index < m_InfoList.Count)))
            {
                bRetVal = m_InfoList[index].IsValid();
            }
            return bRetVal;
        }

        public int ValidLicenseCount
        {
            get
            {
                int iRetVal = 0;
                if ((m_InfoList != null) && (m_InfoList.Count > 0))
                {
                    for (int i = 0; i < m_InfoList.Count; i++)
                    {
                        // For example, three entries where one has an empty id and one has passed
                        // its expiry give a count of 1.
                        if (IsValidLicense(i)) iRetVal++;
                    }
                }

                return iRetVal;
            }
        }

        public bool IsExpiredLicense(int index)
        {
            // Starts as true, so an out-of-range index reports expired, consistent with
            // IsValidLicense reporting false for the same index.
            bool bRetVal = true;
            if ((m_InfoList != null) && ((index >= 0) && (index < m_InfoList.Count)))
            {
                bRetVal = m_InfoList[index].IsExpired();
            }
            return bRetVal;
        }

        public void Clear()
        {
            if (m_InfoList != null)
            {
                m_InfoList.Clear();
                // TrimExcess releases the spare capacity left after the entries are removed.
                m_InfoList.TrimExcess();
            }
        }

    }

    #endregion
}
