/*
 * Holds the result of a sign-in as a plain object that COM callers read. Its properties are filled
 * one by one after the server validates the user. The constructor sets every string to empty and
 * creates an empty license list. Numbers start at zero and the last data-collection date at null.
 * A sign-in that is rejected therefore still reads back empty strings and zeros.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using Normenex.NAS.Objects;
using Normenex.NAS.Objects.Faults;
using nasservices.authentication;
using nasservices.nmssvcmgr;
using nasservices.restwebsvcclients;
using MemoryUtilities;

namespace nasservices
{
    [System.Runtime.InteropServices.Guid("10F341AA-8F08-4b73-933F-69E75BFE2D9D")]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SessionInfoWrapper : ISessionInfo
    {
        public SessionInfoWrapper()
        {
            m_strDragonProfileFolderName = "";
            this.StatusField = "";
            m_strApplicationName = "";
            m_strSessionId = "";
            m_strOrganizationName = "";
            m_UserLicenseInfo = new LicenseInfoList();
        }

        public string SessionId
        {
            get { return m_strSessionId; }
            set
            {
                // The setters in this class compare before writing. The net effect is the same as
                // a plain assignment; the guard only skips writing an equal value.
                if (!String.Equals(m_strSessionId, value))
                {
                    m_strSessionId = value;
                }
            }
        }

        public string ApplicationName
        {
            get { return m_strApplicationName; }

            set
            {
                // This is a reference comparison, so an equal string held in a different object
                // still counts as different and is stored.
                if (!Object.ReferenceEquals(m_strApplicationName, value))
                {
                    m_strApplicationName = value;
                }
            }
        }

        public int UserUID
        {
            get { return m_nUserUID; }
            set
            {
                if (!m_nUserUID.Equals(value))
                {
                    m_nUserUID = value;
                }
            }
        }

        public int PreferredSiteUID
        {
            get { return m_nPreferredSiteUID; }
            set
            {
                if (!m_nPreferredSiteUID.Equals(value))
                {
                    m_nPreferredSiteUID = value;
                }
            }
        }

        public bool DNSDataCollection
        {
            get { return m_bDNSDataCollection; }
            set
            {
                if (!m_bDNSDataCollection.Equals(value))
                {
                    m_bDNSDataCollection = value;
                }
            }
        }

        public DateTime? LastDNSDataCollection
        {
            get { return m_dtLastDNSDataCollection; }
            set
            {
                // A null current value always takes the new one. Otherwise Nullable equality
                // decides, so assigning null over a stored date also replaces it.
                if (!m_dtLastDNSDataCollection.HasValue || 
                    !(m_dtLastDNSDataCollection.Equals(value)))
                {
                    m_dtLastDNSDataCollection = value;
                }
            }
        }

        public int DragonProfileLatestVersion
        {
            get { return m_nDragonProfileLatestVersion; }
            set
            {
                if (!m_nDragonProfileLatestVersion.Equals(value))
                {
                    m_nDragonProfileLatestVersion = value;
                }
            }
        }

        public string DragonProfileFolderName
        {
            get { return m_strDragonProfileFolderName; }
            set
            {
                if (!Object.ReferenceEquals(m_strDragonProfileFolderName, value))
                {
                    m_strDragonProfileFolderName = value;
                }
            }
        }

        public string OrganizationName
        {
            get { return m_strOrganizationName; }
            set
            {
                if (!Object.ReferenceEquals(m_strOrganizationName, value))
                {
                    m_strOrganizationName = value;
                }
            }
        }

        public bool Valid
        {
            get
            {
                return this.ValidField;
            }
            set
            {
                if ((this.ValidField.Equals(value) != true))
                {
                    this.ValidField = value;
                }
            }
        }

        public string Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.StatusField, value) != true))
                {
                    this.StatusField = value;
                }
            }
        }

        public Guid AccountGuid
        {
            get
            {
                return this.m_AccountGuid;
            }
            set
            {
                if (!this.m_AccountGuid.Equals(value))
                {
                    this.m_AccountGuid = value;
                }
            }
        }

        public string AccountGuidString
        {
            get
            {
                // Guid.ToString() gives the default hyphenated 32-digit form. There is no setter;
                // the text always follows AccountGuid.
                return this.m_AccountGuid.ToString();
            }
        }

        public int AccountId
        {
            get
            {
                return this.AccountIdField;
            }
            set
            {
                if ((this.AccountIdField.Equals(value) != true))
                {
                    this.AccountIdField = value;
                }
            }
        }


        /// <summary>
        /// Starts as an empty list. OpenSession adds one entry when the server reports a valid
        /// session. The setter replaces the list outright, so a null assigned here is kept.
        /// </summary>
        public ILicenseInfoList LicenseInfo
        {
            get
            {
                return m_UserLicenseInfo;
            }
            set
            {
                m_UserLicenseInfo = value;
            }
        }

        # region private var

        // These fields are copied from the authentication service because we are using COM and cannot use a WCF Done class
        private bool ValidField;

        /// <summary>
        /// Like the other string fields below, this starts empty in the constructor. A getter
        /// returns null only after a caller assigns null.
        /// </summary>
        private string StatusField;

        private Guid m_AccountGuid;

        private int AccountIdField;

        private int m_nUserUID;

        private int m_nPreferredSiteUID;

        private bool m_bDNSDataCollection;

        /// <summary>
        /// Stays null until set; there is no default date.
        /// </summary>
        private DateTime? m_dtLastDNSDataCollection;

        private int m_nDragonProfileLatestVersion;

        private string m_strDragonProfileFolderName;

        private string m_strApplicationName;

        private string m_strSessionId;

        private string m_strOrganizationName;

        /// <summary>
        /// Created in the constructor so OpenSession can add to it without a null check.
        /// </summary>
        private nasservices.restwebsvcclients.ILicenseInfoList m_UserLicenseInfo;

        #endregion
    }
}
