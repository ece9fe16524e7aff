/*
 * Wraps one usage-statistics interval as a cacheable job. The constructor captures the interval's
 * XML bytes and version, XmlSerializer round-trips those two values under the usagestats_job root,
 * and Bytes returns the serialized job. ID and RequestNumber are plain settable values kept out of
 * the XML, and the job type is fixed to UsageStats.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

namespace nasservices
{
    //========================================================================
    /// <summary>
    /// UsageStatsJob derives from ICacheable
    /// </summary>
    //========================================================================

    [Guid("5CC1AB13-826F-4FAC-87BA-90B71018320F")]
    [ComVisible(true)]
    [XmlRoot("usagestats_job", Namespace="", IsNullable=false)]
    public class UsageStatsJob : nmsjobmanager.ICacheable
    {
        private const nmsjobmanager.JobType _JobType = nmsjobmanager.JobType.UsageStats;

        private int _usageDataXMLVersion = 0;
        private byte[] _usageDataXMLBytes = null;
        private Int64 _nId;
        private Int64 _nRequestNumber;

        // Constructors
        public UsageStatsJob()
        {
        }

        /// <summary>
        /// Takes a snapshot: the interval is serialized now, so later changes to it do not reach
        /// the job; a null interval throws NullReferenceException.
        /// </summary>
        public UsageStatsJob(nasservices.IStatisticsInterval intervalData)
        {
            _usageDataXMLBytes = intervalData.ConvertToXMLBytes();
            _usageDataXMLVersion = intervalData.XMLDataVersionMajor;
        }

        //================================================================
        /// <summary>
        /// Serialized Properties
        /// </summary>
        //================================================================
        [XmlElement("usdXmlVersion")]
        public int UsageDataXMLVersion 
        {
            get { return _usageDataXMLVersion;}
            set { _usageDataXMLVersion = value;}
        }

        /// <summary>
        /// XmlSerializer writes a byte array as base64 text, so the interval's XML bytes are
        /// embedded as one encoded element.
        /// </summary>
        [XmlElement("usdXmlBytes")]
        public byte[] UsageDataXMLBytes
        {
            get { return _usageDataXMLBytes; }
            set { _usageDataXMLBytes = value; }
        }

        //================================================================
        /// <summary>
        /// Non-Serialized Public Properties
        /// </summary>
        //================================================================

        // Bytes for this JobRequest object
        [XmlIgnore]
        public byte[] Bytes
        {
            get
            {
                byte[] byteArray;

                // Serializes the whole job on every read; only the two XmlElement properties are
                // written, since the others carry XmlIgnore.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(nasservices.UsageStatsJob));
                MemoryStream memoryStream = new MemoryStream();

                memoryStream.Position = 0;

                using (XmlWriter writer = XmlWriter.Create(memoryStream))
                {
                    xmlSerializer.Serialize(writer, this);
                    // Flushing before ToArray puts all buffered output into the stream before it
                    // is copied.
                    writer.Flush();
                    byteArray = memoryStream.ToArray();
                }

                return byteArray;
            }
        }

        // ICacheable.ID
        [XmlIgnore]
        public Int64 ID
        {
            // ID, RequestNumber and JobType are not part of the XML, so a job rebuilt from Bytes
            // has ID and RequestNumber at zero until they are set again.
            get { return _nId; }
            set { _nId = value; }
        }

        // ICacheable.RequestNumber
        [XmlIgnore]
        public Int64 RequestNumber
        {
            get { return _nRequestNumber; }
            set { _nRequestNumber = value; }
        }

        // ICacheable.JobType
        [XmlIgnore]
        public nmsjobmanager.JobType JobType
        {
            get { return _JobType; }
        }
    }
}
