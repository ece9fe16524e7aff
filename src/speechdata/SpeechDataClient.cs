/*
 * Gives a ClientBase proxy for the speech data service with four methods. Two store KPI or usage
 * data as a byte array tagged with partner, account, site, product, application, session and data
 * version, the usage one also with a transaction type. The other two read speech settings for a
 * partner, account and site, and KPI transactions for a partner, organization, site and product
 * within a date range. Each method forwards its arguments unchanged to the channel built from the
 * named endpoint configuration.
 */
#pragma warning disable 1591

// WCF proxy for the speech data service and the data contracts its operations exchange, in the
// style of settings/SettingsClient.cs.
namespace nasservices.speechdata {
    using System.Runtime.Serialization;

    [DataContract]
    public class SpeechSettings {
    }

    [DataContract]
    public class KPITransaction {
    }

    /// <summary>
    /// Like any ClientBase proxy it ends up faulted after a communication exception, so make a new
    /// instance for further calls.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SpeechDataClient : System.ServiceModel.ClientBase<ISpeechData>, ISpeechData {

        public SpeechDataClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }

        public void StoreKPIData(string partnerId, string accountGuid, string siteGuid, string productGuid, string applicationName, string sessionId, int dataVersion, byte[] data) {
            base.Channel.StoreKPIData(partnerId, accountGuid, siteGuid, productGuid, applicationName, sessionId, dataVersion, data);
        }

        public void StoreUsageData(string partnerId, string accountGuid, string siteGuid, string productGuid, string applicationName, int transactionType, string sessionId, int dataVersion, byte[] data) {
            base.Channel.StoreUsageData(partnerId, accountGuid, siteGuid, productGuid, applicationName, transactionType, sessionId, dataVersion, data);
        }

        public SpeechSettings GetSpeechSettings(string partnerId, string accountGuid, string siteGuid) {
            return base.Channel.GetSpeechSettings(partnerId, accountGuid, siteGuid);
        }

        public KPITransaction[] GetKPI(string partnerId, string organizationGuid, string siteGuid, string productGuid, System.DateTime startDate, System.DateTime endDate) {
            return base.Channel.GetKPI(partnerId, organizationGuid, siteGuid, productGuid, startDate, endDate);
        }
    }
}
