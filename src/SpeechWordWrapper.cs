/*
 * Tracks, for each vocabulary name, the server time of the last download of normal words and of
 * deleted words. It pulls words from the server in pages of 500 into an in-memory list that
 * callers read by index, and hands local add and delete operations to the job manager for later
 * upload. Timestamps live in two places: m_dragonWordsTimestamp mirrors the blob stored as a
 * server user setting, while m_activeTimestamps is the working list that downloads read and write.
 * SaveTimestamp copies one vocabulary's working entry into the blob and uploads the whole blob.
 * Initialize must run first, since it creates the working list and registers UploadWordChanges as
 * the word-job handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceModel;

using Normenex.NAS.Objects;
using Normenex.NAS.Objects.Faults;

using nasservices.dragonlog;
using nasservices.speechword;
using nasservices.nmsjobmanager;
using nasservices.nmssvcmgr;

namespace nasservices
{
    // The SOAP word client throws the faults of its own proxy namespace.
    using ParameterFault = nasservices.speechword.ParameterFault;
    using ServiceFault = nasservices.speechword.ServiceFault;

    /// <summary>
    /// Exposed to COM under a fixed GUID so COM clients can create it and call it through
    /// ISpeechWordSvc.
    /// </summary>
    [ComVisible(true)]
    [Guid("D6B06F79-9E9B-4086-99A7-4133ED11E903")]
    public class SpeechWordWrapper : ISpeechWordSvc
    {
        public SpeechWordWrapper( string strUserCacheRoot )
        {
            // All setup is done by Initialize, so a constructed instance is already registered
            // with the job manager and has an empty working timestamp list.
            Initialize( strUserCacheRoot );
        }
        #region Speech Normal+Deleted Words Timestamp

        public string UserProfileFolder
        {
            set
            {
                _strUserProfileFolder = value;
            }
        }

        /// <summary>
        /// Gives each list its own entry object, so a change to an entry in one list never shows up
        /// in the other. A null argument yields an entry with a null key and both timestamps at
        /// default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        private DragonWordsTimeStampEntry CreateNewTimestampEntry( DragonWordsTimeStampEntry tsEntry )
        {
            DragonWordsTimeStampEntry ret = new DragonWordsTimeStampEntry();
            if( tsEntry != null )
            {
                ret.Key = tsEntry.Key;
                ret.NormalWordsTimestamp = tsEntry.NormalWordsTimestamp;
                ret.DeletedWordsTimestamp = tsEntry.DeletedWordsTimestamp;
            }
            return ret;
        }

        /// <summary>
        /// Looks in the working list first, then in the downloaded blob, and otherwise builds a
        /// fresh entry with both timestamps at MinValue. On a miss in the working list, a copy is
        /// added to it, so later lookups find it there. The object returned in that case is the
        /// blob entry or the fresh one, not the copy, so writing to it does not change the working
        /// list. Never returns null.
        /// </summary>
        private DragonWordsTimeStampEntry GetTimestampEntry( string vocName )
        {
            DragonWordsTimeStampEntry tsEntry;
            tsEntry = m_activeTimestamps.Find( item => item.Key == vocName );
            
            if( tsEntry == null )
            {
                if( m_dragonWordsTimestamp != null && m_dragonWordsTimestamp.Entries != null )
                {
                    tsEntry = Array.Find( m_dragonWordsTimestamp.Entries, item => item.Key == vocName );
                }
                
                if( tsEntry == null )
                {
                    tsEntry = new DragonWordsTimeStampEntry();
                    tsEntry.Key = vocName;
                    tsEntry.NormalWordsTimestamp = DateTime.MinValue;
                    tsEntry.DeletedWordsTimestamp = DateTime.MinValue;
                }
                
                // tsEntry is always non-null at this point, so a copy is added on every miss.
                if( tsEntry != null )
                {
                    m_activeTimestamps.Add( CreateNewTimestampEntry( tsEntry ) );
                }
            }
            
            return tsEntry;
        }
        
        /// <summary>
        /// Serializes the whole blob and stores it under DragonWordsTimeStampSetting, so every
        /// caller uploads all vocabularies and not just the changed one. A null blob is sent as
        /// null bytes. Failures are logged and not rethrown, so callers cannot tell whether the
        /// upload succeeded.
        /// </summary>
        private void SendTimestampsToNMS()
        {
            byte[] bytes = null;
            
            try
            {
                if( m_dragonWordsTimestamp != null )
                {
                    bytes = DgnUtilities.serializeObjectToBytes<DragonWordsTimeStamp>( m_dragonWordsTimestamp );
                }
                
                ISettingsClient settingsClient = _getSettingsClient();
                settingsClient.SetMySetting( SpeechWordWrapper.DragonWordsTimeStampSetting, bytes );

                if( m_dragonWordsTimestamp == null || m_dragonWordsTimestamp.Entries == null ) 
                {
                    DragonLog.Log( String.Format( "[Word Sharing] Sending null timestamps to NMS" ) );
                } 
                else 
                {
                    foreach( DragonWordsTimeStampEntry entry in m_dragonWordsTimestamp.Entries ) 
                    {
                        DragonLog.Log( String.Format( "[Word Sharing] Sending entry for '{0}' with normal words timestamp: {1} and deleted words timestamp: {2} to NMS", entry.Key, entry.NormalWordsTimestamp, entry.DeletedWordsTimestamp ) );
                    }
                }
            }
            catch( Exception ex )
            {
                DragonLog.Log( String.Format( "[Word Sharing] Error: SendTimestamps - Caught exception: {0}", ex.ToString() ) );
            }
        }

        public void SaveTimestamp( string vocName )
        {
            //retrieve the dictionary entry (Timestamp Entry) for the voc we're operating in.
            DragonWordsTimeStampEntry tsEntry = m_activeTimestamps.Find( item => item.Key == vocName );
            if( tsEntry == null )
            {
                //No timestamp entry for this voice so we really have nothing to do
                DragonLog.Log( String.Format( "[Word Sharing] Warning: SaveTimestamp - No entry for this voc {0}", vocName ) );
                return;
            }

            //To maintain the current sync behavior with prior versions we're issuing a call to NMS to let PO add words to the profile instead of doing the downloads from the CLI if _applyBatchWords is set
            if( _applyBatchWords )
            {
                DragonLog.Log( String.Format( "[Word Sharing] Apply batch words flag set so we need to notify NMS" ) );
                try
                {
                    // If no client is found or the call throws, _applyBatchWords stays true and
                    // the next SaveTimestamp tries the server call again.
                    IWordSharingSvc wordSvc = _getWordSharingClient();
                    if( wordSvc != null )
                    {
                        // Call NMS to call PO in order to apply the batch words
                        wordSvc.ApplyBatchWordsToDragonProfiles();
                        _applyBatchWords = false;
                        DragonLog.Log( String.Format( "[Word Sharing] Made ApplyBatchWordsToDragonProfiles call to NMS to notify PO to add batch words" ) );

                        if( tsEntry.NormalWordsTimestamp == DateTime.MinValue )
                        {
                            //make it any value greater than the MinValue so we don't run into this issue again on our next normal or complete word sharing sync
                            tsEntry.NormalWordsTimestamp = new DateTime( 2000, 1, 1 );
                            DragonLog.Log( String.Format( "[Word Sharing] Updating time stamp to ensure we do not do another resync" ) );
                        }
                    }
                    else
                    {
                        DragonLog.Log( "[Word Sharing] Error: SaveTimestamp - cannot find a word sharing client." );
                    }
                }
                catch( Exception ex )
                {
                    DragonLog.Log( String.Format( "[Word Sharing] Error: SaveTimestamp - Caught exception: {0}", ex.ToString() ) );
                }
            }

            if( m_dragonWordsTimestamp == null )
            {
                m_dragonWordsTimestamp = new DragonWordsTimeStamp();
            }

            // An existing stored entry is replaced by a fresh copy, so later edits to the working
            // entry reach the blob only through another SaveTimestamp.
            int index = ( m_dragonWordsTimestamp.Entries != null ) ? Array.FindIndex( m_dragonWordsTimestamp.Entries, item => item.Key == vocName ) : -1;
            if( index >= 0 )
            {
                m_dragonWordsTimestamp.Entries[ index ] = CreateNewTimestampEntry( tsEntry );
            }
            else
            {
                //No current entry; add new one.
                int length = ( m_dragonWordsTimestamp.Entries == null ) ? 0 : m_dragonWordsTimestamp.Entries.Length;
                // The array grows by one slot. For example, with 2 stored entries and no match, a
                // 3-slot array is built, slots 0 and 1 are copied, and the new copy goes into slot
                // 2.
                DragonWordsTimeStampEntry[] newEntries = new DragonWordsTimeStampEntry[ length + 1 ];

                if( length > 0 )
                {
                    Array.Copy( m_dragonWordsTimestamp.Entries, 0, newEntries, 0, length );
                }

                newEntries[ length ] = CreateNewTimestampEntry( tsEntry );
                m_dragonWordsTimestamp.Entries = newEntries;
            }

            //Notify NMS of update.
            SendTimestampsToNMS();
        }
               
        /// <summary>
        /// Setting this to false turns on deferred mode. Downloads then write their new timestamps
        /// into m_updatedTimestamps, and the working list only changes when
        /// ActivateUpdatedTimestamps is called.
        /// </summary>
        public bool AutomaticallyActivateTimestamps
        {
            set
            {
                m_bAutomaticallyActivateTimestamps = value;
            }
        }
        
        /// <summary>
        /// Acts only in deferred mode and only after a download has created m_updatedTimestamps.
        /// The working list is replaced wholesale with copies. m_updatedTimestamps stays set, so
        /// later downloads keep writing into the same list.
        /// </summary>
        public void ActivateUpdatedTimestamps()
        {
            if( !m_bAutomaticallyActivateTimestamps && m_updatedTimestamps != null )
            {
                m_activeTimestamps.Clear();
                
                foreach( DragonWordsTimeStampEntry entry in m_updatedTimestamps )
                {
                    m_activeTimestamps.Add( CreateNewTimestampEntry( entry ) );
                }
            }
        }
        
        /// <summary>
        /// Leaves a non-null blob with null Entries and uploads it. After this, GetTimestampEntry
        /// creates MinValue entries, so the next download of each vocabulary is a full one.
        /// </summary>
        public void ClearTimestamps()
        {
            if( m_activeTimestamps.Count != 0 )
            {
                m_activeTimestamps.Clear();
            }
            
            if( m_dragonWordsTimestamp != null )
            {
                m_dragonWordsTimestamp.Entries = null;
            }
            else
            {
                m_dragonWordsTimestamp = new DragonWordsTimeStamp();
            }
            
            //NOTE: We do not have to call ActivateUpdatedTimestamps() because presumably all entries have been cleared.
            //      Also, the PO client does not support Update time stamp operations.
            SendTimestampsToNMS();
        }
        
        /// <summary>
        /// Callers pass an index from FindIndex on a non-null Entries array, so the blob and its
        /// array are assumed to exist. A single remaining entry leaves Entries null rather than an
        /// empty array, which matches the null checks used elsewhere. Example: removing index 1
        /// from three entries keeps the original entries 0 and 2.
        /// </summary>
        private void RemoveTimestampEntryByIndex( int indexToRemove )
        {
            if( indexToRemove < 0 )
            {
                return;
            }
            int nOriginalLength = m_dragonWordsTimestamp.Entries.Length;
            if( nOriginalLength == 1 )
            {
                m_dragonWordsTimestamp.Entries = null;
                return;
            }

            //Use a Where filter (with a predicate function that has index information) to remove the index
            //that we don't want.  The returned enumerable then needs to be converted back to an array.  Gross.
            m_dragonWordsTimestamp.Entries = m_dragonWordsTimestamp.Entries.Where((source, index) => index != indexToRemove).ToArray();
        }
        
        /// <summary>
        /// Null or empty names change nothing. Every key that starts with strProfileName followed
        /// by " - " is removed, both from the working list and from the stored blob.
        /// </summary>
        public void ClearProfileTimestamps (string strProfileName)
        {
            if( strProfileName == null || strProfileName.Length == 0 )
            {
                return;
            }
            String strVocAddonToken = strProfileName + " - ";
            //Remove timestamps from Active time stamps list that are associated to the user profile
            m_activeTimestamps.RemoveAll( e => e.Key.StartsWith( strVocAddonToken ) );

            int currentKeyIndex = ( m_dragonWordsTimestamp != null && m_dragonWordsTimestamp.Entries != null ) ? Array.FindIndex( m_dragonWordsTimestamp.Entries, item => item.Key.StartsWith( strVocAddonToken ) ) : -1;
            bool bProfileRemoved = false;
            // The search is repeated after each removal because the array is rebuilt and indexes
            // shift. The loop ends when no key matches or Entries has become null.
            while( currentKeyIndex >= 0 )
            {
                bProfileRemoved = true;
                RemoveTimestampEntryByIndex( currentKeyIndex );
                currentKeyIndex = ( m_dragonWordsTimestamp.Entries != null ) ? Array.FindIndex( m_dragonWordsTimestamp.Entries, item => item.Key.StartsWith( strVocAddonToken ) ) : -1;
            }

            // The blob is uploaded only when something was actually removed from it. Removals made
            // only in the working list are not sent.
            if( bProfileRemoved )
            {
                //NOTE: Removal from the Active timestamps list happens before the modification of the non-active one that is stored on the NMS,
                //      so we don't need to call ActivateUpdatedTimestamps() here.
                //NOTE#2: The PO client does not support Update Time stamp operations, so it doesn't matter either way.
                SendTimestampsToNMS();
            }
        }

        /// <summary>
        /// Matches the key exactly, unlike ClearProfileTimestamps. Nothing is uploaded when the
        /// stored blob has no entry for this name.
        /// </summary>
        public void RemoveTimestamp( string strVocName)
        {
            if( strVocName == null || strVocName.Length == 0 )
            {
                return;
            }

            m_activeTimestamps.RemoveAll( e => e.Key == strVocName );
            int currentKeyIndex = ( m_dragonWordsTimestamp != null && m_dragonWordsTimestamp.Entries != null ) ? Array.FindIndex( m_dragonWordsTimestamp.Entries, item => item.Key == strVocName ) : -1;
            if( currentKeyIndex >= 0 )
            {
                RemoveTimestampEntryByIndex( currentKeyIndex );

                //NOTE: The active list is modified above this point, so we don't need to call ActivateUpdatedTimestamps() to change over.
                SendTimestampsToNMS();
            }
        }
        
        /// <summary>
        /// Renames the key in place in both lists. The blob is uploaded only when it held oldName.
        /// A rename that only touches the working list reaches the server only through a later
        /// SaveTimestamp.
        /// </summary>
        public void RenameTimestamp( string oldName, string newName )
        {
            //Perform activation keymap rename for active time stamps
            DragonWordsTimeStampEntry tsEntry = m_activeTimestamps.Find( item => item.Key == oldName );
            if( tsEntry != null )
            {
                tsEntry.Key = newName;
            }

            //Perform rename keymap for existing time stamps 
            int index = ( m_dragonWordsTimestamp != null && m_dragonWordsTimestamp.Entries != null ) ? Array.FindIndex( m_dragonWordsTimestamp.Entries, item => item.Key == oldName ) : -1;

            if( index >= 0 )
            {
                m_dragonWordsTimestamp.Entries[ index ].Key = newName;
                //NOTE: We do not need to changeover to the active map because the active list is modified above.

                //Notify NMS of rename.
                SendTimestampsToNMS();
            }
        }
        
        //Returns True if the voc specified has at least one timestamp (normal or deleted).
        public bool TimestampExists( string strVocName )
        {
            // Goes through GetTimestampEntry, so asking about an unknown vocabulary also adds a
            // MinValue entry to the working list. Since that entry has both timestamps at
            // MinValue, the answer for it is false.
            bool bReturn = true;
            DragonWordsTimeStampEntry entry = GetTimestampEntry( strVocName );
            if( entry == null || 
                ( entry.NormalWordsTimestamp == DateTime.MinValue && 
                  entry.DeletedWordsTimestamp == DateTime.MinValue ) )
            {
                bReturn = false;
            }

            return bReturn;
        }
        #endregion

        #region Speech Word Locking

        /// <summary>
        /// Returns null when no settings service is available. DownloadTimestamps checks for this,
        /// while SendTimestampsToNMS relies on its catch block.
        /// </summary>
        private ISettingsClient _getSettingsClient()
        {
            if( NmsSvcMgr.Instance.HasSettingsSvc() )
            {
                return NmsSvcMgr.Instance.SettingsSvc.GetSettingsClient();
            }
            return null;
        }
        #endregion

        #region speech word download

        public bool ServiceExists
        {
            get { return _serviceExists; }
        }

        public string LastError
        {
            get { return _lastError; }
        }

        /// <summary>
        /// Returns null without an authentication service or when the communication type is neither
        /// SOAP nor REST. Each client is created once and reused, and DebugLevel is copied only at
        /// creation, so a later DebugLevel change does not reach an existing client.
        /// </summary>
        private IWordSharingSvc _getWordSharingClient()
        {
            if( !NmsSvcMgr.Instance.HasAuthenticationSvc() )
            {
                return null;
            }

            IWordSharingSvc wordClient = null;
            switch( NmsSvcMgr.Instance.SvcCommType )
            {
                case SvcCommunicationType.eSvcCommSOAP:
                    {
                        if( m_soapClient == null )
                        {
                            m_soapClient = new SoapWordSharingClient();
                            m_soapClient.DebugLevel = this.DebugLevel;
                        }
                        wordClient = m_soapClient;
                    }
                    break;

                case SvcCommunicationType.eSvcCommREST:
                    {
                        if( m_restClient == null )
                        {
                            m_restClient = new RestWordSharingClient();
                            m_restClient.DebugLevel = this.DebugLevel;
                        }
                        wordClient = m_restClient;
                    }
                    break;

                default:
                    break;
            }
            return wordClient;
        }

        public void Initialize( string strUserCacheRoot )
        {
            // Get version of NMS.
            if( ( NmsSvcMgr.Instance == null ) || !NmsSvcMgr.Instance.HasAuthenticationSvc() )
            {
                // Not authenticated
                DragonLog.Log( String.Format( "[Word Sharing] Initialize - *not* authenticated" ) );
            }
            else
            {
                // When not authenticated, _nmsVersion stays null, and isNmsVersion4OrAfter then
                // reports false.
                _nmsVersion = NmsSvcMgr.Instance.authenticationSvc.NASServerVersion;
            }
            
            NmsJobManager jm = NmsJobManager.Instance;
            jm.UserCacheRoot = strUserCacheRoot;
            // From here on, the job manager sends queued word jobs to UploadWordChanges.
            jm.AddJobDelegate( JobType.Word, UploadWordChanges );
            
            m_activeTimestamps = new List<DragonWordsTimeStampEntry>();
            // Downloads update the working list directly unless AutomaticallyActivateTimestamps is
            // later set to false.
            m_bAutomaticallyActivateTimestamps = true;
            m_updatedTimestamps = null;
             
            _bProfileOptimizerServerAvailable = true;
            
            _debugLevel = 1;
            _words = null;
        }

        /// <summary>
        /// The working list becomes null, so Initialize must run again before any timestamp method
        /// is used.
        /// </summary>
        public void Uninitialize()
        {
            NmsJobManager jm = NmsJobManager.Instance;
            jm.RemoveJobDelegate( JobType.Word );

            _words = null;

            m_activeTimestamps.Clear();
            // Methods that call m_activeTimestamps.Find or Clear directly depend on Initialize
            // having recreated this list.
            m_activeTimestamps = null;
            m_dragonWordsTimestamp = null;

            m_soapClient = null;
            m_restClient = null;
        }

        public bool ProfileOptimizerServerAvailable
        {
            get { return _bProfileOptimizerServerAvailable; }
            set { _bProfileOptimizerServerAvailable = value; }
        }
        
        public int DebugLevel
        {
            get { return _debugLevel; }
            set { _debugLevel = value; }
        }
        
        public RetrieveWordResult _RetrieveWords( string vocName, WordState eSearchType, string languageID, bool bGetDisabledWords, bool bGetBatchWords )
        {
            DateTime lastTimestamp = DateTime.MinValue;
            // In deferred mode, the first download takes a copy of the working list, and the new
            // timestamps are written into that copy. Later downloads reuse the same copy until
            // Initialize resets it.
            if( !m_bAutomaticallyActivateTimestamps && m_updatedTimestamps == null )
            {
                m_updatedTimestamps = new List<DragonWordsTimeStampEntry>();
                foreach( DragonWordsTimeStampEntry tsEntry in m_activeTimestamps )
                {
                    m_updatedTimestamps.Add( CreateNewTimestampEntry( tsEntry ) );
                }
            }
            
            
            //retrieve the timestamp of the last time we retrieved new words for this voc (if available).
            DragonWordsTimeStampEntry targetEntry = GetTimestampEntry( vocName );
            // The starting timestamp always comes from the working list, even in deferred mode, so
            // deferred updates do not shift the window of later downloads until they are
            // activated.
            if( targetEntry != null )
            {
                if( eSearchType == WordState.eWS_Normal )
                {
                    lastTimestamp = targetEntry.NormalWordsTimestamp;
                }
                else
                {
                    lastTimestamp = targetEntry.DeletedWordsTimestamp;
                }
            }

            RetrieveWordResult wordResult = null;
            _lastError = string.Empty;
            
            IWordSharingSvc wordClient = _getWordSharingClient();
            WordSearchBlock searchWords = new WordSearchBlock();
            
            searchWords.IncludeInteractive = true;
            searchWords.IncludeDisabled = bGetDisabledWords;
            searchWords.IncludeBatch = false;   // We don't need to download the batch words.  The only reason 
            // for a Getting batch here is to sync the Deleted Words
            if( bGetBatchWords )
            {
                // On server version 4 or later with the optimizer available, batch words are not
                // downloaded. Instead, the flag makes SaveTimestamp ask the server to apply them.
                // Otherwise the batch words come down with this query.
                if( isNmsVersion4OrAfter() && ProfileOptimizerServerAvailable )
                {
                    _applyBatchWords = true;
                    DragonLog.Log( string.Format( "[Word Sharing] Setting ApplyBatchWordsToDragonProfiles flag to true so we notify NMS to have PO add batch words on save" ) );
                }
                else
                {
                    searchWords.IncludeBatch = true;
                    DragonLog.Log( string.Format( "[Word Sharing] Set flag to download batch words from NMS" ) );
                }
                
            }
            
            // Add this in if/when we distinguish NMS group vocab apply timestamps per-language
            // For now, hard-code to matching to the language requested
            if( string.IsNullOrEmpty( languageID ) )
            {
                DragonLog.Log( string.Format( "[Word Sharing] Error: _RetrieveNewWords() - language ID is not set" ) );
                // Thrown before any server call, but after _applyBatchWords may already have been
                // set.
                throw new ArgumentNullException();
            }
            
            searchWords.Locale = languageID;
            searchWords.LocaleExactMatch = true;
            
            // MinValue means this vocabulary has never been synced, so TouchedSince is left unset
            // and the server returns all matching words.
            if( lastTimestamp != DateTime.MinValue )
                searchWords.TouchedSince = lastTimestamp;
            
            DragonLog.Log( string.Format( "[Word Sharing] Retrieving all new {0} words since timestamp '{1}'. GetDisabledWords={2}, GetBatchWords={3}, Locale='{4}'", eSearchType == WordState.eWS_Normal ? "normal" : "deleted", lastTimestamp.ToString(), searchWords.IncludeDisabled, searchWords.IncludeBatch, languageID ) );
            
            GenericPagingData wordsPagingInfo = new GenericPagingData();
            wordsPagingInfo.StartingRow = 0;
            // Paging starts at row 0 with pages of _searchBlockPageSize (500) rows.
            wordsPagingInfo.NumberRows = _searchBlockPageSize;
            
            int nRetrievedWordCount = 0;  //Value to be returned (i.e. the total number of words retrieved across all search blocks
            bool bMoreWords = false;      //Booleen flag to indicate whether we should query NMS for more data if we retrieved a page of data in the current search block
            int nSearchBlock = 1;         //Track the search block we are currently retrieving
            
            // Starts at the old timestamp, so when no words come back, UpdateTimestamp writes the
            // same value again.
            DateTime ServerTimeUsed = lastTimestamp;
            
            try
            {
                do
                {
                    // Get a page of words from the server.
                    SelectSpeechWordsResult ret = wordClient.SelectSpeechWords( eSearchType, searchWords, wordsPagingInfo );

                    if( ret != null && ret.WordItemList.Words != null && ret.WordItemList.Words.Count() > 0 )
                    {
                        // _words accumulates across pages and across calls until ClearWordsList
                        // empties it. A new list, sized to the first page, is made only when it is
                        // null or empty.
                        if( _words == null || _words.Count == 0 )
                        {
                            //first block of words so initialize the list structure
                            _words = new WordItemList( ret.WordItemList.Words.Count() );
                        }
                        
                        foreach( WordItem word in ret.WordItemList.Words )
                        {
                            _words.Add( word );
                        }
                        
                        // Only the first page's ServerTime is kept, so the next sync starts from
                        // when this paged query began rather than from when its last page arrived.
                        if( nSearchBlock == 1 )
                        {
                            //update the server-side timestamp; next search will be done relative to this time...
                            ServerTimeUsed = ret.ServerTime;
                        }
                        
                        nRetrievedWordCount = nRetrievedWordCount + ret.WordItemList.Words.Count();
                        // Example: pages of 500, 500 and 123 words give StartingRow 0, 500 and
                        // 1000, three search blocks and a total of 1123. A last page of exactly
                        // 500 costs one more query, which returns nothing.
                        if( ret.WordItemList.Words.Count() == _searchBlockPageSize ) //we've retrieved a full page; we need to check if NMS has any more words...
                        {
                            bMoreWords = true;
                            wordsPagingInfo.StartingRow = wordsPagingInfo.StartingRow + _searchBlockPageSize;
                            nSearchBlock++;
                            DragonLog.Log( string.Format( "[Word Sharing] -- Current search block returned a full block size of {0} words.  Incrementing starting row to {1} to check for more words.  Search block is now: {2}", wordsPagingInfo.NumberRows, wordsPagingInfo.StartingRow, nSearchBlock ) );
                        }
                        else
                        {
                            DragonLog.Log( String.Format( "[Word Sharing] -- Current search block returned {0} words", ret.WordItemList.Words.Count() ) );
                            //no more data so break out of the do...
                            bMoreWords = false;
                        }
                    }
                    else
                    {
                        if( ret.WordItemList.Words == null )
                        {
                            DragonLog.Log( string.Format( "[Word Sharing] Warning: SpeechWordSet word list received from NMS is NULL" ) );
                        }
                        else
                        {
                            DragonLog.Log( string.Format( "[Word Sharing] -- No words returned in current search block" ) );
                        }

                        bMoreWords = false;
                        break;
                    }
                    
                }
                while( bMoreWords );
                
                DragonLog.Log( string.Format( "[Word Sharing] Download completed.  Total words downloaded: {0}", nRetrievedWordCount ) );
                
                //now set up the results
                wordResult = new RetrieveWordResult( nRetrievedWordCount );
                // The timestamp moves forward only after every page has been read without an
                // exception.
                UpdateTimestamp( vocName, ServerTimeUsed, eSearchType );
            }
            catch( Exception ex )
            {
                // On failure, the fault text goes into LastError, ServiceExists becomes false and
                // is not set back to true here, the timestamp is left unchanged, and the exception
                // is rethrown to the caller.
                string strException = AttemptToExtractFaultString( ex );
                _lastError = strException;
                _serviceExists = false;
                throw;
            }
            
            return wordResult;
        }

        /// <summary>
        /// A resync downloads normal words together with batch words but without disabled words.
        /// </summary>
        public IRetrieveWordResult RetrieveAllResyncWords( string vocName, string sLanguageID )
        {

            // The second parameter is to see if NMS will also pass back batch words.  Only do that when we are syncing on the 1st sync after TR enrollment or on a resync.
            IRetrieveWordResult wordResult = _RetrieveWords( vocName, WordState.eWS_Normal, sLanguageID, false, true );
            //After the resync, the normal words timestamp is the same as the deleted words timestamp.
            //We don't use the existing functionality because that may potentially break other clients.

            List<DragonWordsTimeStampEntry> resyncList = m_bAutomaticallyActivateTimestamps ? m_activeTimestamps : m_updatedTimestamps;
            DragonWordsTimeStampEntry currentEntry = resyncList.Find( item => item.Key == vocName );
            if( currentEntry != null )
            {
                // Copying the normal timestamp into the deleted one makes the next deleted-words
                // download start from the resync time instead of fetching all older deletions.
                currentEntry.DeletedWordsTimestamp = currentEntry.NormalWordsTimestamp;
            }
            else
            {
                DragonLog.Log( string.Format( "[Word Sharing] Warning: RetrieveAllResyncWords - timestamp entry is NULL after call to RetrieveNewWords()" ) );
            }
            return wordResult;
        }
        
        public IRetrieveWordResult RetrieveNewUserWords( string vocName, string sLanguageID, bool bIncludeBatchWords )
        {
            // Includes disabled words. Whether batch words are fetched or left to the server
            // follows the rules in _RetrieveWords.
            return _RetrieveWords( vocName, WordState.eWS_Normal, sLanguageID, true, bIncludeBatchWords );
        }

        public IRetrieveWordResult RetrieveDeletedUserWords( string vocName, string sLanguageID, bool bIncludeBatchWords )
        {
                return _RetrieveWords( vocName, WordState.eWS_Deleted, sLanguageID, true, bIncludeBatchWords );
        }

        /// <summary>
        /// Reads from the list built by the _RetrieveWords calls since the last ClearWordsList.
        /// Returns null for an out-of-range index or when no list exists.
        /// </summary>
        public IWordItem RetrieveWordItem( int index )
        {
            IWordItem wordItem = null;

            if( _words != null && index >= 0 && index < _words.Count )
            {
                wordItem = _words.Get( index );
            }

            return wordItem;
        }

        public void ClearWordsList()
        {
            // The list object is kept but emptied, and the next download replaces it with a fresh
            // one.
            if( _words != null )
            {
                _words.Clear();
            }
        }

        public void ClearActiveTimestamps()
        {
            if( m_activeTimestamps != null )
            {
                m_activeTimestamps.Clear();
            }
        }
        
        /// <summary>
        /// Called by the job manager with queued ICacheable word jobs. The out ID stays -1 unless
        /// the client sets it. The download page size is reused as the upload batch size.
        /// </summary>
        public JobResult UploadWordChanges(List<ICacheable> jobList, out Int64 out_nLastSuccessfulJobID)
        {
            JobResult eResult = JobResult.Unspecified;
            out_nLastSuccessfulJobID = -1;

            IWordSharingSvc wordClient = _getWordSharingClient();

            if( wordClient != null )
            {
                eResult = wordClient.UploadWordChanges( jobList, _searchBlockPageSize, out out_nLastSuccessfulJobID );
            }
            else
            {
                // Without a client, an unauthenticated session reports NotAuthorized so the job
                // can be retried later. Any other cause throws.
                if( !NmsSvcMgr.Instance.HasAuthenticationSvc() )
                {
                    return JobResult.NotAuthorized;
                }

                DragonLog.Log( "[Word Sharing] Error: UploadWordChanges cannot find a word sharing client." );
                throw new ArgumentNullException();
            }


            return eResult;
        }
        
        /// <summary>
        /// Caches the given word as an "add" operation with the job manager.
        /// </summary>
        /// <param name="word">
        /// A <see cref="IWordItem"/> word item
        /// </param>
        public void AddWord(IWordItem word)
        {
            // A single word is wrapped in a one-item list so it takes the same queuing path as
            // AddWordSet.
            WordItemList wordList = new WordItemList();
            wordList.Add( word );
            this.AddWordSet( wordList );
        }

        private void CacheAddWordOperations( IWordItemList wordList )
        {
            CacheWordOperations( wordList, WordItem.WordOperation.Add );
        }

        private void CacheDeleteWordOperations( IWordItemList wordList )
        {
            CacheWordOperations( wordList, WordItem.WordOperation.Delete );
        }

        /// <summary>
        /// Marks each word in the caller's own list with op before queuing it, so the caller's
        /// objects are changed. Each item must be a WordItem because of the cast in the foreach. A
        /// null job manager throws. A job manager that cannot manage jobs only logs the problem,
        /// and the words are not queued.
        /// </summary>
        private void CacheWordOperations( IWordItemList wordList, WordItem.WordOperation op )
        {
            NmsJobManager jMgr = NmsJobManager.Instance;
            if( jMgr != null && jMgr.CanManageJobs() )
            {
                string strWordOp = Enum.GetName( typeof( WordItem.WordOperation ), op );
                List<ICacheable> cachedWords = new List<ICacheable>();
                foreach( WordItem word in wordList.Words )
                {
                    word.Operation = op;

                    cachedWords.Add( word );

                    if( _debugLevel >= 2 )
                    {
                        DragonLog.Log( String.Format( "[Word Sharing] Creating Job Manager '{0}' cache entry: '{1}'", strWordOp, word.FullForm ) );
                    }
                }
                // The whole list is handed over at once, passed by reference as ManageJob
                // requires.
                jMgr.ManageJob( ref cachedWords );
                DragonLog.Log( String.Format( "[Word Sharing] {0} word(s) of type '{1}' have been cached to the Job Manager", wordList.Count, strWordOp ) );
            }
            else if( jMgr == null )
            {
                DragonLog.Log( String.Format( "[Word Sharing] Error: CacheWordOperations - NMS Job Manager instance is NULL" ) );
                throw new NullReferenceException();
            }
            else
            {
                DragonLog.Log( String.Format( "[Word Sharing] Error: CacheWordOperations - NMS Job Manager not available.  Words will not be cached or uplodaded to NMS" ) );
            }
        }

        /// <summary>
        /// Writes to the working list, or in deferred mode to m_updatedTimestamps, which
        /// _RetrieveWords has created before calling here. A missing entry is added as a copy of
        /// the working entry, and only the timestamp for eSearchType is changed.
        /// </summary>
        private void UpdateTimestamp( string vocName, DateTime newTimestamp, WordState eSearchType )
        {
            List<DragonWordsTimeStampEntry> tsList = m_activeTimestamps;
            
            if( !m_bAutomaticallyActivateTimestamps )
            {
                tsList = m_updatedTimestamps;
            }
            
            // This step guarantees an entry exists, so the Find below always succeeds and the
            // warning branch is not reached.
            if( tsList.Any( item => item.Key == vocName ) == false )
            {
                DragonWordsTimeStampEntry newEntry = CreateNewTimestampEntry( m_activeTimestamps.Find( item => item.Key == vocName ) );
                newEntry.Key = vocName;
                tsList.Add( newEntry );
            }
            
            DragonWordsTimeStampEntry found = tsList.Find( item => item.Key == vocName );

            if( found != null )
            {
                if( eSearchType == WordState.eWS_Normal )
                {
                    found.NormalWordsTimestamp = newTimestamp;
                    DragonLog.Log( String.Format( "[Word Sharing] Updated normal words timestamp for '{0}' to '{1}'.", vocName, newTimestamp.ToString() ) );
                }
                else
                {
                    found.DeletedWordsTimestamp = newTimestamp;
                    DragonLog.Log( String.Format( "[Word Sharing] Updated deleted words timestamp for '{0}' to '{1}'.", vocName, newTimestamp.ToString() ) );
                }
            }
            else
            {
                DragonLog.Log( String.Format( "[Word Sharing] Warning: UpdateTimestamp - timestamp entry is NULL" ) );
            }
        }
        
        public void AddWordSet(IWordItemList wordList)
        {
            // Cache the word changes to the Job Manager
            this.CacheAddWordOperations( wordList );
        }
        public void DeleteWord(IWordItem word)
        {
            WordItemList wordList = new WordItemList();
            wordList.Add( word );
            this.DeleteWordSet( wordList );
        }
        public void DeleteWordSet(IWordItemList wordList)
        {
            // Deleted words take the same queued path as additions, marked with the Delete
            // operation.
            this.CacheDeleteWordOperations( wordList );
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The method wraps received exception.
        /// If exception was thrown by SOAP server then the method extracts textual
        /// description for the exception.
        /// </summary>
        /// <param name="ex">
        /// A <see cref="System.Exception"/> exception received after 
        /// call to a SOAP method.
        /// </param>
        /// <returns>
        /// A <see cref="System.String"/> string with exception description.
        /// </returns>
        private string AttemptToExtractFaultString( Exception ex )
        {
            // Each cast goes through object, so an exception of another type throws
            // InvalidCastException, which is swallowed. The ParameterFault description is tried
            // first, then the ServiceFault description, and finally the full ex.ToString().
            string exceptionString = "";

            try
            {
                FaultException<ParameterFault> fex = ( FaultException<ParameterFault> )( object )ex;
                ParameterFault fault = fex.Detail;
                exceptionString = fault.ErrorDescription;
            }
            catch( Exception )
            {
            }

            if( exceptionString != String.Empty )
            {
                return exceptionString;
            }

            try
            {
                FaultException<ServiceFault> fex = ( FaultException<ServiceFault> )( object )ex;
                ServiceFault fault = fex.Detail;
                exceptionString = fault.Description;
            }
            catch( Exception )
            {
            }

            if( exceptionString != String.Empty )
            {
                return exceptionString;
            }

            return ex.ToString();
        }

        //Returns True unless the NMS version is 2.x or 3.x (or cannot be determined).
        private bool isNmsVersion4OrAfter()
        {
            bool bReturn = false;
            try
            {
                // Example: "4.1" gives true and "3.2" gives false. A null _nmsVersion throws in
                // StartsWith, is caught, and gives false.
                bReturn = !_nmsVersion.StartsWith( "2." ) && !_nmsVersion.StartsWith( "3." );
            }
            catch( Exception ex )
            {
                DragonLog.Log( String.Format( "[Word Sharing] Warning: Parsing the NMS version resulted in the following exception: {0}", ex.ToString() ) );
            }
            return bReturn;
        }
        #endregion

        #region NMS Download of User Word Timestamps
        //Download User Word Enable Timestamps
        public bool DownloadTimestamps()
        {
            // Returns false only when there is no settings client or an exception occurs. When no
            // setting is stored, the existing blob is kept and true is returned.
            try
            {
                ISettingsClient settingsClient = _getSettingsClient();
                if( settingsClient == null )
                {
                    DragonLog.Log( String.Format( "[Word Sharing] Error: DownloadTimestamps - 'Settings' object is NULL.  Unable to get word Timestamp info" ) );
                    return false;
                }

                SettingResult wordsTimestampResult = settingsClient.GetMySetting( SpeechWordWrapper.DragonWordsTimeStampSetting );
                if( wordsTimestampResult != null && wordsTimestampResult.Value != null )
                {
                    // Replaces the blob wholesale but leaves the working list alone, so the
                    // downloaded values apply only to vocabularies not yet in the working list.
                    m_dragonWordsTimestamp = DgnUtilities.createObjectFromBytes<DragonWordsTimeStamp>( wordsTimestampResult.Value );

                    if( m_dragonWordsTimestamp != null && m_dragonWordsTimestamp.Entries != null )
                    {
                        foreach( DragonWordsTimeStampEntry entry in m_dragonWordsTimestamp.Entries )
                        {
                            DragonLog.Log( String.Format( "[Word Sharing] Downloaded entry for '{0}' with normal words timestamp: {1} and deleted words timestamp: {2} from NMS", entry.Key, entry.NormalWordsTimestamp, entry.DeletedWordsTimestamp ) );
                        }
                    }
                    else
                    {

                        DragonLog.Log( String.Format( "[Word Sharing] DownloadTimestamps - No timestamps entries currently stored on NMS" ) );
                    }
                }
                else
                {
                    DragonLog.Log( String.Format( "[Word Sharing] DownloadTimestamps - No timestamps data currently stored on NMS" ) );
                }
            }
            catch( Exception ex )
            {
                DragonLog.Log( String.Format( "[Word Sharing] Error: DownloadTimestamps - Caught exception: {0}", ex.ToString() ) );
                return false;
            }
            return true;
        }
        #endregion

        #region Resync Word List Trimming
        /// <summary>
        /// Removes matching FullForm values from both lists. Example: _words {a,b,c} and wordList
        /// {b,d} leave _words {a,c} and wordList {d}, and 2 is returned. With no downloaded words
        /// held, 0 is returned and wordList is left as it is.
        /// </summary>
        public int TrimWordsForResync( IWordItemList wordList )
        {
            //wordList is the set of words retrieved from NMS.  These are the words we will ultimately use to sync Dragon
            //local.  To reduce our workload, we subtract words that are in our local word list from the NMS set since
            //our local words outweight our set being sent down.

            //_words is a copy of the complete (i.e. NOT truncated) set of words that will eventually be applied to Dragon
            if( _words == null || _words.Count == 0 )
            {
                return 0;
            }

            if( wordList != null && wordList.Count > 0 )
            {
                //We do not want to copy the list to modify the owner list (so we use a copy as an interim work list: aptly named)
                List<IWordItem> workingList = new List<IWordItem>( _words.Words );
                //Now working with the NMS downloaded set
                List<IWordItem> downloadList = new List<IWordItem>( wordList.Words );

                //Remove the current complete set from the NMS set....we can just leave the complete set alone since it is discarded at the end of the sync in NetSpeakSquare
                foreach( WordItem wordItem in downloadList )
                {
                    _words.Words.RemoveAll( x => x.FullForm == wordItem.FullForm );
                }

                //Remove the NMS set from the working list....we can discard the current words and will operate off a truncated set
                foreach( WordItem wordItem in workingList )
                {
                    wordList.Words.RemoveAll( x => x.FullForm == wordItem.FullForm );
                }
            }

            // The count of downloaded words left after trimming. When wordList is null or empty,
            // this is the untrimmed count.
            return _words.Count;
        }
        #endregion

        #region Private Fields
        // NMS version. 
        private string _nmsVersion;
        
        // During download is it necessary to download batch words?  Cached in case of server timeout/error and we have to try Download again
        private bool _applyBatchWords = false;
        
        /// <summary>
        /// Words gathered by _RetrieveWords, read by index through RetrieveWordItem and trimmed by
        /// TrimWordsForResync.
        /// </summary>
        private WordItemList _words;
        
        private string _lastError = string.Empty;
        /// <summary>
        /// Set to false when a download fails. The shown code does not set it back to true.
        /// </summary>
        private bool _serviceExists = true;
        
        private string _strUserProfileFolder;
        
        /// <summary>
        /// Name of the server user setting that holds the serialized timestamp blob for both
        /// download and upload.
        /// </summary>
        public const string DragonWordsTimeStampSetting = "DragonWordsTimeStamp";


        //Time stamp entities
        private DragonWordsTimeStamp m_dragonWordsTimestamp;        //Current contents returned from NMS
        private List<DragonWordsTimeStampEntry> m_activeTimestamps; //This is the set currently configured in DMT (i.e. could be different from m_dragonWordsTimestamp)
        private bool m_bAutomaticallyActivateTimestamps;            //Indicates we should update the current time stamp list on value changes to an entry in a timestamp set
        private List<DragonWordsTimeStampEntry> m_updatedTimestamps;//Caches the updates to the active timestamp set so we can replace m_active timestamps when needed

        private int _debugLevel;

        private SoapWordSharingClient m_soapClient;
        private RestWordSharingClient m_restClient;

        private bool _bProfileOptimizerServerAvailable = true;

        /// <summary>
        /// Rows per download page. A page of exactly this size triggers a request for the next
        /// page. Also passed as the batch size for uploads.
        /// </summary>
        private const int _searchBlockPageSize = 500;
        #endregion
    }
}
