/*
 * Stand-in server: settings. Each user's settings are kept by name as the bytes the client sent.
 * A user who saved none of a name gets settings/<name>.user.xml where there is one.
 * The merged settings of a name are the application's settings from settings/<name>.xml with the
 * user's own settings of that name laid over them, element by element.
 * The organization's medical advisor settings are the JSON in settings/DMASettings.json, and the
 * site settings of a name are settings/<name>.site.xml (the stand-in holds one site).
 * Removing a user's Dragon profile forgets all the settings the user saved.
 */
using System.Security.Cryptography;
using System.Text.Json;
using System.Xml.Linq;

public static class SettingsEndpoints
{
    public static void Map(WebApplication app, NmsStore store)
    {
        string folder = Path.Combine(AppContext.BaseDirectory, "settings");

        app.MapGet("/NMS/Platform/SettingSvc/v1/Settings/User/{name}", (HttpRequest request, string name) =>
            ReadSetting(store, request, name, null, folder));
        app.MapGet("/NMS/Application/DragonMedical/DragonSvc/v1/Settings/User/{name}", (HttpRequest request, string name, int objectId) =>
            ReadSetting(store, request, name, objectId, folder));

        app.MapGet("/NMS/Platform/SettingSvc/v1/Settings/Site/{name}", (HttpRequest request, string name) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            string file = Path.Combine(folder, Path.GetFileName(name) + ".site.xml");
            if (!File.Exists(file))
                return NmsStore.Fault(404, NmsErrorCode.SettingNotFound, "No site setting " + name);
            return NmsStore.Reply(new { Name = name, Value = Convert.ToBase64String(File.ReadAllBytes(file)) });
        });

        app.MapDelete("/NMS/Application/DragonMedical/DragonSvc/v1/Profile/{userId}", (HttpRequest request, int userId) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            if (userId != user.UID)
                return NmsStore.Fault(403, NmsErrorCode.InvalidParameter, "Profile of another user");
            lock (store)
                user.Settings.Clear();
            return Results.Ok();
        });

        app.MapPost("/NMS/Platform/SettingSvc/v1/Settings/User/{name}", async (HttpRequest request, string name, int? objectId) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            if (objectId.HasValue && objectId.Value != user.UID)
                return NmsStore.Fault(403, NmsErrorCode.InvalidParameter, "Settings of another user");
            byte[] value = Convert.FromBase64String(JsonSerializer.Deserialize<string>(await NmsStore.ReadBody(request)));
            lock (store)
                user.Settings[name] = value;
            return NmsStore.Reply(Convert.ToBase64String(SHA1.HashData(value)));
        });

        app.MapGet("/NMS/Application/DragonMedical/DragonSvc/v1/DMASettings/{accountId}", (HttpRequest request, int accountId) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            string file = Path.Combine(folder, "DMASettings.json");
            if (accountId != NmsStore.OrganizationUID || !File.Exists(file))
                return NmsStore.Fault(404, NmsErrorCode.SettingNotFound, "No advisor settings of organization " + accountId);
            return Results.Text(File.ReadAllText(file), "application/json");
        });

        app.MapGet("/NMS/Application/DragonMedical/DragonSvc/v1/MergedSettings/{name}", (HttpRequest request, string name) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            string file = Path.Combine(folder, Path.GetFileName(name) + ".xml");
            if (!File.Exists(file))
                return NmsStore.Fault(404, NmsErrorCode.SettingNotFound, "No application settings " + name);
            XDocument merged = XDocument.Load(file);
            byte[] own;
            lock (store)
                user.Settings.TryGetValue(name, out own);
            if (own != null)
                Overlay(merged.Root, XDocument.Parse(System.Text.Encoding.UTF8.GetString(own).TrimStart('\uFEFF')).Root);
            byte[] value = System.Text.Encoding.UTF8.GetBytes(merged.ToString());
            return NmsStore.Reply(new { Name = name, Value = Convert.ToBase64String(value), LastUpdated = DateTime.UtcNow });
        });
    }

    private static IResult ReadSetting(NmsStore store, HttpRequest request, string name, int? objectId, string folder)
    {
        NmsUser user = store.SessionUser(request);
        if (user == null)
            return NmsStore.NotSignedIn();
        if (objectId.HasValue && objectId.Value != user.UID)
            return NmsStore.Fault(403, NmsErrorCode.InvalidParameter, "Settings of another user");
        byte[] value;
        string defaults = Path.Combine(folder, Path.GetFileName(name) + ".user.xml");
        lock (store)
            if (!user.Settings.TryGetValue(name, out value))
            {
                if (!File.Exists(defaults))
                    return NmsStore.Fault(404, NmsErrorCode.SettingNotFound, "No setting " + name);
                value = File.ReadAllBytes(defaults);
            }
        return NmsStore.Reply(new
        {
            Hash = Convert.ToBase64String(SHA1.HashData(value)),
            LastUpdate = DateTime.UtcNow,
            Name = name,
            UID = user.UID,
            Value = Convert.ToBase64String(value),
        });
    }

    /// <summary>
    /// Each child of the user's element replaces the application's child of the same name, taken
    /// into the application document's namespace.
    /// </summary>
    private static void Overlay(XElement target, XElement source)
    {
        foreach (XElement child in source.Elements())
        {
            XElement existing = target.Element(target.Name.Namespace + child.Name.LocalName);
            XElement copy = Rename(child, target.Name.Namespace);
            if (existing != null)
                existing.ReplaceWith(copy);
            else
                target.Add(copy);
        }
    }

    private static XElement Rename(XElement element, XNamespace ns)
    {
        return new XElement(ns + element.Name.LocalName,
            element.Attributes().Where(a => !a.IsNamespaceDeclaration),
            element.Nodes().Select(n => n is XElement e ? Rename(e, ns) : n));
    }
}
