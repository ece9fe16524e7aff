/*
 * COM contract of SpeechAutoTextWrapper for the host: download the user's auto-texts and commands
 * and read them by index with their bodies, save and remove them, and keep the sync timestamp.
 */
using System.Runtime.InteropServices;
using nasservices.commandsupport;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("4E7B2D95-A13C-4F68-8B0D-6C9E3A1F5D27")]
    public interface ISpeechAutoTextSvc
    {
        bool ServiceExists { get; }
        int NMSMajorVersion { get; }
        string LastError { get; }
        int DebugLevel { get; set; }
        bool MultipleProfilesSupported { set; }
        bool MatchLocaleExactly { set; }
        string CurrentProfileName { set; }
        void Initialize();
        void Uninitialize();
        IRetrieveAutoTextResult RetrieveNewAutoText(string sLanguageID, string sAbortEventName);
        IMyCommandItem RetrieveNewAutoTextItem(int index);
        void SaveAutoText(IMyCommandItem item);
        void RemoveAutoText(int uniqueId);
        void RemoveKnownCommand(int ID);
        bool TimestampExists();
        void DownloadTimestamp();
        void ClearTimestampForProfile(string profileName);
        void ClearTimestamp();
        void SendTimestampToNMS();
        void SetAndSaveTimestamp(int nYearLastChecked, int nMonthLastChecked, int nDayLastChecked, int nHourLastChecked, int nMinuteLastChecked, int nSecondLastChecked, int nMillisecondLastChecked);
        void RevertTimestamp();
        void RetrieveTextAndRichText(IMyCommandItem item);
        void RetrieveStepByStepCommandAction(IMyCommandItem item);
        void RetrieveRecordedEvents(IMyCommandItem item);
    }
}
