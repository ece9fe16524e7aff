/*
 * Moves custom speech words between the local job cache and the management server over SOAP or
 * REST, with both clients shaped by IWordSharingSvc. Uploads decode each cached job with
 * WordItem.FromBytes, send the words in batches of at most nMaxUpload, and report progress as a
 * JobResult plus the ID of the last job known to have been sent. Downloads turn a WordSearchBlock
 * and GenericPagingData into one page request for either normal/hidden words or deleted words.
 * They return the words and a server time in a SelectSpeechWordsResult.
 * ApplyBatchWordsToDragonProfiles asks the server to apply batch words: the SOAP version throws
 * when no client can be made, while the REST version only logs a failed request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;                          // WCF - Support for BasicHttpBinding
using System.ServiceModel.Description;              // WCF - Get Endpoint
using System.Threading;                             // For thread safety
using System.Runtime.Serialization;                 // DataContract - Serialize/Deserialize C# class
using System.Runtime.Serialization.Json;            // DataContractJsonSerializer - Serialize/Deserialize to Json
using System.IO;                                    // MemoryStream

// SOAP SVC Reference
using nasservices.nmssoapclients;                   // Soap: NmsSoapClients wrapper for SOAP clients
using nasservices.speechword;                       // Soap: SpeechWordClient proxy

// REST SVC Reference
using nasservices.restwebsvcclients;                // Rest: Generic wrapper for calling NMS Svc REST interface

namespace nasservices
{
    /// <summary>
    /// Search criteria for a word download, copied field by field into the SOAP search block or
    /// into the REST query string. Nothing is checked here, and the REST SelectSpeechWords may
    /// overwrite TouchedSince on the caller's instance.
    /// </summary>
    public class WordSearchBlock
    {
        private string m_strLocale;
        private bool m_bIncludeDisabled;
        private DateTime m_dtTouchedSince;
        private bool m_bIncludeBatch;
        private bool m_bIncludeInteractive;
        private bool m_bLocaleExactMatch;

        public string Locale { get { return m_strLocale; } set { m_strLocale = value; } }
        public bool IncludeDisabled { get { return m_bIncludeDisabled; } set { m_bIncludeDisabled = value; } }
        public DateTime TouchedSince { get { return m_dtTouchedSince; } set { m_dtTouchedSince = value; } }
        public bool IncludeBatch { get { return m_bIncludeBatch; } set { m_bIncludeBatch = value; } }
        public bool IncludeInteractive { get { return m_bIncludeInteractive; } set { m_bIncludeInteractive = value; } }
        public bool LocaleExactMatch { get { return m_bLocaleExactMatch; } set { m_bLocaleExactMatch = value; } }
    }

    /// <summary>
    /// Row window for one page: StartingRow becomes the SOAP starting row or the REST skip value,
    /// and NumberRows becomes the SOAP row count or the REST take value; neither is range-checked
    /// here.
    /// </summary>
    public class GenericPagingData
    {
        private int m_nNumberRows;
        private int m_nStartingRow;

        public int NumberRows { get { return m_nNumberRows; } set { m_nNumberRows = value; } }
        public int StartingRow { get { return m_nStartingRow; } set { m_nStartingRow = value; } }
    }

    /// <summary>
    /// Pairs one page of downloaded words with the server time reported for it, so the caller can
    /// use that time as the next TouchedSince.
    /// </summary>
    public class SelectSpeechWordsResult
    {
        private DateTime m_dtCurrentServerTime;
        private WordItemList m_words;

        /// <summary>
        /// An empty result has no words and DateTime.MinValue as its time.
        /// </summary>
        public SelectSpeechWordsResult()
        {
            m_words = new WordItemList();
            m_dtCurrentServerTime = DateTime.MinValue;
        }

        public SelectSpeechWordsResult(WordItemList words, DateTime serverTime)
        {
            m_words = words;
            m_dtCurrentServerTime = serverTime;
        }

        /// <summary>
        /// SOAP sets this to DateTime.MinValue when the page is empty; REST falls back to the
        /// requested TouchedSince when the request fails.
        /// </summary>
        public DateTime ServerTime { get { return m_dtCurrentServerTime; } }
        public WordItemList WordItemList { get { return m_words; } }
    }

    /// <summary>
    /// SoapWordSharingClient - A wrapper around the NMS Svc SOAP reference
    /// </summary>
    public class SoapWordSharingClient : IWordSharingSvc
    {
        /// <summary>
        /// Lock object that serialises creating and reading the SOAP client factory in _clients.
        /// </summary>
        private Object m_syncObj;
        private NmsSoapClients _clients;
        private Int32 _debugLevel;

        /// <summary>
        /// Constructor
        /// </summary>
        public SoapWordSharingClient()
        {
            m_syncObj = new Object();
            lock (m_syncObj)
            {
                // The shared service manager's authentication service must actually be an
                // AuthenticationWrapper, or this cast throws and no client can be built.
                _clients = new NmsSoapClients((AuthenticationWrapper)nasservices.nmssvcmgr.NmsSvcMgr.Instance.authenticationSvc);
            }
        }

        /// <summary>
        /// Write-only; it stays 0 unless set, and a value of 2 or more logs every word before
        /// upload.
        /// </summary>
        public Int32 DebugLevel { set { _debugLevel = value; } }

        public void ApplyBatchWordsToDragonProfiles()
        {
            SpeechWordClient speechWordClient = _getSpeechWordClient();
            if (speechWordClient != null)
            {
                try
                {
                    speechWordClient.ApplyBatchWordsToDragonProfiles();
                }
                finally
                {
                    _closeSpeechWordClient(speechWordClient);
                }
            }
            else
            {
                dragonlog.DragonLog.Log(String.Format("[Word Sharing] Error: ApplyBatchWordsToDragonProfiles cannot get SpeechWordClient"));
                // Unlike the upload path, which returns NotAuthorized, a missing SOAP client is
                // reported to the caller as an exception here.
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// UploadJobCache - Converts cacheable items into words and sends them to NMS
        /// </summary>
        /// <param name="jobList">Jobs of Words to Send</param>
        /// <param name="nMaxUpload">The maximum items to send per SOAP transaction</param>
        /// <param name="out_nLastSuccessfulJobID">(OUT) The last successful Job ID restored</param>
        /// <returns>JobResult - Upload Result</returns>
        public nmsjobmanager.JobResult UploadWordChanges(List<nmsjobmanager.ICacheable> jobList, Int32 nMaxUpload, out Int64 out_nLastSuccessfulJobID)
        {
            nmsjobmanager.JobResult result = nmsjobmanager.JobResult.Unspecified;
            // Stays -1 when no batch is accepted, so the caller can tell that nothing reached the
            // server.
            out_nLastSuccessfulJobID = -1;
            Int32 nUploadCount = 0;

            if (jobList == null)
            {
                throw new ArgumentNullException();
            }

            // Get the SOAP client object
            SpeechWordClient speechWordClient = _getSpeechWordClient();
            if (speechWordClient == null)
            {
                // A missing SOAP client is treated as a missing login, so nothing is consumed and
                // the out ID stays -1.
                return nmsjobmanager.JobResult.NotAuthorized;
            }

            int i = 0;                  // Serves as the starting row in the Job Cache List
            int nCurrentCount = 0;      // Serves as the counter for the number of rows you process at a time
            // Outer loop sends one SOAP call per batch; the inner loop keeps advancing the shared
            // index i. For example, 120 jobs with nMaxUpload 50 go out as batches of 50, 50 and
            // 20.
            try
            {
            while (i < jobList.Count)
            {
                nCurrentCount = 0;
                SpeechWordUserCollection speechWordsAdd = new SpeechWordUserCollection();
                for (; i < jobList.Count && nCurrentCount < nMaxUpload; i++, nCurrentCount++) // Don't exceed nMaxUpload per SOAP transaction
                {
                    // Each cached job holds a serialized WordItem, and every field of the SOAP
                    // entry is taken from the decoded word.
                    WordItem wordItem = WordItem.FromBytes(jobList[i]);

                    SpeechWordUser wordItemEntry = new SpeechWordUser();
                    wordItemEntry.WrittenForm = wordItem.WrittenForm;
                    wordItemEntry.SpokenForm = wordItem.SpokenForm;
                    wordItemEntry.State = (Int16)wordItem.State;
                    wordItemEntry.Locale = wordItem.Locale;
                    // The product GUID is read from the service manager for every word, so each
                    // entry is stamped with the current product.
                    wordItemEntry.ProductGuid = new Guid(nmssvcmgr.NmsSvcMgr.Instance.GetProductGuidString());

                    // Log all information, if DebugLevel == 2
                    if (_debugLevel >= 2)
                    {
                        dragonlog.DragonLog.Log(String.Format("[Word Sharing] Preparing to upload Job Manager cache entry. State: '{0}', Word: '{1}'",
                            Enum.GetName(typeof(WordState), wordItem.State),
                            wordItem.FullForm ));
                    }

                    speechWordsAdd.Add(wordItemEntry);
                }

                // Only the state of the first word in the batch is logged, and it stands for the
                // whole batch.
                dragonlog.DragonLog.Log(String.Format("[Word Sharing] UploadWordChanges - Sending {0} word(s) with State '{1}' to NMS.", speechWordsAdd.Count, Enum.GetName(typeof(WordState), speechWordsAdd[0].State)));

                // A return value of 0 means the server accepted the batch; any other value is
                // treated as an error.
                Int32 nRv = speechWordClient.SaveSpeechWordUserSet(speechWordsAdd, speechWordsAdd.Count);
                if (nRv != 0)        // Error
                {
                    dragonlog.DragonLog.Log(String.Format("[Word Sharing] UploadWordChanges - Error: SaveSpeechWordUserSet returned '{0}'. Word list may not have been received.", nRv));
                    // The first rejected batch ends the upload; earlier accepted batches stay
                    // counted, and the rest of the list is left for a later call.
                    break;
                }
                else
                {
                    nUploadCount += speechWordsAdd.Count;
                    // Batches are taken in order from index 0, so the count sent so far is also
                    // the index after the last sent job. With batches of 50, after the second
                    // success nUploadCount is 100 and the ID comes from jobList[99].
                    out_nLastSuccessfulJobID = jobList[nUploadCount - 1].ID;
                }
            }
            }
            finally
            {
                _closeSpeechWordClient(speechWordClient);
            }

            // Generate result message
            if (nUploadCount == 0)
            {
                // Reached for an empty job list as well as for a first batch that fails.
                result = nmsjobmanager.JobResult.Unspecified;
            }
            else if (nUploadCount < jobList.Count)
            {
                // Some batches were accepted before a failure, so only the jobs up to
                // out_nLastSuccessfulJobID were sent.
                result = nmsjobmanager.JobResult.Partial;
            }
            else
            {
                result = nmsjobmanager.JobResult.Succeeded;
            }

            return result;
        }

        /// <summary>
        /// SelectSpeechWords - Contains search block and paging block. Gets the latest list of words that have the search criteria or after that list.
        /// </summary>
        /// <param name="eSearchType">WordState.eWS_Normal (normal and hidden words) | WordState.eWS_Deleted (deleted words)</param>
        /// <param name="sb">Search Block</param>
        /// <param name="pd">Paging Data</param>
        /// <returns>SelectSpeechWordsResult - List of WordItems + ServerTime</returns>
        public SelectSpeechWordsResult SelectSpeechWords(WordState eSearchType, WordSearchBlock sb, GenericPagingData pd)
        {
            // Get the SOAP client object
            SpeechWordClient speechWordClient = _getSpeechWordClient();
            // A missing client throws here, whereas UploadWordChanges returns NotAuthorized in the
            // same situation.
            if (speechWordClient == null)
            {
                throw new InvalidOperationException();
            }

            try
            {
            // Parameter checks
            if (sb == null || pd == null)
            {
                throw new ArgumentNullException();
            }

            //Fill in search block
            SpeechWordSearchBlockUser searchBlockUser = new SpeechWordSearchBlockUser();
            // Copies the caller's criteria into the SOAP proxy's search block without any checks
            // or defaults.
            searchBlockUser.IncludeInteractive = sb.IncludeInteractive;
            searchBlockUser.IncludeDisabled = sb.IncludeDisabled;
            searchBlockUser.IncludeBatch = sb.IncludeBatch;
            searchBlockUser.Locale = sb.Locale;
            searchBlockUser.LocaleExactMatch = sb.LocaleExactMatch;
            searchBlockUser.TouchedSince = sb.TouchedSince;

            // Fill in paging data
            PagingData pagingData = new PagingData();
            pagingData.StartingRow = pd.StartingRow;
            pagingData.NumberRows = pd.NumberRows;

            DateTime dtCurrentServerTime = DateTime.MinValue;
            WordItemList wordItemList = new WordItemList();
            SpeechWordSet speechWordSet;

            // Any search type other than eWS_Normal takes the deleted-words call, not only
            // eWS_Deleted.
            if (eSearchType == WordState.eWS_Normal)
            {
                dragonlog.DragonLog.Log(String.Format("[Word Sharing] Calling NMS SelectSpeechWordsUser(). Starting Row: {0} | Number of Rows: {1}", pagingData.StartingRow, pagingData.NumberRows));

                // Call NMS SelectSpeechWordsUser
                System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
                speechWordSet = speechWordClient.SelectSpeechWordsUser(searchBlockUser, pagingData);
                stopWatch.Stop();
                dragonlog.DragonLog.Log(String.Format("[Word Sharing] (Perf): SelectSpeechWordsUser = {0} msec", stopWatch.ElapsedMilliseconds));
            }
            else    // eSearchType == WordState.eWS_Deleted
            {
                dragonlog.DragonLog.Log(String.Format("[Word Sharing] Calling NMS SelectSpeechWordsUserDeleted(). Starting Row: {0} | Number of Rows: {1}", pagingData.StartingRow, pagingData.NumberRows));

                // Call NMS SelectSpeechWordsUserDeleted
                System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
                speechWordSet = speechWordClient.SelectSpeechWordsUserDeleted(searchBlockUser, pagingData);
                stopWatch.Stop();
                dragonlog.DragonLog.Log(String.Format("[Word Sharing] (Perf): SelectSpeechWordsUserDeleted = {0} msec", stopWatch.ElapsedMilliseconds));
            }

            // The server time is taken only when the page has words, so an empty page returns
            // DateTime.MinValue as its time.
            if (speechWordSet != null && speechWordSet.Words != null &&  speechWordSet.Words.Count() > 0)
            {
                // Convert result into WordItem list
                foreach (SpeechWordUser speechWord in speechWordSet.Words)
                {
                    // The numeric state from the server is cast straight back to WordState without
                    // any check.
                    WordItem wordItem = new WordItem(speechWord.WrittenForm, speechWord.SpokenForm, (WordState)speechWord.State, speechWord.Locale);
                    wordItemList.Add(wordItem);
                }

                // Get the server time
                dtCurrentServerTime = speechWordSet.ServerTime;
            }

            return new SelectSpeechWordsResult(wordItemList, dtCurrentServerTime);
            }
            finally
            {
                _closeSpeechWordClient(speechWordClient);
            }

        }

        /// <summary>
        /// _getSpeechWordClient - Retrieves the SpeechWord Client for communicating with NMS
        /// </summary>
        /// <returns>SpeechWordClient</returns>
        private SpeechWordClient _getSpeechWordClient()
        {
            // We grab a new SpeechWordClient each time
            lock (m_syncObj)
            {
                // A new proxy is created on every call under the lock, and null comes back when
                // there is no client factory; callers check for that null.
                SpeechWordClient speechWordClient = (_clients != null) ? _clients.createSpeechWordClient() : null;
                return speechWordClient;
            }
        }

        /// <summary>
        /// Closes a SpeechWordClient after use, aborting it if it cannot be closed cleanly.
        /// </summary>
        private static void _closeSpeechWordClient(SpeechWordClient speechWordClient)
        {
            if (speechWordClient == null)
            {
                return;
            }
            try
            {
                speechWordClient.Close();
            }
            catch (CommunicationException)
            {
                speechWordClient.Abort();
            }
            catch (TimeoutException)
            {
                speechWordClient.Abort();
            }
        }
    }

    /// <summary>
    /// RestWordSharingClient - A wrapper around the NMS Svc REST interface
    /// </summary>
    public class RestWordSharingClient : IWordSharingSvc
    {
        private Int32 _debugLevel;

        public Int32 DebugLevel { set { _debugLevel = value; } }

        /// <summary>
        /// Constructor
        /// </summary>
        public RestWordSharingClient()
        {
            // REST starts at level 1, while SOAP starts at 0; both log each word only at level 2
            // or more.
            _debugLevel = 1;
        }

        public void ApplyBatchWordsToDragonProfiles()
        {
            // The POST sends an empty JSON body; the endpoint path alone names the operation.
            using (System.IO.MemoryStream out_data = new System.IO.MemoryStream())
            {
                string address = String.Format("https://{0}/NMS/Application/DragonMedical/DragonSvc/v1/ApplyBatchWordsToProfile", restwebsvcclients.RestComm.ServerAddress);

                using (restwebsvcclients.MyRequestState rs = restwebsvcclients.RestComm.SendRequest(address, "POST", "application/json", out_data))
                {
                    // Failure is only logged and never thrown, so the caller cannot tell it apart
                    // from success.
                    if (restwebsvcclients.MyRequestState.Failed(rs))
                    {
                        dragonlog.DragonLog.Log(String.Format("[Word Sharing] ApplyBatchWordsToDragonProfiles - Failed to send words to NMS."));
                    }
                }
            }
        }

        /// <summary>
        /// SelectSpeechWords - Contains search block and paging block. Gets the latest list of words that have the search criteria or after that list.
        /// </summary>
        /// <param name="eSearchType">WordState.eWS_Normal (normal and hidden words) | WordState.eWS_Deleted (deleted words)</param>
        /// <param name="sb">Search Block</param>
        /// <param name="pd">Paging Data</param>
        /// <returns>SelectSpeechWordsResult - List of WordItems + ServerTime</returns>
        public SelectSpeechWordsResult SelectSpeechWords(WordState eSearchType, WordSearchBlock sb, GenericPagingData pd)
        {
            // Param check
            if (sb == null || pd == null)
            {
                throw new ArgumentNullException();
            }

            // If they specified a min date, use that. Otherwise specify the start of Unix time.
            DateTime unixEpoch = new DateTime(1970, 1, 1);
            // Clamps dates before the Unix epoch, including the default DateTime.MinValue, and
            // writes the clamped value back into the caller's search block.
            if (sb.TouchedSince < unixEpoch)
            {
                sb.TouchedSince = unixEpoch;
            }
            // If the request fails, this clamped date is returned as the server time, so a later
            // call repeats the same window.
            DateTime dtGlobalTouchedSince = sb.TouchedSince;

            WordItemList wordItemList = new WordItemList();

            string address;
            // When batch words are included, the batch parameter is left out of the query;
            // otherwise batch=False is sent. Booleans are formatted as True/False, and the "s"
            // format gives a sortable date-time with no time zone.
            if (sb.IncludeBatch)
            {
                address = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Words?locale={1}&touchedSince={2}&normal={3}&hidden={4}&deleted={5}&skip={6}&take={7}",
                restwebsvcclients.RestComm.ServerAddress, sb.Locale, sb.TouchedSince.ToString("s"), eSearchType != WordState.eWS_Deleted, sb.IncludeDisabled, eSearchType == WordState.eWS_Deleted, pd.StartingRow, pd.NumberRows);
            }
            else
            {
                address = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Words?locale={1}&touchedSince={2}&batch={3}&normal={4}&hidden={5}&deleted={6}&skip={7}&take={8}",
                restwebsvcclients.RestComm.ServerAddress, sb.Locale, sb.TouchedSince.ToString("s"), sb.IncludeBatch, eSearchType != WordState.eWS_Deleted, sb.IncludeDisabled, eSearchType == WordState.eWS_Deleted, pd.StartingRow, pd.NumberRows);
            }

            using (restwebsvcclients.MyRequestState rs = restwebsvcclients.RestComm.SendRequest(address, "GET", "application/json"))
            {
                if (restwebsvcclients.MyRequestState.Succeeded(rs))
                {
                    try
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(restwebsvcclients.RestWordResponse));
                        // The response stream is rewound before it is read, because it may still
                        // be positioned at its end after the response was received.
                        rs.streamResponse.Position = 0;

                        restwebsvcclients.RestWordResponse data = ser.ReadObject(rs.streamResponse) as restwebsvcclients.RestWordResponse;

                        // The server time from the response replaces the fallback date and becomes
                        // the result's time.
                        dtGlobalTouchedSince = data.ServerTime;

                        foreach (restwebsvcclients.RestSpeechWord item in data.SpeechWords)
                        {
                            WordState wordState = WordState.eWS_Normal;
                            // Maps the Deleted/Hidden pair to a WordState. A word flagged both
                            // deleted and hidden matches no branch and keeps the initial
                            // eWS_Normal.
                            if (!item.Deleted && !item.Hidden)
                            {
                                wordState = WordState.eWS_Normal;
                            }
                            else if (!item.Deleted && item.Hidden)
                            {
                                wordState = WordState.eWS_Disabled;
                            }
                            else if (item.Deleted && !item.Hidden)
                            {
                                wordState = WordState.eWS_Deleted;
                            }

                            WordItem wordItem = new WordItem(item.WrittenForm, item.SpokenForm, wordState, item.Locale);
                            wordItemList.Add(wordItem);
                        }
                    }
                    catch (System.Net.WebException exc)
                    {
                        // Both catch blocks log the exception and rethrow it, so a parse failure
                        // reaches the caller instead of producing an empty result.
                        string szException = String.Format("RestAuthWebSvcClient.OpenSession - '{0}' while validating credentials. Description: '{1}'. Status: {2}", exc.GetType().ToString(), exc.Message, exc.Status);
                        dragonlog.DragonLog.Log(szException);
                        throw exc;
                    }
                    catch (Exception exc)
                    {
                        string szException = String.Format("RestAuthWebSvcClient.OpenSession - '{0}' while validating credentials. Description: '{1}'. Source: {2}", exc.GetType().ToString(), exc.Message, exc.Source);
                        dragonlog.DragonLog.Log(szException);
                        throw exc;
                    }
                }
                else
                {
                    // A failed GET returns an empty word list together with the clamped
                    // TouchedSince.
                    dragonlog.DragonLog.Log(String.Format("OpenSession - Error: Unable to get response data for ValidateCredentials."));
                }
            }

            return new SelectSpeechWordsResult(wordItemList, dtGlobalTouchedSince);
        }

        /// <summary>
        /// Builds the JSON body for an add. A null spoken form becomes an empty string, and the
        /// state sets the Deleted, Hidden and Batch flags.
        /// </summary>
        private restwebsvcclients.RestSpeechWord _generateRestSpeechWord(WordItem wordItem)
        {
            restwebsvcclients.RestSpeechWord speechWord = new restwebsvcclients.RestSpeechWord();
            speechWord.WrittenForm = wordItem.WrittenForm;
            speechWord.SpokenForm = (wordItem.SpokenForm != null) ? wordItem.SpokenForm : "";
            speechWord.Locale = wordItem.Locale;

            // States other than the three listed leave the flags at their default values.
            switch (wordItem.State)
            {
                case WordState.eWS_Normal:
                    speechWord.Deleted = false;
                    speechWord.Hidden = false;
                    speechWord.Batch = true;      // Only need to set this when processring normal words
                    break;
                case WordState.eWS_Disabled:
                    speechWord.Deleted = false;
                    speechWord.Hidden = true;
                    break;
                case WordState.eWS_Deleted:
                    speechWord.Deleted = true;
                    speechWord.Hidden = false;
                    break;
            }

            return speechWord;
        }

        /// <summary>
        /// Hide requests carry only the written form, the spoken form (empty when null) and the
        /// locale; no state flags are sent.
        /// </summary>
        private restwebsvcclients.HideRestSpeechWord _generateHideRestSpeechWord(WordItem wordItem)
        {
            restwebsvcclients.HideRestSpeechWord speechWord = new restwebsvcclients.HideRestSpeechWord();
            speechWord.WrittenForm = wordItem.WrittenForm;
            speechWord.SpokenForm = (wordItem.SpokenForm != null) ? wordItem.SpokenForm : string.Empty;
            speechWord.Locale = wordItem.Locale;

            return speechWord;
        }

        /// <summary>
        /// UploadJobCache - Converts cacheable items into words and sends them to NMS
        /// </summary>
        /// <param name="jobList">Jobs of Words to Send</param>
        /// <param name="nMaxUpload">The maximum items to send per SOAP transaction</param>
        /// <param name="out_nLastSuccessfulJobID">(OUT) The last successful Job ID restored</param>
        /// <returns>JobResult - Upload Result</returns>
        public nmsjobmanager.JobResult UploadWordChanges(List<nmsjobmanager.ICacheable> jobList, Int32 nMaxUpload, out Int64 out_nLastSuccessfulJobID)
        {
            nmsjobmanager.JobResult result = nmsjobmanager.JobResult.Unspecified;
            out_nLastSuccessfulJobID = -1;
            Int32 nUploadCount = 0;
            Int32 nUnknownCount = 0;

            if (jobList == null)
            {
                throw new ArgumentNullException();
            }

            // Authorization is judged only by the service manager having an authentication
            // service; no request is made for this check.
            if (nmssvcmgr.NmsSvcMgr.Instance == null || !nmssvcmgr.NmsSvcMgr.Instance.HasAuthenticationSvc())
            {
                return nmsjobmanager.JobResult.NotAuthorized;
            }

            int i = 0;                  // Serves as the starting row in the Job Cache List
            int nCurrentCount = 0;      // Serves as the counter for the number of rows you process at a time

            string strJob = string.Empty;
            bool bAbort = false;

            // Holds the operation of the current batch, so that adds and hides are never mixed in
            // one batch.
            WordItem.WordOperation prevOperation = WordItem.WordOperation.Unspecified;
            while (i < jobList.Count)
            {
                nCurrentCount = 0;
                List<restwebsvcclients.RestSpeechWord> wordsAdd = new List<restwebsvcclients.RestSpeechWord>();
                List<restwebsvcclients.HideRestSpeechWord> wordsHide = new List<restwebsvcclients.HideRestSpeechWord>();
                // The loop ends at nMaxUpload items or at the first item whose operation differs
                // from the batch's operation.
                for (; i < jobList.Count && nCurrentCount < nMaxUpload; i++, nCurrentCount++) // Don't exceed nMaxUpload per SOAP transaction
                {
                    WordItem wordItem = WordItem.FromBytes(jobList[i]);

                    // The batch operation is taken from the first item that finds both lists
                    // empty. Leading unknown items therefore do not fix it, and the next known
                    // item does.
                    if (wordsAdd.Count == 0 && wordsHide.Count == 0)
                    {
                        prevOperation = wordItem.Operation;
                    }
                    else if (wordItem.Operation != prevOperation)
                    {
                        // A break in a for loop skips i++, so the item with the new operation
                        // starts the next batch instead of being lost.
                        break;      // Send this last job on the next iteration
                    }

                    // Log all information, if DebugLevel == 2
                    if (_debugLevel >= 2)
                    {
                        dragonlog.DragonLog.Log(String.Format("[Word Sharing] Preparing to upload Job Manager cache entry. State: '{0}', Word: '{1}'",
                            Enum.GetName(typeof(WordState), wordItem.State),
                            wordItem.FullForm));
                    }

                    if (wordItem.Operation == WordItem.WordOperation.Delete)
                    {
                        wordsHide.Add(_generateHideRestSpeechWord(wordItem));
                    }
                    else if (wordItem.Operation == WordItem.WordOperation.Add)
                    {
                        wordsAdd.Add(_generateRestSpeechWord(wordItem));
                    }
                    else
                    {
                        // Unknown operations are neither sent nor counted as uploaded, but they
                        // still use up slots toward nMaxUpload.
                        nUnknownCount++;
                    }
                }

                // Process words to add
                if (wordsAdd.Count > 0 && !bAbort)
                {
                    dragonlog.DragonLog.Log(String.Format("[Word Sharing] UploadWordChanges - Sending {0} word(s) with State '{1}' to NMS.", wordsAdd.Count, Enum.GetName(typeof(WordState), WordState.eWS_Normal)));

                    using (MemoryStream ms = new MemoryStream())
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(List<restwebsvcclients.RestSpeechWord>));
                        ser.WriteObject(ms, wordsAdd);
                        // Rewinds the stream after serialization so that SendRequest sends the
                        // whole JSON body.
                        ms.Position = 0;

                        strJob = string.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Words", restwebsvcclients.RestComm.ServerAddress);

                        using (restwebsvcclients.MyRequestState requestState = restwebsvcclients.RestComm.SendRequest(strJob, "PUT", "application/json", ms))
                        {
                            if (restwebsvcclients.MyRequestState.Failed(requestState))
                            {
                                // A failed PUT sets bAbort, which skips the other request in this
                                // pass and ends the outer loop below.
                                bAbort = true;
                                dragonlog.DragonLog.Log(String.Format("[Word Sharing] UploadWordChanges - Failed to send 'add' words to NMS."));
                            }
                            else
                            {
                                nUploadCount += wordsAdd.Count;
                            }
                        }
                    }
                }

                // Process words to hide
                if (wordsHide.Count > 0 && !bAbort)
                {
                    dragonlog.DragonLog.Log(String.Format("[Word Sharing] UploadWordChanges - Sending {0} word(s) with State '{1}' to NMS.", wordsHide.Count, Enum.GetName(typeof(WordState), WordState.eWS_Disabled)));

                    using (MemoryStream ms = new MemoryStream())
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(List<restwebsvcclients.HideRestSpeechWord>));
                        ser.WriteObject(ms, wordsHide);
                        ms.Position = 0;

                        // The serialized hide list goes through RestComm.PrintJSON before it is
                        // sent.
                        restwebsvcclients.RestComm.PrintJSON(ms, false, false);

                        strJob = string.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Words", restwebsvcclients.RestComm.ServerAddress);

                        using (restwebsvcclients.MyRequestState requestState = restwebsvcclients.RestComm.SendRequest(strJob, "PUT", "application/json", ms))
                        {
                            if (restwebsvcclients.MyRequestState.Failed(requestState))
                            {
                                bAbort = true;
                                dragonlog.DragonLog.Log(String.Format("[Word Sharing] UploadWordChanges - Failed to send 'disabled' words to NMS."));
                            }
                            else 
                            {
                                nUploadCount += wordsHide.Count;
                            }
                        }
                    }
                }

                if (bAbort)
                {
                    break;
                }
            }

            // Skipped jobs are added back when locating the last ID. For jobs [Add, Add, Unknown,
            // Delete], two batches send 3 words with 1 skipped, so the ID comes from
            // jobList[3+1-1] and the result is Partial because 3 is less than 4.
            if (nUnknownCount > 0)
            {
                if (nUploadCount > 0)
                {
                    out_nLastSuccessfulJobID = jobList[nUploadCount + nUnknownCount - 1].ID;
                }

                dragonlog.DragonLog.Log(String.Format("[Word Sharing] UploadWordChanges - Warning - {0} words were skipped because the operation type was invalid.", nUnknownCount));
            }
            else if (nUploadCount > 0)
            {
                // With no skipped jobs, the sent count indexes the last sent job, exactly as in
                // the SOAP upload.
                out_nLastSuccessfulJobID = jobList[nUploadCount - 1].ID;  
            }

            // Generate result message
            if (nUploadCount == 0)
            {
                // Uploaded count alone picks the result, so skipped unknown jobs keep it at
                // Partial at best.
                result = nmsjobmanager.JobResult.Unspecified;
            }
            else if (nUploadCount < jobList.Count)
            {
                result = nmsjobmanager.JobResult.Partial;
            }
            else
            {
                result = nmsjobmanager.JobResult.Succeeded;
            }

            return result;
        }
    }
}
