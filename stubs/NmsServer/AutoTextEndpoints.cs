/*
 * Stand-in server: a user's auto-texts and commands (the speech objects service) and the command
 * sets of the organization. Auto-texts and commands are kept per user with their bodies; a save
 * without a spoken form or with the name of another of the user's items is refused with the error
 * codes the clients look for, and a save of some fields (such as a removal, which only sets
 * Disabled) keeps the others. A body asked for as text that was saved as RTF has its RTF control
 * words stripped. The command sets are the files in the commandsets/ folder, named
 * "<name>.<locale>.xml"; each set's body is put in the transfer store under a GUID, which is what
 * the body request answers, so that the client downloads it through the transfer service.
 */
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

public class SpeechCommandName
{
    public string DisplayString { get; set; }
    public string SpokenForm { get; set; }
}

public class SpeechMetaData
{
    public string Name { get; set; }
    public string Value { get; set; }
}

public class NmsSpeechObject
{
    public int UID { get; set; }
    public string Name { get; set; }
    public List<SpeechCommandName> AlternateNames { get; set; }
    public string Description { get; set; }
    public string Locale { get; set; }
    public bool? Disabled { get; set; }
    public bool? Protected { get; set; }
    public bool InitialFormatIsText { get; set; }
    public List<SpeechMetaData> MetaDataDictionary { get; set; }
    public string Type { get; set; }
    public string OwnerType { get; set; }
    public int OwnerUID { get; set; }
    public string OwnerName { get; set; }
    public DateTime Touched { get; set; }
    public object Body { get; set; }
    public string Text;
}

public class NmsCommandSet
{
    public int UID { get; set; }
    public string Name { get; set; }
    public string Locale { get; set; }
    public string Description { get; set; }
    public string OwnerName { get; set; }
    public string OwnerType { get; set; }
    public int OwnerUID { get; set; }
    public DateTime Touched { get; set; }
    public string BodyGuid;
}

public static class AutoTextEndpoints
{
    private const string Root = "/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/";
    private static int _nextUID = 1;

    public static void Map(WebApplication app, NmsStore store)
    {
        foreach (string kind in new[] { "AutoTexts", "Commands" })
        {
            bool isAutoText = kind == "AutoTexts";
            List<NmsSpeechObject> Items(NmsUser user) => isAutoText ? user.AutoTexts : user.Commands;

            app.MapGet(Root + kind, (HttpRequest request) =>
            {
                NmsUser user = store.SessionUser(request);
                if (user == null)
                    return NmsStore.NotSignedIn();
                var query = request.Query;
                DateTime since = DateTime.TryParse(query["touchedSince"], CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t) ? t : DateTime.MinValue;
                bool includeDisabled = bool.TryParse(query["includeDisabled"], out bool b) && b;
                lock (store)
                {
                    NmsSpeechObject[] page = Items(user)
                        .Where(o => o.Locale == query["locale"] && o.Touched >= since && (includeDisabled || o.Disabled != true))
                        .Skip(int.Parse(query["skip"])).Take(int.Parse(query["take"]))
                        .ToArray();
                    return NmsStore.Reply(new Dictionary<string, object>
                    {
                        [isAutoText ? "SpeechAutoTexts" : "SpeechCommands"] = page,
                        ["ServerTime"] = DateTime.UtcNow,
                    });
                }
            });

            app.MapGet(Root + kind + "/{uid:int}", (HttpRequest request, int uid) =>
            {
                NmsUser user = store.SessionUser(request);
                if (user == null)
                    return NmsStore.NotSignedIn();
                lock (store)
                {
                    NmsSpeechObject found = Items(user).FirstOrDefault(o => o.UID == uid);
                    return found == null ? NotFound(uid) : NmsStore.Reply(found);
                }
            });

            app.MapGet(Root + kind + "/{uid:int}/Body", (HttpRequest request, int uid, string format) =>
            {
                NmsUser user = store.SessionUser(request);
                if (user == null)
                    return NmsStore.NotSignedIn();
                lock (store)
                {
                    NmsSpeechObject found = Items(user).FirstOrDefault(o => o.UID == uid);
                    if (found == null)
                        return NotFound(uid);
                    string body = format == "text" && !found.InitialFormatIsText ? RtfToText(found.Text) : found.Text;
                    if (isAutoText)
                        body = Convert.ToBase64String(Encoding.UTF8.GetBytes(body));
                    return NmsStore.Reply(new { Body = body, Format = format, UID = uid });
                }
            });

            app.MapPost(Root + kind, async (HttpRequest request, string format) =>
            {
                NmsUser user = store.SessionUser(request);
                if (user == null)
                    return NmsStore.NotSignedIn();
                JsonElement sent = JsonSerializer.Deserialize<JsonElement>(await NmsStore.ReadBody(request));
                lock (store)
                {
                    var item = new NmsSpeechObject { OwnerType = "User", OwnerUID = user.UID, OwnerName = user.Login, Disabled = false, Protected = false };
                    IResult refused = Update(item, sent, format, Items(user), isAutoText);
                    if (refused != null)
                        return refused;
                    item.UID = _nextUID++;
                    Items(user).Add(item);
                    return Saved(item);
                }
            });

            app.MapPut(Root + kind + "/My/{uid:int}", async (HttpRequest request, int uid, string format) =>
            {
                NmsUser user = store.SessionUser(request);
                if (user == null)
                    return NmsStore.NotSignedIn();
                JsonElement sent = JsonSerializer.Deserialize<JsonElement>(await NmsStore.ReadBody(request));
                lock (store)
                {
                    NmsSpeechObject item = Items(user).FirstOrDefault(o => o.UID == uid);
                    if (item == null)
                        return NotFound(uid);
                    return Update(item, sent, format, Items(user), isAutoText) ?? Saved(item);
                }
            });
        }

        app.MapGet(Root + "CommandSets", (HttpRequest request, string locale, int skip, int take) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            lock (store)
                return NmsStore.Reply(store.CommandSets.Where(s => s.Locale == locale).Skip(skip).Take(take).ToArray());
        });

