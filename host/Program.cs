/*
 * Example host: does the dictation program's part, which has no COM here. It creates the
 * library's COM-visible classes and calls them as the host would, one typed command per job.
 *
 *   NasHost.exe info
 *   NasHost.exe signin <server address> <user> <password> <licence type GUID>
 */
using System;
using nasservices;
using nasservices.nmssvcmgr;

static class Program
{
    static int Main(string[] args)
    {
        string command = args.Length > 0 ? args[0] : "info";
        switch (command)
        {
            case "info":
                Console.WriteLine("Loaded " + typeof(DgnUtilities).Assembly.FullName);
                return 0;
            case "signin":
                if (args.Length < 5)
                    break;
                IAuthenticationSvc auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                auth.CloseSession();
                return 0;
        }
        Console.Error.WriteLine("usage: NasHost.exe info | signin <address> <user> <password> <licence type>");
        return 2;
    }

    /// <summary>
    /// Starts the service manager for the server and signs in over REST as the host does.
    /// </summary>
    static IAuthenticationSvc SignIn(string address, string user, string password, string licenseType)
    {
        INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
        svcMgr.Initialize(address, SvcCommunicationType.eSvcCommREST);
        IAuthenticationSvc auth = svcMgr.authenticationSvc;
        ISessionInfo session = auth.OpenSession(address, "NasHost", user, password, licenseType, true, null, null, null);
        Console.WriteLine("Server version: " + auth.NASServerVersion);
        Console.WriteLine("Session: valid={0} status={1} user={2} organization={3}",
            session.Valid, session.Status, session.UserUID, session.OrganizationName);
        for (int i = 0; i < session.LicenseInfo.Count; i++)
            Console.WriteLine("Licence {0} {1} expires {2}", session.LicenseInfo.GetGuidString(i),
                session.LicenseInfo.GetLicenseTypeName(i), session.LicenseInfo.GetExpiration(i));
        if (!session.Valid)
        {
            Console.WriteLine("Sign-in refused: " + session.Status + " " + auth.LastError);
            return null;
        }
        return auth;
    }
}
