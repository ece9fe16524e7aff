using nasservices;
using nasservices.nmssvcmgr;
using Xunit;

public class SettingsTests
{
    private static SettingsWrapper Load(AuthenticationWrapper auth)
    {
        var settings = new SettingsWrapper(auth, SvcCommunicationType.eSvcCommREST);
        settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
        return settings;
    }

    private static AuthenticationWrapper SignIn(StandInServer server)
    {
        INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
        svcMgr.Initialize(server.Address, SvcCommunicationType.eSvcCommREST);
        var auth = (AuthenticationWrapper)svcMgr.authenticationSvc;
        Assert.True(auth.OpenSession(server.Address, "tests", "alice", "secret", StandInServer.LicenseType, true, null, null, null).Valid);
        return auth;
    }

    [Fact]
    public void SavedOptionIsReadBackFromTheServer()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            AuthenticationWrapper auth = SignIn(server);
            SettingsWrapper settings = Load(auth);
            Assert.Equal("General", settings.get_Option(DgnNASOptions.UserTopic));
            settings.put_Option(DgnNASOptions.UserTopic, "Cardiology");
            settings.SaveSettings();
            Assert.Equal("Cardiology", Load(auth).get_Option(DgnNASOptions.UserTopic));
        }
    }

    [Fact]
    public void InvalidDictationSourceIsRejectedThroughLastError()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            AuthenticationWrapper auth = SignIn(server);
            SettingsWrapper settings = Load(auth);
            auth.LastError = "";
            settings.put_Option(DgnNASOptions.UserDictationSource, "1;99");
            Assert.Contains("invalid value", auth.LastError);
        }
    }
}
