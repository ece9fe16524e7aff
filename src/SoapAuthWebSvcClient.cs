/*
 * SOAP client for signing in. Before opening a session it reads the server's status page over
 * plain HTTP to learn the deployment mode and, if present, the server version. OpenSession then
 * builds a WCF client from the endpoint configuration named after that mode, points it at the
 * given host, validates the user and copies the reply into a SessionInfoWrapper. CloseSession logs
 * off using the user name, application and client kept by OpenSession, so it needs a successful
 * OpenSession first. Failures are written to the owning AuthenticationWrapper's LastError and then
 * rethrown.
 */
using System;
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.IO;
using System.Xml;
using Normenex.NAS.Objects;
using Normenex.NAS.Objects.Faults;
using nasservices.authentication;
using nasservices.nmssvcmgr;
using System.Xml.Serialization;


namespace nasservices
{
    public class SoapAuthWebSvcClient : IAuthenticationSvc
    {
        /// <summary>
        /// Appended to the endpoint configuration name to choose the endpoint that signs in with
        /// Windows credentials.
        /// </summary>
        private const string s_sWinAuthenticationEndpointSuffix = "_WindowsAuthentication";

        public string DeploymentMode { get { return m_sDeploymentMode; } }

        /// <summary>
        /// The wrapper is kept so failures can be reported through its LastError.
        /// </summary>
        public SoapAuthWebSvcClient(AuthenticationWrapper aw)
        {
            m_authWrapper = aw;
        }

        /// <summary>
        /// True when the status page reports a non-empty interface type. A failed request or an
        /// unreadable reply throws rather than returning false. As a side effect, a reported server
        /// version is stored in NmsSvcMgr.
        /// </summary>
        public bool IsServerAvailable(string NASAddress, string sProxyServer, string sProxyUsername, string sProxyUserPassword)
        {
            bool fRetVal = false;
            try
            {
                // retrieve the service status
                string sDeploymentMode = retrieveServiceStatusWithHttpRequest(NASAddress, sProxyServer, sProxyUsername, sProxyUserPassword);
                fRetVal = !String.IsNullOrEmpty(sDeploymentMode);

            }
            catch (System.Exception e)
            {
                throw (e);
            }
            return fRetVal;
        }

