/*
 * Builds WCF clients for six server web services from one AuthenticationWrapper. Each create
 * method picks a named endpoint from configuration by joining the deployment mode, a service name
 * and, under Windows authentication, a suffix. It then swaps that endpoint's host for the
 * wrapper's server address and sets the wrapper's username and password. The wrapper's values are
 * read on each call, so a client reflects them as they are when it is created.
 */
using System;
using System.ServiceModel;


namespace nasservices.nmssoapclients
{
    public class NmsSoapClients
    {
        
        /// <summary>
        /// Stays null when the constructor is given null, and every create method then returns null
        /// instead of a client.
        /// </summary>
        private AuthenticationWrapper _authWrapper;

        public NmsSoapClients(AuthenticationWrapper aw)
        {
            if (aw != null)
            {
                _authWrapper = aw;
            }
        }

        // The auto-text clients hand in the service manager's authentication service as it is.
        public NmsSoapClients(IAuthenticationSvc authSvc) : this((AuthenticationWrapper)authSvc)
        {
        }

        /// <summary>
        /// The caller owns the returned client and must close or abort it; a null result means no
        /// wrapper was given.
        /// </summary>
        public nasservices.speechdata.SpeechDataClient createSpeechDataClient()
        {
            nasservices.speechdata.SpeechDataClient oSpeechDataClient = null;
            if (_authWrapper != null)
            {
                // For example, DeploymentMode Prod with Windows authentication and suffix _Win
                // gives Prod_SpeechData_Win; without Windows authentication it is Prod_SpeechData.
                string endpointName = string.Format("{0}_SpeechData{1}", _authWrapper.SoapAuthWebSvcClient.DeploymentMode, _authWrapper.SoapAuthWebSvcClient.IsWindowsAuthentication ? _authWrapper.SoapAuthWebSvcClient.WinAuthenticationEndpointSuffix : String.Empty);
                // The constructor loads the endpoint element with this name from the application
                // configuration and throws InvalidOperationException if there is none.
                oSpeechDataClient = new nasservices.speechdata.SpeechDataClient(endpointName);

                UriBuilder builder = new UriBuilder(oSpeechDataClient.ChannelFactory.Endpoint.Address.Uri);
                builder.Host = _authWrapper.NASAddress;

                // An EndpointAddress cannot be changed once created, so a new one is built that
                // carries over the configured identity and headers rather than losing them.
                EndpointAddress endpointAddress = new EndpointAddress(builder.Uri, oSpeechDataClient.ChannelFactory.Endpoint.Address.Identity, oSpeechDataClient.ChannelFactory.Endpoint.Address.Headers);
                oSpeechDataClient.ChannelFactory.Endpoint.Address = endpointAddress;
                // Credentials must be set before the client is opened, because WCF makes them
                // read-only once the channel opens.
                oSpeechDataClient.ClientCredentials.UserName.UserName = _authWrapper.UserName;
                oSpeechDataClient.ClientCredentials.UserName.Password = _authWrapper.UserPassword;
            }
            return oSpeechDataClient;
        }

        /// <summary>
        /// Same steps as createSpeechDataClient, using the Settings endpoint name.
        /// </summary>
        public nasservices.settings.SettingsClient createSettingsClient()
        {
            nasservices.settings.SettingsClient oSettingsClient = null;
            if (_authWrapper != null)
            {
                string endpointName = string.Format("{0}_Settings{1}", _authWrapper.SoapAuthWebSvcClient.DeploymentMode, _authWrapper.SoapAuthWebSvcClient.IsWindowsAuthentication ? _authWrapper.SoapAuthWebSvcClient.WinAuthenticationEndpointSuffix : String.Empty);
                oSettingsClient = new nasservices.settings.SettingsClient(endpointName);

                UriBuilder builder = new UriBuilder(oSettingsClient.ChannelFactory.Endpoint.Address.Uri);
                builder.Host = _authWrapper.NASAddress;

                EndpointAddress endpointAddress = new EndpointAddress(builder.Uri, oSettingsClient.ChannelFactory.Endpoint.Address.Identity, oSettingsClient.ChannelFactory.Endpoint.Address.Headers);
                oSettingsClient.ChannelFactory.Endpoint.Address = endpointAddress;
                oSettingsClient.ClientCredentials.UserName.UserName = _authWrapper.UserName;
                oSettingsClient.ClientCredentials.UserName.Password = _authWrapper.UserPassword;
            }
            return oSettingsClient;
        }

        /// <summary>
        /// Same steps as createSpeechDataClient, using the SpeechWord endpoint name.
        /// </summary>
        public nasservices.speechword.SpeechWordClient createSpeechWordClient()
        {
            nasservices.speechword.SpeechWordClient oSpeechWordClient = null;
            if (_authWrapper != null)
            {
                string endpointName = string.Format("{0}_SpeechWord{1}", _authWrapper.SoapAuthWebSvcClient.DeploymentMode, _authWrapper.SoapAuthWebSvcClient.IsWindowsAuthentication ? _authWrapper.SoapAuthWebSvcClient.WinAuthenticationEndpointSuffix : String.Empty);
                oSpeechWordClient = new nasservices.speechword.SpeechWordClient(endpointName);

                UriBuilder builder = new UriBuilder(oSpeechWordClient.ChannelFactory.Endpoint.Address.Uri);
                builder.Host = _authWrapper.NASAddress;

                EndpointAddress endpointAddress = new EndpointAddress(builder.Uri, oSpeechWordClient.ChannelFactory.Endpoint.Address.Identity, oSpeechWordClient.ChannelFactory.Endpoint.Address.Headers);
                oSpeechWordClient.ChannelFactory.Endpoint.Address = endpointAddress;
                oSpeechWordClient.ClientCredentials.UserName.UserName = _authWrapper.UserName;
                oSpeechWordClient.ClientCredentials.UserName.Password = _authWrapper.UserPassword;
            }
            return oSpeechWordClient;
        }

