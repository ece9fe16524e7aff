/*
 * Sends the host's usage statistics through the job manager. Submit caches an interval as a
 * UsageStatsJob; the job manager's worker hands the cached jobs to UploadUsageStats, which stores
 * each through the speech data client of the transport, in order, and reports how far it got, so
 * jobs that could not be sent stay cached until the server takes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using nasservices.dragonlog;
using nasservices.nmsjobmanager;
using nasservices.nmssvcmgr;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("9D4F1A62-3E7B-4C58-A2D9-6B0C8E5F1A47")]
    public interface IUsageStatsSvc
    {
        bool Initialize(string strUserCacheRoot);
        void Submit(IStatisticsInterval intervalData);
        void Uninitialize();
    }

    [ComVisible(true)]
    [Guid("E2B7C4A9-8F16-4D3E-B5A0-7C9D2E6F4B18")]
    public class UsageStatsWrapper : IUsageStatsSvc
    {
        private AuthenticationWrapper m_parent;
        private SvcCommunicationType m_eSvcCommType;

        public UsageStatsWrapper(AuthenticationWrapper parent, SvcCommunicationType eSvcCommType)
        {
            m_parent = parent;
            m_eSvcCommType = eSvcCommType;
        }

        public ISpeechClient GetSpeechClient()
        {
            switch (m_eSvcCommType)
            {
                case SvcCommunicationType.eSvcCommSOAP:
                    return new SoapSpeechClient();
                case SvcCommunicationType.eSvcCommREST:
                    return new RestSpeechClient();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Opens the job cache under the folder, hands usage statistics jobs to this wrapper and
        /// starts the job manager.
        /// </summary>
        public bool Initialize(string strUserCacheRoot)
        {
            NmsJobManager jm = NmsJobManager.Instance;
            jm.UserCacheRoot = strUserCacheRoot;
            jm.AddJobDelegate(JobType.UsageStats, UploadUsageStats);
            return jm.Initialize();
        }

        public void Submit(IStatisticsInterval intervalData)
        {
            if (intervalData == null)
            {
                throw new ArgumentNullException("intervalData");
            }
            NmsJobManager jm = NmsJobManager.Instance;
            if (!jm.CanManageJobs())
            {
                throw new InvalidOperationException("The job manager is not running");
            }
            List<ICacheable> jobs = new List<ICacheable>() { new UsageStatsJob(intervalData) };
            jm.ManageJob(ref jobs);
        }

        public void Uninitialize()
        {
            NmsJobManager.Instance.RemoveJobDelegate(JobType.UsageStats);
        }

        public JobResult UploadUsageStats(List<ICacheable> jobList, out long out_nLastSuccessfulJobID)
        {
            out_nLastSuccessfulJobID = -1;
            ISessionInfo session = m_parent.SessionInfo;
            ISpeechClient client = GetSpeechClient();
            if (session == null || client == null)
            {
                return JobResult.NotAuthorized;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(UsageStatsJob));
            int nSent = 0;
            foreach (ICacheable job in jobList)
            {
                UsageStatsJob usageJob = (UsageStatsJob)serializer.Deserialize(new MemoryStream(job.Bytes));
                bool bStored = client.StoreUsageData(new Guid(NmsSvcMgr.Instance.GetPartnerGuidString()), session.AccountGuid, Guid.Empty,
                    new Guid(NmsSvcMgr.Instance.GetProductGuidString()), session.ApplicationName, session.SessionId,
                    usageJob.UsageDataXMLVersion, usageJob.UsageDataXMLBytes);
                if (!bStored)
                {
                    DragonLog.Log(String.Format("[Usage Stats] Job {0} was not accepted; it stays cached", job.ID));
                    break;
                }
                out_nLastSuccessfulJobID = job.ID;
                nSent++;
            }
            return nSent == 0 ? JobResult.Unspecified : (nSent < jobList.Count ? JobResult.Partial : JobResult.Succeeded);
        }
    }
}
