/*
 * Signs a user in to a licensing and user-management server over HTTPS and keeps the resulting
 * session. OpenSession validates the credentials, retrying once with a domain-qualified name, then
 * reads the server status and checks license grants and subscription expiry dates. After that it
 * acquires the license, loads the user's profile properties and posts a description of the
 * machine's hardware. Every step shares the RestAuthMgr in m_restAuthMgr, which holds the
 * credentials and the validation response, and updates one SessionInfoWrapper passed along by ref.
 * Response parse errors are logged, copied to the AuthenticationWrapper's LastError and rethrown,
 * while most failed requests are only logged and show up in the session's Status string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Security;
using nasservices.dragonlog;
using System.ServiceModel;
using nasservices.nmssvcmgr;
using System.Runtime.Serialization.Json;
using Normenex.NAS.Objects;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;
using Normenex.NAS.Objects.Faults;
using nasservices.utilities;

namespace nasservices.restwebsvcclients
{
    /// <summary>
    /// Implements IAuthenticationSvc with REST calls. An instance holds at most one session at a
    /// time; each OpenSession replaces the fields below and CloseSession clears them.
    /// </summary>
    public class RestAuthWebSvcClient : IAuthenticationSvc
    {
        #region Private Properties

        /// <summary>
        /// Receives the text of each logged parse or transport error through its LastError
        /// property. Only the constructor sets it and nothing clears it, so it has to be non-null
        /// by the time any response fails to parse.
        /// </summary>
        AuthenticationWrapper m_authWrapper = null;
        /// <summary>
        /// Holds the session from the last OpenSession that ran to its end. It is null after
        /// CloseSession, and also after an OpenSession that threw, because OpenSession clears it
        /// first and assigns it only as its last step.
        /// </summary>
        SessionInfoWrapper m_sessionInfo = null;

        /// <summary>
        /// These four fields keep the OpenSession arguments so StartNewSessionIfNecessary can
        /// repeat the login. A domain retry can replace m_strUser with the domain-qualified name,
        /// and a valid login replaces m_strLicenseType with the resolved license GUID string.
        /// </summary>
        string m_strNmsServerName = null;
        string m_strApplication = null;
        string m_strUser = null;
        string m_strLicenseType = null;
        /// <summary>
        /// Holds the credentials and validation response of the current session. Null means there
        /// is no session, and HasSessionExpired, CloseSession and AuthorizationString each treat
        /// that as nothing to do.
        /// </summary>
        RestAuthMgr m_restAuthMgr = null;
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the HTTP Authorization header value for the current session. Once authenticated,
        /// the value is built from the session token; before that, it is built from the stored user
        /// name and password. With no session it returns an empty string instead of throwing.
        /// </summary>
        public string AuthorizationString(bool bAuthenticated)
        {
            if (null == m_restAuthMgr)
            {
                return String.Empty;
            }
            if (bAuthenticated)
            {
                return m_restAuthMgr.PostCredentialsAuthorization;
            }
            else
            {
                return m_restAuthMgr.PreCredentialsAuthorization;
            }
        }

        /// <summary>
        /// Only stores the wrapper; no request is sent until OpenSession runs.
        /// </summary>
        public RestAuthWebSvcClient(AuthenticationWrapper aw)
        {
            m_authWrapper = aw;
        }

        /// <summary>
        /// Compares the token expiry in the last validation response with the local clock. A client
        /// with no RestAuthMgr counts as not expired, so callers still have to check for null, as
        /// CloseSession does.
        /// </summary>
        private bool HasSessionExpired()
        {
            bool expired = false;
            // Refused credentials leave a RestAuthMgr without a validation response, so there is
            // no session token left to end.
            if (null != m_restAuthMgr && null == m_restAuthMgr.vcr)
            {
                expired = true;
            }
            else if (null != m_restAuthMgr)
            {
                DateTime exptime = m_restAuthMgr.vcr.SessionTokenExpirationTime;
                double minutesleft = exptime.Subtract(DateTime.Now).TotalMinutes;
                // An expiry five minutes in the past gives about -5 minutes left and counts as
                // expired; exactly zero minutes left counts as expired too.
                expired = minutesleft <= 0;
            }
            return expired;
        }

        /// <summary>
        /// Renews the session by running the whole OpenSession sequence again once fewer than 30
        /// minutes remain. It reads the RestAuthMgr and its validation response without a null
        /// check, so both must exist when it is called.
        /// </summary>
        private void StartNewSessionIfNecessary()
        {
            // If less than 30 minutes left on session
            DateTime expTime = m_restAuthMgr.vcr.SessionTokenExpirationTime;
            double minutesLeft = expTime.Subtract(DateTime.Now).TotalMinutes;
            // With 45 minutes left nothing happens; with 29.5 minutes left, or a negative value
            // after expiry, a new login is made with the stored user, password and license type.
            if (minutesLeft < 30)
            {
                // All the arguments, including the password kept in m_restAuthMgr, are read before
                // OpenSession starts. This matters because OpenSession begins with CloseSession,
                // which sets these fields and m_restAuthMgr to null.
                string strhost = m_strNmsServerName;
                string app = m_strApplication;
                string user = m_strUser;
                string pwd = m_restAuthMgr.UserPassword;
                string ltype = m_strLicenseType;
                // Proxy settings come from the shared NmsSvcMgr instance. After a valid login the
                // license type passed here is the resolved GUID string, so the renewal validates
                // that single license type rather than a named group.
                OpenSession(strhost, app, user, pwd, ltype, false,
                    NmsSvcMgr.Instance.ProxyServer,
                    NmsSvcMgr.Instance.ProxyUserName,
                    NmsSvcMgr.Instance.ProxyUserPassword);
            }
        }

        /// <summary>
        /// Public entry point that runs the private renewal check as it is.
        /// </summary>
        public void Test_StartNewSessionIfNecessary()
        {
            StartNewSessionIfNecessary();
        }
        
        /// <summary>
        /// Builds a new session from scratch in three stages: credentials, then license grants and
        /// expiry checks, then license acquisition, user properties and hardware reporting. The
        /// returned object starts invalid with status InvalidCredentials, and each stage overwrites
        /// Valid and Status, so the last stage that ran decides them. Web failures during
        /// credential validation and all parse errors go to the caller as exceptions; later license
        /// and connection problems come back only through Status.
        /// </summary>
        public ISessionInfo OpenSession(string strNmsServerName, string strApplication, string strUser, string strPwd, string strLicenseType, bool bIsInitialLogin, string sProxyServer, string sProxyUserName, string sProxyUserPassword)
        {
            // Ends any previous session on the server and clears every stored field. A failure
            // later in this method therefore leaves the client with no session at all.
            CloseSession();
            SessionInfoWrapper sessionInfo = new SessionInfoWrapper();
            sessionInfo.Valid = false;
            // This default stands when validation never succeeds, for instance when the server
            // rejects the credentials and no domain retry applies.
            sessionInfo.Status = "InvalidCredentials";

            string strRequest;
            bool bSuccess = false;
            bool bNmsServerAvailable = true;
            uint nValidLicenseCount = 0;
            uint nExpiredLicenseCount = 0;

            // set object properties for later session
            m_strNmsServerName = strNmsServerName;
            m_strApplication = strApplication;
            m_strUser = strUser;
            m_strLicenseType = strLicenseType;


            // User names that already carry this prefix are treated as domain logins and are never
            // retried. The same prefix is put in front of the name built for a retry.
            string LDAPPrefix = "ntlm//";
            bool bIsLDAPUser = strUser.StartsWith(LDAPPrefix);
            bool bRetryForLDAP = false;
            string strLDAPUser = string.Empty;

            // A domain retry needs the shared manager to allow it and happens only after the first
            // attempt, so the loop runs at most twice.
            bool bAllowLDAPRetry = NmsSvcMgr.Instance.AllowLDAPLoginRetry;
            bool bIsRetrying = false;

            int nAttempts = 0;
            // Each pass is one credential validation. Only the invalid-credentials branch below
            // sets bIsRetrying to true, so every other outcome ends the loop.
            do
            {
                // Counts passes; the retry condition below requires this to be 1.
                nAttempts++;
                // On the retry pass the domain-qualified name is used with the same password.
                // m_strUser is switched to it so later renewals reuse that name.
                if (bRetryForLDAP && !string.IsNullOrEmpty(strLDAPUser))
                {
                    m_restAuthMgr = new RestAuthMgr(strLDAPUser, strPwd);
                    m_strUser = strLDAPUser;  // reset our user name for subsequent requests
                }
                else
                {
                    m_restAuthMgr = new RestAuthMgr(m_strUser, strPwd);
                }
                // Both flags are reset at the start of each pass, so a retry pass that fails again
                // cannot start a third pass.
                bIsRetrying = false;
                bRetryForLDAP = false; // Dummy value to exit the loop, unless set to true when doing ldapRetry

                // Requests always go to the server address held by NmsSvcMgr; strNmsServerName is
                // only stored for renewals.
                string redirectServer = NmsSvcMgr.Instance.ServerAddress;
                // An empty user name selects the trusted validation endpoint and any other user
                // selects the v2 endpoint; both send the product GUID as a query parameter.
                if (String.IsNullOrEmpty(strUser))
                {
                    strRequest = String.Format("https://{0}/NMS/Platform/TrustedAuthenticationSvc/v1/ValidateCredentials?productGuid={1}",
                        redirectServer, NmsSvcMgr.Instance.GetProductGuidString());
                }
                else
                {
                    strRequest = String.Format("https://{0}/NMS/Platform/AuthenticationSvc/v2/ValidateCredentials?productGuid={1}",
                        redirectServer, NmsSvcMgr.Instance.GetProductGuidString());
                }
                SendRequestParameters reqParams = new SendRequestParameters();
                reqParams.Request = strRequest;
                reqParams.HTTPMethod = "GET";
                reqParams.HTTPContentType = "application/json";
                reqParams.RequestStream = null;
                // The new RestAuthMgr has no validation response yet, so there is no session token
                // to authenticate this request with.
                reqParams.Authenticated = false;
                // On the first login, rejected credentials and unreachable hosts are expected
                // outcomes, so those codes are put in the lists SendRequest is told not to log.
                if (bIsInitialLogin)
                {
                    reqParams.DoNotLogTheseNmsExceptions = new List<int>() {(int) ErrorCode.InvalidCredentials};
                    reqParams.DoNotLogTheseWebExceptions = new List<WebExceptionStatus>()
                    {
                        WebExceptionStatus.NameResolutionFailure,
                        WebExceptionStatus.ConnectFailure,
                    };
                }
                // The request state owns the buffered response stream and is disposed when the
                // block ends, so all parsing has to happen inside it.
                using (MyRequestState requestState = RestComm.SendRequest(reqParams))
                {
                    if (MyRequestState.Succeeded(requestState))
                    {
                        try
                        {
                            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(ValidateCredentialsResponse));
                            // The buffered stream is rewound before parsing rather than assuming
                            // its position is at the start.
                            requestState.streamResponse.Position = 0;
                            // Keeping the response in the RestAuthMgr gives HasSessionExpired,
                            // StartNewSessionIfNecessary and PostCredentialsAuthorization the
                            // session token and its expiry time.
                            m_restAuthMgr.vcr = ((ValidateCredentialsResponse)(serializer.ReadObject(requestState.streamResponse)));

                            // A non-empty redirect address is recorded in the shared manager. When
                            // a later license request fails while an address is recorded, it
                            // reports RedirectConnectionError instead of ConnectionError.
                            if (!string.IsNullOrEmpty(m_restAuthMgr.vcr.NMSRedirect))
                            {
                                NmsSvcMgr.Instance.ServerRedirectAddress = m_restAuthMgr.vcr.NMSRedirect;
                            }

                            // The session token becomes the SessionId, and the organization and
                            // user identifiers come straight from the validation response. The
                            // grant and group queries later look the user up by UserUID.
                            sessionInfo.SessionId = m_restAuthMgr.vcr.SessionToken;
                            sessionInfo.ApplicationName = m_strApplication;
                            // The profile folder and the data-collection flag get neutral defaults
                            // here. GetUserProperties overwrites them only if the session turns
                            // out valid and the properties request succeeds.
                            sessionInfo.DragonProfileFolderName = String.Empty;
                            sessionInfo.AccountGuid = m_restAuthMgr.vcr.OrganizationGuid;
                            sessionInfo.AccountId = m_restAuthMgr.vcr.OrganizationUID;
                            sessionInfo.DNSDataCollection = false;
                            sessionInfo.UserUID = m_restAuthMgr.vcr.UserUID;
                            // Records only that the credentials were accepted; sessionInfo stays
                            // invalid until the license check sets it otherwise.
                            bSuccess = true;
                        }
                        catch (WebException ex)
                        {
                            // A parse failure is logged, copied to the wrapper's LastError and
                            // rethrown, which ends OpenSession with m_sessionInfo still null.
                            string sLastError = String.Format("RestAuthWebSvcClient::OpenSession - '{0}' while validating credentials. Description: '{1}'. Status: {2}", ex.GetType().ToString(), ex.Message, ex.Status);
                            DragonLog.Log(sLastError);
                            m_authWrapper.LastError = sLastError;
                            throw ex;
                        }
                        catch (Exception ex2)
                        {
                            string sLastError = String.Format("RestAuthWebSvcClient::OpenSession - '{0}' while validating credentials. Description: '{1}'. Source: {2}", ex2.GetType().ToString(), ex2.Message, ex2.Source);
                            DragonLog.Log(sLastError);
                            m_authWrapper.LastError = sLastError;
                            throw ex2;
                        }
                    }
                    else
                    {
                        // A failed request with no server error detail means the server could not
                        // be reached or its answer could not be read; in that case the status
                        // query after the loop is skipped.
                        bNmsServerAvailable = false; // default assumption is network is not available

                        if (null != requestState.NMSExceptionDetail) // We know we reached the NMS server and got back an NMS exception
                        {
                            bNmsServerAvailable = true;

                            // A required password change is the only failure with its own status;
                            // the caller gets Valid false and Status MustChangePassword.
                            if (requestState.NMSExceptionDetail.ErrorCode == (int)ErrorCode.MustChangePassword)
                            {
                                sessionInfo.Status = "MustChangePassword";
                            }
                            else if (requestState.NMSExceptionDetail.ErrorCode != (int)ErrorCode.InvalidCredentials) //Ignore expected Invalid Credentials failures on Open
                            {
                                // Server errors other than rejected credentials are logged and
                                // leave Status at InvalidCredentials.
                                DragonLog.Log(
                                    string.Format(
                                        "OpenSession - Error: NMSExceptionDetail: Description: {0}, ErrorCode: {1}, NMSNode: {2}, Timestamp: {3}",
                                        requestState.NMSExceptionDetail.Description,
                                        requestState.NMSExceptionDetail.ErrorCode,
                                        requestState.NMSExceptionDetail.NMSNode,
                                        requestState.NMSExceptionDetail.TimeStamp));
                            }
                            else
                            {
                                // Invalid Credentials - 
                                // if it was an initial SSO login and it wasn't an LDAP user, 
                                // we're going to retry the initial login as an LDAP user right away.

                                if (bAllowLDAPRetry && nAttempts == 1 && !bIsLDAPUser && !String.IsNullOrEmpty(strUser))
                                {
                                    // Try to construct (in prep), the LDAP string with UserDomainName obtained from the environment
                                    if (strUser.Contains("\\"))
                                    {
                                        strLDAPUser = LDAPPrefix + strUser;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Construct an LDAP user string with the user's domain
                                            string sUserDomain = Environment.UserDomainName;
                                            if (!string.IsNullOrEmpty(sUserDomain))
                                            {
                                                strLDAPUser = LDAPPrefix + sUserDomain + "\\" + strUser;
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // Problem using the LDAP string; just let this fall-through so we can report the original error.
                                        }
                                    }

                                    // Do we have a string to use for LDAP retry?
                                    if (!string.IsNullOrEmpty(strLDAPUser))
                                    {
                                        // The retry happens only when a name was built; the next
                                        // pass creates a new RestAuthMgr with that name.
                                        DragonLog.Log(
                                            string.Format(
                                                "OpenSession - Initial login failed with 'Invalid Credentials'.  Retrying as LDAP User '{0}'",
                                                strLDAPUser));
                                        bIsRetrying = true;
                                        bRetryForLDAP = true;  // Retry the login with the prepared LDAP Username
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Transport failures are rethrown as a new WebException that keeps the
                            // original as its inner exception, together with its status and
                            // response.
                            if (requestState.WebException != null)
                            {
                                // Name resolution failure is the only transport status that gets
                                // its own session status.
                                if (requestState.WebException.Status == WebExceptionStatus.NameResolutionFailure) //NMS Server unavailable
                                {
                                    sessionInfo.Status = "ConnectionError";
                                }
                                throw new WebException("", requestState.WebException, requestState.WebException.Status, requestState.WebException.Response);
                            }

                            // There is neither a server error nor a transport exception here, so
                            // the failure is only logged and the loop ends with the default
                            // InvalidCredentials status.
                            DragonLog.Log(
                                    string.Format(
                                        "OpenSession - Error: Unable to get response data for ValidateCredentials.",
                                        string.Empty));
                            // reasonable to expect there is someone home, so the error might be with the actual response stream
                        }
                    }
                }
            } while (bIsRetrying);

            // The status query runs whenever the server answered, even if it rejected the
            // credentials. It records the server version and throws if the proxy demands
            // authentication.
            if (bNmsServerAvailable)
            {
                GetServerStatusInfo("", sProxyServer, sProxyUserName, sProxyUserPassword);
            }
            // GetUserLicenseGrants sets this to the accepted license type whose grant made the
            // session valid.
            Guid actualPrimaryGUID = new Guid();
            if (bSuccess)
            {
                // Once credentials are accepted, the fallback status becomes InvalidLicense. It
                // stands if none of the accepted license types is among the user's grants.
                sessionInfo.Status = "InvalidLicense";

                List<Guid> primaryLicenseTypeGuidList = new List<Guid>();
                // The license type argument is either one of the two named groups, each mapped to
                // a fixed list of license type GUIDs, or a single GUID string. Any other text
                // makes the Guid constructor throw FormatException out of OpenSession.
                if (strLicenseType.CompareTo("ProLegal") == 0)
                {
                    #region ProLegal

                    primaryLicenseTypeGuidList.Add(new Guid("DCD39C48-56E2-4B21-BF63-4E3E02FADE5F"));
                    primaryLicenseTypeGuidList.Add(new Guid("F9DC2B47-FA75-4831-A969-089777F2D17B"));
                    primaryLicenseTypeGuidList.Add(new Guid("4847823E-10FE-4291-ACE1-28D130376316"));

                    #endregion // ProLegal
                }
                else if (strLicenseType.CompareTo("DPIProLegal") == 0)
                {
                    #region DPI ProLegal
                    primaryLicenseTypeGuidList.Add(new Guid("15EF51A2-0403-49BB-A509-3C488B4C4508"));
                    primaryLicenseTypeGuidList.Add(new Guid("597F490F-CBC6-4297-93AB-10362FE189AF"));
                    #endregion // DPI ProLegal
                }
                else
                {
                    // Renewals take this path, because the stored license type is then the GUID
                    // string resolved by the previous login.
                    primaryLicenseTypeGuidList.Add(new Guid(strLicenseType));
                }

                // DNS to be added to licenses...
                if (NmsSvcMgr.Instance.DgnClientType == DgnClientTypes.DNSOneSite)
                {
                    // For this client type one more license type is accepted, so a grant of that
                    // type alone can make the session valid.
                    primaryLicenseTypeGuidList.Add(new Guid("6654DE3F-2D28-4172-8B3C-C1AA44121E70"));
                }

                // Sets Valid, Status, OrganizationName, LicenseInfo and actualPrimaryGUID from the
                // user's grants. OpenSession does not use its return value or the two counters
                // afterwards.
                GetUserLicenseGrants(ref sessionInfo, ref nValidLicenseCount, ref nExpiredLicenseCount, ref actualPrimaryGUID, primaryLicenseTypeGuidList);
                // Expiry checks run only on top of a valid grant. For a login with the one
                // specific license type GUID compared below, the subscription decides validity;
                // for DPIProLegal, the separate sub-license check decides it.
                if (sessionInfo.Valid)
                {
                    //Start of Dragon Anywhere Expiration Date checking

                    //DNS Users do not have the groups we use to determine who has this, 
                    //so we need to determine if they have the proper expiration date differently
                    //Being dragon anywhere is primary is the equivallent of not ProLegal/DPIProLegal/Pro subscription
                    if (sessionInfo.Valid && (strLicenseType.CompareTo("61185477-1D51-4005-B38B-15F684FEB0BF") == 0))
                    {
                        //If dragon anywhere is primary license type, it is guaranteed to be the last premium right, and
                        // thus the only license we need to check for valid expiration time.
                        CheckDragonAnywhereExpirationDate(ref sessionInfo, true);
                    }
                    //if this is DPIProLegal, than it must have a premium license (since we only get in here with one license check)
                    //From the discussion with the middle tier we need to check for the expiration date within the primary license type
                    // and then again for the created DPI premium license which is separate.
                    else if (sessionInfo.Valid && strLicenseType.Equals("DPIProLegal"))
                    {
                        // Guid.ToString returns lowercase hex, so this comparison must ignore case
                        // to match the uppercase literal. The result shows which of the two
                        // accepted DPIProLegal license types was granted, and so which settings
                        // record holds its expiry.
                        if (actualPrimaryGUID.ToString().Equals("15EF51A2-0403-49BB-A509-3C488B4C4508", StringComparison.InvariantCultureIgnoreCase))
                        {
                            //DPI Pro Legal
                            Guid pgguid = new Guid("15EF51A2-0403-49BB-A509-3C488B4C4508");
                            // The first argument names the product settings record to read; the
                            // second names the LicenseInfo entry whose expiry date gets updated.
                            CheckSeparateExpirationDate(ref sessionInfo, "06D6DACB-D4E7-4ACB-9276-B94EA769B77F", pgguid);
                        }
                        else
                        {
                            //DPI Legal
                            Guid pgguid = new Guid("597F490F-CBC6-4297-93AB-10362FE189AF");
                            CheckSeparateExpirationDate(ref sessionInfo, "3C90BFEE-9906-4934-8006-214EE9232765", pgguid);
                        }

                        //Dragon Anywhere is NOT the primary license type, but is a premium license we need to check for its expiration time
                        CheckDragonAnywhereExpirationDate(ref sessionInfo, false);
                    }
                }
                // Checked again because the expiry checks above may have made the session invalid.
                // An invalid session skips acquisition, properties and hardware reporting.
                if (sessionInfo.Valid)
                {
                    // Called without session validation, so it only logs the outcome and never
                    // changes sessionInfo or throws on request or parse errors.
                    AcquireUserLicense(actualPrimaryGUID.ToString(), ref sessionInfo);

                    // From here on the stored license type is the lowercase GUID string of the
                    // granted type, which StartNewSessionIfNecessary later passes back in.
                    m_strLicenseType = actualPrimaryGUID.ToString();

                    // Both calls run only for a valid session. Errors reading the properties are
                    // rethrown, while a failed hardware POST is only logged.
                    GetUserProperties(ref sessionInfo);
                    SendClientVersionInformation();
                }
            }
            // Assigned only here, after every step above has run without throwing.
            m_sessionInfo = sessionInfo;
            return m_sessionInfo;
        }

        /// <summary>
        /// Ends the current NMS session (if still active) and clears the session state
        /// </summary>
        public void CloseSession()
        {
            // Asks the server to delete the session only while a RestAuthMgr exists and its token
            // has not expired; an expired token is just dropped locally.
            if (!HasSessionExpired() && null != m_restAuthMgr)
            {
                string strRequest = String.Format("https://{0}/NMS/Platform/SessionSvc/v1/Sessions", RestComm.ServerAddress);
                // The response is disposed unread, and the fields below are cleared whether or not
                // the DELETE succeeded.
                using (RestComm.SendRequest(strRequest, webMethod: "DELETE", webContentType: "application/json", bAuthenticated: true))
                {
                }
            }
            m_sessionInfo = null;
            m_strNmsServerName = null;
            m_strApplication = null;
            m_strUser = null;
            m_strLicenseType = null;
            m_restAuthMgr = null;
        }

        /// <summary>
        /// The server counts as available when its status endpoint returns a response that can be
        /// parsed. A proxy authentication failure is thrown instead of being returned as false.
        /// </summary>
        public bool IsServerAvailable(string NASAddress, string sProxyServer, string sProxyUsername, string sProxyUserPassword)
        {
            return GetServerStatusInfo(NASAddress, sProxyServer, sProxyUsername, sProxyUserPassword);
        }

        /// <summary>
        /// Queries the NMS status and stores the NMS server version
        /// </summary>
        /// <returns>true if the status was read successfully</returns>
        public bool GetServerStatusInfo(string NASAddress = "", string sProxyServer = "", string sProxyUserName = "", string sProxyUserPassword = "")
        {
            // Builds its own HttpWebRequest instead of going through RestComm, so it can target
            // any address and apply the proxy settings it is given. An empty address falls back to
            // the current server.
            bool bSuccess = false;
            try
            {
                using (MyRequestState requestState = new MyRequestState())
                {
                    string strRequest = String.Format("https://{0}/NMS/Platform/ConfigurationSvc/v1/Status",
                        String.IsNullOrEmpty(NASAddress) ? RestComm.ServerAddress : NASAddress);
                    requestState.httpWebRequest = (HttpWebRequest)WebRequest.Create(strRequest);
                    requestState.httpWebRequest.AuthenticationLevel = System.Net.Security.AuthenticationLevel.None;
                    // Fixed credentials, not the session's authorization, are attached and sent
                    // with the first request.
                    requestState.httpWebRequest.Credentials = new NetworkCredential("Anylogon", "Anypwd");
                    requestState.httpWebRequest.PreAuthenticate = true;
                    requestState.httpWebRequest.Method = "GET";
                    requestState.httpWebRequest.ContentType = "application/json";
                    DgnUtilities.ConfigureProxySettings(requestState.httpWebRequest, sProxyServer, sProxyUserName, sProxyUserPassword);
                    // GetResponse throws WebException for error status codes. The check below
                    // therefore only separates 200 from other success codes, which return false
                    // without logging.
                    requestState.httpWebResponse = requestState.httpWebRequest.GetResponse() as HttpWebResponse;
                    if (requestState.httpWebResponse.StatusCode == HttpStatusCode.OK)
                    {
                        try
                        {
                            using (Stream responseStream = requestState.httpWebResponse.GetResponseStream())
                            {
                                // The response is copied into a MemoryStream so it can be rewound
                                // and parsed after the network stream is closed.
                                requestState.streamResponse = new MemoryStream();
                                responseStream.CopyTo(requestState.streamResponse);
                                responseStream.Close();
                            }

                            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(StatusResponse));
                            requestState.streamResponse.Position = 0;
                            StatusResponse statusData = ((StatusResponse)(jsonSerializer.ReadObject(requestState.streamResponse)));
                            // The version is recorded only when present; a reply without one still
                            // counts as success.
                            if (!String.IsNullOrEmpty(statusData.NMSVersion))
                            {
                                NmsSvcMgr.Instance.SetServerVersion(statusData.NMSVersion);
                            }
                            bSuccess = true;
                        }
                        catch (Exception ex)
                        {
                            DragonLog.Log(
                                String.Format(
                                    "RestAuthWebSvcClient::GetServerStatusInfo - Warning: An error occurred while getting SSL Status response data.  Unable to get NMSVersion.  Error: '{0}'",
                                    ex.Message));
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                DragonLog.Log(
                    String.Format(
                        "RestAuthWebSvcClient::GetServerStatusInfo - Warning: A web exception occurred while getting SSL Status response data.  Unable to get NMSVersion.  Status: '{0}', Message: '{1}'",
                        ex.Status, ex.Message));
                // Only a proxy authentication failure is passed on to the caller. Every other
                // failure is logged and gives false.
                if (ex.Status == WebExceptionStatus.ProtocolError && ((HttpWebResponse)ex.Response).StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    throw ex;
                }
            }
            catch (Exception ex2)
            {
                DragonLog.Log(
                    String.Format(
                        "RestAuthWebSvcClient::GetServerStatusInfo - Warning: An exception occurred while getting SSL Status response data.  Unable to get NMSVersion.  Message: '{0}'",
                        ex2.Message));
            }
            return bSuccess;
        }

        /// <summary>
        /// The session from the last completed OpenSession, or null.
        /// </summary>
        public ISessionInfo SessionInfo
        {
            get
            {
                return m_sessionInfo;
            }
        }

        /// <summary>
        /// Checks the Dragon Anywhere subscription expiration date.
        /// </summary>
        /// <param name="sessionInfo"></param>
        /// <param name="bDragonAnywhereIsPrimary">true if Dragon Anywhere is the primary license type (its expiration decides the session's validity); false if it is a premium sublicense whose expiration date is only recorded</param>
        /// <returns></returns>
        private bool CheckDragonAnywhereExpirationDate(ref SessionInfoWrapper sessionInfo, bool bDragonAnywhereIsPrimary)
        {
            // bSuccess becomes true as soon as the settings record parses, even if the record is
            // empty. It reports that data arrived, not that the subscription is current.
            bool bSuccess = false;
            //Get Dragon Anywhere's expiration date
            string strRequest = String.Format("https://{0}/NMS/Application/Normenex.Unity/Settings/v1/Product/{1}",
                        RestComm.ServerAddress, "5DF6B1A2-2CE0-436B-A57E-7507A8644283");

            // Reads a fixed product settings record using the session's authorization. A failed
            // request is only logged and leaves sessionInfo unchanged.
            using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "GET", webContentType: "application/json", bAuthenticated: true))
            {
                if (MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(NormenexUnityExpirationDate));
                        requestState.streamResponse.Position = 0;
                        NormenexUnityExpirationDate expData = ((NormenexUnityExpirationDate)(jsonSerializer.ReadObject(requestState.streamResponse)));
                        bSuccess = true;
                        // An empty Status and an empty ExpirationDate together mean there is no
                        // subscription data. A null field throws instead, and the catch below logs
                        // and rethrows it.
                        if (expData.Status.Length == 0 && expData.ExpirationDate.Length == 0)
                        {
                            //This should never happen, but checking for it anyway
                            // We checked if the user was a pro/ProLegal user as a result of using the ECOM
                            // that went on a primary license from middle-tier.  As such if a ProX user has any
                            // network license, we should see a License back from NMS, thus creating something
                            // We never expect 3/any of these to be empty, but If that is EVER the case, 
                            //  then its an NMS problem, so we kill the status flag through the above check
                            //  and the expiration date flag
                            //We added a check that says if this is Dragon Anywhere is the primary license type,
                            //then we're in the first condition.  And if it's a Dragon Anywhere Premium (sublicense),
                            //then we're in the second condition.  If we are NOT in the first, then we can never
                            //hit the second condition.
                            if (!bDragonAnywhereIsPrimary)
                            {
                                //DPI should have a check on the groups folder to determine if the user is
                                //actually in the groups that require expiration dates.  If the user has the groups
                                //but not the expiration dates, then we have an NMS/ECOM side problem on our hands.
                                if (CheckForGroups(ref sessionInfo))
                                {
                                    //Set the expiration date to Yesterday
                                    Guid nextGuid = new Guid("61185477-1D51-4005-B38B-15F684FEB0BF");
                                    // An expiry of one day before now marks this entry as lapsed
                                    // in LicenseInfo without changing Valid. This happens only for
                                    // a non-primary check of a user in one of the groups that
                                    // require expiry dates.
                                    sessionInfo.LicenseInfo.ChangeExpirationDate(nextGuid, System.DateTime.Now.AddDays(-1));
                                    //This should never happen, so log it out to the logger
                                    DragonLog.Log("NMS--ERROR--Badly formed User in NMS, they are in the expiration date requiring groups but do NOT have an expiration Date For Dragon Anywhere");
                                }
                            }
                            // Returns true even though nothing was checked; for a primary check
                            // the session keeps whatever validity its grants gave it.
                            return bSuccess;
                        }
                        bool bSubscriptionStatusTrue = false;
                        // Only the exact, case-sensitive text Subscribed counts as an active
                        // subscription.
                        if (expData.Status.CompareTo("Subscribed") == 0)
                        {
                            bSubscriptionStatusTrue = true;
                        }
                        // DateTime.Parse uses the current culture, so the server's date must be
                        // readable in it. A FormatException is logged, stored and rethrown by the
                        // catch below.
                        DateTime exptime = DateTime.Parse(expData.ExpirationDate);
                        // Into datatime
                        bool bExpired = System.DateTime.Now > exptime;
                        //If DragonAnywhere is primary we expect to be in this condition
                        if (bDragonAnywhereIsPrimary)
                        {
                            // Both conditions must hold. A Subscribed status with a date already
                            // passed, or a future date with any other status, ends in the expired
                            // status below.
                            if (!bExpired && bSubscriptionStatusTrue != false)
                            {
                                sessionInfo.Valid = true;
                            }
                            else
                            {
                                //Needs a msg box letting them know they have to buy Dragon Anywhere
                                sessionInfo.Valid = false;
                                sessionInfo.Status = "DragonAnywhereLicenseExpired";
                            }
                        }
                        else
                        {
                            // if this is the not primary license type check, we need to store it in the list as we already are valid with our
                            // traditional check via reaching this server.
                            Guid nextGuid = new Guid("61185477-1D51-4005-B38B-15F684FEB0BF");
                            // As a sub-license check, it only records the parsed date in
                            // LicenseInfo; validity stays as the grants and the separate check
                            // left it.
                            sessionInfo.LicenseInfo.ChangeExpirationDate(nextGuid, exptime);
                        }
                    }
                    catch (WebException ex)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.CheckDragonAnywhereExpirationDate - '{0}' while inspecting expiration date. Description: '{1}'. Status: {2}", ex.GetType().ToString(), ex.Message, ex.Status);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex;
                    }
                    catch (Exception ex2)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.CheckDragonAnywhereExpirationDate - '{0}' while inspecting expiration date. Description: '{1}'. Source: {2}", ex2.GetType().ToString(), ex2.Message, ex2.Source);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex2;
                    }
                }
                else
                {
                    DragonLog.Log(
                        string.Format(
                            "RestAuthWebSvcClient.CheckDragonAnywhereExpirationDate() - Error: Unable to get expiration date data.  Request failed.",
                            string.Empty));
                }
            }
            return bSuccess;
        }

        //DPI Pro Legal needs to check 2 licenses, and then Dragon Anywhere after
        // In this case the DPI PL is the primary license type
        private bool CheckSeparateExpirationDate(ref SessionInfoWrapper sessionInfo, string expirationCheckID, Guid licenseGUID)
        {
            // Follows the same request and parse pattern as CheckDragonAnywhereExpirationDate, but
            // this check decides validity. Missing data fails the session only for users in the
            // groups that require expiry dates; otherwise the parsed date must be in the future
            // with status Subscribed.
            bool bSuccess = false;
            //Get the license's expiration date
            string strRequest = String.Format("https://{0}/NMS/Application/Normenex.Unity/Settings/v1/Product/{1}",
                        RestComm.ServerAddress, expirationCheckID);

            using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "GET", webContentType: "application/json", bAuthenticated: true))
            {
                if (MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(NormenexUnityExpirationDate));
                        requestState.streamResponse.Position = 0;
                        NormenexUnityExpirationDate expData = ((NormenexUnityExpirationDate)(jsonSerializer.ReadObject(requestState.streamResponse)));
                        bSuccess = true;
                        // With no data and no qualifying group membership nothing changes, so
                        // users outside those groups keep the validity their grants gave them.
                        if (expData.Status.Length == 0 && expData.ExpirationDate.Length == 0)
                        {
                            //We need to determine if they were in the groups that are supposed to have the new data
                            //If they do not have the expiration date then we have problems.
                            if (CheckForGroups(ref sessionInfo))
                            {
                                // For a group member, missing dates count as expired. The license
                                // entry gets the current time as its expiry so LicenseInfo matches
                                // the status.
                                sessionInfo.Valid = false;
                                sessionInfo.Status = "DPISubLicenseExpired";
                                //For clarities sake, set the license type Expiration as well
                                sessionInfo.LicenseInfo.ChangeExpirationDate(licenseGUID, System.DateTime.Now);
                                //This should never happen, so log it out to the logger
                                DragonLog.Log("NMS--ERROR--Badly formed User in NMS, they are in the expiration date requiring groups but do NOT have an expiration Date");
                            }
                            return bSuccess;
                        }
                        bool bSubscriptionStatusTrue = false;
                        if(expData.Status.CompareTo("Subscribed") == 0)
                        {
                            bSubscriptionStatusTrue = true;
                        }
                        DateTime exptime = DateTime.Parse(expData.ExpirationDate);
                        // Into datatime
                        bool bExpired = System.DateTime.Now > exptime;
                        // Status Subscribed with a date a week ahead keeps Valid true. The same
                        // date with any other status, or a date already passed, sets Valid false
                        // with DPISubLicenseExpired. The parsed date is recorded in LicenseInfo
                        // either way.
                        if (!bExpired && bSubscriptionStatusTrue != false)
                        {
                            sessionInfo.Valid = true;
                        }
                        else
                        {
                            //Needs a msg box letting them know they have to buy DPI Pro Legal
                            sessionInfo.Valid = false;
                            sessionInfo.Status = "DPISubLicenseExpired";
                        }
                        //The license type was already valid, but add the expiration Date to the license Info of the sessionInfo Object
                        sessionInfo.LicenseInfo.ChangeExpirationDate(licenseGUID, exptime);
                    }
                    catch (WebException ex)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.CheckSeparateExpirationDate - '{0}' while inspecting expiration date. Description: '{1}'. Status: {2}", ex.GetType().ToString(), ex.Message, ex.Status);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex;
                    }
                    catch (Exception ex2)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.CheckSeparateExpirationDate - '{0}' while inspecting expiration date. Description: '{1}'. Source: {2}", ex2.GetType().ToString(), ex2.Message, ex2.Source);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex2;
                    }
                }
                else
                {
                    DragonLog.Log(
                        string.Format(
                            "RestAuthWebSvcClient.CheckSeparateExpirationDate() - Error: Unable to get expiration date data.  Request failed.",
                            string.Empty));

                    //If we didn't find the Product then it is possible that the user was in the 5.1 to 5.2 upgrade path.
                    //If that is the case, the API needs to be able to identify them so it can kill them.
                    if (CheckForGroups(ref sessionInfo))
                    {
                        // When the settings request itself fails, group members are failed the
                        // same way as for an empty record. Everyone else keeps a valid session,
                        // and only the log shows the failure.
                        sessionInfo.Valid = false;
                        sessionInfo.Status = "DPISubLicenseExpired";
                        //For clarities sake, set the license type Expiration as well
                        sessionInfo.LicenseInfo.ChangeExpirationDate(licenseGUID, System.DateTime.Now);
                        DragonLog.Log("[NMS] ERROR: Badly formed User in NMS, they are in the expiration date requiring groups but do NOT have an expiration Date");
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// This function is for determining if the user MUST have an expiration date on his/her subscription
        /// DNS users do NOT have groups which verify this.  DNS users cannot be PLPro or DPIPL users, so
        /// This specifically is just for the Mobile sublicense folder.
        /// </summary>
        /// <param name="sessionInfo"></param>
        /// <returns></returns>
        private bool CheckForGroups(ref SessionInfoWrapper sessionInfo)
        {
            // Only the first 500 groups are requested, so any membership listed after them is not
            // seen.
            string strRequest = String.Format("https://{0}/NMS/Platform/UserManagementSvc/v1/Groups?userUID={1}&skip=0&take=500",
                RestComm.ServerAddress, sessionInfo.UserUID);

            using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "GET", webContentType: "application/json", bAuthenticated: true))
            {
                if (MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(List<RestGroupsResponse>));
                        requestState.streamResponse.Position = 0;
                        List<RestGroupsResponse> groupsData = ((List<RestGroupsResponse>)(jsonSerializer.ReadObject(requestState.streamResponse)));
                        foreach(RestGroupsResponse grp in groupsData)
                        {
                            // Names are matched exactly and case-sensitively, and any one of the
                            // three is enough.
                            if(grp.Name.CompareTo("Speech Anywhere") == 0 || grp.Name.CompareTo("DPI Subscription") == 0 || grp.Name.CompareTo("Mac Subscription") == 0)
                            {
                                //This person is in Speech Anywhere, thus all their subscriptions must have expiration dates
                                return true;
                            }
                        }
                        return false;
                    }
                    catch (WebException ex)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.CheckForGroups - '{0}' while inspecting groups. Description: '{1}'. Status: {2}", ex.GetType().ToString(), ex.Message, ex.Status);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex;
                    }
                    catch (Exception ex2)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.CheckForGroups - '{0}' while inspecting groups. Description: '{1}'. Source: {2}", ex2.GetType().ToString(), ex2.Message, ex2.Source);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex2;
                    }
                }
                else
                {
                    DragonLog.Log(
                        string.Format(
                            "RestAuthWebSvcClient.CheckForGroups() - Error: Unable to get groups data.  Request failed.",
                            string.Empty));
                    // A failed request counts as membership in none of the groups, which lets the
                    // callers leave validity as it was.
                    return false;
                }
            }
        }


        #endregion
        #region Private Methods

        /// <summary>
        /// Loads all of the user's license grants, records each one in LicenseInfo and, when a list
        /// of accepted license types is given, decides session validity from it. Returns true only
        /// if the response parsed and at least one grant of any type is unexpired; OpenSession
        /// ignores this result and reads sessionInfo instead.
        /// </summary>
        private bool GetUserLicenseGrants(ref SessionInfoWrapper sessionInfo, ref uint nValidLicenseCount, ref uint nExpiredLicenseCount, ref Guid actualPrimaryGUID, List<Guid> primaryLicenseTypeGuidList = null)
        {
            // LicenseInfo is rebuilt from scratch so no entries from an earlier call remain.
            sessionInfo.LicenseInfo.Clear();
            nValidLicenseCount = 0;
            nExpiredLicenseCount = 0;
            bool bSuccess = false;
            // With a null or empty list the call only counts grants and fills LicenseInfo, leaving
            // Valid and Status alone.
            bool bIsForSessionValidation = (null != primaryLicenseTypeGuidList) && (primaryLicenseTypeGuidList.Count > 0);

            bool bFoundValidLicense = false;
            bool bFoundLicenseExpired = false;

            // The license type filter is sent empty so grants of every type come back; matching
            // against the accepted list happens locally.
            string strRequest = String.Format("https://{0}/NMS/Platform/UserManagementSvc/v1/LicenseGrants?userUID={1}&licenseTypeGuid={2}&partnerGuid={3}",
                RestComm.ServerAddress, sessionInfo.UserUID, string.Empty, NmsSvcMgr.Instance.GetPartnerGuidStringForLicenseGrants());
            using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "GET", webContentType: "application/json", bAuthenticated: true))
            {
                if (MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(List<LicenseGrantResponse>));
                        requestState.streamResponse.Position = 0;
                        List<LicenseGrantResponse> licenseData = ((List<LicenseGrantResponse>)(jsonSerializer.ReadObject(requestState.streamResponse)));
                        bSuccess = true;

                        foreach (LicenseGrantResponse rg in licenseData)
                        {
                            sessionInfo.LicenseInfo.Add(new LicenseInfo(rg.LicenseTypeGuid, rg.ExpiresOn, rg.LicenseTypeName));

                            // A grant counts as expired once its ExpiresOn is earlier than the
                            // local time. The counters include grants of every type, not only
                            // accepted ones.
                            bool bExpired = System.DateTime.Now > rg.ExpiresOn;
                            if (bExpired)
                            {
                                nExpiredLicenseCount++;
                            }
                            else
                            {
                                nValidLicenseCount++;
                            }

                            if (bIsForSessionValidation)
                            {
                                // update session info to indicate valid or invalid
                                if (!bFoundValidLicense || bFoundLicenseExpired)
                                {
                                    // Matching stops once an unexpired accepted grant has been
                                    // found. Take accepted types A and B: an expired A grant seen
                                    // first sets Valid true, Status LicenseExpired and
                                    // actualPrimaryGUID A. A later unexpired B grant then replaces
                                    // these with Status Valid and B. If B comes first, the expired
                                    // A is skipped, because an unexpired grant already exists.
                                    foreach (Guid primaryLicenseTypeGuid in primaryLicenseTypeGuidList)
                                    {
                                        if (primaryLicenseTypeGuid == rg.LicenseTypeGuid)
                                        {
                                            if (!bFoundValidLicense || !bExpired)
                                            {
                                                // Set to true (if not already). In the event that we are checking
                                                // for Trial and Pro, this prevents the case where the user has both
                                                // a Trial and a valid Pro license, but the API happens
                                                // first to find the 'expired Trial' license and decides the user's session 
                                                // is no good, unless the API keeps a record of the fact that at least one 
                                                // valid license was used.
                                                bFoundValidLicense = true;
                                                bFoundLicenseExpired = bExpired;
                                                actualPrimaryGUID = primaryLicenseTypeGuid;
                                                // An expired accepted grant still sets Valid true,
                                                // so only Status tells LicenseExpired apart from
                                                // Valid.
                                                sessionInfo.Valid = true;
                                                sessionInfo.Status = (bFoundLicenseExpired ? "LicenseExpired" : "Valid");
                                                sessionInfo.OrganizationName = rg.OrganizationName;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // If none of the accepted types is among the grants, including when the
                        // grant list is empty, the session is invalid with InvalidLicense.
                        if (bIsForSessionValidation && !bFoundValidLicense)  //License is not in the list of acceptable licenses for an App login
                        {
                            sessionInfo.Valid = false;
                            sessionInfo.Status = "InvalidLicense";
                        }
                    }
                    catch (WebException ex)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.GetUserLicenseGrants - '{0}' while inspecting license info. Description: '{1}'. Status: {2}", ex.GetType().ToString(), ex.Message, ex.Status);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex;
                    }
                    catch (Exception ex2)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.GetUserLicenseGrants - '{0}' while inspecting license info. Description: '{1}'. Source: {2}", ex2.GetType().ToString(), ex2.Message, ex2.Source);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex2;
                    }
                }
                else
                {
                    DragonLog.Log(
                        string.Format(
                            "RestAuthWebSvcClient.GetUserLicenseGrants() - Error: Unable to get license data.  Request failed.",
                            string.Empty));

                    // A failed request invalidates a session that is being validated.
                    // LicenseNotFound gives InvalidLicense; other failures are reported as
                    // connection errors, naming the redirect server if one was recorded during
                    // validation.
                    if (bIsForSessionValidation) //License is not available for the User
                    {
                        sessionInfo.Valid = false;

                        if (null != requestState.NMSExceptionDetail && requestState.NMSExceptionDetail.ErrorCode == (int)ErrorCode.LicenseNotFound)
                        {
                            sessionInfo.Status = "InvalidLicense";
                        }
                        else
                        {
                            // a second try is worth making (maybe a temporary redirect happened since we started)
                            if (!String.IsNullOrEmpty(NmsSvcMgr.Instance.ServerRedirectAddress))
                            {
                                DragonLog.Log(
                                    string.Format(
                                        "OpenSession - Error: Unable to get response data for LicenseGrants from redirect server '{0}'.",
                                        NmsSvcMgr.Instance.ServerRedirectAddress));

                                sessionInfo.Status = "RedirectConnectionError";
                            }
                            else
                            {
                                DragonLog.Log(
                                    string.Format(
                                        "OpenSession - Error: Unable to get response data for LicenseGrants from server '{0}'.",
                                        RestComm.ServerAddress));
                                sessionInfo.Status = "ConnectionError";
                            }
                        }
                    }
                }
            }

            // One expired grant and one unexpired grant give counts of 1 and 1, and the method
            // returns true.
            return bSuccess && (nValidLicenseCount > 0);
        }

        /// <summary>
        /// Requests the grant of one license type for the partner. Depending on
        /// bIsForSessionValidation, it either uses the grant to set Valid, Status and
        /// OrganizationName or only logs it. An empty license type returns false without sending a
        /// request.
        /// </summary>
        private bool AcquireUserLicense(string strLicenseType, ref SessionInfoWrapper sessionInfo, bool bIsForSessionValidation = false)
        {
            if (String.IsNullOrEmpty(strLicenseType))
            {
                return false;
            }

            bool bSuccess = false;

            string strRequest = String.Format("https://{0}/NMS/Platform/UserManagementSvc/v1/LicenseGrant/{1}/{2}",
                RestComm.ServerAddress, NmsSvcMgr.Instance.GetPartnerGuidString(), strLicenseType);
            using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "GET", webContentType: "application/json", bAuthenticated: true))
            {
                if (MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(LicenseGrantResponse));
                        requestState.streamResponse.Position = 0;
                        LicenseGrantResponse myLicense = bIsForSessionValidation ? m_restAuthMgr.lgr : new LicenseGrantResponse();
                        myLicense = ((LicenseGrantResponse)(serializer.ReadObject(requestState.streamResponse)));

                        bSuccess = true;

                        if (bIsForSessionValidation)
                        {
                            // A positive DateTime.Compare means the current time is past
                            // ExpiresOn, which gives LicenseExpired while Valid is still set to
                            // true.
                            bool bExpired = DateTime.Compare(DateTime.Now, myLicense.ExpiresOn) > 0;
                            sessionInfo.Status = (bExpired ? "LicenseExpired" : "Valid");
                            sessionInfo.Valid = true;
                            sessionInfo.OrganizationName = myLicense.OrganizationName;
                        }
                        else
                        {
                            DragonLog.Log(String.Format("License '{0}' ({1}) acquired", myLicense.LicenseTypeName, myLicense.LicenseTypeGuid));
                        }
                    }
                    catch (WebException ex)
                    {
                        string sLastError = String.Format("AcquireUserLicense - '{0}' while inspecting license info. Description: '{1}'. Status: {2}", ex.GetType().ToString(), ex.Message, ex.Status);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;

                        // Outside validation, the error is logged and stored in LastError but not
                        // rethrown. The method then returns false, because bSuccess is set only
                        // after a successful parse.
                        if (bIsForSessionValidation)
                        {
                            throw ex;
                        }
                    }
                    catch (Exception ex2)
                    {
                        string sLastError = String.Format("AcquireUserLicense - '{0}' while inspecting license info. Description: '{1}'. Source: {2}", ex2.GetType().ToString(), ex2.Message, ex2.Source);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;

                        if (bIsForSessionValidation)
                        {
                            throw ex2;
                        }
                    }
                }
                else
                {
                    DragonLog.Log(
                        string.Format(
                            "AcquireUserLicense - Error: Unable to get license data for license '{0}'.  Request failed.",
                            strLicenseType));

                    // Request failures change Status only during validation; otherwise the log
                    // line above is their only trace.
                    if (bIsForSessionValidation) //License acquisition failed
                    {
                        if (null != requestState.NMSExceptionDetail && requestState.NMSExceptionDetail.ErrorCode == (int)ErrorCode.LicenseNotFound)
                        {
                            if (bIsForSessionValidation)
                            {
                                sessionInfo.Status = "InvalidLicense";
                            }
                            else
                            {
                                DragonLog.Log(String.Format("AcquireUserLicense - Error: No license data found for license '{0}'.  Invalid License.", strLicenseType));
                            }
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(NmsSvcMgr.Instance.ServerRedirectAddress))
                            {
                                DragonLog.Log(
                                    string.Format(
                                        "AcquireUserLicense - Error: Unable to get response data for LicenseGrant from redirect server '{0}'.",
                                        NmsSvcMgr.Instance.ServerRedirectAddress));
                                if (bIsForSessionValidation)
                                {
                                    sessionInfo.Status = "RedirectConnectionError";
                                }
                            }
                            else
                            {
                                DragonLog.Log(
                                    string.Format(
                                        "AcquireUserLicense - Error: Unable to get response data for LicenseGrant from server '{0}'.",
                                        RestComm.ServerAddress));
                                if (bIsForSessionValidation)
                                {
                                    sessionInfo.Status = "ConnectionError";
                                }
                            }
                        }
                    }
                }
            }
            return bSuccess;
        }




        /// <summary>
        /// Get a reference to an instance of a management object, based on the passed in object name.
        /// This could be Win32_OperatingSystem or Win32_GraphicsCard, for example.
        /// </summary>
        /// <param name="queryObject">WMI query object name</param>
        /// <returns>A list of Management object instances matching the query object name passed in</returns>
        private ManagementObjectCollection GetWinManagementData(string queryObject)
        {
            // An empty class name is rejected with an exception before any query is built.
            if (string.IsNullOrEmpty(queryObject))
            {
                throw new NullReferenceException("GetWinManagementData() - Unable to execute ManagementObjectSearcher.Get().  queryObject is null/empty");
            }

            ManagementObjectCollection moData = null;
            try
            {
                // The class name is appended to a SELECT * query. Any failure is logged and null
                // is returned; the caller's foreach then throws on null, and its own catch handles
                // that.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM " + queryObject);
                moData = searcher.Get();
            }
            catch (Exception ex)
            {
                DragonLog.Log(
                string.Format(
                    "RestAuthWebSvcClient.GetWinManagementData() - Error getting ManagementObjectCollection data for '{0}': '{1}'. Description: '{2}'. Source: {3}",
                    queryObject, ex.GetType().ToString(), ex.Message, ex.Source));
            }

            return moData;
        }

        /// <summary>
        /// Handle conversion of the PCSystemType to a string
        /// </summary>
        /// <param name="nPCSystemType">PCSystemType from WMI</param>
        /// <returns>Text representation of the passed in PCSystemType</returns>
        /// <remarks>See http://msdn.microsoft.com/en-us/library/aa394102(v=VS.85).aspx for additional information</remarks>
        private string SystemTypeToString(Int32 nPCSystemType)
        {
            // The default case covers every value not listed, so this initial text is always
            // replaced.
            string sSystemType = "Unspecified Type";
            switch (nPCSystemType)
            {
                case 1: // Desktop
                    sSystemType = "Desktop";
                    break;
                case 2: // Mobile
                    sSystemType = "Mobile/Laptop";
                    break;
                case 3: // Workstation
                    sSystemType = "Workstation";
                    break;
                case 4: // Enterprise Server
                    sSystemType = "Enterprise Server";
                    break;
                case 5: // SOHO Server
                    sSystemType = "Small Office and Home Office (SOHO) Server";
                    break;
                case 6: // Appliance PC
                    sSystemType = "Appliance PC";
                    break;
                case 7: // Performance Server
                    sSystemType = "Performance Server";
                    break;
                // Values 0, 8 and any unlisted number fall back to a Desktop label with the raw
                // value, so 0 gives Desktop - pcType: 0.
                case 8: // Maximum
                case 0: // Unspecified
                default: // Unrecognized
                    sSystemType = string.Format("Desktop - pcType: {0}", nPCSystemType);
                    break;
            }

            return sSystemType;
        }

        /// <summary>
        /// Query the machine for various hardware specification information, and send it to the NMS
        /// </summary>
        /// <returns>HTTP StatusCode of the POST attempt</returns>
        private int SendClientVersionInformation()
        {
            // Get Operating System version information
            ManagementObjectCollection moOSData = GetWinManagementData("Win32_OperatingSystem");
            // All three queries run first, and each may return null. Each block below catches its
            // own failure, so one unreadable class does not stop the others.
            ManagementObjectCollection moSysData = GetWinManagementData("Win32_ComputerSystem");
            ManagementObjectCollection moProcData = GetWinManagementData("Win32_Processor");

            string strOSCaption = "NA";
            string strOSArchitecture = string.Empty;
            string strOSCSDVersion = string.Empty;
            string strOSBuildNumber = string.Empty;


            object propval;
            try
            {
                // If several objects come back, the values of the last one are kept.
                foreach (ManagementObject mo in moOSData)
                {
                    // Caption is read without a null check, so a missing caption ends this block
                    // through the outer catch, keeping only the values read before it.
                    strOSCaption = mo["Caption"].ToString();
                    // Each optional property has its own try, so a missing one leaves only that
                    // value empty.
                    try
                    {
                        // O/S Architecture, for example "64-bit"
                        propval = mo["OSArchitecture"];
                        strOSArchitecture = propval != null ? propval.ToString() : string.Empty;
                    }
                    catch (Exception)
                    {
                        // Leave value at string.Empty;
                    }

                    try
                    {
                        // Build number, for example "7601"
                        propval = mo["BuildNumber"];
                        strOSBuildNumber = propval != null ? propval.ToString() : string.Empty;
                    }
                    catch (Exception)
                    {
                        // Leave value at string.Empty;
                    }

                    try
                    {
                        // Service pack, for example "Service Pack 1"
                        propval = mo["CSDVersion"];
                        strOSCSDVersion = propval != null ? propval.ToString() : string.Empty;
                    }
                    catch (Exception)
                    {
                        // Leave value at string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                DragonLog.Log(
                    string.Format(
                        "RestAuthWebSvcClient.SendClientVersionInformation() - Error getting OperatingSystemData values: '{0}'. Description: '{1}'. Source: {2}",
                        ex.GetType().ToString(), ex.Message, ex.Source));
            }

            string sOSSPBuild = string.Empty;
            // Service pack and build are added in parentheses when present. Service Pack 1 with
            // build 7601 gives (Service Pack 1, build 7601), build 7601 alone gives (build 7601),
            // and neither adds nothing.
            if (!string.IsNullOrEmpty(strOSCSDVersion) && !string.IsNullOrEmpty(strOSBuildNumber))
            {
                sOSSPBuild = string.Format(" ({0}, build {1})", strOSCSDVersion, strOSBuildNumber);
            }
            else if (!string.IsNullOrEmpty(strOSCSDVersion))
            {
                sOSSPBuild = string.Format(" ({0})", strOSCSDVersion);
            }
            else if (!string.IsNullOrEmpty(strOSBuildNumber))
            {
                sOSSPBuild = string.Format(" (build {0})", strOSBuildNumber);
            }

            // OperatingSystemVersion field 
            string strOperatingSystemInfo = string.Empty;
            // The architecture is added after the caption when known. The caption starts as NA and
            // is only ever replaced by a ToString result, so Trim has a string to work on.
            if (!string.IsNullOrEmpty(strOSCaption) && !string.IsNullOrEmpty(strOSArchitecture))
            {
                strOperatingSystemInfo = string.Format("{0} {1}", strOSCaption.Trim(), strOSArchitecture.Trim());
            }
            else
            {
                strOperatingSystemInfo = string.Format("{0}", strOSCaption.Trim());
            }
            string strOperatingSystemVersion = string.Format("{0}{1}", strOperatingSystemInfo, sOSSPBuild);

            // ClientOperatingSystem field
            string strManufacturer = string.Empty;
            string strModel = string.Empty;
            string strPhyscialMemory = string.Empty;
            string strNumberOfProcessors = string.Empty;
            string strPCSystemType = "Unspecified Type";
            // Bytes are divided by 1024 × 1024 × 1000 and truncated, so 8,589,934,592 bytes gives
            // 8. A machine reporting a bit less, such as 8,400,000,000 bytes, still gives 8, where
            // dividing by 1024 cubed would give 7.
            Int64 PhysicalMemory1GB = (1024 * 1024 * 1000); // Sometimes machines do not dip exactly to the next MB, but show less.  allow for that with 1000.

            try
            {
                foreach (ManagementObject mo in moSysData)
                {
                    // Manufacturer, model, memory and processor count have no null checks. The
                    // first missing one ends the block, and the values after it keep their empty
                    // defaults.
                    strManufacturer = mo["Manufacturer"].ToString();
                    strModel = mo["Model"].ToString();
                    Int64 nTotalPhysicalMemory = Convert.ToInt64(mo["TotalPhysicalMemory"].ToString());
                    nTotalPhysicalMemory = nTotalPhysicalMemory / PhysicalMemory1GB; // Convert to GB
                    strPhyscialMemory = nTotalPhysicalMemory.ToString();
                    strNumberOfProcessors = mo["NumberOfProcessors"].ToString();

                    try
                    {
                        propval = mo["PCSystemType"];
                        // A null PCSystemType gives an empty label, while a read or conversion
                        // failure keeps Unspecified Type.
                        strPCSystemType = propval != null ? SystemTypeToString(Convert.ToInt16(propval.ToString())) : string.Empty;
                    }
                    catch (Exception)
                    {
                        // Leave value at  "Unspecified Type"
                    }
                }
            }
            catch (Exception ex)
            {
                DragonLog.Log(
                string.Format(
                    "RestAuthWebSvcClient.SendClientVersionInformation() - Error getting ComputerSystemData values: '{0}'. Description: '{1}'. Source: {2}",
                    ex.GetType().ToString(), ex.Message, ex.Source));
            }

            // Empty parts still keep their separators, so an unreadable system gives two spaces
            // followed by the system type in parentheses.
            string strClientOperatingSystem = string.Format("{0} {1} ({2})", strManufacturer.Trim(), strModel.Trim(), strPCSystemType.Trim());
            string strPhyscialMemoryLine = string.Format("Physical Memory: {0} GB", strPhyscialMemory);

            // ProcessorDescription field
            string sProcessorName = string.Empty;
            string sNumberOfCores = string.Empty;
            string sNumberOfLogicalProcessors = string.Empty;

            try
            {
                foreach (ManagementObject mo in moProcData)
                {
                    // With several processors, the name and counts of the last one are reported.
                    sProcessorName = mo["Name"].ToString();
                    sNumberOfCores = mo["NumberOfCores"].ToString();
                    sNumberOfLogicalProcessors = mo["NumberOfLogicalProcessors"].ToString();
                }
            }
            catch (Exception ex)
            {
                DragonLog.Log(
                string.Format(
                    "RestAuthWebSvcClient.SendClientVersionInformation() - Error getting ProcessorData values: '{0}'. Description: '{1}'. Source: {2}",
                    ex.GetType().ToString(), ex.Message, ex.Source));
            }

            string sProcessorDescription = string.Format("{0}", sProcessorName);
            string sNumberOfProcessorsCoresLogicalLine = string.Format("Processors: {0} (Cores: {1}, LogicalProcessors: {2})", strNumberOfProcessors, sNumberOfCores, sNumberOfLogicalProcessors);

            // put it all together in to thine very own DataContract object
            ClientVersionInformation myVersionInfo = new ClientVersionInformation();
            // The application name is sent as both the version and the build.
            myVersionInfo.ClientVersion = m_strApplication;
            myVersionInfo.ClientBuild = m_strApplication;
            myVersionInfo.ClientDeviceName = Environment.MachineName;
            myVersionInfo.OperatingSystemVersion = strOperatingSystemVersion;
            // ClientOther carries four lines separated by newlines: maker and model, memory,
            // processor name, and processor counts.
            myVersionInfo.ClientOther = string.Format("{0}\n{1}\n{2}\n{3}",
                strClientOperatingSystem, strPhyscialMemoryLine, sProcessorDescription, sNumberOfProcessorsCoresLogicalLine);

            int httpStatusCode = 0;
            using (MemoryStream requestStream = new MemoryStream())
            {
                // serialize it out to the stream
                DataContractJsonSerializer clientVersionSerializer = new DataContractJsonSerializer(typeof(ClientVersionInformation));
                // The serialized object is written into requestStream, which is handed to
                // SendRequest as the POST body.
                clientVersionSerializer.WriteObject(requestStream, myVersionInfo);

                string strRequest = String.Format("https://{0}/NMS/Platform/DiagnosticSvc/v1/ClientVersionInformation", RestComm.ServerAddress);

                using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "POST", webContentType: "application/json", requestStream: requestStream, bAuthenticated: true))
                {
                    RestComm.PrintJSON(requestStream, true, true);

                    if (MyRequestState.Succeeded(requestState))
                    {
                        try
                        {
                            // The response body is read as a JSON integer and returned. A failed
                            // POST returns 0, while an unreadable response is logged, stored and
                            // thrown.
                            DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(int));
                            requestState.streamResponse.Position = 0;
                            httpStatusCode = (int)(jsonSerializer.ReadObject(requestState.streamResponse));
                        }
                        catch (Exception ex)
                        {
                            string sLastError = String.Format("RestAuthWebSvcClient.SendClientVersionInformation() - Error getting stream data: '{0}'. Description: '{1}'. Source: {2}", ex.GetType().ToString(), ex.Message, ex.Source);
                            DragonLog.Log(sLastError);
                            m_authWrapper.LastError = sLastError;
                            throw ex;
                        }
                    }
                    else
                    {
                        DragonLog.Log(
                            string.Format(
                                "RestAuthWebSvcClient.SendClientVersionInformation() - Warning: POST of client version info to NMS did not complete successfully",
                                string.Empty));
                        // If the POST fails, just move on);
                    }
                }
            }

            return httpStatusCode;
        }

        #endregion // Private Methods

        #region IAuthenticationSvc Public Members

        /// <summary>
        /// Change the NMS password for a particular server and user
        /// </summary>
        /// <param name="sServer">NAS server address (current session if empty)</param>
        /// <param name="sUserName">User name associated with request</param>
        /// <param name="sCurrentPwd">Current password for user</param>
        /// <param name="sNewPwd">New password for user</param>
        /// <returns>true/false for success/failure</returns>
        public bool ChangePassword2(string sServer, string sUserName, string sCurrentPwd, string sNewPwd)
        {
            bool bSuccess = false;

            // The new password is the request body, and the current credentials go in the
            // Authorization header through a temporary RestAuthMgr. No open session is needed, and
            // the stored session is left untouched.
            using (MemoryStream requestStream = RestComm.CreateStringRequestStream(sNewPwd, false))
            {
                string strRequest = String.Format("https://{0}/NMS/Platform/AuthenticationSvc/v2/ChangePassword", sServer);

                RestAuthMgr rMgr = new RestAuthMgr(sUserName, sCurrentPwd);
                string credentials = rMgr.PreCredentialsAuthorization;

                using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "POST", webContentType: "application/json",
                    authorization: credentials, requestStream: requestStream))
                {
                    if (MyRequestState.Succeeded(requestState))
                    {
                        bSuccess = true;
                    }
                    else
                    {
                        DragonLog.Log(
                            String.Format(
                            "RestAuthWebSvcClient.ChangePassword2 - Error: Unable to get response data for ChangePassword request.",
                            String.Empty));

                        // Failure is reported by throwing with the server's description, or the
                        // transport error when there is none, so the method never returns false.
                        throw new Exception(null != requestState.NMSExceptionDetail ? requestState.NMSExceptionDetail.Description : (null != requestState.WebException ? requestState.WebException.Message : "Unable to get response data for ChangePassword request."));
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Request a NMS password change for a particular server and user
        /// </summary>
        /// <param name="sServer">NAS server address (current session if empty)</param>
        /// <param name="sUserName">User name associated with request</param>
        /// <returns>true/false for success/failure</returns>
        public bool ResetPassword(string sServer, string sUserName)
        {
            bool bSuccess = false;

            using (MemoryStream requestStream = new MemoryStream())
            {
                // The login name goes into the query string. The header carries the user name with
                // an empty password, and an empty user name gives an empty header.
                string strRequest = String.Format("https://{0}/NMS/Platform/AuthenticationSvc/v2/PasswordResetKey?nmsLogin={1}", sServer, Uri.EscapeDataString(sUserName ?? String.Empty));

                RestAuthMgr rMgr = new RestAuthMgr(sUserName, "");
                string credentials = rMgr.PreCredentialsAuthorization;

                using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "GET", webContentType: "application/json",
                    authorization: credentials, requestStream: requestStream))
                {
                    if (MyRequestState.Succeeded(requestState))
                    {
                        bSuccess = true;
                    }
                    else
                    {
                        // Unlike ChangePassword2, a failure here is only logged and returned as
                        // false.
                        DragonLog.Log(
                            String.Format(
                            "RestAuthWebSvcClient.ResetPassword - Password reset request failed.",
                            String.Empty));

                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// NMS Server Version
        /// </summary>
        public string NASServerVersion
        {
            get
            {
                // Returns the version that GetServerStatusInfo stores in the shared manager once a
                // status reply includes one.
                return NmsSvcMgr.Instance.ServerVersion;
            }
        }

        public string LastError
        {
            get
            {
                // Always empty, and values set here are discarded; errors are written to the
                // AuthenticationWrapper's LastError instead.
                return string.Empty; //We keep this blank for rest
            }
            set
            {
            }
        }
        #endregion // IAuthenticationSvc Public Members


        /// <summary>
        /// Ability to retrieve the user properties from NMS
        /// </summary>
        private void GetUserProperties(ref SessionInfoWrapper sessionInfo)
        {
            // A failed request changes nothing, leaving the defaults set by OpenSession. A parse
            // failure is logged, stored and rethrown out of OpenSession.
            string strRequest = String.Format("https://{0}/NMS/Application/DragonMedical/DragonSvc/v1/Properties",
                RestComm.ServerAddress);

            using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "GET", webContentType: "application/json", bAuthenticated: true))
            {
                if (MyRequestState.Succeeded(requestState))
                {
                    try
                    {
                        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DragonPropertiesUser));
                        requestState.streamResponse.Position = 0;
                        DragonPropertiesUser userData = ((DragonPropertiesUser)(jsonSerializer.ReadObject(requestState.streamResponse)));

                        // Five profile fields are copied onto the session here.
                        sessionInfo.DNSDataCollection = userData.DNSDataCollection;
                        sessionInfo.DragonProfileFolderName = userData.DragonProfileFolderName;
                        sessionInfo.DragonProfileLatestVersion = userData.DragonProfileLatestVersion;
                        sessionInfo.LastDNSDataCollection = userData.LastDNSDataCollection;
                        sessionInfo.PreferredSiteUID = userData.PreferredSiteUID;
                    }
                    catch (Exception ex)
                    {
                        string sLastError = String.Format("RestAuthWebSvcClient.GetUserProperties - Error getting stream data: '{0}'. Description: '{1}'. Source: {2}", ex.GetType().ToString(), ex.Message, ex.Source);
                        DragonLog.Log(sLastError);
                        m_authWrapper.LastError = sLastError;
                        throw ex;
                    }
                }
            }
        }

        /// <summary>
        /// Stores (PUTs) the user properties in NMS
        /// </summary>
        private void PutUserProperties()
        {
            // Nothing is sent without a session from OpenSession, and only three of the fields
            // GetUserProperties reads are written back.
            if (m_sessionInfo == null)
            {
                return;
            }

            DragonPropertiesUser userProperties = new DragonPropertiesUser();
            userProperties.DNSDataCollection = m_sessionInfo.DNSDataCollection;
            userProperties.DragonProfileFolderName = m_sessionInfo.DragonProfileFolderName;
            userProperties.LastDNSDataCollection = m_sessionInfo.LastDNSDataCollection;

            using (MemoryStream requestStream = new MemoryStream())
            {
                // serialize it out to the stream
                DataContractJsonSerializer UserPropertiesSerializer = new DataContractJsonSerializer(typeof(DragonPropertiesUser));
                UserPropertiesSerializer.WriteObject(requestStream, userProperties);

                string strRequest = String.Format("https://{0}/NMS/Application/DragonMedical/DragonSvc/v1/Properties",
                    RestComm.ServerAddress);

                using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "PUT", webContentType: "application/json", requestStream: requestStream, bAuthenticated: true))
                {
                    // The outcome is only logged, so callers cannot tell whether the save reached
                    // the server.
                    if (MyRequestState.Succeeded(requestState))
                    {
                        DragonLog.Log(
                            string.Format(
                                "Save of Dragon User Properties to NMS completed successfully",
                                string.Empty));
                    }
                    else
                    {
                        DragonLog.Log(
                            string.Format(
                                "RestAuthWebSvcClient.PutUserProperties() - Warning: Save of Dragon User Properties to NMS did not complete successfully",
                                string.Empty));

                        // If the save to NMS fails, just move on;
                    }
                }
            }
        }

        /// <summary>
        /// Notify the NMS when a roaming user profile is saved
        /// </summary>
        /// <param name="nSaveResult">Result of the profile save operation</param>
        /// <returns>false on communication failure</returns>
        public bool NotifyProfileSaved(int nSaveResult)
        {
            // Starts true so that only a failed request returns false. The save result is sent as
            // given and only chooses the log message.
            bool bSuccess = true;

            string strRequest = String.Format("https://{0}/NMS/Application/DragonMedical/DragonSvc/v1/RoamingProfileSaved?saveResult={1}",
                RestComm.ServerAddress, nSaveResult);

            using (MyRequestState requestState = RestComm.SendRequest(strRequest, webMethod: "POST", webContentType: "application/json", bAuthenticated: true))
            {
                if (MyRequestState.Succeeded(requestState))
                {
                    switch (nSaveResult)
                    {
                        case (int) eProfileSaveResult.FAILED:
                            DragonLog.Log(
                                String.Format(
                                    "User profile 'save-failure' notification was sent to NMS (SaveResult='{0}')", nSaveResult));
                            break;

                        case (int) eProfileSaveResult.SUCCEEDED_ADDED:
                            DragonLog.Log(
                                String.Format(
                                    "User profile 'created' notification was sent to NMS (SaveResult={0})", nSaveResult));
                            break;

                        case (int) eProfileSaveResult.SUCCEEDED_UPDATED:
                            DragonLog.Log(
                                String.Format(
                                    "User profile 'updated' notification was sent to NMS (SaveResult={0})", nSaveResult));
                            break;

                        // Values outside the enumeration are still sent and are logged as
                        // unmapped.
                        default:
                            DragonLog.Log(
                                String.Format(
                                    "User profile save notification with unmapped SaveResult value '{0}' was sent to NMS", nSaveResult));
                            break;
                    }
                }
                else
                {
                    bSuccess = false;

                    DragonLog.Log(
                            String.Format(
                                "RestAuthWebSvcClient.NotifyProfileSaved() - Warning: Failed to send user profile save notification '{0}' to NMS", nSaveResult));
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Holds the user credentials and the NMS responses of the current session
        /// </summary>
        internal class RestAuthMgr
        {
            private string m_strUser;
            private ValidateCredentialsResponse m_validateCredentialsResponse;
            private LicenseGrantResponse m_licenseGrantResponse;
            /// <summary>
            /// The password is kept in ProtectMemory; this class holds no field of its own for it.
            /// </summary>
            private MemoryUtilities.ProtectMemory _memory = new MemoryUtilities.ProtectMemory();

            public RestAuthMgr(string strUser, string strPwd)
            {
                m_strUser = strUser;
                UserPassword = strPwd;
            }

            /// <summary>
            /// OpenSession sets this after a successful credential check.
            /// PostCredentialsAuthorization and HasSessionExpired read it, so they need it to be
            /// set first.
            /// </summary>
            public ValidateCredentialsResponse vcr
            {
                get
                {
                    return m_validateCredentialsResponse;
                }
                set
                {
                    m_validateCredentialsResponse = value;
                }
            }

            public LicenseGrantResponse lgr
            {
                get
                {
                    return m_licenseGrantResponse;
                }
                set
                {
                    m_licenseGrantResponse = value;
                }
            }

            public string User
            {
                get
                {
                    return m_strUser;
                }
            }

            public string UserPassword
            {
                get
                {
                    return _memory.UserPassword;
                }
                set
                {
                    _memory.UserPassword = value;
                }
            }

            /// <summary>
            /// Basic authorization from user name and password
            /// </summary>
            public string PreCredentialsAuthorization
            {
                get
                {
                    // No user name means no header, and AuthorizationString and ResetPassword pass
                    // that empty string on.
                    if (String.IsNullOrEmpty(m_strUser))
                    {
                        return String.Empty;
                    }
                    // User u with password p gives u:p, which encodes to Basic dTpw; the password
                    // is read back from ProtectMemory each time.
                    string credentials = String.Format("{0}:{1}", m_strUser, UserPassword);
                    return String.Format("Basic {0}", Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
                }
            }

            /// <summary>
            /// Basic authorization from the session token
            /// </summary>
            public string PostCredentialsAuthorization
            {
                get
                {
                    // The session token takes the user-name slot after a session// prefix, with an
                    // empty password, so token abc gives session//abc: before Base64 encoding.
                    string credentials = String.Format("session//{0}:", vcr.SessionToken);
                    return String.Format("Basic {0}", Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
                }
            }
        }
    }
}
