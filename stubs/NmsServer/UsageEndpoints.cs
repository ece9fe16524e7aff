/*
 * Stand-in server: usage statistics uploads (a list of them per request), kept per user in the
 * order they arrive.
 */
using System.Text.Json;

public static class UsageEndpoints
{
    public static void Map(WebApplication app, NmsStore store)
    {
        app.MapPost("/NMS/Application/DragonMedical/UsageSvc/v1/Usage", async (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            JsonElement[] uploads = JsonSerializer.Deserialize<JsonElement[]>(await NmsStore.ReadBody(request));
            foreach (JsonElement usage in uploads)
                if (!usage.TryGetProperty("Data", out JsonElement data) || string.IsNullOrEmpty(data.GetString()))
                    return NmsStore.Fault(400, NmsErrorCode.InvalidParameter, "Usage without data");
            lock (store)
                user.Usage.AddRange(uploads);
            return Results.Ok();
        });

        app.MapGet("/NMS/Application/DragonMedical/UsageSvc/v1/Usage", (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            lock (store)
                return NmsStore.Reply(user.Usage.ToArray());
        });
    }
}
