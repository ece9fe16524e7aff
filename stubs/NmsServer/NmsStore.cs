/*
 * Stand-in server: the data it holds and the JSON it speaks. Dates go out and come in as the
 * clients' "\/Date(ms)\/" form; the server's error detail is the body of every refusal.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

public enum NmsErrorCode
{
    InvalidCredentials = 1,
    InvalidSpokenForm = 2,
    LicenseNotFound = 5,
    InvalidParameter = 6,
    FileNotFound = 7,
    SettingNotFound = 8,
    NameAlreadyExists = 23,
}

public class Grant
{
    public DateTime ExpiresOn { get; set; }
    public Guid LicenseTypeGuid { get; set; }
    public string LicenseTypeName { get; set; }
    public string OrganizationName { get; set; }
}

public class NmsUser
{
    public int UID;
    public string Login;
    public string Password;
    public List<Grant> Grants = new List<Grant>();
    public string Properties;
    public string ClientVersion;
    public int? LastProfileSaveResult;
    public string PasswordResetKey;
    public Dictionary<string, byte[]> Settings = new Dictionary<string, byte[]>();
    public List<JsonElement> Usage = new List<JsonElement>();
    public List<NmsWord> Words = new List<NmsWord>();
    public List<NmsSpeechObject> AutoTexts = new List<NmsSpeechObject>();
    public List<NmsSpeechObject> Commands = new List<NmsSpeechObject>();
}

public class NmsStore
{
    public const string OrganizationName = "Stand-in Organization";
    public static readonly Guid OrganizationGuid = new Guid("0E1D2C3B-4A59-4687-9F8E-7D6C5B4A3F21");
    public const int OrganizationUID = 1;

    public readonly List<NmsUser> Users = new List<NmsUser>();
    public readonly Dictionary<string, NmsUser> Sessions = new Dictionary<string, NmsUser>();
    public readonly Dictionary<string, MemoryStream> Files = new Dictionary<string, MemoryStream>();
    public readonly List<NmsCommandSet> CommandSets = new List<NmsCommandSet>();
    public readonly Dictionary<Guid, JsonElement> ClientLogs = new Dictionary<Guid, JsonElement>();

    public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
    {
        Converters = { new ClientDateConverter() },
    };

    /// <summary>login:password:licenseTypeGuid[,licenseTypeGuid...]</summary>
    public void AddUser(string spec)
    {
        string[] parts = spec.Split(':');
        NmsUser user = new NmsUser { UID = Users.Count + 1, Login = parts[0], Password = parts[1] };
        if (parts.Length > 2)
            foreach (string guid in parts[2].Split(',', StringSplitOptions.RemoveEmptyEntries))
                user.Grants.Add(new Grant
                {
                    ExpiresOn = DateTime.UtcNow.AddYears(1),
                    LicenseTypeGuid = new Guid(guid),
                    LicenseTypeName = "License " + guid,
                    OrganizationName = OrganizationName,
                });
        Users.Add(user);
    }

    public NmsUser FindUser(string login)
    {
        return Users.FirstOrDefault(u => string.Equals(u.Login, login, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>The user name and password of a Basic authorization header, or null.</summary>
    public static string[] BasicCredentials(HttpRequest request)
    {
        string header = request.Headers.Authorization.ToString();
        if (!header.StartsWith("Basic "))
            return null;
        string text = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6)));
        int colon = text.IndexOf(':');
        return colon < 0 ? null : new[] { text.Substring(0, colon), text.Substring(colon + 1) };
    }

    /// <summary>The user whose session token the request carries ("session//token:").</summary>
    public NmsUser SessionUser(HttpRequest request)
    {
        string[] credentials = BasicCredentials(request);
        if (credentials == null || !credentials[0].StartsWith("session//"))
            return null;
        lock (this)
            return Sessions.TryGetValue(credentials[0].Substring(9), out NmsUser user) ? user : null;
    }

    public static IResult Reply(object value, int status = 200)
    {
        return Results.Text(JsonSerializer.Serialize(value, Json), "application/json", Encoding.UTF8, status);
    }

    public static IResult Fault(int status, NmsErrorCode code, string description)
    {
        return Reply(new
        {
            Description = description,
            ErrorCode = (int)code,
            NMSNode = "stand-in",
            TimeStamp = DateTime.UtcNow.ToString("o"),
        }, status);
    }

    public static IResult NotSignedIn()
    {
        return Fault(401, NmsErrorCode.InvalidCredentials, "No valid session");
    }

    public static async Task<string> ReadBody(HttpRequest request)
    {
        using StreamReader reader = new StreamReader(request.Body, Encoding.UTF8);
        return await reader.ReadToEndAsync();
    }
}

/// <summary>Reads and writes DateTime as "\/Date(ms)\/", as the clients' serializer does.</summary>
public class ClientDateConverter : JsonConverter<DateTime>
{
    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        string text = reader.GetString();
        string digits = new string(text.Substring(6).TakeWhile(c => c == '-' || char.IsDigit(c)).ToArray());
        return DateTime.UnixEpoch.AddMilliseconds(long.Parse(digits));
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        // This writes the UTC milliseconds with no offset suffix for every Kind, because
        // ToUniversalTime takes an Unspecified value as local time. DataContractJsonSerializer
        // writes the same milliseconds but appends the local offset, such as +0100, to a Local
        // DateTime.
        long ms = (long)(value.ToUniversalTime() - DateTime.UnixEpoch).TotalMilliseconds;
        writer.WriteRawValue("\"\\/Date(" + ms + ")\\/\"", skipInputValidation: true);
    }
}
