/*
 * Exposes over COM a sync object that downloads shared text-insertion items and commands from the
 * server page by page, through a SOAP or REST client chosen at call time. It keeps the downloaded
 * items in memory for callers to read back by index, and saves or removes items on request. A
 * per-user last-sync time is held either as one value or as a list keyed by profile name,
 * depending on MultipleProfilesSupported. That time is loaded from a server setting and written
 * back to it, decides which downloaded items are marked modified, and moves to the server's time
 * after a clean download. The code relies on an order: set the profile flags, call
 * DownloadTimestamp, run RetrieveNewAutoText, read items, then call SendTimestampToNMS or
 * RevertTimestamp, because a download changes only the in-memory time. The XML contents of
 * step-by-step and recorded commands are fetched and decoded into action and event lists on
 * demand.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Normenex.NAS.Objects;
using nasservices.nmssvcmgr;
using nasservices.commandsupport;
using System.Xml.Serialization;
using System.IO;
using nasservices.dragonlog;
using nasservices.REST;

namespace nasservices
{
    /// <summary>
    /// The SpeechAutoTextWrapper class gives access to NMS AutoText functionality through an AutoText client
    /// that talks to NMS over either SOAP or REST, depending on the configured service communication type.
    /// </summary>
    // COM exposures of this class has been augmented by moving the [ComVisible()] attribute here
    [System.Runtime.InteropServices.ComVisible(true)]
    // and by reinserting these as well so we can expose this library over COM
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("2906ED08-5CD0-42F5-8FA4-716F45A04837")]
    public class SpeechAutoTextWrapper : ISpeechAutoTextSvc
    {

            /// <summary>
            /// Setting key under which the single-profile timestamp is stored on the server. It is
            /// used whenever multi-profile support is off.
            /// </summary>
            public const string DragonCommandSharingTimeStampSetting = "DragonAutoTextTimeStamp";
            /// <summary>
            /// Setting key for the list of per-profile timestamps. Every timestamp read and write
            /// uses it instead of the single key while multi-profile support is switched on.
            /// </summary>
            public const string DragonAutoTextMultiProfileTimeStampSetting = "DragonAutoTextMultiProfileTimeStamp";

            /// <summary>
            /// Holds the text of the most recent failure. After a failed download it holds the
            /// client's LastError; after a failed removal it holds the full exception text. Each of
            /// those calls empties it first.
            /// </summary>
            private string _lastError = string.Empty;
            private bool _serviceExists = true;     // While using SOAP we pretty much have to assume the service exists.

            /// <summary>
            /// Items from the most recent download, read back by RetrieveNewAutoTextItem. It stays
            /// null until a page returns at least one item, and each new download clears it first,
            /// so indices refer only to the latest run.
            /// </summary>
            private nasservices.commandsupport.IMyCommandItemList _autoTexts = null;
            private Guid _productGUID = new Guid(NmsSvcMgr.Instance.GetProductGuidString());
            /// <summary>
            /// First number of the server's version string, captured once in Initialize and
            /// returned by NMSMajorVersion.
            /// </summary>
            private int _nNmsMajorVer;
            private int _debugLevel;

            /// <summary>
            /// Every timestamp method branches on this to choose between the single value and the
            /// per-profile list. It is false unless set through MultipleProfilesSupported.
            /// </summary>
            private bool _bMultiProfileSupported;

            /// <summary>
            /// The constructor runs Initialize, so creating the object throws when the service
            /// manager or its authentication service is missing.
            /// </summary>
            public SpeechAutoTextWrapper()
            {
                Initialize();
            }

            // This query is typically made just after instantiating the autotext sync object in an effort to determine whether or not to go forward with the
            // sync process.  
            public bool ServiceExists
            {
                // Starts true and turns false only when RetrieveNewAutoText fails outside its
                // per-item error handling.
                get { return _serviceExists; }
            }

            public int NMSMajorVersion
            {
                get { return _nNmsMajorVer; }
            }

            public string LastError
            {
                // Empty after a successful download or removal. It holds failure text only after
                // those calls have thrown.
                get { return _lastError; }
            }

            /// <summary>
            /// Checks that a service manager with an authentication service is present before
            /// anything else runs, and throws InvalidOperationException if not. It then caches the
            /// server's major version and resets the debug level and the downloaded item list, so
            /// calling it again discards items from an earlier download.
            /// </summary>
            public void Initialize()
            {
                if ((NmsSvcMgr.Instance == null) ||
                    (NmsSvcMgr.Instance.authenticationSvc == null))
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: Initialize - not authenticated"));
                    throw new InvalidOperationException();
                }

                _nNmsMajorVer = GetNmsMajorVersion();
                _debugLevel = 1;

                _autoTexts = null;

            }

            /// <summary>
            /// Takes the text before the first dot of the server version string and converts it.
            /// For example, "4.2.1" gives 4, and a string with no dot is converted whole.
            /// Convert.ToInt32 throws FormatException when that part is not a number. With no
            /// service manager the result is 0.
            /// </summary>
            static public int GetNmsMajorVersion()
            {
                Int32 result = 0;
                if (NmsSvcMgr.Instance != null)
                {
                    string[] versionSplit = NmsSvcMgr.Instance.ServerVersion.Split(new char[] { '.' });
                    result = Convert.ToInt32(versionSplit[0]);
                }
                return result;
            }

            public void Uninitialize()
            {
            }

            /// <summary>
            /// Returns null when the service manager reports no settings service. The timestamp
            /// download and upload methods then log and return without contacting the server.
            /// </summary>
            private ISettingsClient _getSettingsClient()
            {
                if (NmsSvcMgr.Instance.HasSettingsSvc())
                    return NmsSvcMgr.Instance.SettingsSvc.GetSettingsClient();
                return null;
            }

            /// <summary>
            /// Initialize sets this to 1. The setter stores any value without range checks.
            /// </summary>
            public int DebugLevel
            {
                get
                {
                    return _debugLevel;
                }
                set
                {
                    _debugLevel = value;
                }
            }

            // Because of version skew , a version of NMS that doesn't suppoort multuple profiels cannot deliver
            // the multiprofile timestamp element that a value of TRUE indicates that we should expect.  As a consequence,
            // any attempt to unmarshal that will result in an XML deserialization exception.   Setting MultipleProfilesSupported
            // based on NMS server version at startup allows server version skew to be accounted for by allow us to control 
            // whether or not rely on the single profile or multiple profile style timestamps.

            public bool MultipleProfilesSupported
            {
                // Write-only, and it must be set before DownloadTimestamp and RetrieveNewAutoText.
                // Every timestamp read, update, clear and upload branches on this flag and uses a
                // different setting key for each branch.
                set
                {
                    _bMultiProfileSupported = value;
                }
            }

            private bool _bMatchLocaleExactly = true;
            // Controls whether or not the locale specified by the client is to be considered a hard filter or just
            // a preference.   Value of true means hard filter, ensuring that the locale in the query is an exact match for
            // that on the server.   In some applications like the desktop autotext sync application, we query for a locale
            // like en_us, but rationalize the result set after the fact to include commands for all English locales.
            public bool MatchLocaleExactly
            {
                // When set to false, RetrieveNewAutoText cuts the language ID to its first two
                // characters and tells the server that the locale need not match exactly.
                set
                {
                    _bMatchLocaleExactly = value;
                }
            }

            /// <summary>
            /// Key used to find this profile's entry in the per-profile timestamp list. It defaults
            /// to empty, so if it is never set, the multi-profile methods read and write an entry
            /// keyed by the empty string. ClearTimestampForProfile ignores an empty name.
            /// </summary>
            private string _currentProfileName = String.Empty;

            public string CurrentProfileName
            {
                set
                {
                    _currentProfileName = value;
                }
            }

            /// <summary>
            /// Reads the service manager's communication type on every call and lazily creates one
            /// client per transport, reusing it afterwards. Switching type between calls therefore
            /// moves to the other cached client. Any other communication type returns null, and
            /// every caller in this class then throws.
            /// </summary>
            public IAutoTextClient _getAutoTextClient()
            {
                IAutoTextClient ac = null;
                switch (NmsSvcMgr.Instance.SvcCommType)
                {
                    case SvcCommunicationType.eSvcCommSOAP:
                        if (this.m_SoapClient == null)
                        {
                            this.m_SoapClient = new SoapAutoTextClient();
                        }
                        ac = this.m_SoapClient;
                        break;
                    case SvcCommunicationType.eSvcCommREST:
                        if (this.m_RestClient == null)
                        {
                            this.m_RestClient = new RestAutoTextClient();
                        }
                        ac = this.m_RestClient;
                        break;
                }
                return ac;
            }

            // Retrieves autotexts and commands in blocks of up to the client's search block page size.  When a block comes back
            // full, the starting row is advanced and another block is requested, until fewer rows are returned than requested.
            // The sLanguageID parameter determines the locale of the autotexts to return; it must be set.
            public IRetrieveAutoTextResult RetrieveNewAutoText(string sLanguageID, string sAbortEventName)
            {
                // Rejects a null or empty language ID before any server work. This exception is
                // thrown outside the method's own handler, so it does not change LastError or
                // ServiceExists.
                if (String.IsNullOrEmpty(sLanguageID))
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: RetrieveNewAutoText() - language ID is not set"));
                    throw new ArgumentNullException();
                }

                IAutoTextClient ac = _getAutoTextClient();
                if (ac == null)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: RetrieveNewAutoText() - cannot get SpeechAutoTextClient"));
                    throw new ArgumentNullException();
                }

                RetrieveAutoTextResult res = null;
                // Cleared so that LastError reflects only this run. It is filled again only if the
                // outer handler catches a failure.
                _lastError = string.Empty;
                try
                {

                    // Reads the last-sync time from memory, not from the server, so
                    // DownloadTimestamp has to run first for it to match the server. The value is
                    // also kept in a field so RevertTimestamp can restore it after this run.
                    DateTime downLoadStartTimestamp = GetTimestamp();
                    m_downLoadStartTimestamp = downLoadStartTimestamp;

                    GenericAutoTextSearchBlock sb = new GenericAutoTextSearchBlock();
                    // The sLanguageID will arrive here complete with its country identification at the end.  Substring() is used
                    // to limit the argument to 2 characters (since we want to query the server to return us all English locales)
                    // when the locale is not to be matched exactly.
                    if (!_bMatchLocaleExactly)
                    {
                        // Example: "en_US" becomes "en". A language ID shorter than two characters
                        // makes Substring throw, and the outer handler catches that failure.
                        sLanguageID = sLanguageID.Substring(0, 2);
                    }
                    sb.Locale = sLanguageID;
                    sb.LocaleExactMatch = _bMatchLocaleExactly;
                    // Deleted items are requested too, so removals reach the caller. The query
                    // always starts from the client's minimum touched-since value, so every
                    // matching item comes back; the stored timestamp only decides which items
                    // count as modified below.
                    sb.IncludeDeleted = true;
                    sb.TouchedSince = ac.MinTouchedSince;
                    GenericPagingData pd = new GenericPagingData();
                    // Paging starts at row 0 and asks for one page of the client's page size. With
                    // a size of 100, the first request covers rows 0 to 99.
                    pd.StartingRow = 0;
                    pd.NumberRows = ac.SearchBlockPageSize;

                    // These counters feed only the summary log and the result's item count.
                    // nErrors also decides whether the run succeeded and whether the timestamp
                    // advances.
                    int autoTextsProcessed = 0;
                    int totalDeletionsDownloaded = 0;
                    int totalUpdatesDownloaded = 0;
                    int totalNonModifiedAutoTexts = 0;
                    int totalModifiedAutoTexts = 0;
                    bool blockQueryRecommended = false;
                    int searchBlock = 1;
                    // Starts as the local last-sync time and is replaced by the server's own time
                    // from the first page. Later syncs therefore compare against the server's
                    // clock rather than this machine's.
                    DateTime serverTimestamp = downLoadStartTimestamp;
                    int nErrors = 0;

                    if (TimestampExists())
                    {
                        DragonLog.Log(String.Format("[Command Sharing] DownloadSharedAutoTexts - Retrieving updates to shared autotext commands since {0}. Locale: '{1}",
                            downLoadStartTimestamp.ToString(), sLanguageID));
                    }
                    else
                    {
                        DragonLog.Log(String.Format("[Command Sharing] DownloadSharedAutoTexts - Performing resync of shared autotext commands. Locale: '{0}'",
                            sLanguageID));
                    }

                    // Items from a previous run are discarded before the loop starts. An abort
                    // therefore leaves only items from this run in the list.
                    if (_autoTexts != null)
                    {
                        _autoTexts.Clear();
                    }

                    // Process 1 or more blocks of potentially updated autotexts
                    do
                    {
                        // The abort event is checked before each page and before each item. An
                        // abort returns null, because the result is built only after the loop, and
                        // the timestamp is left unchanged.
                        if (Abort(sAbortEventName))
                        {
                            return res;
                        }
                        DragonLog.Log(String.Format("[Command Sharing] Calling NMS SelectSpeechAutoTextsUIUser().  SearchBlock: {0} | Starting Row: {1} | Number of Rows: {2} (Locale: '{3}')", searchBlock, pd.StartingRow, pd.NumberRows, sLanguageID));
                        // One server round trip per page. A null result ends the loop, keeping the
                        // counts gathered so far.
                        ISelectAutoTextsResult results = ac.SelectAutoTexts(sb, pd);
                        if (results != null)
                        {
                            blockQueryRecommended = false;
                            if (results.NumAutoTexts > 0)
                            {
                                // A new list is created only when none exists or it is empty, so
                                // items added from earlier pages of this run are kept.
                                if (_autoTexts == null || _autoTexts.Count == 0)
                                {
                                    _autoTexts = new MyCommandItemList();
                                }
                                // Process each autotext in the current block one at a time
                                DragonLog.Log(String.Format("[Command Sharing] -- Current search block returned {0} autoTexts", results.NumAutoTexts));
                                for (int iCurrAutoText = 0; iCurrAutoText < results.NumAutoTexts; iCurrAutoText++)
                                {
                                    if (Abort(sAbortEventName))
                                    {
                                        return res;
                                    }
                                    string sCurrAutoTextName = "";
                                    try
                                    {
                                        bool bIsAutoTextModified = false, bIsPlainText = false;
                                        // Every accessor in this loop is passed true, and the
                                        // command loop below passes false. The flag therefore
                                        // selects which section of the page the index refers to.
                                        DateTime autoTextTimestamp = results.GetAutoTextLastModifiedTime(iCurrAutoText, true);
                                        bool bIsAutoTextDeleted = results.GetAutoTextDeletedFlag(iCurrAutoText, true);
                                        sCurrAutoTextName = results.GetAutoTextName(iCurrAutoText, true);
                                        // On the initial download of autotexts, all will be processed (since TouchedSince
                                        // will equal EPOCH).   On subsequent downloads, all autotexts with a timestamp later than
                                        // our stored TouchedSince will be processed (a modified autotext).
                                        if ((downLoadStartTimestamp == ac.MinTouchedSince) ||
                                            (DateTime.Compare(autoTextTimestamp, downLoadStartTimestamp) > 0))
                                        {
                                            bIsAutoTextModified = true;
                                            if (!bIsAutoTextDeleted)
                                            {
                                                // this is somewhat expensive computationwise to compute in subsequent terms that return
                                                // early if the autotext has been deleted, so call it only in other cases
                                                bIsPlainText = results.GetPlainTextFlag(iCurrAutoText, true);
                                            }
                                        }
                                        // The item is added whether or not it changed, and it
                                        // carries the modified and plain-text flags for the caller
                                        // to act on. The plain-text flag stays false for
                                        // unmodified and deleted items, because it is only queried
                                        // otherwise.
                                        IMyCommandItem item = results.GenerateMyAutoTextItem(iCurrAutoText,
                                                               bIsAutoTextModified, bIsPlainText,
                                                               sLanguageID,
                                                               true
                                        );
                                        _autoTexts.Add(item);

                                        // Each item lands in exactly one of deletions, modified or
                                        // unmodified. A deletion newer than the stored time is
                                        // also counted in the separate "new" deletion figure.
                                        if (bIsAutoTextDeleted)
                                        {
                                            totalDeletionsDownloaded++;
                                            if (bIsAutoTextModified)
                                            {  // calls within this method are more computationally expensive...should differentiate
                                                // and count new dictionary entries in the future....but for now this is close to an accurate
                                                // number since services won't let this have multiple profiles.
                                                totalUpdatesDownloaded++;
                                            }
                                        }
                                        else if (bIsAutoTextModified)
                                        {
                                            totalModifiedAutoTexts++;
                                        }
                                        else
                                        {
                                            totalNonModifiedAutoTexts++;
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // A failing item is skipped rather than ending the
                                        // download. The first four errors are logged with full
                                        // exception details and later ones with only the name. Any
                                        // error makes the result unsuccessful and stops the
                                        // timestamp from advancing, so the next sync marks the
                                        // same items as modified again.
                                        nErrors += 1;
                                        // throttle the details since at this point we loop back to top of outer loop
                                        if (nErrors < 5)
                                        {
                                            DragonLog.Log(String.Format("[Command Sharing] Error while retrieving autoText '{0}'. Corresponding command will not be available. Details: {1}", sCurrAutoTextName, e.ToString()));
                                        }
                                        else
                                        {
                                            DragonLog.Log(String.Format("[Command Sharing] Error while retrieving autoText '{0}'. Corresponding command will not be available.", sCurrAutoTextName));
                                        }
                                        // continue processing the rest of the autotext is leans heavily on our maintaining the defensive posture
                                        // we have in place to ensure we are not breaking contributions from other items we are processing at the same time.
                                    }
                                }

                                if (results.NumAutoTexts > 0)
                                {
                                    DragonLog.Log(String.Format("[Command Sharing] Processing of search block completed.  {0} commands processed.", results.NumAutoTexts));
                                }

                                // Only the first page's server time is kept. Items changed on the
                                // server while later pages download are then newer than the saved
                                // time, and the next sync reports them as modified.
                                if (searchBlock == 1)
                                {  // For the first results from the server we keep track of its notion of the timestamp to use when
                                    // recording our last refresh time
                                    serverTimestamp = results.ServerTime;
                                }

                                // The whole page count is added, so failed items are included in
                                // the processed total.
                                autoTextsProcessed += results.NumAutoTexts;
                                // check to see if we need to run another search block
                                if (results.NumAutoTexts == ac.SearchBlockPageSize)
                                {  // There are more records to retrieve, continue querying for autoTexts until that's no longer true
                                    blockQueryRecommended = true;
                                    pd.StartingRow += ac.SearchBlockPageSize;
                                    searchBlock++;
                                    DragonLog.Log(String.Format("[Command Sharing] -- Current search block returned a full block size of {0} autoTexts.  Incrementing starting row to {1} to check for more autoTexts.  Search block is now: {2}", pd.NumberRows, pd.StartingRow, searchBlock));
                                }
                            }
                            else
                            {
                                DragonLog.Log(String.Format("[Command Sharing] -- No autoTexts returned in current search block"));
                            }

                            // The command section of the same page is handled the same way, with
                            // false passed to its accessors. The loop goes on while either section
                            // returned a full page.
                            if (results.NumOfCommands > 0)
                            {
                                if (_autoTexts == null || _autoTexts.Count == 0)
                                {
                                    _autoTexts = new MyCommandItemList();
                                }
                                // process each command in the current block one at a time
                                DragonLog.Log(String.Format("[Command Sharing] -- Current search block returned {0} for commands", results.NumOfCommands));
                                for (int iCurrCommand = 0; iCurrCommand < results.NumOfCommands; iCurrCommand++)
                                {
                                    if (Abort(sAbortEventName))
                                    {
                                        return res;
                                    }

                                    string sCurrentCommandName = "";
                                    try
                                    {
                                        bool bIsAutoTextModified = false, bIsPlainText = false;
                                        DateTime autoTextTimestamp = results.GetAutoTextLastModifiedTime(iCurrCommand, false);
                                        bool bIsAutoTextDeleted = results.GetAutoTextDeletedFlag(iCurrCommand, false);
                                        sCurrentCommandName = results.GetAutoTextName(iCurrCommand, false);
                                        // On the initial download of autotexts, all will be processed (since TouchedSince
                                        // will equal EPOCH).   On subsequent downloads, all autotexts with a timestamp later than
                                        // our stored TouchedSince will be processed (a modified autotext).
                                        if ((downLoadStartTimestamp == ac.MinTouchedSince) ||
                                            (DateTime.Compare(autoTextTimestamp, downLoadStartTimestamp) > 0))
                                        {
                                            bIsAutoTextModified = true;
                                            if (!bIsAutoTextDeleted)
                                            {
                                                // this is somewhat expensive computationwise to compute in subsequent terms that return
                                                // early if the autotext has been deleted, so call it only in other cases
                                                bIsPlainText = results.GetPlainTextFlag(iCurrCommand, false);
                                            }
                                        }

                                        IMyCommandItem item = results.GenerateMyAutoTextItem(iCurrCommand,
                                            bIsAutoTextModified, bIsPlainText,
                                            sLanguageID,
                                            false);

                                        _autoTexts.Add(item);

                                        if (bIsAutoTextDeleted)
                                        {
                                            totalDeletionsDownloaded++;
                                            if (bIsAutoTextModified)
                                            {  // calls within this method are more computationally expensive...should differentiate
                                                // and count new dictionary entries in the future....but for now this is close to an accurate
                                                // number since services won't let this have multiple profiles.
                                                totalUpdatesDownloaded++;
                                            }
                                        }
                                        else if (bIsAutoTextModified)
                                        {
                                            totalModifiedAutoTexts++;
                                        }
                                        else
                                        {
                                            totalNonModifiedAutoTexts++;
                                        }

                                    }
                                    catch (Exception e)
                                    {
                                        nErrors += 1;
                                        // throttle the details since at this point we loop back to top of outer loop
                                        if (nErrors < 5)
                                        {
                                            DragonLog.Log(String.Format("[Command Sharing] Error while retrieving commands '{0}'. Corresponding command will not be available. Details: {1}", sCurrentCommandName, e.ToString()));
                                        }
                                        else
                                        {
                                            DragonLog.Log(String.Format("[Command Sharing] Error while retrieving commands '{0}'. Corresponding command will not be available.", sCurrentCommandName));
                                        }
                                        // continue processing the rest of the autotext is leans heavily on our maintaining the defensive posture
                                        // we have in place to ensure we are not breaking contributions from other items we are processing at the same time.
                                    }
                                }

                                if (results.NumOfCommands > 0)
                                {
                                    DragonLog.Log(String.Format("[Command Sharing] Processing of search block completed.  {0} commands processed.", results.NumOfCommands));
                                }

                                // Both sections read the same page's ServerTime, so the value is
                                // set from the first page whichever section has entries.
                                if (searchBlock == 1)
                                {  // For the first results from the server we keep track of its notion of the timestamp to use when
                                    // recording our last refresh time
                                    serverTimestamp = results.ServerTime;
                                }

                                autoTextsProcessed += results.NumOfCommands;
                                // check to see if we need to run another search block
                                if (results.NumOfCommands == ac.SearchBlockPageSize && !blockQueryRecommended)
                                {  // There are more records to retrieve, continue querying for autoTexts until that's no longer true
                                    blockQueryRecommended = true;
                                    pd.StartingRow += ac.SearchBlockPageSize;
                                    searchBlock++;
                                    DragonLog.Log(String.Format("[Command Sharing] -- Current search block returned a full block size of {0} autoTexts.  Incrementing starting row to {1} to check for more autoTexts.  Search block is now: {2}", pd.NumberRows, pd.StartingRow, searchBlock));
                                }
                                else if (!blockQueryRecommended)
                                {
                                    blockQueryRecommended = false;
                                    break;
                                }
                            }
                            else
                            {
                                DragonLog.Log(String.Format("[Command Sharing] -- No (non-autoText) commands returned in current search block"));
                                if (!blockQueryRecommended)
                                {
                                    blockQueryRecommended = false;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A null page result ends paging. Items gathered so far are kept, and
                            // the run can still count as successful if no item failed.
                            DragonLog.Log(String.Format("[Command Sharing] Warning: result received from NMS is NULL"));
                            blockQueryRecommended = false;
                            break;
                        }
                    } while (blockQueryRecommended);

                    DragonLog.Log(String.Format("[Command Sharing] Download completed.  Total autoText items downloaded: {0} (New/Modified: {1}, NonModified: {2}, Deletions: {3} (new: {4}))", autoTextsProcessed, totalModifiedAutoTexts, totalNonModifiedAutoTexts, totalDeletionsDownloaded, totalUpdatesDownloaded));
                    // The run succeeds only when no item failed. The count includes every item
                    // seen, failed ones too, and the server time is passed on to the caller.
                    res = new RetrieveAutoTextResult(
                        (nErrors == 0),  // succeeded
                        autoTextsProcessed,  // how many were downloaded, inclusive of modifications and non-modifications (and deletions)
                        serverTimestamp  // the timestamp according to the NMS server (in case the eventual client is differnt from the Server)
                    );
                    // Only a clean run moves the in-memory timestamp. Nothing is written to the
                    // server here, so SendTimestampToNMS has to follow for the new value to
                    // persist.
                    if (nErrors == 0)
                    {   // Set client side cumulative sync time to server time stamp
                        UpdateTimestamp(serverTimestamp);
                    }
                }
                catch (Exception)
                {
                    // Any failure outside the per-item handlers, including a failing page request,
                    // lands here. The client's error text is copied, the service is marked
                    // unavailable for later ServiceExists checks, and the exception is rethrown to
                    // the caller.
                    _lastError = ac.LastError;
                    _serviceExists = false;
                    throw;
                }
                return res;
            }

            /// <summary>
            /// Polls a named event without waiting and returns true only when an event with that
            /// name exists and is signalled. A null or empty name means no abort. OpenExisting
            /// failures, such as no event by that name, are logged and treated as no abort.
            /// </summary>
            private bool Abort(string sAbortEventName)
            {
                bool retval = false;
                try
                {
                    if (sAbortEventName != null && sAbortEventName.Length > 0)
                    {
                        using (EventWaitHandle abortEvent = EventWaitHandle.OpenExisting(sAbortEventName))
                        // A timeout of zero tests the event's state and returns at once, so the
                        // download is never blocked here.
                        if (abortEvent.WaitOne(0))
                        {
                            retval = true;
                            // The exit message is logged once per object. The flag is never set
                            // back, so later aborts on the same object are silent.
                            if (_bAllowAbortLogMessage)
                            {
                                // avoid repeated messages while in process of exiting
                                _bAllowAbortLogMessage = false;
                                StackTrace st = new StackTrace(true);
                                StackFrame sf = st.GetFrame(st.FrameCount - 1);
                                DragonLog.Log(String.Format("[BG Command Sharing] Order to exit command sharing detected on line {0} of '{1}'",
                                    sf.GetFileLineNumber(), sf.GetFileName()));
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    DragonLog.Log(String.Format("Abort - Error: Exception occurred: {0}", e.ToString()));
                }
                return retval;
            }

            /// <summary>
            /// Shared by every abort check on this object, across downloads.
            /// </summary>
            private bool _bAllowAbortLogMessage = true;

            /// <summary>
            /// Returns null for an index outside 0 to Count minus 1, or when no download has
            /// produced items yet. Reading past the end therefore yields null rather than an
            /// exception.
            /// </summary>
            public IMyCommandItem RetrieveNewAutoTextItem(int index)
            {
                IMyCommandItem res = null;
                if (_autoTexts != null)
                {
                    if (index >= 0 && index < _autoTexts.Count)
                    {
                        res = _autoTexts.Get(index);
                    }
                }

                return res;
            }

            // This interface is semantically simpler in that we know it will only be called once for each distinct autotext (uniqueID).
            public void SaveAutoText(IMyCommandItem item)
            {
                // No error text is recorded here. A failing save propagates straight from the
                // client to the caller.
                IAutoTextClient ac = _getAutoTextClient();
                if (ac == null)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: SaveAutoText() - cannot get IAutoTextClient"));
                    throw new ArgumentNullException();
                }

                ac.SaveAutoText(item);
                // Set only after the client save returns, so a failed save leaves the item's owner
                // type as it was.
                item.OwningObjectType = "User";
            }

            /// <summary>
            /// Clears LastError first. On any failure, including a missing client, it stores the
            /// full exception text there and rethrows, so callers can read the detail after
            /// catching.
            /// </summary>
            public void RemoveAutoText(int uniqueId)
            {
                try
                {
                    _lastError = string.Empty;
                    IAutoTextClient ac = _getAutoTextClient();
                    if (ac == null)
                    {
                        DragonLog.Log(String.Format("[Command Sharing] Error: RemoveAutoText() - cannot get IAutoTextClient"));
                        throw new InvalidOperationException();
                    }

                    ac.RemoveAutoText(uniqueId);
                }
                catch (Exception e)
                {
                    _lastError = e.ToString();
                    throw;
                }
            }

            /// <summary>
            /// Follows the same pattern as RemoveAutoText, but passes the ID to the client's
            /// known-command removal.
            /// </summary>
            public void RemoveKnownCommand(int ID)
            {
                try
                {
                    _lastError = string.Empty;
                    IAutoTextClient ac = _getAutoTextClient();
                    if (ac == null)
                    {
                        DragonLog.Log(String.Format("[Command Sharing] Error: RemoveKnownCommand() - cannot get IAutoTextClient"));
                        throw new InvalidOperationException();
                    }
                    ac.RemoveKnownCommand(ID);

                }
                catch (Exception e)
                {
                    _lastError = e.ToString();
                    throw;
                }
            }

            // Timestamp query and manipulation routines
            private DragonAutoTextTimeStamp m_dragonCommandSharingTimestamp;
            /// <summary>
            /// Only one of these two fields is used at a time, chosen by MultipleProfilesSupported.
            /// Each stays null until DownloadTimestamp fills it or the first update creates it.
            /// </summary>
            private DragonAutoTextMultiProfileTimeStamp m_dragonAutoTextMultiProfileTimestamp;

            /// <summary>
            /// Reports whether a usable last-sync time is held in memory for the current mode and
            /// profile. RetrieveNewAutoText uses it only to pick its log message.
            /// </summary>
            public bool TimestampExists()
            {
                if (_bMultiProfileSupported)
                    return TimestampExistsMultiProfile(_currentProfileName);
                else
                    return TimestampExistsSingleProfile();
            }

            /// <summary>
            /// False when nothing has been downloaded or created, or when the value is
            /// DateTime.MinValue, which is what a cleared single timestamp holds.
            /// </summary>
            private bool TimestampExistsSingleProfile()
            {
                if (m_dragonCommandSharingTimestamp == null)
                    return false;
                DateTime temp = m_dragonCommandSharingTimestamp.AutoTextTimestamp;
                if (m_dragonCommandSharingTimestamp.AutoTextTimestamp == DateTime.MinValue)
                    return false;
                return true;
            }
            /// <summary>
            /// True only when the profile has an entry whose time is not DateTime.MinValue. A
            /// missing list or entry gives index -1 and so false.
            /// </summary>
            private bool TimestampExistsMultiProfile(String profileName)
            {
                int profileIndex = this.GetProfileTimestampIndex(profileName);
                if (profileIndex >= 0 && m_dragonAutoTextMultiProfileTimestamp.Entries[profileIndex].AutoTextTimestamp != DateTime.MinValue)
                    return true;
                return false;
            }
            /// <summary>
            /// Loads the stored timestamp for the current mode from the user's server setting into
            /// memory. When no setting exists, the in-memory value from before is kept. Every
            /// exception is logged and swallowed, so a failure leaves the next download comparing
            /// against whatever was already held.
            /// </summary>
            public void DownloadTimestamp()
            {
                try
                {
                    ISettingsClient sc = _getSettingsClient();
                    if (sc == null)
                    {
                        DragonLog.Log(String.Format("[Command Sharing] Error: DownloadTimestamp - 'Settings' object is NULL.  Unable to get Command Sharing Timestamp info"));
                        return;
                    }

                    if (_bMultiProfileSupported)
                    {
                        SettingResult res = sc.GetMySetting(DragonAutoTextMultiProfileTimeStampSetting);
                        if (res != null && res.Value != null)
                        {
                            // The stored bytes are turned back into the per-profile list by a
                            // helper. The entries are only logged here; the current profile's
                            // entry is looked up by name later.
                            m_dragonAutoTextMultiProfileTimestamp = DgnUtilities.createObjectFromBytes<DragonAutoTextMultiProfileTimeStamp>(res.Value);

                            if (m_dragonAutoTextMultiProfileTimestamp != null && m_dragonAutoTextMultiProfileTimestamp.Entries != null)
                            {
                                foreach (DragonAutoTextMultiProfileTimeStampEntry entry in m_dragonAutoTextMultiProfileTimestamp.Entries)
                                {
                                    DragonLog.Log(String.Format("[Command Sharing] Downloaded entry for '{0}' with timestamp: {1} from NMS", entry.Key, entry.AutoTextTimestamp));
                                }
                            }
                            else
                            {
                                DragonLog.Log(String.Format("[Command Sharing] DownloadTimestamps - No timestamps entries currently stored on NMS"));
                            }
                        }
                        else
                        {
                            DragonLog.Log(String.Format("[Command Sharing] DownloadTimestamps - No timestamps data currently stored on NMS"));
                        }
                    }
                    else
                    {
                        SettingResult res = sc.GetMySetting(DragonCommandSharingTimeStampSetting);
                        if (res != null && res.Value != null)
                        {
                            // If the conversion yields null, the method logs and returns before
                            // writing the success message.
                            m_dragonCommandSharingTimestamp = DgnUtilities.createObjectFromBytes<DragonAutoTextTimeStamp>(res.Value);
                            if (m_dragonCommandSharingTimestamp != null)
                            {
                                DateTime temp = m_dragonCommandSharingTimestamp.AutoTextTimestamp;
                            }
                            else
                            {
                                DragonLog.Log(String.Format("[Command Sharing] DownloadTimestamp - No timestamps entries downloaded from NMS"));
                                return;
                            }
                            DragonLog.Log(String.Format("[Command Sharing] Downloaded timestamp '{0}' from NMS", m_dragonCommandSharingTimestamp.AutoTextTimestamp.ToString()));
                        }
                        else
                        {
                            DragonLog.Log(String.Format("[Command Sharing] DownloadTimestamp - No timestamp data currently stored on NMS"));
                        }
                    }
                }
                catch (Exception e)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: DownloadTimestamp - Caught exception: {0}", e.ToString()));
                }
            }

            /// <summary>
            /// Removes the named profile's entry from the in-memory list by rebuilding the array
            /// without that index. For example, entries for A, B and C with B removed leave A and
            /// C. It does nothing in single-profile mode, for a null or empty name, or when no
            /// entry matches, and it does not write to the server itself.
            /// </summary>
            public void ClearTimestampForProfile(string profileName)
            {
                if (!_bMultiProfileSupported || profileName == null || profileName.Length == 0) return;

                int indexToRemove = this.GetProfileTimestampIndex(profileName);

                if (indexToRemove >= 0)
                {
                    m_dragonAutoTextMultiProfileTimestamp.Entries =
                        m_dragonAutoTextMultiProfileTimestamp.Entries.
                            Where((source, index) => index != indexToRemove).
                            ToArray();
                }
            }

            /// <summary>
            /// Resets the stored time for the current mode and uploads the result straight away. In
            /// single-profile mode the existing value becomes DateTime.MinValue, or a new object is
            /// created when none exists. In multi-profile mode the current profile's entry is
            /// removed, so GetTimestamp returns DateTime.MinValue for the next download.
            /// </summary>
            public void ClearTimestamp()
            {
                if (_bMultiProfileSupported)
                    this.ClearTimestampForProfile(_currentProfileName);
                else
                {
                    if (m_dragonCommandSharingTimestamp != null)
                        m_dragonCommandSharingTimestamp.AutoTextTimestamp = DateTime.MinValue;
                    else
                        m_dragonCommandSharingTimestamp = new DragonAutoTextTimeStamp();
                }
                DragonLog.Log(String.Format("[Command Sharing] Clearing timestamp on NMS"));
                SendTimestampToNMS();
            }

            /// <summary>
            /// Serializes the in-memory timestamp for the current mode and writes it to the
            /// matching user setting; a null object is sent as null bytes. Exceptions, including a
            /// failing settings call, are logged and not rethrown, so the caller gets no sign that
            /// an upload failed.
            /// </summary>
            public void SendTimestampToNMS()
            {
                byte[] serializedBytes = null;
                try
                {
                    ISettingsClient sc = _getSettingsClient();
                    if (sc == null)
                    {
                        DragonLog.Log(String.Format("[Command Sharing] Error: SendTimestampToNMS - 'Settings' object is NULL.  Unable to send timestamps to NMS"));
                        return;
                    }

                    if (_bMultiProfileSupported)
                    {

                        if (m_dragonAutoTextMultiProfileTimestamp != null)
                        {
                            serializedBytes = DgnUtilities.serializeObjectToBytes(m_dragonAutoTextMultiProfileTimestamp);
                        }
                        // The write happens before the log lines, so the log shows what was sent
                        // even when the list or its entries are null.
                        sc.SetMySetting(DragonAutoTextMultiProfileTimeStampSetting, serializedBytes);
                        if (m_dragonAutoTextMultiProfileTimestamp == null || m_dragonAutoTextMultiProfileTimestamp.Entries == null)
                        {
                            DragonLog.Log(String.Format("[Command Sharing] Sending null timestamps to NMS"));
                        }
                        else
                        {
                            foreach (DragonAutoTextMultiProfileTimeStampEntry entry in m_dragonAutoTextMultiProfileTimestamp.Entries)
                            {
                                DragonLog.Log(String.Format("[Command Sharing] Sending entry for '{0}' with timestamp: {1} to NMS", entry.Key, entry.AutoTextTimestamp));
                            }
                        }

                    }
                    else
                    {
                        if (m_dragonCommandSharingTimestamp != null)
                        {
                            serializedBytes = DgnUtilities.serializeObjectToBytes(m_dragonCommandSharingTimestamp);
                        }
                        sc.SetMySetting(DragonCommandSharingTimeStampSetting, serializedBytes);
                        if (m_dragonCommandSharingTimestamp != null)
                        {
                            DateTime temp = m_dragonCommandSharingTimestamp.AutoTextTimestamp;
                        }
                        else
                        {
                            DragonLog.Log(String.Format("[Command Sharing] Sent null timestamp to NMS"));
                            return;
                        }
                        DragonLog.Log(String.Format("[Command Sharing] Sent timestamp '{0}' to NMS", m_dragonCommandSharingTimestamp.AutoTextTimestamp.ToString()));
                    }
                }
                catch (Exception e)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: SendTimestamp - Caught exception: {0}", e.ToString()));
                }
            }

            /// <summary>
            /// Changes only the in-memory value. bReverting changes nothing but the wording of the
            /// log line.
            /// </summary>
            private void UpdateTimestamp(DateTime newTimestamp, bool bReverting = false)
            {
                if (_bMultiProfileSupported)
                    this.UpdateTimestampMultiProfile(newTimestamp, bReverting);
                else
                    this.UpdateTimestampSingleProfile(newTimestamp, bReverting);
            }

            /// <summary>
            /// Sets the current profile's time in the list, creating the list or appending an entry
            /// as needed. Example: with entries for A and B and current profile C, the result is a
            /// three-entry array A, B, C. With current profile B, B's time is overwritten in place.
            /// </summary>
            private void UpdateTimestampMultiProfile(DateTime newTimestamp, bool bReverting)
            {
                if (m_dragonAutoTextMultiProfileTimestamp == null)
                {
                    m_dragonAutoTextMultiProfileTimestamp = new DragonAutoTextMultiProfileTimeStamp();
                }

                string newTimestampString = newTimestamp.ToString();
                if (m_dragonAutoTextMultiProfileTimestamp.Entries == null)
                {
                    DragonAutoTextMultiProfileTimeStampEntry newEntry = new DragonAutoTextMultiProfileTimeStampEntry();
                    newEntry.Key = _currentProfileName;
                    newEntry.AutoTextTimestamp = newTimestamp;

                    m_dragonAutoTextMultiProfileTimestamp.Entries = new DragonAutoTextMultiProfileTimeStampEntry[1] { newEntry };
                    DragonLog.Log(String.Format("[Command Sharing] Added new timestamp '{0}'.", newTimestampString));
                }
                else
                {
                    int currentIndex = this.GetProfileTimestampIndex(_currentProfileName);
                    if (currentIndex < 0)
                    {
                        DragonAutoTextMultiProfileTimeStampEntry newEntry = new DragonAutoTextMultiProfileTimeStampEntry();
                        newEntry.Key = _currentProfileName;
                        newEntry.AutoTextTimestamp = newTimestamp;

                        // Arrays have a fixed size, so a copy one slot longer is built and the new
                        // entry goes in the last slot.
                        int timeStampCount = m_dragonAutoTextMultiProfileTimestamp.Entries.Length;
                        DragonAutoTextMultiProfileTimeStampEntry[] newEntries = new DragonAutoTextMultiProfileTimeStampEntry[timeStampCount + 1];
                        if (timeStampCount > 0)
                        {
                            Array.Copy(m_dragonAutoTextMultiProfileTimestamp.Entries, 0, newEntries, 0, timeStampCount);
                        }
                        newEntries[timeStampCount] = newEntry;
                        m_dragonAutoTextMultiProfileTimestamp.Entries = newEntries;

                        DragonLog.Log(String.Format("[Command Sharing] Added new timestamp '{0}' to list.", newTimestampString));
                    }
                    else
                    {
                        DateTime currentTimestamp = m_dragonAutoTextMultiProfileTimestamp.Entries[currentIndex].AutoTextTimestamp;
                        String currentTimestampString = currentTimestamp.ToString();
                        m_dragonAutoTextMultiProfileTimestamp.Entries[currentIndex].AutoTextTimestamp = newTimestamp;

                        if (bReverting)
                        {
                            DragonLog.Log(String.Format("[Command Sharing] Reverting timestamp to '{0}' from '{1}'.", newTimestampString, currentTimestampString));
                        }
                        else
                        {
                            DragonLog.Log(String.Format("[Command Sharing] Updated timestamp from '{0}' to '{1}'.", currentTimestampString, newTimestampString));
                        }
                    }
                }
            }

            /// <summary>
            /// Creates the single timestamp object on first use, then overwrites its time and logs
            /// the old and new values.
            /// </summary>
            private void UpdateTimestampSingleProfile(DateTime newTimestamp, bool bReverting)
            {
                if (m_dragonCommandSharingTimestamp == null)
                {
                    m_dragonCommandSharingTimestamp = new DragonAutoTextTimeStamp();
                }
                DateTime tempTimeStamp = m_dragonCommandSharingTimestamp.AutoTextTimestamp;
                String currentTimestampString = m_dragonCommandSharingTimestamp.AutoTextTimestamp.ToString();
                m_dragonCommandSharingTimestamp.AutoTextTimestamp = newTimestamp;
                String newTimestampString = newTimestamp.ToString();

                if (bReverting)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Reverting timestamp to '{0}' from '{1}'.", newTimestampString, currentTimestampString));
                }
                else
                {
                    DragonLog.Log(String.Format("[Command Sharing] Updated timestamp from '{0}' to '{1}'.", currentTimestampString, newTimestampString));
                }
            }

            /// <summary>
            /// Returns -1 when there is no list, no entries, or no entry whose key equals the name.
            /// The match uses string equality, so it is case-sensitive, and the first matching
            /// entry wins.
            /// </summary>
            private int GetProfileTimestampIndex(string profileName)
            {
                if (m_dragonAutoTextMultiProfileTimestamp == null)
                    return -1;
                if (m_dragonAutoTextMultiProfileTimestamp.Entries == null)
                    return -1;

                return Array.FindIndex(m_dragonAutoTextMultiProfileTimestamp.Entries, item => item.Key == profileName);
            }

            /// <summary>
            /// Returns DateTime.MinValue when nothing is held for the current mode or profile.
            /// RetrieveNewAutoText then uses that as its comparison point.
            /// </summary>
            private DateTime GetTimestamp()
            {
                if (_bMultiProfileSupported)
                    return GetTimestampMultiProfile();
                else
                    return GetTimestampSingleProfile();
            }
            private DateTime GetTimestampMultiProfile()
            {
                int index = GetProfileTimestampIndex(_currentProfileName);
                if (index >= 0)
                    return m_dragonAutoTextMultiProfileTimestamp.Entries[index].AutoTextTimestamp;
                else
                    return DateTime.MinValue;
            }
            private DateTime GetTimestampSingleProfile()
            {
                if (m_dragonCommandSharingTimestamp == null)
                {
                    return DateTime.MinValue;
                }
                DateTime temp = m_dragonCommandSharingTimestamp.AutoTextTimestamp;
                return m_dragonCommandSharingTimestamp.AutoTextTimestamp;
            }
            /// <summary>
            /// Builds a timestamp from separate integer parts, sets it in memory for the current
            /// mode and uploads it at once.
            /// </summary>
            public void SetAndSaveTimestamp(int nYearLastChecked, int nMonthLastChecked, int nDayLastChecked, int nHourLastChecked, int nMinuteLastChecked, int nSecondLastChecked, int nMillisecondLastChecked)
            {
                DragonLog.Log(String.Format("[Command Sharing] Doing set and save of timestamp to NMS"));
                DateTime newTimestamp = DateTime.MinValue;
                // A zero year, month or day stores DateTime.MinValue instead, which
                // TimestampExists reports as no timestamp. Other invalid parts, such as month 13,
                // make the DateTime constructor throw ArgumentOutOfRangeException before anything
                // is changed or sent.
                if (nYearLastChecked != 0 &&
                    nMonthLastChecked != 0 &&
                    nDayLastChecked != 0)
                {
                    newTimestamp = new DateTime(
                        nYearLastChecked,
                        nMonthLastChecked,
                        nDayLastChecked,
                        nHourLastChecked,
                        nMinuteLastChecked,
                        nSecondLastChecked,
                        nMillisecondLastChecked);
                }
                this.UpdateTimestamp(newTimestamp);
                SendTimestampToNMS();
            }
            /// <summary>
            /// Restores the value that the last RetrieveNewAutoText read at its start, undoing a
            /// clean run's advance in memory only. Before any download the field holds
            /// default(DateTime), which equals DateTime.MinValue. Nothing is uploaded here.
            /// </summary>
            public void RevertTimestamp()
            {
                this.UpdateTimestamp(m_downLoadStartTimestamp, bReverting: true);
            }

            /// <summary>
            /// Set at the start of each download, before any paging, so even an aborted run
            /// overwrites it.
            /// </summary>
            private DateTime m_downLoadStartTimestamp;
            /// <summary>
            /// SOAP client created on first use by _getAutoTextClient and reused after that.
            /// </summary>
            private SoapAutoTextClient m_SoapClient;

            /// <summary>
            /// Fills in the item's plain text and, when the item is not plain text, its rich text
            /// from the server. Contents.Reserved2, cast to int, selects the entry to fetch, and a
            /// CommandType of 1 sets the boolean passed with it. Failures are logged and swallowed,
            /// so the item can end up with text but no rich text.
            /// </summary>
            public void RetrieveTextAndRichText(IMyCommandItem item)
            {
                IAutoTextClient ac = _getAutoTextClient();
                if (ac == null)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: RetrieveTextAndRichText() - cannot get IAutoTextClient"));
                    throw new ArgumentNullException();
                }

                try
                {
                    item.Contents.Text = ac.GetAutoTextTxtContents((int)item.Contents.Reserved2, item.Contents.CommandType == 1);
                    if (!item.IsPlainText)
                    {
                        item.Contents.RichText = ac.GetAutoTextRtfContents((int)item.Contents.Reserved2, item.Contents.CommandType == 1);
                    }
                }
                catch (Exception e)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error while retrieving contents for command '{0}'. Details: {1}", item.Command, e.ToString()));
                    return;
                }
            }
            /// <summary>
            /// Fetches a step-by-step command's XML text and decodes it into an action list on the
            /// item. Only the first Commands, Command and contents entries are read. Each step
            /// becomes one action, with its kind chosen by exact, case-sensitive matches on
            /// step.type.
            /// </summary>
            public void RetrieveStepByStepCommandAction(IMyCommandItem item)
            {
                IAutoTextClient ac = _getAutoTextClient();
                if (ac == null)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: RetrieveStepByStepCommandAction() - cannot get IAutoTextClient"));
                    throw new ArgumentNullException();
                }

                try
                {
                    // The boolean is always false here, unlike RetrieveTextAndRichText, which
                    // derives it from CommandType.
                    string xmlString = ac.GetAutoTextTxtContents((int)item.Contents.Reserved2, false);

                    IMyCommandAction cmdAction;
                    IMyCommandActionList actionList = new MyCommandActionList();

                    XmlSerializer serializerXml = new XmlSerializer(typeof(STEP.MyCommands));
                    STEP.MyCommands myAutotexts = null;
                    // If the helper returns no reader, deserialization is skipped and an empty
                    // action list is assigned to the item.
                    StringReader srxml = DgnUtilities.GetSafeXMLString(xmlString);
                    if (srxml != null)
                    {
                        myAutotexts = (STEP.MyCommands)serializerXml.Deserialize(srxml);

                    }
                    // These checks skip null entries, but an empty array at any of these levels
                    // throws IndexOutOfRangeException. The catch below logs it and leaves Actions
                    // unassigned.
                    if (myAutotexts != null && myAutotexts.Commands[0] != null &&
                        myAutotexts.Commands[0].Command != null &&
                        myAutotexts.Commands[0].Command[0] != null &&
                        myAutotexts.Commands[0].Command[0].contents[0] != null
                    )
                    {
                        STEP.MyCommandsCommandsCommandContents content =
                            myAutotexts.Commands[0].Command[0].contents[0];

                        foreach (STEP.MyCommandsCommandsCommandContentsStep step in content.step)
                        {
                            // A step with an unrecognised type, or a mic or plateMode step with
                            // some other value, is still added with its fields left at their
                            // defaults.
                            cmdAction = new MyCommandAction();
                            if (step.type == "open")
                            {
                                cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_OPEN;
                                cmdAction.Path = step.path;
                                cmdAction.Arguments = step.args;
                                cmdAction.Folder = step.folder;

                                Int32 nShowCommand = 0;
                                // TryParse sets the result to 0 when the text is missing or not a
                                // number, so a bad value gives 0 rather than an error.
                                Int32.TryParse(step.run, out nShowCommand);
                                cmdAction.ShowCommand = (int)nShowCommand;

                            }
                            if (step.type == "key")
                            {
                                cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_KEYSTROKE;
                                UInt16 iKeyStroke = 0;
                                // The same rule applies here: a key value that is not a number, or
                                // is outside 0 to 65535, becomes 0.
                                UInt16.TryParse(step.value, out iKeyStroke);
                                cmdAction.KeyStroke = iKeyStroke;
                            }
                            if (step.type == "wait")
                            {
                                cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_WAIT;
                                UInt32 iWaitTime = 0;
                                UInt32.TryParse(step.value, out iWaitTime);
                                cmdAction.WaitTime = iWaitTime;
                            }
                            if (step.type == "mic")
                            {
                                if (step.value == "on")
                                {
                                    cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_TURN_MIC_ON;
                                }
                                else if (step.value == "off")
                                {
                                    cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_TURN_MIC_OFF;
                                }
                                else if (step.value == "stop")
                                {
                                    cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_SLEEP;
                                }
                            }

                            // Both "Send Keys" and "text" steps become send-text actions, and both
                            // take their text from the step's path attribute rather than its
                            // value.
                            if (step.type == "Send Keys")
                            {
                                cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_SEND_TEXT;
                                cmdAction.Text = step.path;
                            }

                            if (step.type == "text")
                            {
                                cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_SEND_TEXT;
                                cmdAction.Text = step.path;
                            }

                            if (step.type == "plateMode")
                            {
                                if (step.value == "on")
                                {
                                    cmdAction.ActionType = (int)Constants.ActionType.ACTION_TYPE_PLATE_MODE;
                                }
                            }

                            actionList.Add(cmdAction);
                        }
                    }
                    // Replaces any earlier action list on the item, even when no step was decoded.
                    item.Contents.Actions = actionList;
                }
                catch (Exception e)
                {
                    DragonLog.Log(String.Format("[Command Sharing] RetrieveStepByStepCommandAction Error while retrieving contents for command '{0}'. Details: {1}", item.Command, e.ToString()));
                    return;
                }
            }
            /// <summary>
            /// Fetches a recorded command's XML text and rebuilds its event collection. For each
            /// contents block, every recorded action becomes an event with its numeric fields
            /// parsed, followed by one descriptor per window, all in the same collection.
            /// </summary>
            public void RetrieveRecordedEvents(IMyCommandItem item)
            {
                IAutoTextClient ac = _getAutoTextClient();
                if (ac == null)
                {
                    DragonLog.Log(String.Format("[Command Sharing] Error: RetrieveRecordedEvents() - cannot get IAutoTextClient"));
                    throw new ArgumentNullException();
                }

                try
                {
                    string xmlString = ac.GetAutoTextTxtContents((int)item.Contents.Reserved2, false);

                    IMyCommandRecordedEvent cmdRecordEvent;
                    IMyCommandWindowDescription cmdDescriptor;

                    IMyCommandRecordedEvents cmdRecordedEvents = new MyCommandRecordedEvents();

                    XmlSerializer serializerXml = new XmlSerializer(typeof(MyCommands));
                    MyCommands myCommands = null;
                    StringReader srxml = DgnUtilities.GetSafeXMLString(xmlString);
                    if (srxml != null)
                    {
                        myCommands = (MyCommands)serializerXml.Deserialize(srxml);

                    }
                    // The first Commands entry and its first Command must exist, and then every
                    // contents entry is walked. A null action or window array makes its loop
                    // throw, and the catch leaves Events unassigned.
                    if (myCommands != null && myCommands.Commands[0] != null &&
                        myCommands.Commands[0].Command[0] != null
                    )
                    {
                        string typeStr = myCommands.Commands[0].type;
                        int rectype;

                        MyCommandsCommandsCommandContents[] contents
                            = myCommands.Commands[0].Command[0].contents;


                        foreach (MyCommandsCommandsCommandContents content in contents)
                        {
                            MyCommandsCommandsCommandContentsAction[] actions =
                                content.action;

                            foreach (MyCommandsCommandsCommandContentsAction action in actions)
                            {
                                cmdRecordEvent = new MyCommandRecordedEvent();

                                // Each numeric field is parsed separately. A missing or unparsable
                                // value becomes 0 without stopping the remaining fields.
                                int.TryParse(action.type, out rectype);
                                cmdRecordEvent.Type = rectype;

                                uint timestamp;
                                uint.TryParse(action.time, out timestamp);
                                cmdRecordEvent.TimeStamp = timestamp;

                                uint key;
                                uint.TryParse(action.key, out key);
                                cmdRecordEvent.Key = key;

                                uint wMMouse;
                                uint.TryParse(action.wMMouse, out wMMouse);
                                cmdRecordEvent.WMMouse = wMMouse;

                                uint x;
                                uint.TryParse(action.x, out x);
                                cmdRecordEvent.PointX = x;

                                uint y;
                                uint.TryParse(action.y, out y);
                                cmdRecordEvent.PointY = y;

                                int window;
                                int.TryParse(action.window, out window);
                                cmdRecordEvent.WindowIndex = window;

                                cmdRecordedEvents.Add(cmdRecordEvent);
                            }

                            MyCommandsCommandsCommandContentsWindowsWindow[] windows =
                                content.windows;

                            // Window descriptors are added to the same collection after each
                            // block's actions, so the collection's order follows the XML, block by
                            // block.
                            foreach (MyCommandsCommandsCommandContentsWindowsWindow window in windows)
                            {
                                cmdDescriptor = new MyCommandWindowDescription();
                                cmdDescriptor.Module = window.module;
                                cmdDescriptor.Company = window.company;
                                cmdDescriptor.Description = window.description;
                                cmdDescriptor.Caption = window.caption;
                                cmdDescriptor.PartialCaptions = window.template;
                                cmdDescriptor.Class = window.@class;
                                cmdRecordedEvents.Add(cmdDescriptor);
                            }
                        }
                    }
                    // Replaces any earlier event collection on the item. If the XML could not be
                    // read, the collection is empty.
                    item.Contents.Events = cmdRecordedEvents;
                }
                catch (Exception e)
                {
                    DragonLog.Log(String.Format("[Command Sharing] RetrieveRecordedEvents Error while retrieving contents for command '{0}'. Details: {1}", item.Command, e.ToString()));
                    return;
                }
            }
            /// <summary>
            /// REST client created on first use by _getAutoTextClient and reused for later REST
            /// calls, like the SOAP client.
            /// </summary>
            private RestAutoTextClient m_RestClient;
    }
}
