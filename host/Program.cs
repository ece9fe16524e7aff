/*
 * Example host: does the dictation program's part, which has no COM here. It creates the
 * library's COM-visible classes and calls them as the host would, one typed command per job.
 *
 *   NasHost.exe info
 *   NasHost.exe signin <server address> <user> <password> <licence type GUID>
 *   NasHost.exe settings <server address> <user> <password> <licence type GUID> <topic>
 *   NasHost.exe advisor <server address> <user> <password> <licence type GUID> <text>
 *   NasHost.exe stats <server address> <user> <password> <licence type GUID> <cache folder>
 *   NasHost.exe transfer <server address> <user> <password> <licence type GUID> <file> <download path> <log file>
 *   NasHost.exe words <server address> <user> <password> <licence type GUID> <cache folder>
 *   NasHost.exe autotexts <server address> <user> <password> <licence type GUID>
 *   NasHost.exe commandsets <server address> <user> <password> <licence type GUID> <folder>
 *
 * "--soap" before the command talks SOAP instead of REST; the server address is then the host
 * name alone, as the SOAP endpoints' ports come from the endpoint configuration.
 */
using System;
using System.IO;
using System.Linq;
using nasservices;
using nasservices.nmssvcmgr;

static class Program
{
    static SvcCommunicationType Transport = SvcCommunicationType.eSvcCommREST;

