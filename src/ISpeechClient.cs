/*
 * Contract that the REST and SOAP speech data clients share: storing a usage statistics upload.
 */
using System;

namespace nasservices
{
    public interface ISpeechClient
    {
        int GetMaxStatsIntervalsPerUpload();
        bool StoreUsageData(Guid partnerGuid, Guid accountGuid, Guid siteGuid, Guid productGuid, string sApplicationName, string sSessionID, int nDataVersion, byte[] dataBytes);
    }
}
