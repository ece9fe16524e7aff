using nasservices;
using nasservices.nmssvcmgr;
using Xunit;

public class MedicalAdvisorTests
{
    [Fact]
    public void EnablingTheAdvisorIsRefusedByTheLicenceCheck()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
            svcMgr.Initialize(server.Address, SvcCommunicationType.eSvcCommREST);
            Assert.True(svcMgr.authenticationSvc.OpenSession(server.Address, "tests", "alice", "secret", StandInServer.LicenseType, true, null, null, null).Valid);
            var advisor = new MedicalAdvisor();
            Assert.Equal(-1, advisor.Initialize("alice", "", true, true, "https://localhost/advisor", "token", CapdLogLevel.Error));
            Assert.Equal(-4, advisor.Initialize("alice", "", true, true, "https://localhost/advisor", "", CapdLogLevel.Error));
        }
    }
}
