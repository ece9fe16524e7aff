/*
 * The REST transport that every REST client shares: it sends one HTTPS request to the management
 * server, with the session's Basic authorization unless the caller gives its own, buffers the
 * reply in memory and, when the server answers with an error, keeps the WebException and the
 * server's JSON error detail in the returned MyRequestState.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using nasservices.dragonlog;
using nasservices.nmssvcmgr;

namespace nasservices.restwebsvcclients
{
    /// <summary>
    /// The error detail that the server sends as the body of a failed request.
    /// </summary>
    [DataContract]
    public class NMSExceptionDetail
    {
        [DataMember]
        public string Description;
        [DataMember]
        public int ErrorCode;
        [DataMember]
        public string NMSNode;
        [DataMember]
        public string TimeStamp;
    }

    /// <summary>
    /// One request and what came back for it.
    /// </summary>
    public class MyRequestState : IDisposable
    {
        public HttpWebRequest httpWebRequest;
        public HttpWebResponse httpWebResponse;
        public MemoryStream streamResponse;
        public WebException WebException;
        public NMSExceptionDetail NMSExceptionDetail;

        public static bool Succeeded(MyRequestState rs)
        {
            return rs != null && rs.WebException == null && rs.streamResponse != null;
        }

        public static bool Failed(MyRequestState rs)
        {
            return !Succeeded(rs);
        }

        public void Dispose()
        {
            if (streamResponse != null)
                streamResponse.Dispose();
            if (httpWebResponse != null)
                httpWebResponse.Close();
        }
    }

    public class SendRequestParameters
    {
        public string Request;
        public string HTTPMethod = "GET";
        public string HTTPContentType = "application/json";
        public Stream RequestStream;
        public bool Authenticated = true;
        public bool IsMessageVerbose;
        public List<int> DoNotLogTheseNmsExceptions = new List<int>();
        public List<WebExceptionStatus> DoNotLogTheseWebExceptions = new List<WebExceptionStatus>();
    }

    public static class RestComm
    {
        public static string ServerAddress { get; set; }

        public static MyRequestState SendRequest(string request, string webMethod = "GET", string webContentType = "application/json",
            Stream requestStream = null, bool bAuthenticated = true, string authorization = null, bool IsMessageVerbose = false)
        {
            SendRequestParameters param = new SendRequestParameters();
            param.Request = request;
            param.HTTPMethod = webMethod;
            param.HTTPContentType = webContentType;
            param.RequestStream = requestStream;
            param.Authenticated = bAuthenticated;
            param.IsMessageVerbose = IsMessageVerbose;
            return SendRequest(param, authorization);
        }

        /// <summary>
        /// Without an authorization of its own, the request carries the one of the REST sign-in
        /// client that the service manager holds: the session token once signed in, else the
        /// user name and password.
        /// </summary>
        public static MyRequestState SendRequest(SendRequestParameters param, string authorization = null)
        {
            MyRequestState rs = new MyRequestState();
            if (authorization == null)
            {
                AuthenticationWrapper aw = NmsSvcMgr.Instance.authenticationSvc as AuthenticationWrapper;
                RestAuthWebSvcClient client = aw == null ? null : aw.GetAuthWebSvcClient() as RestAuthWebSvcClient;
                authorization = client == null ? String.Empty : client.AuthorizationString(param.Authenticated);
            }
            try
            {
                rs.httpWebRequest = (HttpWebRequest)WebRequest.Create(param.Request);
                rs.httpWebRequest.Method = param.HTTPMethod;
                rs.httpWebRequest.ContentType = param.HTTPContentType;
                if (!String.IsNullOrEmpty(authorization))
                    rs.httpWebRequest.Headers[HttpRequestHeader.Authorization] = authorization;
                DgnUtilities.ConfigureProxySettings(rs.httpWebRequest, NmsSvcMgr.Instance.ProxyServer,
                    NmsSvcMgr.Instance.ProxyUserName, NmsSvcMgr.Instance.ProxyUserPassword);
                if (param.IsMessageVerbose)
                    DragonLog.Log(String.Format("RestComm.SendRequest - {0} {1}", param.HTTPMethod, param.Request));

                if (param.RequestStream != null && param.RequestStream.Length > 0)
                {
                    param.RequestStream.Position = 0;
                    rs.httpWebRequest.ContentLength = param.RequestStream.Length;
                    using (Stream body = rs.httpWebRequest.GetRequestStream())
                        param.RequestStream.CopyTo(body);
                }
                else if (param.HTTPMethod != "GET")
                {
                    rs.httpWebRequest.ContentLength = 0;
                }

                rs.httpWebResponse = (HttpWebResponse)rs.httpWebRequest.GetResponse();
                rs.streamResponse = new MemoryStream();
                using (Stream responseStream = rs.httpWebResponse.GetResponseStream())
                    responseStream.CopyTo(rs.streamResponse);
                rs.streamResponse.Position = 0;
            }
            catch (WebException ex)
            {
                rs.WebException = ex;
                rs.httpWebResponse = ex.Response as HttpWebResponse;
                if (rs.httpWebResponse != null)
                {
                    try
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(NMSExceptionDetail));
                        rs.NMSExceptionDetail = ser.ReadObject(rs.httpWebResponse.GetResponseStream()) as NMSExceptionDetail;
                    }
                    catch (Exception)
                    {
                        // The body was not the server's error detail.
                    }
                }
                bool bLog = rs.NMSExceptionDetail != null
                    ? !param.DoNotLogTheseNmsExceptions.Contains(rs.NMSExceptionDetail.ErrorCode)
                    : !param.DoNotLogTheseWebExceptions.Contains(ex.Status);
                if (bLog)
                    DragonLog.Log(String.Format("RestComm.SendRequest - Error: {0} {1} failed. Status: '{2}', Message: '{3}'",
                        param.HTTPMethod, param.Request, ex.Status, ex.Message));
            }
            return rs;
        }

        /// <summary>
        /// Logs the JSON held in the stream, read from its start or from its position, and puts
        /// the position back where it was when asked to.
        /// </summary>
        public static void PrintJSON(Stream jsonStream, bool bFromStart = true, bool bRestorePosition = true)
        {
            if (jsonStream == null || !jsonStream.CanSeek)
                return;
            long position = jsonStream.Position;
            if (bFromStart)
                jsonStream.Position = 0;
            byte[] data = new byte[jsonStream.Length - jsonStream.Position];
            jsonStream.Read(data, 0, data.Length);
            DragonLog.Log(String.Format("RestComm JSON: {0}", Encoding.UTF8.GetString(data)));
            jsonStream.Position = bRestorePosition ? position : 0;
        }

        /// <summary>
        /// A request body holding the text, as a JSON string when bIsJson is set, else as it is.
        /// </summary>
        public static MemoryStream CreateStringRequestStream(string text, bool bIsJson)
        {
            MemoryStream ms = new MemoryStream();
            if (bIsJson)
                new DataContractJsonSerializer(typeof(string)).WriteObject(ms, text);
            else
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? String.Empty);
                ms.Write(data, 0, data.Length);
            }
            ms.Position = 0;
            return ms;
        }
    }
}
