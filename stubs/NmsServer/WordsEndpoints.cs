/*
 * Stand-in server: a user's custom words. PUT adds words (or changes their flags) and hides the
 * words sent without flags; GET returns a page of the words touched since a time, chosen by
 * locale, state and batch flag, with the server time to start the next download from. Words
 * sent with the batch flag wait for the profile optimizer, which the stand-in plays in
 * ApplyBatchWordsToProfile: it puts them into the user's profile, so that they are plain words
 * from then on and the user's other workstations download them.
 */
using System.Globalization;
using System.Text.Json;

public class NmsWord
{
    public string WrittenForm { get; set; }
    public string SpokenForm { get; set; }
    public string Locale { get; set; }
    public bool Deleted { get; set; }
    public bool Hidden { get; set; }
    public bool Batch { get; set; }
    public DateTime Touched;
}

public static class WordsEndpoints
{
    private const string Words = "/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Words";

    public static void Map(WebApplication app, NmsStore store)
    {
        app.MapPut(Words, async (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            JsonElement[] sent = JsonSerializer.Deserialize<JsonElement[]>(await NmsStore.ReadBody(request));
            lock (store)
            {
                foreach (JsonElement item in sent)
                {
                    NmsWord word = item.Deserialize<NmsWord>();
                    if (string.IsNullOrEmpty(word.WrittenForm) || string.IsNullOrEmpty(word.Locale))
                        return NmsStore.Fault(400, NmsErrorCode.InvalidParameter, "A word needs its written form and locale");
                    if (!item.TryGetProperty("Deleted", out _))
                        word.Hidden = true;
                    word.Touched = DateTime.UtcNow;
                    user.Words.RemoveAll(w => w.WrittenForm == word.WrittenForm && w.SpokenForm == word.SpokenForm && w.Locale == word.Locale);
                    user.Words.Add(word);
                }
            }
            return Results.Ok();
        });

        app.MapGet(Words, (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            var query = request.Query;
            bool Flag(string name) => bool.TryParse(query[name], out bool value) && value;
            DateTime since = DateTime.SpecifyKind(DateTime.Parse(query["touchedSince"], CultureInfo.InvariantCulture), DateTimeKind.Utc);
            bool withBatch = string.IsNullOrEmpty(query["batch"]) || Flag("batch");
            DateTime now = DateTime.UtcNow;
            lock (store)
            {
                var page = user.Words
                    .Where(w => w.Locale == query["locale"] && w.Touched > since && (withBatch || !w.Batch))
                    .Where(w => w.Deleted ? Flag("deleted") : w.Hidden ? Flag("hidden") : Flag("normal"))
                    .Skip(int.Parse(query["skip"])).Take(int.Parse(query["take"]))
                    .ToArray();
                return NmsStore.Reply(new { ServerTime = now, SpeechWords = page });
            }
        });

        app.MapPost("/NMS/Application/DragonMedical/DragonSvc/v1/ApplyBatchWordsToProfile", (HttpRequest request) =>
        {
            NmsUser user = store.SessionUser(request);
            if (user == null)
                return NmsStore.NotSignedIn();
            lock (store)
            {
                foreach (NmsWord word in user.Words.Where(w => w.Batch))
                {
                    word.Batch = false;
                    word.Touched = DateTime.UtcNow;
                }
            }
            return Results.Ok();
        });
    }
}
