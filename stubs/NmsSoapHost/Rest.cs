/*
 * SOAP stand-in: calls the REST stand-in as the SOAP caller's user. The caller's user name and
 * password come in the HTTP Basic header that the clients send once challenged; the REST session
 * opened for them is kept and reused. REST faults come back as SOAP service faults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Web.Script.Serialization;
using Nuance.NAS.Objects.Faults;

static class Rest
{
    public static string Address = "localhost:5443";
    private static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
    private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

    /// <summary>Basic header value of a REST session.</summary>
    public static string SessionHeader(string token)
    {
        return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("session//" + token + ":"));
    }

    public static string BasicHeader(string login, string password)
    {
        return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));
    }

    /// <summary>
    /// The REST session of the caller's user, or null after asking the client for its credentials
    /// (the operation then returns nothing and the client sends the request again with them).
    /// </summary>
    public static string CallerSession()
    {
        var request = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
        string header = request.Headers["Authorization"];
        if (string.IsNullOrEmpty(header))
        {
            var challenge = new HttpResponseMessageProperty { StatusCode = HttpStatusCode.Unauthorized };
            challenge.Headers["WWW-Authenticate"] = "Basic realm=\"NMS\"";
            OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = challenge;
            return null;
        }
        lock (Sessions)
        {
            string token;
            if (!Sessions.TryGetValue(header, out token))
                Sessions[header] = token = (string)Get("/NMS/Platform/AuthenticationSvc/v2/ValidateCredentials", header)["SessionToken"];
            return token;
        }
    }

    public static Dictionary<string, object> Get(string path, string authorization)
    {
        return Json.Deserialize<Dictionary<string, object>>(Send("GET", path, authorization, null));
    }

    /// <summary>A JSON string answer, such as a GUID or base64 data.</summary>
    public static string GetString(string path, string authorization)
    {
        return Json.Deserialize<string>(Send("GET", path, authorization, null));
    }

    /// <summary>The objects of a JSON array read into a dictionary.</summary>
    public static IEnumerable<Dictionary<string, object>> Items(object array)
    {
        return array == null ? new Dictionary<string, object>[0] : ((System.Collections.IEnumerable)array).Cast<Dictionary<string, object>>();
    }

    public static object[] GetList(string path, string authorization)
    {
        return Json.Deserialize<object[]>(Send("GET", path, authorization, null));
    }

    public static string Post(string path, string authorization, object body)
    {
        return Send("POST", path, authorization, Json.Serialize(body));
    }

    /// <summary>The fault for what the stand-in does not hold.</summary>
    public static FaultException<ServiceFault> NotHeld()
    {
        return new FaultException<ServiceFault>(new ServiceFault { ErrorCode = 6, Description = "Not held by the stand-in" }, "Not held by the stand-in");
    }

    /// <summary>A date for a REST query; dates before 1970 become 1970, as the REST clients send them.</summary>
    public static string Since(DateTime since)
    {
        return (since < new DateTime(1970, 1, 1) ? new DateTime(1970, 1, 1) : since).ToString("s");
    }

    /// <summary>
    /// Sends a request to the REST stand-in. The first TLS handshake with a server that has just
    /// started is sometimes dropped, so a request that got no answer at all is tried twice more.
    /// </summary>
    public static string Send(string method, string path, string authorization, string body)
    {
        for (int attempt = 1; ; attempt++)
        {
            try
            {
                return SendOnce(method, path, authorization, body);
            }
            catch (WebException e) when (e.Response == null && attempt < 3)
            {
                System.Threading.Thread.Sleep(200);
            }
        }
    }

    private static string SendOnce(string method, string path, string authorization, string body)
    {
        var request = (HttpWebRequest)WebRequest.Create("https://" + Address + path);
        request.Method = method;
        request.KeepAlive = false;
        if (authorization != null)
            request.Headers["Authorization"] = authorization;
        if (body != null)
        {
            request.ContentType = "application/json";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            using (Stream stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
        }
        try
        {
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }
        catch (WebException e) when (e.Response != null)
        {
            string text = new StreamReader(e.Response.GetResponseStream()).ReadToEnd();
            var fault = Json.Deserialize<Dictionary<string, object>>(text);
            throw new FaultException<ServiceFault>(new ServiceFault { ErrorCode = (int)fault["ErrorCode"], Description = (string)fault["Description"] },
                (string)fault["Description"]);
        }
    }
}
