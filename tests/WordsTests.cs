using System;
using System.IO;
using System.Threading;
using nasservices;
using nasservices.nmsjobmanager;
using nasservices.nmssvcmgr;
using Xunit;

public class WordsTests
{
    private const string Voc = "alice - General";
    private static readonly string CacheFolder = Path.Combine(Path.GetTempPath(), "nasservices-words-" + Guid.NewGuid().ToString("N"));

    private static void SignIn(StandInServer server)
    {
        // The word wrapper takes only a cache folder, so the signed-in settings go onto the
        // service manager from the factory before that wrapper is created.
        new NmsSvcMgrFactory().GetSvcMgr().SettingsSvc = new SettingsWrapper(server.SignIn(), SvcCommunicationType.eSvcCommREST);
    }

    /// <summary>A workstation's word service with the job manager running, as the host starts it.</summary>
    private static SpeechWordWrapper Start()
    {
        Directory.CreateDirectory(CacheFolder);
        var words = new SpeechWordWrapper(CacheFolder);
        Assert.True(NmsJobManager.Instance.Initialize());
        return words;
    }

    private static void Stop(SpeechWordWrapper words)
    {
        // This runs in the reverse order of Start: the word wrapper is shut down before the job
        // manager singleton.
        words.Uninitialize();
        NmsJobManager.Instance.Uninitialize();
    }

    /// <summary>Downloads new words until the index holds one, and returns it.</summary>
    private static IWordItem WaitForWord(ISpeechWordSvc words, int index, bool includeBatchWords)
    {
        // The loop makes up to 50 tries, 200 ms apart, and each try that still finds no item at
        // index downloads again.
        for (int i = 0; i < 50 && words.RetrieveWordItem(index) == null; i++)
        {
            Thread.Sleep(200);
            words.RetrieveNewUserWords(Voc, "en-US", includeBatchWords);
        }
        // This is null if the index never filled within the tries.
        return words.RetrieveWordItem(index);
    }

    private static IWordItemList TwoWords()
    {
        IWordItemList list = new WordItemList();
        list.Add(new WordItem("Nuance", "new ants", WordState.eWS_Normal, "en-US"));
        list.Add(new WordItem("CABG", "cabbage", WordState.eWS_Normal, "en-US"));
        return list;
    }

    [Fact]
    public void AddedWordsAreListedAndARemovedOneComesBackDisabled()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            SignIn(server);
            SpeechWordWrapper words = Start();
            try
            {
                words.ProfileOptimizerServerAvailable = false;
                IWordItemList added = TwoWords();
                words.AddWordSet(added);
                // FullForm joins the written and spoken forms with two backslashes; the C# literal
                // escapes each one, giving CABG\\cabbage.
                Assert.Equal("CABG\\\\cabbage", WaitForWord(words, 1, true).FullForm);
                Assert.Equal(WordState.eWS_Normal, words.RetrieveWordItem(0).State);

                words.DeleteWord(added.Get(0));
                IWordItem removed = null;
                // Each try clears the local word list and active timestamps before downloading
                // again, then scans indices up to the first null for Nuance. The loop ends once
                // Nuance is found disabled, or after 50 tries.
                for (int i = 0; i < 50 && (removed == null || removed.State != WordState.eWS_Disabled); i++)
                {
                    Thread.Sleep(200);
                    words.ClearWordsList();
                    words.ClearActiveTimestamps();
                    words.RetrieveNewUserWords(Voc, "en-US", true);
                    for (int w = 0; words.RetrieveWordItem(w) != null; w++)
                        if (words.RetrieveWordItem(w).WrittenForm == "Nuance")
                            removed = words.RetrieveWordItem(w);
                }
                Assert.Equal(WordState.eWS_Disabled, removed.State);
            }
            finally
            {
                Stop(words);
            }
        }
    }

    [Fact]
    public void BatchWordsReachOtherWorkstationsOnceTheServerAppliesThem()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            SignIn(server);
            SpeechWordWrapper words = Start();
            try
            {
                words.ProfileOptimizerServerAvailable = false;
                words.AddWordSet(TwoWords());
                Assert.NotNull(WaitForWord(words, 1, true));

                // With the profile optimizer, the batch words are not downloaded but applied by
                // the server when the timestamp is saved.
                words.ProfileOptimizerServerAvailable = true;
                // With the timestamps cleared, a download including batch words must still return
                // none while the optimizer is on.
                words.ClearActiveTimestamps();
                Assert.Equal(0, words.RetrieveNewUserWords(Voc, "en-US", true).NumWords);
                words.SaveTimestamp(Voc);
                // Stop and Start give a new wrapper and a restarted job manager over the same
                // cache folder.
                Stop(words);
                words = Start();

                // Even without batch words, both words now come back from the server.
                Assert.Equal(2, words.RetrieveNewUserWords(Voc, "en-US", false).NumWords);
                Assert.True(words.DownloadTimestamps());
                words.ClearActiveTimestamps();
                Assert.True(words.TimestampExists(Voc));
                // Clearing profile timestamps for "ali" must leave this vocabulary's timestamp in
                // place.
                words.ClearProfileTimestamps("ali");
                Assert.True(words.TimestampExists(Voc));
            }
            finally
            {
                Stop(words);
            }
        }
    }

    [Fact]
    public void DownloadNeedsALanguage()
    {
        var words = new SpeechWordWrapper(CacheFolder);
        // An empty language string, not only null, must throw ArgumentNullException.
        Assert.Throws<ArgumentNullException>(() => words.RetrieveNewUserWords(Voc, "", false));
        // Uninitialize is called here without the job manager having been initialized.
        words.Uninitialize();
    }
}
