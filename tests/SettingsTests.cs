/*
 * Reads and writes settings options through a REST settings wrapper. It checks that a saved option
 * comes back from the server and that an invalid value is reported through the authentication
 * object's LastError rather than thrown.
 */
using nasservices;
using nasservices.nmssvcmgr;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Each call builds and initializes a new wrapper, so a second Load reads from the server and
    /// not from an earlier object.
    /// </summary>
    private static SettingsWrapper Load(AuthenticationWrapper auth)
    {
        var settings = new SettingsWrapper(auth, SvcCommunicationType.eSvcCommREST);
        settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
        return settings;
    }

    [Fact]
    public void SavedOptionIsReadBackFromTheServerWithTheSiteOptions()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            AuthenticationWrapper auth = server.SignIn();
            SettingsWrapper settings = Load(auth);
            Assert.Equal("General", settings.get_Option(DgnNASOptions.UserTopic));
            // This option is expected at 1 straight after loading, with nothing set by the test.
            Assert.Equal(1, settings.get_Option(DgnNASOptions.AllowNASLDAPSignOn));
            settings.put_Option(DgnNASOptions.UserTopic, "Cardiology");
            settings.SaveSettings();
            // The value is read through a fresh wrapper, so it had to reach the server through
            // SaveSettings.
            Assert.Equal("Cardiology", Load(auth).get_Option(DgnNASOptions.UserTopic));
        }
    }

    [Fact]
    public void InvalidDictationSourceIsRejectedThroughLastError()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            AuthenticationWrapper auth = server.SignIn();
            SettingsWrapper settings = Load(auth);
            // LastError is cleared first so the check below sees only the message from this put.
            auth.LastError = "";
            settings.put_Option(DgnNASOptions.UserDictationSource, "1;99");
            Assert.Contains("invalid value", auth.LastError);
        }
    }
}
