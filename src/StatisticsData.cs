/*
 * The parts of a usage statistics interval that StatisticsInterval creates when the host gives it
 * plain numbers: dictation, vocabulary, command and correction data, and the named counters.
 */
using System.Collections.Generic;

namespace nasservices
{
    /// <summary>
    /// All three counts are zero until they are set, either one by one or together through
    /// Initialize.
    /// </summary>
    public class DictationData : IDictationData
    {
        public uint DictationLength { get; set; }
        public uint DictationWords { get; set; }
        public uint DictationChars { get; set; }

        /// <summary>
        /// Overwrites all three values. For example, Initialize(5, 3, 17) leaves DictationLength 5,
        /// DictationWords 3 and DictationChars 17.
        /// </summary>
        public void Initialize(uint nLength, uint nWords, uint nChars)
        {
            DictationLength = nLength;
            DictationWords = nWords;
            DictationChars = nChars;
        }
    }

    /// <summary>
    /// BaseVocabularyName stays null until it is set.
    /// </summary>
    public class VocabularyData : IVocabularyData
    {
        public string BaseVocabularyName { get; set; }
    }

    public class CorrectionData : ICorrectionData
    {
        public uint VoiceInputCharacters { get; set; }
        public uint VoiceRegionCharacterEdits { get; set; }
    }

    /// <summary>
    /// Name stays null and Count zero until Initialize or the setters run.
    /// </summary>
    public class CounterItem : ICounterItem
    {
        public string Name { get; set; }
        public uint Count { get; set; }

        public void Initialize(string sName, uint nCount)
        {
            Name = sName;
            Count = nCount;
        }
    }

    public class CounterItemList : ICounterItemList
    {
        /// <summary>
        /// The list is created once and never replaced. Counters hands out this same list, so
        /// adding through it changes this object, and Clear empties it in place.
        /// </summary>
        private readonly List<ICounterItem> m_counters = new List<ICounterItem>();

        public List<ICounterItem> Counters { get { return m_counters; } }
        public int Count { get { return m_counters.Count; } }
        public void Add(ICounterItem counterItem) { m_counters.Add(counterItem); }
        /// <summary>
        /// The List indexer throws ArgumentOutOfRangeException for an index below zero or at or
        /// above Count.
        /// </summary>
        public ICounterItem Get(int index) { return m_counters[index]; }
        public void Clear() { m_counters.Clear(); }
    }

    public class CommandData : ICommandData
    {
        /// <summary>
        /// Both lists exist from construction, so the methods below work without setup. A
        /// replacement list set through these setters is used from then on, and setting null makes
        /// the methods throw NullReferenceException.
        /// </summary>
        public ICounterItemList CommandCategoryCounters { get; set; } = new CounterItemList();
        public ICounterItemList CommandSubCategoryCounters { get; set; } = new CounterItemList();

        /// <summary>
        /// Each method forwards to its list. With CounterItemList, adding two counters of the same
        /// name keeps both as separate entries.
        /// </summary>
        public void AddCommandCategoryCounter(ICounterItem cmdCategoryCounter) { CommandCategoryCounters.Add(cmdCategoryCounter); }
        public int GetNumberOfCommandCategoryCounters() { return CommandCategoryCounters.Count; }
        public ICounterItem GetCommandCategoryCounter(int nIndex) { return CommandCategoryCounters.Get(nIndex); }
        public void AddCommandSubCategoryCounter(ICounterItem cmdSubCategoryCounter) { CommandSubCategoryCounters.Add(cmdSubCategoryCounter); }
        public int GetNumberOfCommandSubCategoryCounters() { return CommandSubCategoryCounters.Count; }
        public ICounterItem GetCommandSubCategoryCounter(int nIndex) { return CommandSubCategoryCounters.Get(nIndex); }
    }
}
