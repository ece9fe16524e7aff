using System;
using System.IO;
using System.Threading;
using nasservices;
using nasservices.nmssvcmgr;
using nasservices.restwebsvcclients;
using Xunit;

public class UsageStatsTests
{
    /// <summary>
    /// A single GUID-named folder is shared by both caching tests in this class, so a run never
    /// picks up intervals cached by another run.
    /// </summary>
    private static readonly string CacheFolder = Path.Combine(Path.GetTempPath(), "nasservices-tests-" + Guid.NewGuid().ToString("N"));

    private static IStatisticsInterval Interval(uint dictationWords)
    {
        IStatisticsInterval interval = new StatisticsInterval();
        // A FILETIME counts 100 ns ticks, so 600000000 ticks is 60 seconds and the interval spans
        // the last minute.
        long now = DateTime.Now.ToFileTime();
        interval.Initialize(now - 600000000, now, 60, dictationWords, 600);
        interval.AddCommandCategoryCounter("Dictation", 2, false);
        interval.AddCommandCategoryCounter("Correction", 1, false);
        return interval;
    }

    /// <summary>Waits until the server holds the number of uploads, and returns what it holds.</summary>
    private static string WaitForUploads(StandInServer server, int count)
    {
        string held = "";
        // Splitting on the quoted key gives one more piece than there are occurrences, so a body
        // with two "Data" keys splits into 3 pieces and counts as 2 uploads. Polling stops at the
        // count or after 100 tries of 100 ms.
        for (int i = 0; i < 100 && held.Split(new[] { "\"Data\"" }, StringSplitOptions.None).Length - 1 < count; i++)
        {
            Thread.Sleep(100);
            // Each poll sends a fresh request and replaces held with the whole response body.
            using (MyRequestState rs = RestComm.SendRequest(string.Format("https://{0}/NMS/Application/DragonMedical/UsageSvc/v1/Usage", server.Address)))
                held = new StreamReader(rs.streamResponse).ReadToEnd();
        }
        return held;
    }

    [Fact]
    public void SubmittedIntervalReachesTheServer()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            var stats = new UsageStatsWrapper(server.SignIn(), SvcCommunicationType.eSvcCommREST);
            Assert.True(stats.Initialize(CacheFolder));
            try
            {
                stats.Submit(Interval(120));
                string held = WaitForUploads(server, 1);
                // The name "tests" is the application name passed to OpenSession in
                // StandInServer.SignIn.
                Assert.Contains("\"ApplicationName\":\"tests\"", held);
            }
            finally
            {
                stats.Uninitialize();
            }
        }
    }

    [Fact]
    public void IntervalSubmittedOfflineStaysCachedAndGoesOutLater()
    {
        Directory.CreateDirectory(CacheFolder);
        var first = new StandInServer("alice:secret:" + StandInServer.LicenseType);
        var stats = new UsageStatsWrapper(first.SignIn(), SvcCommunicationType.eSvcCommREST);
        Assert.True(stats.Initialize(CacheFolder));
        try
        {
            // The server stops after sign-in, so the first Submit runs with nothing listening.
            first.Dispose();
            stats.Submit(Interval(1));
            Thread.Sleep(1000);
            // Restarting on first.Port keeps the address the same as the one the wrapper's session
            // was opened against.
            using (var again = new StandInServer(first.Port, "alice:secret:" + StandInServer.LicenseType))
            {
                // A new session is opened on the restarted server, and its result is not kept.
                again.SignIn();
                stats.Submit(Interval(2));
                string held = WaitForUploads(again, 2);
                // Exactly two uploads are expected: the interval submitted offline plus the new
                // one, with neither sent twice.
                Assert.Equal(2, held.Split(new[] { "\"Data\"" }, StringSplitOptions.None).Length - 1);
            }
        }
        finally
        {
            stats.Uninitialize();
        }
    }

    [Fact]
    public void VocabularyNameMustBeGiven()
    {
        Assert.Throws<ArgumentNullException>(() => Interval(1).SetBaseVocabularyName(null));
    }
}
