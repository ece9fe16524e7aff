#pragma warning disable 1591

// WCF proxy for the speech auto-text service, in the style of settings/SettingsClient.cs.
// NmsSoapClients creates it; its operations come with the SOAP auto-text client that calls them.
namespace nasservices.speechautotext30 {

    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="speechautotext30.ISpeechAutoText")]
    public interface ISpeechAutoText {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SpeechAutoTextClient : System.ServiceModel.ClientBase<ISpeechAutoText>, ISpeechAutoText {

        public SpeechAutoTextClient(string endpointConfigurationName) :
                base(endpointConfigurationName) {
        }
    }
}
