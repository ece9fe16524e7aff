/*
 * The service manager that every job reaches as NmsSvcMgr.Instance: it holds the server address,
 * the transport, the proxy settings and the server version, and the authentication service that
 * the host signs in through. The host gets it from NmsSvcMgrFactory and starts it with Initialize.
 */
using System;
using System.Runtime.InteropServices;
using nasservices.restwebsvcclients;

namespace nasservices.nmssvcmgr
{
    /// <summary>
    /// The kind of dictation client that uses the library.
    /// </summary>
    [ComVisible(true)]
    [Guid("5E0A7C52-1C1F-4F0B-9A71-0F4B2A6C9D31")]
    public enum DgnClientTypes
    {
        Unknown = 0,
        DNSOneSite = 1,
    }

    [ComVisible(true)]
    [Guid("0B6A1D8E-4F5C-4E61-8C22-7A9D3E5B1F40")]
    public interface INmsSvcMgr
    {
        void Initialize(string serverAddress, SvcCommunicationType svcCommType);
        IAuthenticationSvc authenticationSvc { get; }
        bool HasAuthenticationSvc();
        SettingsWrapper SettingsSvc { get; set; }
        bool HasSettingsSvc();
        SvcCommunicationType SvcCommType { get; }
        string ServerAddress { get; }
        string ServerRedirectAddress { get; set; }
        string ServerVersion { get; }
        void SetServerVersion(string version);
        string ProxyServer { get; set; }
        string ProxyUserName { get; set; }
        string ProxyUserPassword { get; set; }
        string ProductGuid { get; set; }
        string PartnerGuid { get; set; }
        string DefaultLicenseTypeName { get; set; }
        string GetProductGuidString();
        string GetPartnerGuidString();
        string GetPartnerGuidStringForLicenseGrants();
        string GetDefaultLicenseTypeName();
        DgnClientTypes DgnClientType { get; set; }
        bool AllowLDAPLoginRetry { get; set; }
    }

    [ComVisible(true)]
    [Guid("7D3B9F21-6A4E-4C8B-B1D5-2E8F0A6C3B72")]
    public interface INmsSvcMgrFactory
    {
        INmsSvcMgr GetSvcMgr();
    }

    [ComVisible(false)]
    public class NmsSvcMgr : INmsSvcMgr
    {
        private static readonly NmsSvcMgr s_instance = new NmsSvcMgr();
        private AuthenticationWrapper m_authenticationSvc;
        private string m_serverVersion = string.Empty;

        public static NmsSvcMgr Instance { get { return s_instance; } }

        private NmsSvcMgr()
        {
            SvcCommType = SvcCommunicationType.eSvcCommUnknown;
            ProductGuid = "A6C4E1D8-3B25-4F7E-9C0A-1D2E3F4A5B6C";
            PartnerGuid = Guid.Empty.ToString();
            DefaultLicenseTypeName = "Standard";
        }

        /// <summary>
        /// Points every client at the server and creates the authentication service for the
        /// transport; a new call drops the previous session's objects.
        /// </summary>
        public void Initialize(string serverAddress, SvcCommunicationType svcCommType)
        {
            ServerAddress = serverAddress;
            ServerRedirectAddress = null;
            SvcCommType = svcCommType;
            RestComm.ServerAddress = serverAddress;
            m_serverVersion = string.Empty;
            m_authenticationSvc = new AuthenticationWrapper(svcCommType);
            SettingsSvc = null;
        }

        public IAuthenticationSvc authenticationSvc { get { return m_authenticationSvc; } }

        public bool HasAuthenticationSvc()
        {
            return m_authenticationSvc != null;
        }

        /// <summary>
        /// The signed-in user's settings, which the host hands in once it has loaded them; the
        /// advisor, word and auto-text jobs read their settings client from it.
        /// </summary>
        public SettingsWrapper SettingsSvc { get; set; }

        public bool HasSettingsSvc()
        {
            return SettingsSvc != null;
        }

        public SvcCommunicationType SvcCommType { get; private set; }
        public string ServerAddress { get; private set; }
        public string ServerRedirectAddress { get; set; }
        public string ServerVersion { get { return m_serverVersion; } }

        public void SetServerVersion(string version)
        {
            m_serverVersion = version ?? string.Empty;
        }

        public string ProxyServer { get; set; }
        public string ProxyUserName { get; set; }
        public string ProxyUserPassword { get; set; }
        public string ProductGuid { get; set; }
        public string PartnerGuid { get; set; }
        public string DefaultLicenseTypeName { get; set; }
        public DgnClientTypes DgnClientType { get; set; }
        public bool AllowLDAPLoginRetry { get; set; }

        public string GetProductGuidString() { return ProductGuid; }
        public string GetPartnerGuidString() { return PartnerGuid; }
        /// <summary>
        /// The grants query takes every partner's grants, so no partner is named.
        /// </summary>
        public string GetPartnerGuidStringForLicenseGrants() { return string.Empty; }
        public string GetDefaultLicenseTypeName() { return DefaultLicenseTypeName; }

        /// <summary>
        /// A stopwatch's elapsed time for the log, as hours:minutes:seconds.milliseconds.
        /// </summary>
        public static string GetElapsedTimeString(System.Diagnostics.Stopwatch stopwatch)
        {
            return stopwatch.Elapsed.ToString(@"hh\:mm\:ss\.fff");
        }
    }
}
