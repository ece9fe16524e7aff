/*
 * Holds one interval's usage statistics (start and end times, dictation counts, base vocabulary
 * name, command category and sub-category counters, and correction character counts) and turns
 * them into the dictationUsageStats XML class tree. Callers set up the interval with one of the
 * Initialize overloads, which create the vocabulary, command and correction objects. They then
 * fill it through the setters and Add methods. ConvertToXMLBytes maps the objects to the tree and
 * serializes it, and ConvertToXMLString and LogAsXMLString build on those bytes. The conversion
 * reads the dictation, vocabulary and correction objects without null checks, so an Initialize
 * call has to come first.
 */
using System;
using Nuance.NAS.Objects;
using Nuance.NAS.Objects.Faults;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace nasservices
{
    [Guid("32D4FA8C-65DD-4053-AB6A-C9E1D9665DAA")]
    [ComVisible(true)]
    public class StatisticsInterval : IStatisticsInterval
    {
        //================================================================
        // Constructor
        //================================================================
        public StatisticsInterval()
        {
        }


        //================================================================
        // Public properties
        //================================================================

        // Property:  Start Time
        private long _startTime;
        /// <summary>
        /// StartTime and EndTime hold Windows file time values, in 100-nanosecond ticks, because
        /// ConvertToXMLClassType passes them to DateTime.FromFileTime; two values 600,000,000 ticks
        /// apart are one minute apart.
        /// </summary>
        public Int64 StartTime
        {
            get { return _startTime; }
            set { this._startTime = value; }
        }

        // Property:  End Time
        private long _endTime;
        public Int64 EndTime
        {
            get { return _endTime; }
            set { this._endTime = value; }
        }

        // Dictation Data
        private IDictationData _dictationData;
        public IDictationData DictationData
        {
            get { return _dictationData; }
            set    { this._dictationData = value; }
        }

        // Vocabulary Data
        private IVocabularyData _vocabularyData;
        public IVocabularyData VocabularyData
        {
            get { return _vocabularyData; }
            set { this._vocabularyData = value; }
        }

        // Command Data
        private ICommandData _commandData;
        public ICommandData CommandData
        {
            get { return _commandData; }
            set { this._commandData = value; }
        }

        // Correction Data
        private ICorrectionData _correctionData;
        public ICorrectionData CorrectionData
        {
            get { return _correctionData; }
            set { this._correctionData = value; }
        }

        // XMLDataVersionMajor property
        private int _xmlDataVersionMajor = _currentXmlDataVersionMajor;
        /// <summary>
        /// Starts at the static current version 1, and every Initialize call resets it to that
        /// value, so a version set before Initialize is overwritten; set it afterwards to report a
        /// different one.
        /// </summary>
        public int XMLDataVersionMajor {
            get
            { return _xmlDataVersionMajor; }
            set
            { _xmlDataVersionMajor = value; }
        }

        //================================================================
        /// <summary>
        /// Public Methods - Initialize the StatisticsInterval object
        /// </summary>
        //================================================================
        private static int _currentXmlDataVersionMajor = 1;

        // Must call this version (to initialize data)
        public void Initialize(Int64 startTime, Int64 endTime, UInt32 nDictLength, UInt32 nDictWords, UInt32 nDictChars)
        {
            // Set the start and end times
            _startTime = startTime;
            // Initialize rebuilds the interval from scratch: the dictation, vocabulary, command
            // and correction objects are all replaced with new ones, so a base vocabulary name,
            // counters or correction counts set before this call are lost.
            _endTime = endTime;

            // Create Dictation Data and set the counts
            _dictationData = new DictationData();

            // The counts are unsigned, so they range from 0 to 4,294,967,295 and cannot be
            // negative.
            _dictationData.DictationLength = nDictLength;
            _dictationData.DictationWords = nDictWords;
            _dictationData.DictationChars = nDictChars;

            // Create Vocabulary Data
            _vocabularyData = new VocabularyData();

            // Create Command Data
            _commandData = new CommandData();

            // Create Correction Data
            _correctionData = new CorrectionData();

            // Set the version of the XML data
            _xmlDataVersionMajor = _currentXmlDataVersionMajor;
        }

        //================================================================
        /// <summary>
        /// Public Methods - Initialize the StatisticsInterval object
        /// </summary>
        //================================================================

        // Alternate way (pass in an already constructed Dictation Data object)
        public void Initialize(Int64 startTime, Int64 endTime, IDictationData dictationData)
        {
            // Set the start and end times
            _startTime = startTime;
            // Unlike the other overload, the given dictation object itself is kept instead of a
            // new one being built from counts; passing null leaves DictationData null, and
            // ConvertToXMLClassType reads it without a check.
            _endTime = endTime;
            // Assign the Dictation Data
            _dictationData = dictationData;
            // Create Vocabulary Data
            _vocabularyData = new VocabularyData();

            // Create Command Data
            _commandData = new CommandData();

            // Create Correction Data
            _correctionData = new CorrectionData();

            // Set the version of the XML data
            _xmlDataVersionMajor = _currentXmlDataVersionMajor;
        }


        //================================================================
        /// <summary>
        /// Public Methods
        /// </summary>
        //================================================================

        public void SetBaseVocabularyName(String sBaseVocName)
        {
            // Null names are rejected, and the name goes into the existing VocabularyData. That
            // object exists only after Initialize or after the VocabularyData property is set;
            // otherwise a NullReferenceException is thrown.
            if (sBaseVocName == null)
            {
                throw new System.ArgumentNullException("StatisticsInterval:SetBaseVocabularyName() - sBaseVocName is null");
            }

            if (this.VocabularyData == null)
            {
                throw new System.NullReferenceException("StatisticsInterval:SetBaseVocabularyName() - VocabularyData is null");
            }

            this.VocabularyData.BaseVocabularyName = sBaseVocName;
        }
      
        //================================================================
        /// <summary>
        /// Public Methods
        /// </summary>
        //================================================================
        public void AddCommandCategoryCounter(String sName, uint nCount, bool bIsSubCounter)
        {
            // Create the new CounterItem
            ICounterItem cmdCounter = new CounterItem();
            // Builds a counter from the name and count, and the flag picks the list: true adds it
            // to the sub-category counters, false to the category counters. For example, ("Edit",
            // 3, false) adds one category counter named Edit with count 3.
            cmdCounter.Name = sName;
            cmdCounter.Count = nCount;

            if (bIsSubCounter) 
                AddCommandSubCategoryCounter(cmdCounter);

            else
                AddCommandCategoryCounter(cmdCounter);
        }

        public void AddCommandCategoryCounter(ICounterItem cmdCategoryCounter)
        {
            // A null counter is ignored, not rejected. If no CommandData exists yet it is created
            // here, so counters can be added before Initialize, but a later Initialize replaces
            // that object and drops them.
            if (cmdCategoryCounter == null)
                return;

            if (_commandData == null)
                _commandData = new CommandData();

            _commandData.AddCommandCategoryCounter(cmdCategoryCounter);
        }

        public int GetNumberOfCommandCategoryCounters()
        {
            // With no CommandData there are no counters, so zero is returned;
            // ConvertToXMLClassType uses these counts to size its arrays.
            if (_commandData == null)
                return 0;

            return _commandData.GetNumberOfCommandCategoryCounters();
        }

        public ICounterItem GetCommandCategoryCounter(int nIndex)
        {
            // Returns null when no CommandData exists; otherwise the index is handled entirely by
            // CommandData.
            if (_commandData == null)
                return null;

            return _commandData.GetCommandCategoryCounter(nIndex);
        }

        public void AddCommandSubCategoryCounter(ICounterItem cmdSubCategoryCounter)
        {
            // Follows the same rules as the category version: null is ignored and CommandData is
            // created on demand.
            if (cmdSubCategoryCounter == null)
                return;

            if (_commandData == null)
                _commandData = new CommandData();

            _commandData.AddCommandSubCategoryCounter(cmdSubCategoryCounter);
        }

        public int GetNumberOfCommandSubCategoryCounters()
        {
            if (_commandData == null)
                return 0;

            return _commandData.GetNumberOfCommandSubCategoryCounters();
        }

        public ICounterItem GetCommandSubCategoryCounter(int nIndex)
        {
            if (_commandData == null)
                return null;

            return _commandData.GetCommandSubCategoryCounter(nIndex);
        }

        public void SetVoiceInputCharacters(uint nVIC)
        {
            // Needs CorrectionData from Initialize or the property setter; the value is stored
            // unchanged and later written to the voiceInputCharacters element.
            if (this.CorrectionData == null)
            {
                throw new System.NullReferenceException("StatisticsInterval:SetVoiceInputCharacters() - CorrectionData is null");
            }

            this.CorrectionData.VoiceInputCharacters = nVIC;
        }
        
        public void SetVoiceRegionCharacterEdits(uint nVRCE)
        {
            if (this.CorrectionData == null)
            {
                throw new System.NullReferenceException("StatisticsInterval:SetVoiceRegionCharacterEdits() - CorrectionData is null");
            }

            this.CorrectionData.VoiceRegionCharacterEdits = nVRCE;
        }

        //================================================================
        /// <summary>
        /// Private Methods
        /// </summary>
        //================================================================

        // Converts IStatisticsInterval to XML class type
        private dictationUsageStats ConvertToXMLClassType()
        {
            // A fresh tree is built from the current state on every call and nothing is cached, so
            // changes made between calls appear in the next conversion.
            dictationUsageStats xmlDictUsageStats = new dictationUsageStats();

            // Dates
            xmlDictUsageStats.startTime = DateTime.FromFileTime(StartTime);
            // DateTime.FromFileTime reads each value as a Windows file time and converts it to
            // local time; it throws ArgumentOutOfRangeException for negative values.
            xmlDictUsageStats.endTime = DateTime.FromFileTime(EndTime);

            ////////////////////////////////
            // Usage data
            ////////////////////////////////

            xmlDictUsageStats.usageData = new dictationUsageStatsUsageData();
            // DictationData, VocabularyData and CorrectionData are read directly, so a null one
            // raises NullReferenceException here; the first Initialize overload sets all three.
            xmlDictUsageStats.usageData.dictationLength = this.DictationData.DictationLength;
            xmlDictUsageStats.usageData.dictationWords = this.DictationData.DictationWords;
            xmlDictUsageStats.usageData.dictationCharacters = this.DictationData.DictationChars;

            ////////////////////////////////
            // Vocabulary data
            ////////////////////////////////

            xmlDictUsageStats.vocabularyData = new dictationUsageStatsVocabularyData();
            xmlDictUsageStats.vocabularyData.baseVocabularyName = this.VocabularyData.BaseVocabularyName;

            ////////////////////////////////
            // Command Counter Data
            ////////////////////////////////

            int numCmdCategoryCounters = GetNumberOfCommandCategoryCounters();
            // Both counts are zero when no CommandData exists.
            int numCmdSubCategoryCounters = GetNumberOfCommandSubCategoryCounters();

            // If there are any command category or sub category counters
            //  will need to create instances of cmdData and cmdCounters
            if ((numCmdCategoryCounters > 0) || (numCmdSubCategoryCounters > 0))
            {
                // cmdData and cmdCounters are created only when at least one list is non-empty, so
                // with no counters they stay null. With 2 category counters and 0 sub-category
                // counters, both wrappers are created, categoryCounts gets length 2 and
                // subCategoryCounts stays null.
                if (xmlDictUsageStats.cmdData == null)
                    xmlDictUsageStats.cmdData = new dictationUsageStatsCmdData();

                if (xmlDictUsageStats.cmdData.cmdCounters == null)
                    xmlDictUsageStats.cmdData.cmdCounters = new dictationUsageStatsCmdDataCmdCounters();
            }

            if (numCmdCategoryCounters > 0)
            {
                // Instantiate array of command category counters
                xmlDictUsageStats.cmdData.cmdCounters.categoryCounts = new dictationUsageStatsCmdDataCmdCountersCategory[numCmdCategoryCounters];

                // Each counter's name and count are copied into a new XML element stored at the
                // same index the counter has in CommandData.
                for (int nCategory = 0; nCategory < numCmdCategoryCounters; nCategory++)
                {
                    // Get the actual count for the Category
                    ICounterItem categoryCounter = GetCommandCategoryCounter(nCategory);

                    // Instantiate new xml class type
                    dictationUsageStatsCmdDataCmdCountersCategory xmlCategory = new dictationUsageStatsCmdDataCmdCountersCategory();

                    // Set the name and count for the Category
                    xmlCategory.name = categoryCounter.Name;
                    xmlCategory.count = categoryCounter.Count;

                    // Insert the Category into the array
                    xmlDictUsageStats.cmdData.cmdCounters.categoryCounts[nCategory] = xmlCategory;
                }
            }

            if (numCmdSubCategoryCounters > 0)
            {
                // Instantiate array of command sub-category counters
                xmlDictUsageStats.cmdData.cmdCounters.subCategoryCounts = new dictationUsageStatsCmdDataCmdCountersSubCategory[numCmdSubCategoryCounters];

                for (int nSubCategory = 0; nSubCategory < numCmdSubCategoryCounters; nSubCategory++)
                {
                    // Get the actual count for the sub-category
                    ICounterItem subCategoryCounter = GetCommandSubCategoryCounter(nSubCategory);

                    // Instantiate new xml class type
                    dictationUsageStatsCmdDataCmdCountersSubCategory xmlSubCategory = new dictationUsageStatsCmdDataCmdCountersSubCategory();

                    // Set the name and count for the sub-category
                    xmlSubCategory.name = subCategoryCounter.Name;
                    xmlSubCategory.count = subCategoryCounter.Count;

                    // Insert the sub-category into the array
                    xmlDictUsageStats.cmdData.cmdCounters.subCategoryCounts[nSubCategory] = xmlSubCategory;
                }
            }

            ////////////////////////////////
            // Correction data
            ////////////////////////////////

            xmlDictUsageStats.correctionData = new dictationUsageStatsCorrectionData();
            // Correction counts are written on every conversion, even when both are zero.
            xmlDictUsageStats.correctionData.voiceInputCharacters = this.CorrectionData.VoiceInputCharacters;
            xmlDictUsageStats.correctionData.voiceRegionCharacterEdits = this.CorrectionData.VoiceRegionCharacterEdits;

            // In the returned tree, startTime, endTime, usageData, vocabularyData and
            // correctionData are always set, and cmdData is set only when counters exist.
            return xmlDictUsageStats; // Done
        }

        public string ConvertToXMLString()
        {
            // The text form reuses the byte form and decodes it as UTF-8, so the string matches
            // the bytes only if the serializer wrote UTF-8.
            byte [] xmlBytes = ConvertToXMLBytes();

            // Convert the byte array to a string, asuming the UTF8 encoding
            string xmlString = System.Text.Encoding.UTF8.GetString(xmlBytes);

            return xmlString; // Done
        }

        // log as a XML string
        public void LogAsXMLString()
        {
            string sUsageData = ConvertToXMLString();
            // Logs the version and the full XML text; each call serializes the interval again.
            dragonlog.DragonLog.Log(string.Format("[Usage Stats] Interval Data XML (xmlVersion={0}):\n{1}", XMLDataVersionMajor, sUsageData) );
        }

        public byte [] ConvertToXMLBytes()
        {
            // Convert to XML class type
            dictationUsageStats dictUsageStats = ConvertToXMLClassType();
            // UsageStatsJob captures these bytes when it is constructed from an interval.
            byte[] xmlBytes = DgnUtilities.serializeObjectToBytes( dictUsageStats );
            return xmlBytes;
        }
    }


}
