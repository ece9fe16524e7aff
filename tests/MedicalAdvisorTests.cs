/*
 * Checks that the advisor will not start until its settings are downloaded from the server, and
 * that it then takes the service address and auto-processing values from those settings.
 */
using nasservices;
using nasservices.nmssvcmgr;
using SoD.BLL.CAPD;
using Xunit;

public class MedicalAdvisorTests
{
    [Fact]
    public void AdvisorIsEnabledWithTheServersSettingsAndNeedsAToken()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            AuthenticationWrapper auth = server.SignIn();
            var settings = new SettingsWrapper(auth, SvcCommunicationType.eSvcCommREST);
            new NmsSvcMgrFactory().GetSvcMgr().SettingsSvc = settings;
            var advisor = new MedicalAdvisor();
            // With settings not yet downloaded, Initialize returns -4 even though the advisor is
            // asked for and a URL is given.
            Assert.Equal(-4, advisor.Initialize("alice", "", true, false, "https://localhost/advisor", "", CapdLogLevel.Error));

            settings.DownloadMedicalAdvisorSettings();
            advisor = new MedicalAdvisor();
            Assert.Equal(0, advisor.Initialize("alice", "", true, false, "https://localhost/advisor", "", CapdLogLevel.Error));
            Assert.Equal("https://localhost/medicaladvisor", CAPDWorkflowManager.GetInstance().ServiceUrl);
            Assert.True(advisor.IsAutoProcessingEnabled());
            Assert.Equal(5, advisor.AutoProcessingFrequency());
            advisor.Uninitialize();
            // The workflow manager is a process-wide singleton, so this disabled state carries
            // into any later test.
            Assert.False(CAPDWorkflowManager.GetInstance().Enabled);
        }
    }
}
