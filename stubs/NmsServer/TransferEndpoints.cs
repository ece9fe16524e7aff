/*
 * Stand-in server: file transfer in chunks under a transfer GUID, and client logs registered from
 * uploaded files.
 */
using System.Text.Json;

public static class TransferEndpoints
{
    public static void Map(WebApplication app, NmsStore store)
    {
        app.MapPost("/NMS/Platform/TransferSvc/v1/Files/{xferGuid}", async (HttpRequest request, string xferGuid, int offset) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            byte[] data = Convert.FromBase64String(JsonSerializer.Deserialize<string>(await NmsStore.ReadBody(request)));
            lock (store)
            {
                if (!store.Files.TryGetValue(xferGuid, out MemoryStream file))
                    store.Files[xferGuid] = file = new MemoryStream();
                if (offset > file.Length)
                    return NmsStore.Fault(400, NmsErrorCode.InvalidParameter, "Offset beyond the end of the file");
                file.Position = offset;
                file.Write(data, 0, data.Length);
            }
            return NmsStore.Reply(data.Length);
        });

        app.MapGet("/NMS/Platform/TransferSvc/v1/Files/{xferGuid}", (HttpRequest request, string xferGuid, int offset, int bytesRequested) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            lock (store)
            {
                if (!store.Files.TryGetValue(xferGuid, out MemoryStream file))
                    return NmsStore.Fault(404, NmsErrorCode.FileNotFound, "No file " + xferGuid);
                byte[] all = file.ToArray();
                int length = Math.Max(0, Math.Min(bytesRequested, all.Length - offset));
                return NmsStore.Reply(Convert.ToBase64String(all, Math.Min(offset, all.Length), length));
            }
        });

        app.MapGet("/NMS/Platform/TransferSvc/v1/Files/{xferGuid}/Size", (HttpRequest request, string xferGuid) =>
        {
            if (store.SessionUser(request) == null)
                return NmsStore.NotSignedIn();
            lock (store)
                return store.Files.TryGetValue(xferGuid, out MemoryStream file)
                    ? NmsStore.Reply(file.Length)
                    : NmsStore.Fault(404, NmsErrorCode.FileNotFound, "No file " + xferGuid);
        });

        app.MapPost("/NMS/Platform/DiagnosticSvc/v1/ClientLogs", async (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            JsonElement log = JsonSerializer.Deserialize<JsonElement>(await NmsStore.ReadBody(request));
            string xferGuid = log.GetProperty("xferGuid").GetString();
            lock (store)
            {
                if (!store.Files.ContainsKey(xferGuid))
                    return NmsStore.Fault(404, NmsErrorCode.FileNotFound, "No file " + xferGuid);
                Guid logGuid = Guid.NewGuid();
                store.ClientLogs[logGuid] = log;
                return NmsStore.Reply(logGuid);
            }
        });
    }
}
