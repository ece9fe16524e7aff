using nasservices;
using Xunit;

public class DgnUtilitiesTests
{
    [Fact]
    public void SettingsObjectSurvivesXmlBytesRoundTrip()
    {
        var settings = new DragonAllSettings { StatisticsInterval = 15, StatisticsIntervalSpecified = true };
        byte[] bytes = DgnUtilities.serializeObjectToBytes(settings);
        Assert.Equal(15, DgnUtilities.createObjectFromBytes<DragonAllSettings>(bytes).StatisticsInterval);
        Assert.Null(DgnUtilities.createObjectFromBytes<DragonAllSettings>(new byte[0]));
    }
}