        /// <summary>
        /// Same steps as createSpeechDataClient, using the Transfer endpoint name.
        /// </summary>
        public nasservices.transfer.TransferClient createTransferClient()
        {
            nasservices.transfer.TransferClient oTransferClient = null;
            if (_authWrapper != null)
            {
                string endpointName = string.Format("{0}_Transfer{1}", _authWrapper.SoapAuthWebSvcClient.DeploymentMode, _authWrapper.SoapAuthWebSvcClient.IsWindowsAuthentication ? _authWrapper.SoapAuthWebSvcClient.WinAuthenticationEndpointSuffix : String.Empty);
                oTransferClient = new nasservices.transfer.TransferClient(endpointName);

                UriBuilder builder = new UriBuilder(oTransferClient.ChannelFactory.Endpoint.Address.Uri);
                builder.Host = _authWrapper.NASAddress;

                EndpointAddress endpointAddress = new EndpointAddress(builder.Uri, oTransferClient.ChannelFactory.Endpoint.Address.Identity, oTransferClient.ChannelFactory.Endpoint.Address.Headers);
                oTransferClient.ChannelFactory.Endpoint.Address = endpointAddress;
                oTransferClient.ClientCredentials.UserName.UserName = _authWrapper.UserName;
                oTransferClient.ClientCredentials.UserName.Password = _authWrapper.UserPassword;
            }
            return oTransferClient;
        }

        /// <summary>
        /// Same steps as createSpeechDataClient, using the SpeechCommandSet endpoint name.
        /// </summary>
        public nasservices.speechcommandset.SpeechCommandSetClient createSpeechCommandSetClient()
        {
            nasservices.speechcommandset.SpeechCommandSetClient oSpeechCommandSetClient = null;
            if (_authWrapper != null)
            {
                string endpointName = string.Format("{0}_SpeechCommandSet{1}", _authWrapper.SoapAuthWebSvcClient.DeploymentMode, _authWrapper.SoapAuthWebSvcClient.IsWindowsAuthentication ? _authWrapper.SoapAuthWebSvcClient.WinAuthenticationEndpointSuffix : String.Empty);
                oSpeechCommandSetClient = new nasservices.speechcommandset.SpeechCommandSetClient(endpointName);

                UriBuilder builder = new UriBuilder(oSpeechCommandSetClient.ChannelFactory.Endpoint.Address.Uri);
                builder.Host = _authWrapper.NASAddress;

                EndpointAddress endpointAddress = new EndpointAddress(builder.Uri, oSpeechCommandSetClient.ChannelFactory.Endpoint.Address.Identity, oSpeechCommandSetClient.ChannelFactory.Endpoint.Address.Headers);
                oSpeechCommandSetClient.ChannelFactory.Endpoint.Address = endpointAddress;
                oSpeechCommandSetClient.ClientCredentials.UserName.UserName = _authWrapper.UserName;
                oSpeechCommandSetClient.ClientCredentials.UserName.Password = _authWrapper.UserPassword;
            }
            return oSpeechCommandSetClient;
        }

        /// <summary>
        /// Same steps again, but the endpoint name is spelled SpeechAutotext30 with a lowercase t
        /// and must match the configuration entry exactly.
        /// </summary>
        public nasservices.speechautotext30.SpeechAutoTextClient createSpeechAutoTextClient()
        {
            nasservices.speechautotext30.SpeechAutoTextClient oSpeechAutoTextClient = null;
            if (_authWrapper != null)
            {
                string endpointName = string.Format("{0}_SpeechAutotext30{1}", _authWrapper.SoapAuthWebSvcClient.DeploymentMode, _authWrapper.SoapAuthWebSvcClient.IsWindowsAuthentication ? _authWrapper.SoapAuthWebSvcClient.WinAuthenticationEndpointSuffix : String.Empty);
                oSpeechAutoTextClient = new nasservices.speechautotext30.SpeechAutoTextClient(endpointName);

                UriBuilder builder = new UriBuilder(oSpeechAutoTextClient.ChannelFactory.Endpoint.Address.Uri);
                builder.Host = _authWrapper.NASAddress;

                EndpointAddress endpointAddress = new EndpointAddress(builder.Uri, oSpeechAutoTextClient.ChannelFactory.Endpoint.Address.Identity, oSpeechAutoTextClient.ChannelFactory.Endpoint.Address.Headers);
                oSpeechAutoTextClient.ChannelFactory.Endpoint.Address = endpointAddress;
                oSpeechAutoTextClient.ClientCredentials.UserName.UserName = _authWrapper.UserName;
                oSpeechAutoTextClient.ClientCredentials.UserName.Password = _authWrapper.UserPassword;
            }
            return oSpeechAutoTextClient;
        }
    }
}
