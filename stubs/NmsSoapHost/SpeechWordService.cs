/*
 * SOAP stand-in: a user's custom words, kept by the REST stand-in's words service. A word's state
 * number maps to the REST flags (0 normal, 1 hidden, 2 deleted); normal words are sent as batch
 * words, as the REST client sends them. The organization's word list is not held.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nasservices.speechword;

public class SpeechWordService : ISpeechWord
{
    private const string Words = "/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/Words";

    public SpeechWordSet SelectSpeechWordsUser(SpeechWordSearchBlockUser searchBlock, PagingData page)
    {
        return Select(searchBlock, page, false);
    }

    public SpeechWordSet SelectSpeechWordsUserDeleted(SpeechWordSearchBlockUser searchBlock, PagingData page)
    {
        return Select(searchBlock, page, true);
    }

    public int SaveSpeechWordUserSet(SpeechWordUserCollection wordlist, int numberofWords)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return -1;
        Rest.Send("PUT", Words, Rest.SessionHeader(session), new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(
            wordlist.Take(numberofWords).Select(w => new
            {
                w.WrittenForm,
                SpokenForm = w.SpokenForm ?? "",
                w.Locale,
                Deleted = w.State == 2,
                Hidden = w.State == 1,
                Batch = w.State == 0,
            })));
        return 0;
    }

    public void ApplyBatchWordsToDragonProfiles()
    {
        string session = Rest.CallerSession();
        if (session != null)
            Rest.Send("POST", "/NMS/Application/DragonMedical/DragonSvc/v1/ApplyBatchWordsToProfile", Rest.SessionHeader(session), "");
    }

    private static SpeechWordSet Select(SpeechWordSearchBlockUser sb, PagingData page, bool deleted)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return null;
        string query = "?locale=" + Uri.EscapeDataString(sb.Locale ?? "") + "&touchedSince=" + Rest.Since(sb.TouchedSince)
            + (sb.IncludeBatch ? "" : "&batch=False") + "&normal=" + !deleted + "&hidden=" + (!deleted && sb.IncludeDisabled)
            + "&deleted=" + deleted + "&skip=" + page.StartingRow + "&take=" + page.NumberRows;
        Dictionary<string, object> found = Rest.Get(Words + query, Rest.SessionHeader(session));
        var words = new List<SpeechWordUser>();
        foreach (Dictionary<string, object> w in Rest.Items(found["SpeechWords"]))
        {
            words.Add(new SpeechWordUser
            {
                WrittenForm = (string)w["WrittenForm"],
                SpokenForm = (string)w["SpokenForm"],
                Locale = (string)w["Locale"],
                State = (short)((bool)w["Deleted"] ? 2 : (bool)w["Hidden"] ? 1 : 0),
            });
        }
        return new SpeechWordSet { Words = words.ToArray(), ServerTime = (DateTime)found["ServerTime"] };
    }

    public SpeechWordCollection SelectSpeechWords(SpeechWordSearchBlock searchBlock, PagingData page) { throw Rest.NotHeld(); }
    public SpeechWordUser SelectSpeechWordUser(string writtenForm, string spokenForm, string languageCode) { throw Rest.NotHeld(); }
    public SpeechWord SelectSpeechWord(int UID) { throw Rest.NotHeld(); }
    public int SaveSpeechWord(SpeechWord def) { throw Rest.NotHeld(); }
    public SpeechWordSaveResultCollection SaveSpeechWords(SpeechWordCollection def) { throw Rest.NotHeld(); }
    public int SaveSpeechWordUser(SpeechWordUser def) { throw Rest.NotHeld(); }
    public void DisableSpeechWord(int uid) { throw Rest.NotHeld(); }
    public void DisableSpeechWordUser(SpeechWordUser word) { throw Rest.NotHeld(); }
    public void EnableSpeechWord(int uid) { throw Rest.NotHeld(); }
    public void EnableSpeechWordUser(SpeechWordUser word) { throw Rest.NotHeld(); }
    public void DeleteSpeechWord(int uid) { throw Rest.NotHeld(); }
}
