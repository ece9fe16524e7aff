using nasservices;
using nasservices.nmssvcmgr;
using Xunit;

public class SoapTests
{
    [Fact]
    public void SignInSettingsRoundTripAndProfileRemovalOverSoap()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType).WithSoap())
        {
            INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
            svcMgr.Initialize("localhost", SvcCommunicationType.eSvcCommSOAP);
            var auth = (AuthenticationWrapper)svcMgr.authenticationSvc;
            ISessionInfo session = auth.OpenSession("localhost", "tests", "alice", "secret", StandInServer.LicenseType, true, null, null, null);
            Assert.True(session.Valid);
            Assert.Equal(1, session.UserUID);

            ISettingsSvc settings = new SettingsWrapper(auth, SvcCommunicationType.eSvcCommSOAP);
            settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
            settings.put_Option(DgnNASOptions.UserTopic, "Cardiology");
            settings.SaveSettings();
            // A new wrapper is built and initialized so that the topic is read back through the
            // service, not from the wrapper that saved it.
            settings = new SettingsWrapper(auth, SvcCommunicationType.eSvcCommSOAP);
            settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
            Assert.Equal("Cardiology", settings.get_Option(DgnNASOptions.UserTopic));
            // This option was never put in the test, so the expected true comes from whatever
            // default the settings hold.
            Assert.Equal(true, settings.get_Option(DgnNASOptions.DisplayvSyncStatusTrayIcon));

            // A fresh wrapper is needed after the removal, and it must find the topic back at
            // General.
            settings.RemoveDragonUserProfile();
            settings = new SettingsWrapper(auth, SvcCommunicationType.eSvcCommSOAP);
            settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
            Assert.Equal("General", settings.get_Option(DgnNASOptions.UserTopic));
            auth.CloseSession();
        }
    }

    [Fact]
    public void WrongPasswordOverSoapGivesAnInvalidSession()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType).WithSoap())
        {
            INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
            svcMgr.Initialize("localhost", SvcCommunicationType.eSvcCommSOAP);
            Assert.False(svcMgr.authenticationSvc.OpenSession("localhost", "tests", "alice", "wrong", StandInServer.LicenseType, true, null, null, null).Valid);
        }
    }
}
