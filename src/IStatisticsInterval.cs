/*
 * COM contract of StatisticsInterval: one interval of usage statistics that the host fills with
 * counters and the library turns into the XML upload.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices
{
    /// <summary>
    /// COM has no overloading, so type library export gives the second Initialize and the second
    /// AddCommandCategoryCounter decorated names such as Initialize_2.
    /// </summary>
    [ComVisible(true)]
    [Guid("4A7C2E91-5B3D-4E06-8F1A-9C2D6B0E7A35")]
    public interface IStatisticsInterval
    {
        Int64 StartTime { get; set; }
        Int64 EndTime { get; set; }
        IDictationData DictationData { get; set; }
        IVocabularyData VocabularyData { get; set; }
        ICommandData CommandData { get; set; }
        ICorrectionData CorrectionData { get; set; }
        int XMLDataVersionMajor { get; set; }
        /// <summary>
        /// The three counts come in the same order DictationData.Initialize takes them: length,
        /// words, chars. The other overload takes a ready IDictationData instead.
        /// </summary>
        void Initialize(Int64 startTime, Int64 endTime, UInt32 nDictLength, UInt32 nDictWords, UInt32 nDictChars);
        void Initialize(Int64 startTime, Int64 endTime, IDictationData dictationData);
        void SetBaseVocabularyName(String sBaseVocName);
        /// <summary>
        /// This form takes a name and a count rather than a built ICounterItem.
        /// </summary>
        void AddCommandCategoryCounter(String sName, uint nCount, bool bIsSubCounter);
        void AddCommandCategoryCounter(ICounterItem cmdCategoryCounter);
        int GetNumberOfCommandCategoryCounters();
        ICounterItem GetCommandCategoryCounter(int nIndex);
        void AddCommandSubCategoryCounter(ICounterItem cmdSubCategoryCounter);
        int GetNumberOfCommandSubCategoryCounters();
        ICounterItem GetCommandSubCategoryCounter(int nIndex);
        void SetVoiceInputCharacters(uint nVIC);
        void SetVoiceRegionCharacterEdits(uint nVRCE);
        string ConvertToXMLString();
        void LogAsXMLString();
        byte[] ConvertToXMLBytes();
    }
}
