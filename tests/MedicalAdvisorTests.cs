using nasservices;
using Xunit;

public class MedicalAdvisorTests
{
    [Fact]
    public void EnablingTheAdvisorIsRefusedByTheLicenceCheck()
    {
        var advisor = new MedicalAdvisor();
        int result = advisor.Initialize("alice", "0E1D2C3B-4A59-4687-9F8E-7D6C5B4A3F21", true, true,
            "https://localhost/advisor", "token", CapdLogLevel.Error);
        Assert.Equal(-1, result);
        Assert.Equal(-4, advisor.Initialize("alice", "0E1D2C3B-4A59-4687-9F8E-7D6C5B4A3F21", true, true,
            "https://localhost/advisor", "", CapdLogLevel.Error));
    }
}