    static int Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "--soap")
        {
            Transport = SvcCommunicationType.eSvcCommSOAP;
            args = args.Skip(1).ToArray();
        }
        string command = args.Length > 0 ? args[0] : "info";
        switch (command)
        {
            case "info":
                Console.WriteLine("Loaded " + typeof(DgnUtilities).Assembly.FullName);
                return 0;
            case "signin":
                if (args.Length < 5)
                    break;
                IAuthenticationSvc auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                auth.CloseSession();
                return 0;
            case "settings":
                if (args.Length < 6)
                    break;
                auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                Settings((AuthenticationWrapper)auth, args[5]);
                auth.CloseSession();
                return 0;
            case "advisor":
                if (args.Length < 6)
                    break;
                auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                Advisor((AuthenticationWrapper)auth, args[5]);
                auth.CloseSession();
                return 0;
            case "stats":
                if (args.Length < 6)
                    break;
                auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                Statistics((AuthenticationWrapper)auth, args[5]);
                auth.CloseSession();
                return 0;
            case "transfer":
                if (args.Length < 8)
                    break;
                auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                Transfer((AuthenticationWrapper)auth, args[5], args[6], args[7]);
                auth.CloseSession();
                return 0;
            case "words":
                if (args.Length < 6)
                    break;
                auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                Words((AuthenticationWrapper)auth, args[5]);
                auth.CloseSession();
                return 0;
            case "autotexts":
            case "commandsets":
                if (args.Length < (command == "autotexts" ? 5 : 6))
                    break;
                auth = SignIn(args[1], args[2], args[3], args[4]);
                if (auth == null)
                    return 1;
                if (command == "autotexts")
                    AutoTexts();
                else
                    CommandSets((AuthenticationWrapper)auth, args[5]);
                auth.CloseSession();
                return 0;
        }
        Console.Error.WriteLine("usage: NasHost.exe [--soap] info | signin <address> <user> <password> <licence type>"
            + " | settings <address> <user> <password> <licence type> <topic>"
            + " | advisor <address> <user> <password> <licence type> <text>"
            + " | stats <address> <user> <password> <licence type> <cache folder>"
            + " | transfer <address> <user> <password> <licence type> <file> <download path> <log file>"
            + " | words <address> <user> <password> <licence type> <cache folder>"
            + " | autotexts <address> <user> <password> <licence type>"
            + " | commandsets <address> <user> <password> <licence type> <folder>");
        return 2;
    }

    /// <summary>
    /// Starts the service manager for the server and signs in over REST as the host does.
    /// </summary>
    static IAuthenticationSvc SignIn(string address, string user, string password, string licenseType)
    {
        INmsSvcMgr svcMgr = new NmsSvcMgrFactory().GetSvcMgr();
        svcMgr.Initialize(address, Transport);
        IAuthenticationSvc auth = svcMgr.authenticationSvc;
        ISessionInfo session = auth.OpenSession(address, "NasHost", user, password, licenseType, true, null, null, null);
        Console.WriteLine("Server version: " + auth.NASServerVersion);
        Console.WriteLine("Session: valid={0} status={1} user={2} organization={3}",
            session.Valid, session.Status, session.UserUID, session.OrganizationName);
        for (int i = 0; i < session.LicenseInfo.Count; i++)
            Console.WriteLine("Licence {0} {1} expires {2}", session.LicenseInfo.GetGuidString(i),
                session.LicenseInfo.GetLicenseTypeName(i), session.LicenseInfo.GetExpiration(i));
        if (!session.Valid)
        {
            Console.WriteLine("Sign-in refused: " + session.Status + " " + auth.LastError);
            return null;
        }
        return auth;
    }

    /// <summary>
    /// Uploads the file in chunks of the wrapper's block size, reads its size back, downloads it
    /// to another path and uploads a log file.
    /// </summary>
    static void Transfer(AuthenticationWrapper auth, string file, string downloadPath, string logFile)
    {
        ITransferSvc transfer = new TransferWrapper(auth, Transport);
        string xferGuid = Guid.NewGuid().ToString();
        byte[] data = File.ReadAllBytes(file);
        int chunks = 0;
        for (int offset = 0; offset < data.Length; offset += transfer.BlockSize, chunks++)
        {
            byte[] chunk = new byte[Math.Min(transfer.BlockSize, data.Length - offset)];
            Array.Copy(data, offset, chunk, 0, chunk.Length);
            transfer.UploadFileChunk(xferGuid, offset, chunk);
        }
        long size = transfer.GetFileSize(xferGuid);
        Console.WriteLine("Uploaded {0} bytes in {1} chunks as {2}; the server holds {3} bytes", data.Length, chunks, xferGuid, size);
        using (FileStream output = File.Create(downloadPath))
            for (int offset = 0; offset < size; offset += transfer.BlockSize)
            {
                byte[] chunk = transfer.DownloadFileChunk(xferGuid, offset, (int)Math.Min(transfer.BlockSize, size - offset));
                output.Write(chunk, 0, chunk.Length);
            }
        Console.WriteLine("Downloaded to {0}", downloadPath);
        Console.WriteLine("Log file uploaded: {0}", transfer.UploadLogFile(logFile, Path.GetFileName(logFile)));
    }

    /// <summary>
    /// Reads the user's topic and a site option, changes the topic, saves the settings and reads
    /// the topic back from the server.
    /// </summary>
    static void Settings(AuthenticationWrapper auth, string topic)
    {
        ISettingsSvc settings = new SettingsWrapper(auth, Transport);
        settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
        new NmsSvcMgrFactory().GetSvcMgr().SettingsSvc = (SettingsWrapper)settings;
        Console.WriteLine("Topic: {0}", settings.get_Option(DgnNASOptions.UserTopic));
        Console.WriteLine("Site option AllowNASLDAPSignOn: {0}", settings.get_Option(DgnNASOptions.AllowNASLDAPSignOn));
        settings.put_Option(DgnNASOptions.UserTopic, topic);
        settings.SaveSettings();
        settings = new SettingsWrapper(auth, Transport);
        settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
        Console.WriteLine("Topic read back from the server: {0}", settings.get_Option(DgnNASOptions.UserTopic));
    }

    /// <summary>
    /// Loads the user's settings and the organization's advisor settings, listens to the
    /// advisor's events and enables it, the server's service URL and token replacing the host's
    /// (the advisor writes its messages to the console in mock mode). Then runs it on the text,
    /// kicks off auto processing, prints what the advisor reports and disables it.
    /// </summary>
    static void Advisor(AuthenticationWrapper auth, string text)
    {
        var settings = new SettingsWrapper(auth, Transport);
        settings.Initialize(DgnEditionTypes.MedicalEnterprise, DgnLanguageOptions.English, DgnDialectOptions.USEnglish);
        settings.DownloadMedicalAdvisorSettings(true);
        new NmsSvcMgrFactory().GetSvcMgr().SettingsSvc = settings;
        var advisor = new MedicalAdvisor();
        advisor.CapdErrorEvent += error => Console.WriteLine("Advisor error: " + error);
        advisor.NumberOfAdviceChangedEvent += count => Console.WriteLine("Advice: " + count);
        int result = advisor.Initialize(auth.UserName, auth.SessionInfo.AccountGuidString, true, true,
            "https://localhost/advisor", "token", CapdLogLevel.Debug);
        Console.WriteLine("Advisor Initialize returned {0}", result);
        if (result != 0)
            return;
        Guid editControl = Guid.NewGuid();
        advisor.RunAdvisor(editControl, "NasHost.Note", text);
        advisor.KickOffAutoProcessing(editControl, "NasHost.Note");
        Console.WriteLine("Number of advice: {0}; auto processing: {1}, every {2} s", advisor.NumberOfAdvice(),
            advisor.IsAutoProcessingEnabled(), advisor.AutoProcessingFrequency());
        advisor.Uninitialize();
    }

    /// <summary>
    /// Fills an interval with two counters, submits it through the job manager and shows what the
    /// server holds once the job has gone out.
    /// </summary>
    static void Statistics(AuthenticationWrapper auth, string cacheFolder)
    {
        Directory.CreateDirectory(cacheFolder);
        var stats = new UsageStatsWrapper(auth, Transport);
        Console.WriteLine("Job manager started: {0}", stats.Initialize(cacheFolder));
        IStatisticsInterval interval = new StatisticsInterval();
        long now = DateTime.Now.ToFileTime();
        interval.Initialize(now - 600000000, now, 60, 120, 600);
        interval.SetBaseVocabularyName("General");
        interval.AddCommandCategoryCounter("Dictation", 2, false);
        interval.AddCommandCategoryCounter("Correction", 1, false);
        stats.Submit(interval);
        // The stand-in's usage list is read over REST; over SOAP the job manager's worker is given
        // two seconds to send the job.
        if (Transport == SvcCommunicationType.eSvcCommSOAP)
            System.Threading.Thread.Sleep(2000);
        string url = String.Format("https://{0}/NMS/Application/DragonMedical/UsageSvc/v1/Usage", nasservices.restwebsvcclients.RestComm.ServerAddress);
        for (int i = 0; i < 50 && Transport == SvcCommunicationType.eSvcCommREST; i++)
        {
            System.Threading.Thread.Sleep(200);
            using (var rs = nasservices.restwebsvcclients.RestComm.SendRequest(url))
            {
                string held = new StreamReader(rs.streamResponse).ReadToEnd();
                if (held != "[]")
                {
                    Console.WriteLine("The server holds: " + held);
                    break;
                }
            }
        }
        stats.Uninitialize();
        nasservices.nmsjobmanager.NmsJobManager.Instance.Uninitialize();
    }

    /// <summary>
    /// Adds two words through the job manager, lists them, removes one, lists again, then shares
    /// them: the server applies the batch words to the profile, and a second workstation
    /// downloads the words and the timestamps.
    /// </summary>
    static void Words(AuthenticationWrapper auth, string cacheFolder)
    {
        const string voc = "alice - General";
        Directory.CreateDirectory(cacheFolder);
        var settings = new SettingsWrapper(auth, Transport);
        new NmsSvcMgrFactory().GetSvcMgr().SettingsSvc = settings;
        var words = new SpeechWordWrapper(cacheFolder);
        Console.WriteLine("Job manager started: {0}", nasservices.nmsjobmanager.NmsJobManager.Instance.Initialize());
        // No profile optimizer: this workstation downloads the batch words itself.
        words.ProfileOptimizerServerAvailable = false;
        IWordItemList added = new WordItemList();
        added.Add(new WordItem("Nuance", "new ants", WordState.eWS_Normal, "en-US"));
        added.Add(new WordItem("CABG", "cabbage", WordState.eWS_Normal, "en-US"));
        words.AddWordSet(added);
        ListWords(words, voc, 2, false);
        // The removed word is handed over hidden: the REST client hides what it deletes, and the
        // SOAP client sends the state it is given.
        words.DeleteWord(new WordItem("Nuance", "new ants", WordState.eWS_Disabled, "en-US"));
        words.ClearWordsList();
        ListWords(words, voc, 1, false);
        words.ProfileOptimizerServerAvailable = true;
        words.RetrieveNewUserWords(voc, "en-US", true);
        words.SaveTimestamp(voc);
        Console.WriteLine("Shared: the server applied the batch words to the profile");
        words.Uninitialize();
        nasservices.nmsjobmanager.NmsJobManager.Instance.Uninitialize();
        var other = new SpeechWordWrapper(cacheFolder);
        Console.WriteLine("Second workstation: timestamps downloaded {0}, {1} has a timestamp: {2}",
            other.DownloadTimestamps(), voc, other.TimestampExists(voc));
        ListWords(other, "alice - Other workstation", 2, true);
        other.Uninitialize();
    }

    /// <summary>
    /// Downloads the new or changed words until the count has come, and prints them; the server
    /// keeps times to the second, so words changed in the second of the last download come again.
    /// </summary>
    static void ListWords(ISpeechWordSvc words, string voc, int count, bool profileWordsOnly)
    {
        for (int i = 0; i < 50 && words.RetrieveWordItem(count - 1) == null; i++)
        {
            System.Threading.Thread.Sleep(200);
            words.RetrieveNewUserWords(voc, "en-US", !profileWordsOnly);
        }
        int listed = 0;
        while (words.RetrieveWordItem(listed) != null)
            listed++;
        Console.WriteLine("{0}: {1} new or changed word(s)", voc, listed);
        for (int i = 0; i < listed; i++)
            Console.WriteLine("  {0} ({1})", words.RetrieveWordItem(i).FullForm, words.RetrieveWordItem(i).State);
    }

    /// <summary>
    /// Saves a plain-text and a rich-text auto-text, lists the user's auto-texts, fetches the
    /// bodies of the first, removes it and lists again.
    /// </summary>
    static void AutoTexts()
    {
        ISpeechAutoTextSvc autoTexts = new SpeechAutoTextWrapper();
        autoTexts.MultipleProfilesSupported = false;
        autoTexts.SaveAutoText(NewAutoText("normal chest", "The lungs are clear.", ""));
        autoTexts.SaveAutoText(NewAutoText("normal heart", "", @"{\rtf1 The heart is \b normal\b0 in size.\par}"));
        ListAutoTexts(autoTexts);
        nasservices.commandsupport.IMyCommandItem first = autoTexts.RetrieveNewAutoTextItem(0);
        autoTexts.RetrieveTextAndRichText(first);
        Console.WriteLine("'{0}' text: {1}", first.Command, first.Contents.Text);
        autoTexts.RemoveAutoText((int)first.Contents.Reserved2);
        Console.WriteLine("Removed '{0}'", first.Command);
        ListAutoTexts(autoTexts);
    }

    static MyAutoTextItem NewAutoText(string spokenForm, string text, string richText)
    {
        var item = new MyAutoTextItem("User", DateTime.MinValue, true, richText.Length == 0, "en-US", spokenForm, spokenForm, false, 0, false);
        item.Contents.Text = text;
        item.Contents.RichText = richText;
        return item;
    }

    static void ListAutoTexts(ISpeechAutoTextSvc autoTexts)
    {
        IRetrieveAutoTextResult result = autoTexts.RetrieveNewAutoText("en-US", null);
        Console.WriteLine("{0} auto-text(s):", result.NumAutoTexts);
        for (int i = 0; i < result.NumAutoTexts; i++)
        {
            nasservices.commandsupport.IMyCommandItem item = autoTexts.RetrieveNewAutoTextItem(i);
            Console.WriteLine("  {0} '{1}' plain text={2} removed={3}", item.Contents.Reserved2, item.Command, item.IsPlainText, item.Deleted);
        }
    }

    /// <summary>
    /// Lists the command sets the user may use, brings them into the folder through the command
    /// set manager (which downloads each body through the transfer service) and saves the
    /// timestamps; a second manager then finds nothing new.
    /// </summary>
    static void CommandSets(AuthenticationWrapper auth, string folder)
    {
        new NmsSvcMgrFactory().GetSvcMgr().SettingsSvc = new SettingsWrapper(auth, Transport);
        IDnsCommandSetMgr manager = new DnsCommandSetMgr();
        manager.LocalCommandSetFolderPath = folder;
        var sets = manager.GetCmdSetClient().GetCommandSetListForUser("en-US", 0, 100);
        Console.WriteLine("{0} command set(s):", sets.Count);
        foreach (SpeechCommandSet set in sets)
            Console.WriteLine("  {0} '{1}' {2} owned by {3} {4}", set.UID, set.Name, set.Locale, set.OwnerType, set.OwnerName);
        bool found;
        IDnsCommandSetList paths = manager.UpdateCommandSets("en-US", out found);
        Console.WriteLine("Update: new command sets {0}", found);
        for (int i = 0; i < paths.Count; i++)
            Console.WriteLine("  {0}: {1} bytes", paths.GetCommandSetPath(i), new FileInfo(paths.GetCommandSetPath(i)).Length);
        manager.SendTimestampsToNMS();
        IDnsCommandSetMgr again = new DnsCommandSetMgr();
        again.LocalCommandSetFolderPath = folder;
        again.UpdateCommandSets("en-US", out found);
        Console.WriteLine("Second update: new command sets {0}", found);
    }
}
