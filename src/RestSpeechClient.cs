/*
 * Uploads usage statistics as JSON over HTTPS. StoreUsageData checks its input and that an
 * authentication service is registered, then packs the bytes and identifiers into a TrendData.
 * CreateDataRequestStream serializes that object as a one-element JSON array into a rewound memory
 * stream, which is POSTed to the usage endpoint on the configured server. A failed response is
 * logged and returned as false.
 */
using System;
using System.Collections.Generic;

using System.Runtime.Serialization.Json;
using System.IO;

namespace nasservices
{
    //##############################################################################
    /// <summary>
    /// Class handles all Speech-related calls to the NMS Server using the REST API
    /// </summary>
    //##############################################################################
    public class RestSpeechClient : ISpeechClient
    {
        public RestSpeechClient()
        {
        }

        //================================================================
        /// <summary>
        /// Max number of IStatisticsIntervals per usage stats upload
        /// </summary>
        //================================================================
        public int GetMaxStatsIntervalsPerUpload() { return 1; }

        //================================================================
        /// <summary>
        /// Private utility methods
        /// </summary>
        //================================================================
        private MemoryStream CreateDataRequestStream(TrendData trendData)
        {
            // Wraps the item in a list so the request body is a JSON array holding one object,
            // matching the one interval per upload that GetMaxStatsIntervalsPerUpload reports.
            if (trendData == null)
            {
                throw new System.ArgumentNullException("CreateDataRequestStream.  trendData is null.");
            }

            List<TrendData> trendDataList = new List<TrendData>();
            trendDataList.Add(trendData);

            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(System.Collections.Generic.List<TrendData>));

            MemoryStream memoryStream = new MemoryStream();
            serializer.WriteObject(memoryStream, trendDataList);
            // Rewinds so the reader starts at the first byte instead of the end position left by
            // WriteObject; the caller owns and disposes the stream.
            memoryStream.Position = 0;

            return memoryStream;
        }

        //================================================================
        /// <summary>
        /// ISpeechClient methods
        /// </summary>
        //================================================================
        public bool StoreUsageData(Guid partnerGuid, Guid accountGuid, Guid siteGuid, Guid productGuid, string sApplicationName, string sSessionID, int nDataVersion, byte[] dataBytes)
        {
            // Verify Parameters
            if (dataBytes == null)
            {
                dragonlog.DragonLog.Log(String.Format("[Usage Stats] Error:  RestSpeechClient:StoreUsageData() - dataBytes is NULL"));

                throw new System.ArgumentNullException();
            }

            // Only the presence of the authentication service is checked, and a missing one throws
            // before any data is built.
            if (nmssvcmgr.NmsSvcMgr.Instance.HasAuthenticationSvc() == false)
            {
                dragonlog.DragonLog.Log(String.Format("[Usage Stats] Error:  RestSpeechClient:StoreUsageData() - AuthenticationSvc is NULL"));

                throw new System.NullReferenceException("Unable to call StoreUsageData.  AuthenticationSvc is null");
            }

            // Attempt to upload the data to the server
            bool bRetVal = true;

            object authSvc = nmssvcmgr.NmsSvcMgr.Instance.authenticationSvc;

            TrendData trendData = new TrendData();
            trendData.ApplicationName = sApplicationName;
            // Base64 turns every 3 bytes into 4 characters, so 300 bytes of XML become a
            // 400-character Data string.
            trendData.Data = System.Convert.ToBase64String(dataBytes);
            trendData.DataVersion = nDataVersion;
            // The account GUID is sent in the OrganizationGuid field.
            trendData.OrganizationGuid = accountGuid.ToString();
            trendData.PartnerGuid = partnerGuid.ToString();
            trendData.ProductGuid = productGuid.ToString();
            trendData.SessionID = sSessionID;
            trendData.SiteGuid = siteGuid.ToString();

            using (MemoryStream dataStream = CreateDataRequestStream(trendData))
            {
                // The endpoint is always HTTPS on RestComm.ServerAddress.
                string url = String.Format("https://{0}/NMS/Application/DragonMedical/UsageSvc/v1/Usage", restwebsvcclients.RestComm.ServerAddress);

                using (restwebsvcclients.MyRequestState response = restwebsvcclients.RestComm.SendRequest(url, "POST", "application/json", dataStream, true))
                {
                    // Only a failed response state maps to false. There is no try/catch here, so
                    // anything SendRequest throws reaches the caller, unlike in the SOAP client.
                    if (restwebsvcclients.MyRequestState.Failed(response))
                    {
                        bRetVal = false;

                        dragonlog.DragonLog.Log(String.Format("[Usage Stats] Error:  RestSpeechClient:StoreUsageData() - Failed to send Usage Stats data to NMS."));
                    }
                }
            }

            return bRetVal;
        }




   }   // Class - RestSpeechClient
}   // Namespace - nasservices
