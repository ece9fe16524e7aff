/*
 * SOAP stand-in: usage statistics uploads, stored by the REST stand-in's usage service. KPI data
 * and speech settings are not held.
 */
using System;
using nasservices.speechdata;

public class SpeechDataService : ISpeechData
{
    public void StoreUsageData(string partnerId, string accountGuid, string siteGuid, string productGuid, string applicationName, int transactionType, string sessionId, int dataVersion, byte[] data)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return;
        Rest.Post("/NMS/Application/DragonMedical/UsageSvc/v1/Usage", Rest.SessionHeader(session), new[]
        {
            new
            {
                ApplicationName = applicationName,
                Data = Convert.ToBase64String(data),
                DataVersion = dataVersion,
                OrganizationGuid = accountGuid,
                PartnerGuid = partnerId,
                ProductGuid = productGuid,
                SessionID = sessionId,
                SiteGuid = siteGuid,
            },
        });
    }

    public void StoreKPIData(string partnerId, string accountGuid, string siteGuid, string productGuid, string applicationName, string sessionId, int dataVersion, byte[] data) { throw Rest.NotHeld(); }
    public SpeechSettings GetSpeechSettings(string partnerId, string accountGuid, string siteGuid) { throw Rest.NotHeld(); }
    public KPITransaction[] GetKPI(string partnerId, string organizationGuid, string siteGuid, string productGuid, DateTime startDate, DateTime endDate) { throw Rest.NotHeld(); }
}
