/*
 * Checks two helpers: an object round trip through bytes, where an empty array gives null, and the
 * formatting-rules copy, which grows a shorter user rule array.
 */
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
        // An empty byte array gives null rather than an exception.
        Assert.Null(DgnUtilities.createObjectFromBytes<DragonAllSettings>(new byte[0]));
    }

    [Fact]
    public void FormattingRulesCopyGrowsAShorterUserRuleList()
    {
        var all = new DragonAllSettingsFormatingGeneralRules { Rules = new[] { new DragonAllSettingsFormatingGeneralRulesFormatRule(), new DragonAllSettingsFormatingGeneralRulesFormatRule() } };
        var user = new DragonUserSettingsFormatingGeneralRules { Rules = new[] { new DragonUserSettingsFormatingGeneralRulesFormatRule() } };
        // The source has two rules and the user has one; after the copy the user array has two
        // entries, and the added one is not null.
        DgnUtilities.CopyFormattingSettings(all, user);
        Assert.Equal(2, user.Rules.Length);
        Assert.NotNull(user.Rules[1]);
    }
}
