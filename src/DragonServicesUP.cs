using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;

using Normenex.NAS.Objects;

using BLL = SoD.BLL;


namespace nasservices
{
    ////////////////////////////////////////////////////////////////////
    // Dragon Account settings 
    ////////////////////////////////////////////////////////////////////
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "www.caltevan.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "www.caltevan.com/NAS", IsNullable = false)]
    public class DragonAccountSettings
    {
        private bool encryptPatientInfoField;

        private bool encryptPatientInfoFieldSpecified;

        private int statisticsIntervalField;

        private bool statisticsIntervalFieldSpecified;

        private int maxTextGraphicsSizeField;

        private bool maxTextGraphicsSizeFieldSpecified;

        private byte versionField;

        private bool versionFieldSpecified;

        /// <remarks/>
        public bool EncryptPatientInfo
        {
            get
            {
                return this.encryptPatientInfoField;
            }
            set
            {
                this.encryptPatientInfoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EncryptPatientInfoSpecified
        {
            get
            {
                return this.encryptPatientInfoFieldSpecified;
            }
            set
            {
                this.encryptPatientInfoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int StatisticsInterval
        {
            get
            {
                return this.statisticsIntervalField;
            }
            set
            {
                this.statisticsIntervalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatisticsIntervalSpecified
        {
            get
            {
                return this.statisticsIntervalFieldSpecified;
            }
            set
            {
                this.statisticsIntervalFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int MaxTextGraphicsSize
        {
            get
            {
                return this.maxTextGraphicsSizeField;
            }
            set
            {
                this.maxTextGraphicsSizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaxTextGraphicsSizeSpecified
        {
            get
            {
                return this.maxTextGraphicsSizeFieldSpecified;
            }
            set
            {
                this.maxTextGraphicsSizeFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VersionSpecified
        {
            get
            {
                return this.versionFieldSpecified;
            }
            set
            {
                this.versionFieldSpecified = value;
            }
        }
    }

    //////////////////////////////////
    // Usage statistics
    //////////////////////////////////
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.normenex.com/NAS", IsNullable = false)]
    public class dictationUsageStats
    {

        private System.DateTime startTimeField;

        private System.DateTime endTimeField;

        private dictationUsageStatsUsageData usageDataField;

        private dictationUsageStatsVocabularyData vocabularyDataField;

        private dictationUsageStatsCmdData cmdDataField;

        private dictationUsageStatsCorrectionData correctionDataField;

        /// <remarks/>
        public System.DateTime startTime
        {
            get
            {
                return this.startTimeField;
            }
            set
            {
                this.startTimeField = value;
            }
        }

        /// <remarks/>
        public System.DateTime endTime
        {
            get
            {
                return this.endTimeField;
            }
            set
            {
                this.endTimeField = value;
            }
        }

        /// <remarks/>
        public dictationUsageStatsUsageData usageData
        {
            get
            {
                return this.usageDataField;
            }
            set
            {
                this.usageDataField = value;
            }
        }

        /// <remarks/>
        public dictationUsageStatsVocabularyData vocabularyData
        {
            get
            {
                return this.vocabularyDataField;
            }
            set
            {
                this.vocabularyDataField = value;
            }
        }

        /// <remarks/>
        public dictationUsageStatsCmdData cmdData
        {
            get
            {
                return this.cmdDataField;
            }
            set
            {
                this.cmdDataField = value;
            }
        }

        /// <remarks/>
        public dictationUsageStatsCorrectionData correctionData
        {
            get
            {
                return this.correctionDataField;
            }
            set
            {
                this.correctionDataField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    public class dictationUsageStatsUsageData
    {
        private uint dictationLengthField;

        private uint dictationWordsField;

        private uint dictationCharactersField;

        /// <remarks/>
        public uint dictationLength
        {
            get
            {
                return this.dictationLengthField;
            }
            set
            {
                this.dictationLengthField = value;
            }
        }

        /// <remarks/>
        public uint dictationWords
        {
            get
            {
                return this.dictationWordsField;
            }
            set
            {
                this.dictationWordsField = value;
            }
        }

        /// <remarks/>
        public uint dictationCharacters
        {
            get
            {
                return this.dictationCharactersField;
            }
            set
            {
                this.dictationCharactersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    public class dictationUsageStatsVocabularyData
    {

        private string baseVocabularyNameField;

        /// <remarks/>
        public string baseVocabularyName
        {
            get
            {
                return this.baseVocabularyNameField;
            }
            set
            {
                this.baseVocabularyNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    public class dictationUsageStatsCmdData
    {

        private dictationUsageStatsCmdDataCmdCounters cmdCountersField;

        /// <remarks/>
        public dictationUsageStatsCmdDataCmdCounters cmdCounters
        {
            get
            {
                return this.cmdCountersField;
            }
            set
            {
                this.cmdCountersField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    public class dictationUsageStatsCmdDataCmdCounters
    {
        private dictationUsageStatsCmdDataCmdCountersCategory[] categoryCountsField;

        private dictationUsageStatsCmdDataCmdCountersSubCategory[] subCategoryCountsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("category", IsNullable = false)]
        public dictationUsageStatsCmdDataCmdCountersCategory[] categoryCounts
        {
            get
            {
                return this.categoryCountsField;
            }
            set
            {
                this.categoryCountsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("subCategory", IsNullable = false)]
        public dictationUsageStatsCmdDataCmdCountersSubCategory[] subCategoryCounts
        {
            get
            {
                return this.subCategoryCountsField;
            }
            set
            {
                this.subCategoryCountsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    public class dictationUsageStatsCmdDataCmdCountersCategory
    {
        private string nameField;

        private uint countField;

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public uint count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    public class dictationUsageStatsCmdDataCmdCountersSubCategory
    {
        private string nameField;

        private uint countField;

        /// <remarks/>
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public uint count
        {
            get
            {
                return this.countField;
            }
            set
            {
                this.countField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.normenex.com/NAS")]
    public class dictationUsageStatsCorrectionData
    {
        private uint voiceInputCharactersField;

        private uint voiceRegionCharacterEditsField;

        /// <remarks/>
        public uint voiceInputCharacters
        {
            get
            {
                return this.voiceInputCharactersField;
            }
            set
            {
                this.voiceInputCharactersField = value;
            }
        }

        /// <remarks/>
        public uint voiceRegionCharacterEdits
        {
            get
            {
                return this.voiceRegionCharacterEditsField;
            }
            set
            {
                this.voiceRegionCharacterEditsField = value;
            }
        }
    }

}
