/*
 * SOAP stand-in: the authentication service. ValidateUser signs the user in on the REST stand-in
 * and checks that they hold the licence type asked for; LogoffUser closes that session.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using nasservices.authentication;

public class AuthenticationService : IAuthentication
{
    private static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();

    public SessionInfo ValidateUser(string application, string host, string logon, string password, Guid licenseType)
    {
        Dictionary<string, object> session;
        try
        {
            session = Rest.Get("/NMS/Platform/AuthenticationSvc/v2/ValidateCredentials", Rest.BasicHeader(logon, password));
        }
        catch (FaultException<Nuance.NAS.Objects.Faults.ServiceFault> refused)
        {
            return new SessionInfo { Valid = false, Status = refused.Detail.Description };
        }
        string token = (string)session["SessionToken"];
        int userUID = (int)session["UserUID"];
        var info = new SessionInfo
        {
            SessionId = new Guid(token),
            AccountId = (int)session["OrganizationUID"],
            User = new User { Login = logon, UID = userUID },
            Status = "LicenseNotFound",
        };
        foreach (Dictionary<string, object> grant in Rest.GetList("/NMS/Platform/UserManagementSvc/v1/LicenseGrants?userUID=" + userUID, Rest.SessionHeader(token)))
        {
            if (new Guid((string)grant["LicenseTypeGuid"]) == licenseType)
            {
                info.Valid = true;
                info.Status = "Valid";
                info.LicenseExpirationDate = (DateTime)grant["ExpiresOn"];
            }
        }
        lock (Sessions)
            Sessions[logon] = token;
        return info;
    }

    public void LogoffUser(string application, string host, string logon)
    {
        string token;
        lock (Sessions)
            if (!Sessions.TryGetValue(logon, out token) || !Sessions.Remove(logon))
                return;
        Rest.Send("DELETE", "/NMS/Platform/SessionSvc/v1/Sessions", Rest.SessionHeader(token), null);
    }

    public string GetNASServerVersion()
    {
        return (string)Rest.Get("/NMS/Platform/ConfigurationSvc/v1/Status", null)["NMSVersion"];
    }
}
