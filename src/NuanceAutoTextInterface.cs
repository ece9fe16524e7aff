/*
 * Holds three data objects for auto-text retrieval. The first is a result that records whether
 * every item arrived, how many did, and when the check ran. The second is a settable progress
 * record with a message, a current index and a total. The third is a search block that filters by
 * locale, inclusion of deleted items, change time and an optional id. The result exposes its
 * timestamp to COM clients as separate integer parts rather than a DateTime. Unlike the others,
 * the search block carries no ComVisible or Guid attribute.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;

using Nuance.NAS.Objects;
using Nuance.NAS.Objects.Faults;




namespace nasservices
{
    [ComVisible(true)]
    [Guid("0C2A2D9F-AD52-4331-BE96-9EF873C7C1B6")]
    public class RetrieveAutoTextResult : IRetrieveAutoTextResult
    {
        private int _numAutoTexts;
        private DateTime _lastChecked;
        private bool _bAllItemsRetrievedSuccessfully;

        /// <summary>
        /// The default result reports success with zero items, and its MinValue timestamp reads as
        /// year 1, month 1, day 1 with zero time parts.
        /// </summary>
        public RetrieveAutoTextResult()
        {
            _numAutoTexts = 0;
            _lastChecked = DateTime.MinValue;
            _bAllItemsRetrievedSuccessfully = true;
        }

        public RetrieveAutoTextResult(bool bAllItemsRetrievedSuccessfully, int numAutoTexts, DateTime lastChecked)
        {
            _numAutoTexts = numAutoTexts;
            _lastChecked = lastChecked;
            _bAllItemsRetrievedSuccessfully = bAllItemsRetrievedSuccessfully;
        }

        public bool AllItemsRetrievedSuccessfully
        {
            get { return _bAllItemsRetrievedSuccessfully; }
        }

        public int NumAutoTexts
        {
            get { return _numAutoTexts; }
        }

        /// <summary>
        /// Each part is taken from the stored DateTime without time-zone conversion, so a value of
        /// 14:05:09.250 gives Hour 14, Minute 5, Second 9 and Millisecond 250.
        /// </summary>
        public int YearLastChecked
        {
            get { return _lastChecked.Year; }
        }

        public int MonthLastChecked
        {
            get { return _lastChecked.Month; }
        }

        public int DayLastChecked
        {
            get { return _lastChecked.Day; }
        }

        public int HourLastChecked
        {
            get { return _lastChecked.Hour; }
        }

        public int MinuteLastChecked
        {
            get { return _lastChecked.Minute; }
        }

        public int SecondLastChecked
        {
            get { return _lastChecked.Second; }
        }

        public int MillisecondLastChecked
        {
            get { return _lastChecked.Millisecond; }
        }
    }

    /// <summary>
    /// The values are stored as set, with no check that CurrentIndex stays within Total.
    /// </summary>
    [ComVisible(true)]
    [Guid("DAE25DED-A687-4455-9714-644D09787C0A")]
    public class AutoTextProgressData : IAutoTextProgressData
    {
        private string _message;
        private int _currentIndex;
        private int _total;

        public AutoTextProgressData()
        {
        }

        public string Message { get { return _message; } set{ _message=value; } }
        public int CurrentIndex { get { return _currentIndex; } set{ _currentIndex=value; } }
        public int Total { get { return _total; } set{ _total=value; } }
    }

    public class GenericAutoTextSearchBlock
    {
        private string m_strLocale;
        private bool m_bIncludeDeleted;
        /// <summary>
        /// If TouchedSince is never set, it holds DateTime.MinValue.
        /// </summary>
        private DateTime m_dtTouchedSince;
        /// <summary>
        /// Null means no id was given, while 0 still counts as a given id.
        /// </summary>
        private int? m_nUID;
        private bool m_bLocaleExactMatch;

        public string Locale { get { return this.m_strLocale; } set { this.m_strLocale = value; } }
        public bool IncludeDeleted { get { return m_bIncludeDeleted; } set { this.m_bIncludeDeleted = value; } }
        public DateTime TouchedSince { get { return m_dtTouchedSince; } set { this.m_dtTouchedSince = value; } }
        public int? UID { get { return this.m_nUID; } set { this.m_nUID = value; } }
        public bool LocaleExactMatch { get { return this.m_bLocaleExactMatch; } set { this.m_bLocaleExactMatch = value; } }
     
    }
}
