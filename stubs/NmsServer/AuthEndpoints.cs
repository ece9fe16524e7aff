/*
 * Stand-in server: sign-in, server status, licence grants, user properties and the other requests
 * that the sign-in client sends.
 */
public static class AuthEndpoints
{
    public static void Map(WebApplication app, NmsStore store)
    {
        app.MapGet("/NMS/Platform/ConfigurationSvc/v1/Status", () => NmsStore.Reply(new
        {
            Status = "OK",
            ServerDateTimeUTC = DateTime.UtcNow.ToString("o"),
            NMSVersion = "1.0 (stand-in)",
            Products = new object[0],
        }));

        app.MapGet("/NMS/Platform/AuthenticationSvc/v2/ValidateCredentials", (HttpRequest request) =>
        {
            string[] credentials = NmsStore.BasicCredentials(request);
            NmsUser user = credentials == null ? null : store.FindUser(credentials[0]);
            if (user == null || user.Password != credentials[1])
                return NmsStore.Fault(401, NmsErrorCode.InvalidCredentials, "Invalid user name or password");
            string token = Guid.NewGuid().ToString("N");
            lock (store)
                store.Sessions[token] = user;
            return NmsStore.Reply(new
            {
                SessionToken = token,
                SessionTokenExpirationTime = DateTime.UtcNow.AddHours(8),
                NMSRedirect = "",
                OrganizationGuid = NmsStore.OrganizationGuid,
                OrganizationUID = NmsStore.OrganizationUID,
                UserUID = user.UID,
            });
        });

        app.MapDelete("/NMS/Platform/SessionSvc/v1/Sessions", (HttpRequest request) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            lock (store)
                store.Sessions.Remove(NmsStore.BasicCredentials(request)[0].Substring(9));
            return Results.Ok();
        });

        app.MapGet("/NMS/Platform/UserManagementSvc/v1/LicenseGrants", (HttpRequest request, int userUID) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            if (user.UID != userUID)
                return NmsStore.Fault(403, NmsErrorCode.InvalidCredentials, "Grants of another user");
            return NmsStore.Reply(user.Grants);
        });

        app.MapGet("/NMS/Platform/UserManagementSvc/v1/LicenseGrant/{partnerGuid}/{licenseType}", (HttpRequest request, string licenseType) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            Grant grant = user.Grants.FirstOrDefault(g => Guid.TryParse(licenseType, out Guid type) && g.LicenseTypeGuid == type);
            return grant == null
                ? NmsStore.Fault(404, NmsErrorCode.LicenseNotFound, "No grant of license type " + licenseType)
                : NmsStore.Reply(grant);
        });

        app.MapGet("/NMS/Application/DragonMedical/DragonSvc/v1/Properties", (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            if (user.Properties != null)
                return Results.Text(user.Properties, "application/json");
            return NmsStore.Reply(new
            {
                DNSDataCollection = false,
                DragonProfileFolderName = user.Login,
                DragonProfileLatestVersion = 0,
                LastDNSDataCollection = (DateTime?)null,
                PreferredSiteUID = 1,
            });
        });

        app.MapPut("/NMS/Application/DragonMedical/DragonSvc/v1/Properties", async (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            user.Properties = await NmsStore.ReadBody(request);
            return Results.Ok();
        });

        app.MapPost("/NMS/Platform/DiagnosticSvc/v1/ClientVersionInformation", async (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            user.ClientVersion = await NmsStore.ReadBody(request);
            return NmsStore.Reply(200);
        });

        app.MapPost("/NMS/Application/DragonMedical/DragonSvc/v1/RoamingProfileSaved", (HttpRequest request, int saveResult) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            user.LastProfileSaveResult = saveResult;
            return Results.Ok();
        });

        app.MapPost("/NMS/Platform/AuthenticationSvc/v2/ChangePassword", async (HttpRequest request) =>
        {
            string[] credentials = NmsStore.BasicCredentials(request);
            NmsUser user = credentials == null ? null : store.FindUser(credentials[0]);
            if (user == null || user.Password != credentials[1])
                return NmsStore.Fault(401, NmsErrorCode.InvalidCredentials, "Invalid user name or password");
            string newPassword = await NmsStore.ReadBody(request);
            if (newPassword.Length == 0)
                return NmsStore.Fault(400, NmsErrorCode.InvalidCredentials, "The new password is empty");
            user.Password = newPassword;
            return Results.Ok();
        });

        app.MapGet("/NMS/Platform/AuthenticationSvc/v2/PasswordResetKey", (string nmsLogin) =>
        {
            NmsUser user = store.FindUser(nmsLogin);
            if (user == null)
                return NmsStore.Fault(404, NmsErrorCode.InvalidCredentials, "Unknown user " + nmsLogin);
            user.PasswordResetKey = Guid.NewGuid().ToString("N");
            return Results.Ok();
        });
    }
}