        /// <summary>
        /// Reads the status resource on port 8051 of the given host and returns its InterfaceType
        /// text, for example "wsHttpMessage". The request carries a fixed NetworkCredential and
        /// goes through the proxy settings passed in. A success reply other than 200 returns an
        /// empty string.
        /// </summary>
        private static string retrieveServiceStatusWithHttpRequest(string sNASAddress, string sProxyServer, string sProxyUserName, string sProxyUserPassword)
        {
            // perform an HTTP GET request on the Status Service Resource GET:/Status
            // and return the reported DeploymentMode

            // build the status uri string
            string sStatusQueryUri = "http://" + sNASAddress + ":8051/Normenex.NMS.Services/NMSServiceStatus/Rest/Status";

            //
            // perform GET request on WCF service to get status and server version
            //
            HttpWebRequest request = HttpWebRequest.Create(sStatusQueryUri) as HttpWebRequest;
            request.AuthenticationLevel = System.Net.Security.AuthenticationLevel.None;
            request.Credentials = new NetworkCredential("Anylogon", "Anypwd");
            request.PreAuthenticate = true;
            request.Method = "GET";

            string sStatus = ""; //!< Interface type (deployment mode) reported by the server.
            HttpWebResponse response = null;
            try
            {
                DgnUtilities.ConfigureProxySettings(request, sProxyServer, sProxyUserName, sProxyUserPassword);
                response = (request.GetResponse() as HttpWebResponse);
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    using (Stream objResponseStream = response.GetResponseStream())
                    {
                        // The body is copied into memory so it can be parsed twice: once as a
                        // document to read InterfaceType, and once by XmlSerializer to read the
                        // version.
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        objResponseStream.CopyTo(ms);
                        objResponseStream.Close();
                        // The status response will look like this in the return stream. The stream appears as
                        // text. You just need to extract the
                        // InterfaceType from that stream (if present) and the NMSVersion (multiple NMS installations).
                        //  
                        //<StatusResponse xmlns="http://schemas.datacontract.org/2004/07/Normenex.NMS.Services.NMSServiceStatus"><a:InterfaceType xmlns:a="http://schemas.datacontract.org/2004/07/Normenex.NAS.Connector.DictationTranscription">wsHttpMessage</a:InterfaceType><a:NMSVersion xmlns:a="http://schemas.datacontract.org/2004/07/Normenex.NAS.Connector.DictationTranscription">15.0.0.391</a:NMSVersion></StatusResponse>
                        System.Xml.XmlDocument doc = new XmlDocument();
                        // With no resolver set, loading the document does not fetch external
                        // resources.
                        doc.XmlResolver = null;
                        ms.Position = 0;
                        doc.Load(ms);
                        //
                        // Deployment Mode is the HTTP binding type for the NMS connection endpoint
                        //
                        XmlNamespaceManager m = new XmlNamespaceManager(doc.NameTable);
                        m.AddNamespace("a", "http://schemas.datacontract.org/2004/07/Normenex.NAS.Connector.DictationTranscription");
                        // The XPath uses the prefix bound just above. Matching is by namespace
                        // URI, so it finds the element whatever prefix the server uses.
                        XmlNode tmp = doc.SelectSingleNode("//a:InterfaceType/text()", m);
                        if (tmp != null)
                            sStatus = tmp.Value;

                        //
                        // NMS version is an optional parameter used to check compatibility
                        //
                        ms.Position = 0;
                        // Second pass over the same bytes, rewound just above, with DTD processing
                        // prohibited.
                        StreamReader xmlReader = new StreamReader(ms);
                        XmlReader safeReader = XmlReader.Create(xmlReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
                        XmlSerializer xmlSerializer = new
                          XmlSerializer(typeof(StatusResponse));
                        StatusResponse statusResponse =
                          (StatusResponse)xmlSerializer.Deserialize(safeReader);
                        // The version is optional; an absent or empty one leaves the shared value
                        // unchanged.
                        if (!string.IsNullOrEmpty(statusResponse.NMSVersion))
                            NmsSvcMgr.Instance.SetServerVersion(statusResponse.NMSVersion);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                // Closing the response releases the connection whether parsing succeeded or threw.
                if (response != null)
                {
                    response.Close();
                }
                response = null;
            }
            return sStatus;
        }

        public string WinAuthenticationEndpointSuffix { get { return s_sWinAuthenticationEndpointSuffix; } }

        internal bool IsWindowsAuthentication { get { return m_bIsWindowsAuth; } }

        /// <summary>
        /// Order matters. The status call gives the deployment mode, which names the endpoint
        /// configuration, and the client must exist before its address and binding are changed. For
        /// example, mode "wsHttpMessage" with an empty logon selects
        /// "wsHttpMessage_Authentication_WindowsAuthentication".
        /// </summary>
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
            try
            {
                // Cleared first so SessionInfo reads null if any later step throws.
                m_sessionInfo = null;

                m_sNASAddress = sNASAddress;
                m_sDeploymentMode = retrieveServiceStatusWithHttpRequest(m_sNASAddress, sProxyServer, sProxyUsername, sProxyUserPassword);
                string sDeploymentMode = String.Format("{0}_Authentication", m_sDeploymentMode);

                // An empty logon requests log-in with Windows credentials,
                // which is only available on the wsHttpMessage deployment mode.
                m_bIsWindowsAuth = false;
                if (logon.Length == 0)
                {
                    if (m_sDeploymentMode == "wsHttpMessage")
                    {
                        sDeploymentMode += WinAuthenticationEndpointSuffix;
                        m_bIsWindowsAuth = true;
                    }
                    else
                    {
                        throw new Exception("Error: Current server does not support Windows User authentication.");
                    }
                }

                // WCF service authentication - supporting windows and WsHttp only
                m_authentication = new AuthenticationClient(sDeploymentMode);

                // construct the endpoint address based on the use entered NAS name
                UriBuilder uriBuilder = new UriBuilder(m_authentication.ChannelFactory.Endpoint.Address.Uri);
                // Only the host changes; scheme, port, path, identity and headers all come from
                // the configured endpoint.
                uriBuilder.Host = m_sNASAddress;
                EndpointAddress newAddress = new EndpointAddress(uriBuilder.Uri, m_authentication.ChannelFactory.Endpoint.Address.Identity, m_authentication.ChannelFactory.Endpoint.Address.Headers);
                m_authentication.ChannelFactory.Endpoint.Address = newAddress;

                // The settings below work on the configured binding as a BasicHttpBinding.
                System.ServiceModel.BasicHttpBinding basicHttpBinding = m_authentication.ChannelFactory.Endpoint.Binding as System.ServiceModel.BasicHttpBinding;
                if (!String.IsNullOrEmpty(sProxyServer))
                {
                    basicHttpBinding.ProxyAddress = new Uri(sProxyServer);
                    basicHttpBinding.UseDefaultWebProxy = false;
                }
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport; //!< indicate that the transport layer should be encrypted
                // No client credential is asked for at the transport level; the user's logon and
                // password travel in the ValidateUser call.
                basicHttpBinding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
                basicHttpBinding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.Basic;
                // add user name and password credentials for the proxy
                if (m_authentication.ClientCredentials != null)
                {
                    m_authentication.ClientCredentials.UserName.UserName = sProxyUsername;
                    m_authentication.ClientCredentials.UserName.Password = sProxyUserPassword;
                }

                // Parsed before ValidateUser, so a badly formed license type fails here. It then
                // lands in the general catch and reaches LastError without a validation call to
                // the server.
                Guid gLicenseType = new Guid(licenseType);

                // The local DNS host name is sent with the logon; CloseSession sends the same host
                // name when logging off.
                authentication.SessionInfo si = m_authentication.ValidateUser(application, System.Net.Dns.GetHostName(), logon, password, gLicenseType);
 
                m_sUserName = logon;
                m_sApplicationName = application;

                // A new wrapper on each call, so its license list holds at most the one entry
                // added below.
                m_sessionInfo = new SessionInfoWrapper();
                m_sessionInfo.AccountGuid = Guid.Empty; // Guid has to be empty to avoid silent exception when calling ValidateAudioSourceSession
                m_sessionInfo.AccountId = si.AccountId;
                m_sessionInfo.Status = si.Status;
                m_sessionInfo.Valid = si.Valid;
                m_sessionInfo.SessionId = si.SessionId.ToString();
                m_sessionInfo.ApplicationName = m_sApplicationName;

                // Profile folder, user UID and license entry are filled only for a valid session.
                // An invalid one returns with the server's status text and default values.
                if (si.Valid == true)
                {
                    // User information shouldn't be NULL if the session is indeed valid.
                    if (si.User == null)
                    {
                        throw new System.NullReferenceException("SoapAuthWebSvcClient::OpenSession() - SessionInfo.User field is NULL.");
                    }

                    m_sessionInfo.DragonProfileFolderName = si.User.Login;
                    m_sessionInfo.UserUID = si.User.UID;

                    // The license name comes from NmsSvcMgr, while the license id is the Guid the
                    // caller passed in.
                    string strLicenseType = NmsSvcMgr.Instance.GetDefaultLicenseTypeName();
                    DateTime dateLicenseExpiration = si.LicenseExpirationDate.HasValue ? si.LicenseExpirationDate.Value : DateTime.MaxValue;  // IF expire date is NULL the set to Indefinite
                    m_sessionInfo.LicenseInfo.Add(new restwebsvcclients.LicenseInfo(gLicenseType, dateLicenseExpiration, strLicenseType));

                }

                return m_sessionInfo;
            }
            catch (FaultException<ServiceFault> fse)
            {
                // The typed faults are caught before the general Exception. Each one records its
                // own message format and then rethrows with "throw;", which keeps the original
                // stack.
                if (m_authWrapper != null)
                    m_authWrapper.LastError = String.Format("Service Fault: {0}", fse.Detail.Description);
                throw;
            }
            catch (FaultException<ParameterFault> fpe)
            {
                if (m_authWrapper != null)
                    m_authWrapper.LastError = String.Format("Parameter Fault: {0} {1}", fpe.Detail.ParameterName, fpe.Detail.ErrorDescription);
                throw;
            }
            catch (WebException fwe)
            {
                if (m_authWrapper != null)
                    m_authWrapper.LastError = String.Format("WebException: {0}", fwe.ToString());
                throw;
            }
            catch (Exception e)
            {
                // other faults
                if (m_authWrapper != null)
                    m_authWrapper.LastError = e.ToString();
                throw;
            }
        }


        /// <summary>
        /// Session closing.
        /// </summary>
        /// <returns></returns>
        public void CloseSession()
        {
            try
            {
                // An empty stored name after Windows sign-in means the current Windows user name
                // is sent instead.
                string sUserName = m_sUserName;
                if (m_bIsWindowsAuth && sUserName.Length == 0)
                {
                    sUserName = System.Environment.UserName;
                }
                m_authentication.LogoffUser(m_sApplicationName, System.Net.Dns.GetHostName(), sUserName);
                // Cleared so NASServerVersion asks the server again on its next read.
                m_sNASVersion = null;
            }
            catch (FaultException<ServiceFault> fse)
            {
                m_authWrapper.LastError = String.Format("Service Fault: {0}", fse.Detail.Description);
                throw;
            }
            catch (FaultException<ParameterFault> fpe)
            {
                m_authWrapper.LastError = String.Format("Parameter Fault: {0} {1}", fpe.Detail.ParameterName, fpe.Detail.ErrorDescription);
                throw;
            }
            catch (Exception e)
            {
                m_authWrapper.LastError = e.ToString();
                throw;
            }
            finally
            {
                // Runs even when logoff fails, so this client no longer reports to the wrapper
                // afterwards.
                m_authWrapper = null;
            }
        }


        /// <summary>
        /// Password changing is not supported by this client.
        /// </summary>
        /// <returns>Always false.</returns>
        public bool ChangePassword2(string sNASAddress,
                                    string sUserName,
                                    string sCurrentPassword,
                                    string sNewPassword)
        {
            return false;
        }

        /// <summary>
        /// Does nothing and returns false, like ChangePassword2.
        /// </summary>
        public bool ResetPassword(string sServer, string sUserName)
        {
            return false;
        }

        public string NASServerVersion
        {
            get
            {
                try
                {
                    // Fetched from the server once and cached until CloseSession clears it. The
                    // catches below write to this class's own LastError, which discards the text,
                    // so only the rethrown exception carries the error.
                    if (m_sNASVersion == null || m_sNASVersion.Length == 0)
                        m_sNASVersion = m_authentication.GetNASServerVersion();
                    return m_sNASVersion;

                }
                catch (FaultException<ServiceFault> fse)
                {
                    LastError = String.Format("Service Fault: {0}", fse.Detail.Description);
                    throw;
                }
                catch (FaultException<ParameterFault> fpe)
                {
                    LastError = String.Format("Parameter Fault: {0} {1}", fpe.Detail.ParameterName, fpe.Detail.ErrorDescription);
                    throw;
                }
                catch (Exception e)
                {
                    LastError = e.ToString();
                    throw;
                }
            }
        }

        public string LastError
        {
            // Always empty; the setter drops whatever it receives.
            get { return String.Empty; }
            set { }
        }
        /// <summary>
        /// Null until OpenSession succeeds, and null again if a later OpenSession throws.
        /// </summary>
        public ISessionInfo SessionInfo { get { return m_sessionInfo; } }

        public bool NotifyProfileSaved(int nSaveResult)
        {
            return true; // This operation is not necessary
        }

        #region private members
        /// <summary>
        /// Created by OpenSession; CloseSession and NASServerVersion call through it.
        /// </summary>
        private AuthenticationClient m_authentication;
        private AuthenticationWrapper m_authWrapper;
        private SessionInfoWrapper m_sessionInfo;
        /// <summary>
        /// Interface type from the last status read, also exposed as DeploymentMode.
        /// </summary>
        private string m_sDeploymentMode;
        private string m_sNASAddress;
        private string m_sNASVersion;
        private string m_sUserName;
        private string m_sApplicationName;
        private bool m_bIsWindowsAuth; // Keep WindowsAuthentication information
        #endregion
    }
}
