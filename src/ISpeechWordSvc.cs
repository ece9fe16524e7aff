/*
 * COM contract of SpeechWordWrapper for the host: queue words to add or delete, download the
 * user's words and read them by index, and keep the per-vocabulary download timestamps.
 */
using System.Runtime.InteropServices;

namespace nasservices
{
    /// <summary>
    /// The GUID is this interface's COM identity, and COM clients bind to it and to the order of
    /// the members below. Changing the GUID, reordering members or inserting one breaks hosts built
    /// against the old layout.
    /// </summary>
    [ComVisible(true)]
    [Guid("B7F3A1D5-4E92-4C68-A1B3-2F5D7E9C0A86")]
    public interface ISpeechWordSvc
    {
        /// <summary>
        /// This property and the next have only setters, so COM hosts can write them but cannot
        /// read them back through this interface.
        /// </summary>
        string UserProfileFolder { set; }
        bool AutomaticallyActivateTimestamps { set; }
        bool ServiceExists { get; }
        string LastError { get; }
        bool ProfileOptimizerServerAvailable { get; set; }
        int DebugLevel { get; set; }
        void Initialize(string strUserCacheRoot);
        void Uninitialize();
        void SaveTimestamp(string vocName);
        void ActivateUpdatedTimestamps();
        void ClearTimestamps();
        void ClearProfileTimestamps(string strProfileName);
        void RemoveTimestamp(string strVocName);
        void RenameTimestamp(string oldName, string newName);
        bool TimestampExists(string strVocName);
        bool DownloadTimestamps();
        void ClearActiveTimestamps();
        IRetrieveWordResult RetrieveAllResyncWords(string vocName, string sLanguageID);
        IRetrieveWordResult RetrieveNewUserWords(string vocName, string sLanguageID, bool bIncludeBatchWords);
        IRetrieveWordResult RetrieveDeletedUserWords(string vocName, string sLanguageID, bool bIncludeBatchWords);
        /// <summary>
        /// Words come back one at a time by position rather than as a list, which keeps the COM
        /// boundary to plain calls.
        /// </summary>
        IWordItem RetrieveWordItem(int index);
        void ClearWordsList();
        int TrimWordsForResync(IWordItemList wordList);
        void AddWord(IWordItem word);
        void AddWordSet(IWordItemList wordList);
        void DeleteWord(IWordItem word);
        void DeleteWordSet(IWordItemList wordList);
    }
}
