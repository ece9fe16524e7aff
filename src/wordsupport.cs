/*
 * Holds a word job (its written and spoken forms, locale, state and requested operation) and turns
 * it into XML bytes through Bytes and back through FromBytes. ID and RequestNumber are kept out of
 * the XML, so FromBytes copies them from the ICacheable it is given, and callers must keep those
 * two values next to the bytes. FullForm joins the two forms around Delimiter, or splits them
 * apart. WordItemList holds a list of IWordItem with bounds-checked access, and RetrieveWordResult
 * carries only a word count. All three classes are COM-visible.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;

using nasservices.nmsjobmanager;

namespace nasservices
{
    /// <summary>
    /// this is the word
    /// </summary>
    [ComVisible(true), Guid("FF17BB4A-361E-44BC-97AF-E69B1B476052")]
    [XmlRoot("word_job", Namespace = "", IsNullable = false)]
    public class WordItem : IWordItem, ICacheable
    {
        /// <summary>
        /// delimiter seperateing wirtten and spoken forms from eachother
        /// </summary>
        [XmlIgnore]
        public static string Delimiter
        {
            // A verbatim string, so the delimiter is two backslash characters, and FullForm counts
            // its length as 2.
            get { return @"\\"; }
        }
        /// <summary>
        /// enumeration that represents the possible operations that can be done on the word
        /// </summary>
        public enum WordOperation
        {
            Unspecified = 0, //not specified
            Add = 1,         // requesting a new pron for the word
            Delete = 2       // requesting the deletion of the prons for the word
        }
        private const JobType m_JobType = JobType.Word;
        private string _writtenForm;
        private string _spokenForm;
        private WordState _state;
        private string _locale;
        private long m_nId;
        private long m_nRequestNumber;
        private WordOperation m_Operation;

        /// <summary>
        /// determines the action to be taken ont he word
        /// defaults to nothing.
        /// </summary>
        [XmlElement("op")]
        public WordOperation Operation
        {
            get { return m_Operation; }
            set { m_Operation = value; }
        }

        public WordItem()
        {
           // XmlSerializer needs this parameterless constructor to build instances in FromBytes.
           m_Operation = WordOperation.Unspecified;
        }
        public WordItem(string strWrittenForm, string strSpokenForm, WordState eWS, string strLocale)
        {
            m_Operation = WordOperation.Unspecified;
            _writtenForm = strWrittenForm;
            _spokenForm = strSpokenForm;
            _state = eWS;
            _locale = strLocale;
        }

        /// <summary>
        /// Deserializes co.Bytes as a word_job XML document, which is what Bytes produces. Any
        /// ICacheable can serve as the source of the header values, so co need not be a WordItem.
        /// </summary>
        public static WordItem FromBytes(ICacheable co)
        {
            //set up and deserialize
            MemoryStream stream = new MemoryStream(co.Bytes);
            stream.Position = 0;
            XmlReader xmlReader = XmlReader.Create(stream);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(WordItem));
            WordItem item = (WordItem)xmlSerializer.Deserialize(xmlReader);

            //get the header fields back that were snipped off
            item.ID = co.ID;
            item.RequestNumber = co.RequestNumber;

            return item;
        }

        /// <summary>
        /// written form
        /// </summary>
        [XmlElement("wf")]
        public string WrittenForm
        {
            get { return _writtenForm; }
            set { _writtenForm = value; }
        }

        /// <summary>
        /// spoken form
        /// </summary>
        [XmlElement("sf")]
        public string SpokenForm
        {
            get { return _spokenForm; }
            set { _spokenForm = value; }
        }

        /// <summary>
        /// locale
        /// </summary>
        [XmlElement("locale")]
        public string Locale
        {
            get { return _locale; }
            set { _locale = value; }
        }

        /// <summary>
        /// bytes to be put on the wire
        /// </summary>
        [XmlIgnore]
        public Byte[] Bytes
        {
            get
            {
                Byte[] bytewIdD;
                //serialize to bytes
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(WordItem));
                MemoryStream stream = new MemoryStream();
                stream.Position = 0;
                using(XmlWriter xWriter = XmlWriter.Create(stream))
                {
                    // Writes only the wf, sf, locale, state and op elements under the word_job
                    // root, because ID, RequestNumber, FullForm and JobType are all XmlIgnore.
                    xmlSerializer.Serialize(xWriter,this);
                    bytewIdD = stream.ToArray();
                }
                return bytewIdD;
            }
        }

        /// <summary>
        /// get or set the full form (written form plus spoken form)
        /// </summary>
        [XmlIgnore]
        public string FullForm
        {
            get
            {
                // Example: written "read" and spoken "reed" give "read\\reed". An empty or null
                // spoken form gives just "read", with no trailing delimiter.
                string fullForm = _writtenForm;
                if (!string.IsNullOrEmpty(_spokenForm))
                {
                    fullForm = fullForm + Delimiter + _spokenForm;
                }
                return fullForm;
            }
            set
            {
                // Splits at the first delimiter only. For "read\\reed", IndexOf gives 4, so the
                // written form is Substring(0,4) "read" and the spoken form starts at 4+2=6,
                // giving "reed". For "a\\b\\c", the spoken form becomes "b\\c". With no delimiter,
                // the written form is set and the spoken form is cleared. The
                // value must not be null.
                int iDelimiter = value.IndexOf(Delimiter);
                if (iDelimiter == -1)
                {
                    _writtenForm = value;
                    _spokenForm = null;
                }
                else
                {
                    _writtenForm = value.Substring(0, iDelimiter);
                    _spokenForm = value.Substring(iDelimiter + Delimiter.Length);
                }
            }
        }

        /// <summary>
        /// state of the word
        /// </summary>
        [XmlElement("state")]
        public WordState State
        {
            get { return _state; }
            set { _state = value; }
        }

        #region ICacheable Members

        [XmlIgnore]
        public long ID
        {
            get { return m_nId; }
            set { m_nId = value; }
        }

        [XmlIgnore]
        public long RequestNumber
        {
            get { return m_nRequestNumber; }
            set { m_nRequestNumber = value; }
        }

        [XmlIgnore]
        public JobType JobType
        {
            // Always reports JobType.Word.
            get { return JobType.Word; }
        }

        #endregion
    }

    /// <summary>
    /// A COM-visible collection of word items, filled through Add and read through Get or Count.
    /// </summary>
    [ComVisible(true), Guid("D944FFFA-B0FE-4DD0-98CE-BB2F44CA7CF8")]
    public class WordItemList : IWordItemList
    {
        private List<IWordItem> _words;

        public WordItemList()
        {
            _words = new List<IWordItem>();
        }

        public WordItemList(int initialSize)
        {
            _words = new List<IWordItem>(initialSize);
        }

        /// <summary>
        /// Returns the internal list itself, so any changes made through it show up in Count and
        /// Get.
        /// </summary>
        public List<IWordItem> Words
        {
            get { return _words; }
        }
        
        public int Count
        {
            get { return _words.Count; }
        }
    
        public void Add(IWordItem wordItem)
        {
            _words.Add(wordItem);
        }

        public IWordItem Get(int index)
        {
            // An index outside 0..Count-1 gives null instead of throwing, so COM callers must
            // check the result.
            IWordItem returnWordItem = null;

            if (_words != null)
            {
                if ((index >= 0) && (index < _words.Count))
                {
                    returnWordItem = _words[index];
                }
            }

            return returnWordItem;
        }

        public void Clear()
        {
            if( _words != null )
            {
                _words.Clear();
                // Also drops the list's spare capacity, so a cleared large list doesn't keep its
                // old backing array.
                _words.TrimExcess();
            }
        }
    }

    /// <summary>
    /// Carries a word count that is fixed when the object is built; the default constructor gives
    /// zero.
    /// </summary>
    [ComVisible(true), Guid("4061D811-2248-4176-B3CC-C4ED79F52754")]
    public class RetrieveWordResult : IRetrieveWordResult
    {
        private int _numWords;

        public RetrieveWordResult()
        {
            _numWords = 0;
        }
        public RetrieveWordResult(int numWords)
        {
            _numWords = numWords;
        }

        public int NumWords
        {
            get { return _numWords; }
        }
    }
}
