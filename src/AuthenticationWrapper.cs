/*
 * Front object that COM clients call to sign in. It picks a SOAP or REST client by the transport
 * type given at construction, creates that client on first use and forwards each call to it. It
 * also keeps the server address, user name, encrypted password and last error text. The SOAP
 * client writes that error text when one of its calls fails. With SOAP, OpenSession must run
 * before CloseSession or SessionInfo, since those use state the client keeps from it.
 */
using System;
using nasservices.nmssvcmgr;
using nasservices.restwebsvcclients;

namespace nasservices
{
    [System.Runtime.InteropServices.Guid("60A23AA0-36DA-4d85-B9D1-8EB8ED537F58")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AuthenticationWrapper : IAuthenticationSvc
    {
        public AuthenticationWrapper(SvcCommunicationType eSvcCommType)
        {
            m_sLastErrorInfo = "";
            m_eSvcCommType = eSvcCommType;
        }

        /// <summary>
        /// Clients are cached per type, so repeated calls return the same instance until
        /// CloseSession drops the SOAP one. The unknown and none types leave the result null.
        /// </summary>
        public IAuthenticationSvc GetAuthWebSvcClient()
        {
            IAuthenticationSvc authSvc = null;
            switch (m_eSvcCommType)
            {
                case SvcCommunicationType.eSvcCommSOAP:
                    if (m_SoapClient == null)
                        m_SoapClient = new SoapAuthWebSvcClient(this);
                    authSvc = m_SoapClient;
                    break;
                case SvcCommunicationType.eSvcCommREST:
                    if (m_RestClient == null)
                        m_RestClient = new RestAuthWebSvcClient(this);
                    authSvc = m_RestClient;
                    break;
                case SvcCommunicationType.eSvcCommUnknown:
                    break;
                case SvcCommunicationType.eSvcCommNone:
                    break;
            }
            return authSvc;
        }

        public ISessionInfo OpenSession(string sNASAddress,
                                        string application,
                                        string logon,
                                        string password,
                                        string licenseType,
                                        bool bIsInitialLogin,
                                        string sProxyServer,
                                        string sProxyUsername,
                                        string sProxyUserPassword)
        {
            m_sNASAddress = sNASAddress;
            m_sUserName = logon;
            // Stored through ProtectMemory, so the copy kept here is encrypted. The plain
            // parameter, not the stored copy, is what goes on to the client.
            UserPassword = password;
            m_sApplicationName = application;
            m_strLicenseType = licenseType;

            IAuthenticationSvc authSvc = GetAuthWebSvcClient();
            m_sessionInfo = authSvc.OpenSession(m_sNASAddress, m_sApplicationName, m_sUserName, password, m_strLicenseType, bIsInitialLogin, sProxyServer, sProxyUsername, sProxyUserPassword);
            return m_sessionInfo;
        }

        public void CloseSession()
        {
            IAuthenticationSvc authSvc = GetAuthWebSvcClient();
            authSvc.CloseSession();
            // Dropping the SOAP client makes the next call build a new one with no session state.
            // The REST client is kept. If the client's CloseSession throws, this line is skipped
            // and the old client stays cached.
            m_SoapClient = null;
        }

        public bool IsServerAvailable(string NASAddress, string sProxyServer, string sProxyUsername, string sProxyUserPassword)
        {
            IAuthenticationSvc authSvc = GetAuthWebSvcClient();
            return authSvc.IsServerAvailable(NASAddress, sProxyServer, sProxyUsername, sProxyUserPassword);
        }

        public bool ChangePassword2(string sNASAddress, string sUserName, string sCurrentPassword, string sNewPassword)
        {
            IAuthenticationSvc authSvc = GetAuthWebSvcClient();
            return authSvc.ChangePassword2(sNASAddress, sUserName, sCurrentPassword, sNewPassword);
        }

        public bool ResetPassword(string sServer, string sUserName)
        {
            IAuthenticationSvc authSvc = GetAuthWebSvcClient();
            return authSvc.ResetPassword(sServer, sUserName);
        }

        public string LastError
        {
            get { return m_sLastErrorInfo; }
            set
            {
                // Non-empty text gets the "[NMS] " prefix. The double line break is collapsed
                // first, because otherwise it would become two newlines. For example, "a\r\n\r\nb"
                // becomes "[NMS] a\nb".
                m_sLastErrorInfo = value.Length > 0 ? "[NMS] " + value : value;
                m_sLastErrorInfo = m_sLastErrorInfo.Replace("\r\n\r\n", "\n");
                m_sLastErrorInfo = m_sLastErrorInfo.Replace("\r\n", "\n");
            }
        }

        public string NASServerVersion
        {
            // Read from the shared NmsSvcMgr instance. The SOAP client's status request updates it
            // when the server reports a version.
            get { return NmsSvcMgr.Instance.ServerVersion; }
        }

        public string UserName { get { return m_sUserName; } }

        public string UserPassword
        {
            // Returns an empty string until a non-empty password has been set.
            get { return _memory.UserPassword; }
            set { _memory.UserPassword = value; }
        }

        public string NASAddress { get { return m_sNASAddress; } }

        public ISessionInfo SessionInfo
        {
            // Delegates to the current client. With SOAP, after CloseSession this reads from a new
            // client and is null until the next OpenSession.
            get
            {
                IAuthenticationSvc authSvc = GetAuthWebSvcClient();
                return authSvc.SessionInfo;
            }
        }

        public SoapAuthWebSvcClient SoapAuthWebSvcClient { get { return m_SoapClient; } }

        public bool NotifyProfileSaved(int nSaveResult)
        {
            IAuthenticationSvc authSvc = GetAuthWebSvcClient();
            bool bResult = authSvc.NotifyProfileSaved(nSaveResult);
            return bResult;
        }

        #region private members
        private SoapAuthWebSvcClient m_SoapClient;
        private RestAuthWebSvcClient m_RestClient;
        private ISessionInfo m_sessionInfo;
        private string m_sNASAddress;
        private string m_sLastErrorInfo;
        private string m_sUserName;
        private string m_sApplicationName;
        private string m_strLicenseType;
        private SvcCommunicationType m_eSvcCommType;
        /// <summary>
        /// One protected store per wrapper, holding the last non-empty password given to
        /// OpenSession or UserPassword.
        /// </summary>
        private MemoryUtilities.ProtectMemory _memory = new MemoryUtilities.ProtectMemory();
        #endregion
    }
}
