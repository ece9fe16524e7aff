/*
 * Stand-in for the management server's SOAP services (the real ones can't be had here). It hosts
 * the library's own WCF service contracts (authentication, settings, transfer, speech data, words,
 * auto-texts, command sets) in ServiceHosts over HTTPS on loopback, and answers the
 * status request on http://localhost:8051 that the SOAP sign-in reads first. It holds no data of
 * its own: every call is done by the REST stand-in (stubs/NmsServer) on the same users and data,
 * as the caller's user.
 *
 *   mono NmsSoapHost.exe --rest localhost:<REST port> [--port 8443]
 *
 * The HTTPS port's certificate is the one Mono's HttpListener reads from
 * ~/.config/.mono/httplistener/<port>.cer and .pvk (stubs/NmsServer/make-cert.sh puts it there).
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;

static class Program
{
    /// <summary>The deployment mode the status reports; the endpoint names start with it.</summary>
    public const string InterfaceType = "basicHttps";

    static void Main(string[] args)
    {
        int port = 8443;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            if (args[i] == "--rest")
                Rest.Address = args[i + 1];
            else if (args[i] == "--port")
                port = int.Parse(args[i + 1]);
        }

        var status = new HttpListener();
        status.Prefixes.Add("http://localhost:8051/Normenex.NMS.Services/NMSServiceStatus/Rest/");
        status.Start();
        new Thread(() => AnswerStatus(status)) { IsBackground = true }.Start();

        var binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport) { MaxReceivedMessageSize = 64 * 1024 * 1024 };
        binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
        string root = "https://localhost:" + port + "/";
        Open(typeof(AuthenticationService), typeof(nasservices.authentication.IAuthentication), binding, root + "Authentication");
        Open(typeof(SettingsService), typeof(nasservices.settings.ISettings), binding, root + "Settings");
        Open(typeof(TransferService), typeof(nasservices.transfer.ITransfer), binding, root + "Transfer");
        Open(typeof(SpeechDataService), typeof(nasservices.speechdata.ISpeechData), binding, root + "SpeechData");
        Open(typeof(SpeechWordService), typeof(nasservices.speechword.ISpeechWord), binding, root + "SpeechWord");
        Open(typeof(SpeechCommandSetService), typeof(nasservices.speechcommandset.ISpeechCommandSet), binding, root + "SpeechCommandSet");
        Open(typeof(SpeechAutoTextService), typeof(nasservices.speechautotext30.ISpeechAutoText), binding, root + "SpeechAutoText");
        Console.WriteLine("SOAP stand-in ready on " + root);
        Thread.Sleep(Timeout.Infinite);
    }

    static void Open(Type service, Type contract, BasicHttpBinding binding, string address)
    {
        var host = new ServiceHost(service, new Uri(address));
        host.AddServiceEndpoint(contract, binding, "");
        host.Description.Behaviors.Find<System.ServiceModel.Description.ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
        host.Open();
    }

    static void AnswerStatus(HttpListener listener)
    {
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            string version;
            try
            {
                version = Rest.Get("/NMS/Platform/ConfigurationSvc/v1/Status", null)["NMSVersion"] as string;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Status: the REST stand-in did not answer: " + e.Message);
                context.Response.StatusCode = 503;
                context.Response.Close();
                continue;
            }
            string xml = "<ServiceStatusResponse xmlns=\"http://schemas.datacontract.org/2004/07/Nuance.NAS.Connector.DictationTranscription\">"
                + "<a:InterfaceType xmlns:a=\"http://schemas.datacontract.org/2004/07/Normenex.NAS.Connector.DictationTranscription\">" + InterfaceType + "</a:InterfaceType>"
                + "<NMSVersion>" + SecurityElementEscape(version) + "</NMSVersion></ServiceStatusResponse>";
            byte[] body = Encoding.UTF8.GetBytes(xml);
            context.Response.ContentType = "application/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    static string SecurityElementEscape(string text)
    {
        return System.Security.SecurityElement.Escape(text ?? "");
    }
}
