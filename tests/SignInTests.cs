using System;
using nasservices;
using nasservices.nmssvcmgr;
using Xunit;

public class SignInTests
{
    /// <summary>
    /// Initializes the service manager from the factory with the server address and REST, and
    /// returns that manager's authentication service.
    /// </summary>
    private static IAuthenticationSvc Start(StandInServer server)
    {
        INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
        svcMgr.Initialize(server.Address, SvcCommunicationType.eSvcCommREST);
        return svcMgr.authenticationSvc;
    }

    [Fact]
    public void SignInOpensALicensedSessionAndCloseSessionEndsIt()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            IAuthenticationSvc auth = Start(server);
            Assert.True(auth.IsServerAvailable(server.Address, null, null, null));
            ISessionInfo session = auth.OpenSession(server.Address, "tests", "alice", "secret", StandInServer.LicenseType, true, null, null, null);
            Assert.True(session.Valid);
            Assert.Equal("Valid", session.Status);
            // The session should report one valid licence and a profile folder named after the
            // user.
            Assert.Equal(1, session.LicenseInfo.ValidLicenseCount);
            Assert.Equal("alice", session.DragonProfileFolderName);
            Assert.True(auth.NotifyProfileSaved(1));
            auth.CloseSession();
            // Closing the session clears SessionInfo to null.
            Assert.Null(auth.SessionInfo);
        }
    }

    [Fact]
    public void WrongPasswordOrUngrantedLicenceIsRefused()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            IAuthenticationSvc auth = Start(server);
            // A wrong password gives an invalid session with a status string, not an exception; a
            // licence GUID the user was not granted gives a different status.
            ISessionInfo session = auth.OpenSession(server.Address, "tests", "alice", "wrong", StandInServer.LicenseType, true, null, null, null);
            Assert.False(session.Valid);
            Assert.Equal("InvalidCredentials", session.Status);

            session = auth.OpenSession(server.Address, "tests", "alice", "secret", Guid.NewGuid().ToString(), true, null, null, null);
            Assert.False(session.Valid);
            Assert.Equal("InvalidLicense", session.Status);
        }
    }

    [Fact]
    public void ChangedPasswordSignsInAndWrongCurrentPasswordThrows()
    {
        // A second user whose name contains a plus sign is seeded so that password reset is also
        // tried on such a name.
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType, "bob+smith:pw:" + StandInServer.LicenseType))
        {
            IAuthenticationSvc auth = Start(server);
            // Assert.Throws needs exactly Exception here: a wrong current password throws, while a
            // right one returns true.
            Assert.Throws<Exception>(() => auth.ChangePassword2(server.Address, "alice", "wrong", "new1"));
            Assert.True(auth.ChangePassword2(server.Address, "alice", "secret", "new1"));
            Assert.True(auth.OpenSession(server.Address, "tests", "alice", "new1", StandInServer.LicenseType, true, null, null, null).Valid);
            Assert.True(auth.ResetPassword(server.Address, "alice"));
            Assert.True(auth.ResetPassword(server.Address, "bob+smith"));
            // Resetting an unknown user returns false rather than throwing.
            Assert.False(auth.ResetPassword(server.Address, "nobody"));
        }
    }
}
