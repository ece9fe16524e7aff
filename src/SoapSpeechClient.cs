/*
 * Uploads usage statistics over SOAP. The constructor builds the SOAP client factory once, and
 * only if an authentication service is registered at that moment. Each upload then asks the
 * factory, under a lock, for a new speech data client and calls its StoreUsageData. Missing input
 * or a missing client raise exceptions, while failures of the remote call are logged and returned
 * as false.
 */
using System;

namespace nasservices
{
    public class SoapSpeechClient : ISpeechClient
    {
        private Object m_syncObj;
        private nmssoapclients.NmsSoapClients m_soapClients;

        public SoapSpeechClient() 
        {
            // Lock on copy create/access
            m_syncObj = new Object();

            // If no authentication service exists when this client is constructed, m_soapClients
            // stays null and every later StoreUsageData throws NullReferenceException, even if the
            // service appears afterwards. The cast requires the service to be an
            // AuthenticationWrapper; any other type throws InvalidCastException.
            if (nmssvcmgr.NmsSvcMgr.Instance.HasAuthenticationSvc())
            {
                lock (m_syncObj)
                {
                    AuthenticationWrapper wrap = (AuthenticationWrapper)nmssvcmgr.NmsSvcMgr.Instance.authenticationSvc;

                    m_soapClients = new nmssoapclients.NmsSoapClients(wrap);
                }
            }
        }
        
        private speechdata.SpeechDataClient _getSpeechDataClient()
        {
            speechdata.SpeechDataClient rv = null;

            lock (m_syncObj)
            {
                if (m_soapClients != null)
                {
                    // A new speech data client is created for each upload call.
                    rv = m_soapClients.createSpeechDataClient();
                }
            }

            return rv;
        }

        //================================================================
        /// <summary>
        /// Max number of IStatisticsIntervals per usage stats upload
        /// </summary>
        //================================================================
        /// Max number of IStatisticsInterval objects allowed to be uploaded at once
        public int GetMaxStatsIntervalsPerUpload() { return 1; }

        //================================================================
        /// <summary>
        /// Usage Stats Calls
        /// </summary>
        //================================================================

        /// Upload usage statistics
        public bool StoreUsageData(System.Guid partnerGuid, System.Guid accountGuid, System.Guid siteGuid, System.Guid productGuid, string sApplicationName, string sSessionID, int nDataVersion, byte[] dataBytes)
        {
            // Verify Parameters
            if (dataBytes == null)
            {
                dragonlog.DragonLog.Log(String.Format("[Usage Stats] Error:  SoapSpeechClient:StoreUsageData() - dataBytes is NULL"));

                throw new System.ArgumentNullException();
            }

            speechdata.SpeechDataClient speechDataClient = _getSpeechDataClient();

            if (speechDataClient == null)
            {
                dragonlog.DragonLog.Log(String.Format("[Settings] Error: SoapSpeechClient:StoreUsageData() - speechDataClient is NULL"));

                throw new System.NullReferenceException("Unable to call StoreUsageData.  speechDataClient is null");
            }

            // Attempt to upload the data to the server over SOAP
            bool bRetVal = true;

            // Guid.ToString() gives the 36-character hyphenated form: 32 hex digits plus 4
            // hyphens.
            string sPartnerGuid = partnerGuid.ToString();
            string sAccountGuid = accountGuid.ToString();
            string sSiteGuid    = siteGuid.ToString();
            string sProductGuid = productGuid.ToString();
            Int32 nCustomerId   = (int)1;

            try
            {
                // Any exception from the remote call is caught and reported as false with a log
                // entry; the exception itself is neither logged nor rethrown.
                speechDataClient.StoreUsageData(sPartnerGuid, sAccountGuid, sSiteGuid, sProductGuid, sApplicationName, nCustomerId, sSessionID, nDataVersion, dataBytes);
            }
            catch (Exception)
            {
                bRetVal = false;

                dragonlog.DragonLog.Log(String.Format("[Usage Stats] Error:  SoapSpeechClient:StoreUsageData() - Failed to send Usage Stats data to NMS."));
            }

            return bRetVal;
        }

    }
}