        app.MapGet(Root + "CommandSets/{uid:int}/Body", (HttpRequest request, int uid) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            NmsCommandSet set = store.CommandSets.FirstOrDefault(s => s.UID == uid);
            return set == null ? NotFound(uid) : NmsStore.Reply(set.BodyGuid);
        });
    }

    /// <summary>Loads commandsets/&lt;name&gt;.&lt;locale&gt;.xml and puts each body in the transfer store.</summary>
    public static void LoadCommandSets(NmsStore store, string folder)
    {
        if (!Directory.Exists(folder))
            return;
        foreach (string path in Directory.GetFiles(folder, "*.xml").OrderBy(p => p))
        {
            string[] parts = Path.GetFileNameWithoutExtension(path).Split('.');
            var set = new NmsCommandSet
            {
                UID = _nextUID++,
                Name = parts[0],
                Locale = parts.Length > 1 ? parts[1] : "",
                Description = parts[0],
                OwnerName = NmsStore.OrganizationName,
                OwnerType = "Organization",
                OwnerUID = NmsStore.OrganizationUID,
                Touched = File.GetLastWriteTimeUtc(path),
                BodyGuid = Guid.NewGuid().ToString(),
            };
            store.Files[set.BodyGuid] = new MemoryStream(File.ReadAllBytes(path));
            store.CommandSets.Add(set);
        }
    }

    /// <summary>Takes the fields that were sent (null ones are left as they are) and the body.</summary>
    private static IResult Update(NmsSpeechObject item, JsonElement sent, string format, List<NmsSpeechObject> items, bool isAutoText)
    {
        NmsSpeechObject changes = sent.Deserialize<NmsSpeechObject>(NmsStore.Json);
        if (changes.AlternateNames != null)
        {
            if (changes.AlternateNames.Count == 0 || string.IsNullOrWhiteSpace(changes.AlternateNames[0].SpokenForm))
                return NmsStore.Fault(400, NmsErrorCode.InvalidSpokenForm, "A spoken form is needed");
            string name = changes.AlternateNames[0].SpokenForm;
            if (items.Any(o => o != item && o.Disabled != true && o.Locale == (changes.Locale ?? item.Locale)
                    && string.Equals(o.AlternateNames[0].SpokenForm, name, StringComparison.OrdinalIgnoreCase)))
                return NmsStore.Fault(409, NmsErrorCode.NameAlreadyExists, "The name '" + name + "' already exists");
            item.AlternateNames = changes.AlternateNames;
        }
        item.Name = changes.Name ?? item.Name;
        item.Description = changes.Description ?? item.Description;
        item.Locale = changes.Locale ?? item.Locale;
        item.Disabled = changes.Disabled ?? item.Disabled;
        item.Protected = changes.Protected ?? item.Protected;
        item.Type = changes.Type ?? item.Type;
        item.MetaDataDictionary = changes.MetaDataDictionary ?? item.MetaDataDictionary;
        if (sent.TryGetProperty("Body", out JsonElement body) && body.ValueKind != JsonValueKind.Null)
        {
            item.Text = isAutoText ? Encoding.UTF8.GetString(Convert.FromBase64String(body.GetProperty("Value").GetString())) : body.GetString();
            item.InitialFormatIsText = format == "text";
        }
        item.Touched = DateTime.UtcNow;
        return null;
    }

    private static IResult Saved(NmsSpeechObject item)
    {
        return NmsStore.Reply(new { Hash = item.Touched.Ticks.ToString("x"), Touched = item.Touched, UID = item.UID });
    }

    private static IResult NotFound(int uid)
    {
        return NmsStore.Fault(404, NmsErrorCode.InvalidParameter, "No item " + uid);
    }

    private static string RtfToText(string rtf)
    {
        string text = Regex.Replace(rtf ?? "", @"\{\\\*[^{}]*\}|\\par[d]? ?|\\[a-z]+-?\d* ?|[{}]", m => m.Value.StartsWith("\\par") && !m.Value.StartsWith("\\pard") ? "\n" : "");
        return text.Trim();
    }
}
