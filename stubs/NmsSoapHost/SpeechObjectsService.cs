/*
 * SOAP stand-in: a user's auto-texts and the organization's command sets, kept by the REST
 * stand-in's speech objects service. Body format 0 is RTF and 1 is plain text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nasservices.speechautotext30;
using nasservices.speechcommandset;

public class SpeechAutoTextService : ISpeechAutoText
{
    private const string AutoTexts = "/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/AutoTexts";

    public SpeechAutoTextUISet SelectSpeechAutoTextsUIUser(SpeechAutoTextSearchBlockUser searchBlock, nasservices.speechautotext30.PagingData pagingData)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return null;
        var found = new List<Dictionary<string, object>>();
        if (searchBlock.UID.HasValue)
            found.Add(Rest.Get(AutoTexts + "/" + searchBlock.UID.Value, Rest.SessionHeader(session)));
        else
            found.AddRange(Rest.Items(Rest.Get(AutoTexts + "?locale=" + Uri.EscapeDataString(searchBlock.Locale ?? "") + "&touchedSince=" + Rest.Since(searchBlock.TouchedSince)
                + "&includeDisabled=" + searchBlock.IncludeDeleted + "&skip=" + pagingData.StartingRow + "&take=" + pagingData.NumberRows,
                Rest.SessionHeader(session))["SpeechAutoTexts"]));
        return new SpeechAutoTextUISet { autoTexts = found.Select(ToUI).ToList(), serverTime = DateTime.UtcNow };
    }

    public SpeechAutoTextBodyBytes SelectSpeechAutoTextBodyBytes(int UID, int format)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return null;
        var body = Rest.Get(AutoTexts + "/" + UID + "/Body?format=" + Format(format), Rest.SessionHeader(session));
        return new SpeechAutoTextBodyBytes { Body = Convert.FromBase64String((string)body["Body"]) };
    }

    public SpeechAutoTextUserResult SaveSpeechAutoTextUser(int format, SpeechAutoTextWithBytes autoText)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return null;
        SpeechAutoTextUI ui = autoText.UIObject;
        var item = new
        {
            AlternateNames = ui.AlternateSpokenNames.Select(n => new { SpokenForm = n, DisplayString = "" }).ToArray(),
            ui.Name,
            ui.Description,
            ui.Locale,
            ui.Protected,
            MetaDataDictionary = (ui.MetaDataDictionary ?? new SpeechMetaDataCollection()).Select(m => new { m.Name, m.Value }).ToArray(),
            Body = new { Value = Convert.ToBase64String(autoText.Body) },
        };
        string saved = ui.UID == 0
            ? Rest.Post(AutoTexts + "?format=" + Format(format), Rest.SessionHeader(session), item)
            : Rest.Send("PUT", AutoTexts + "/My/" + ui.UID + "?format=" + Format(format), Rest.SessionHeader(session), new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(item));
        var result = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<Dictionary<string, object>>(saved);
        return new SpeechAutoTextUserResult { UID = (int)result["UID"], Touched = (DateTime)result["Touched"] };
    }

    public void DisableSpeechAutoTextUser(int UID)
    {
        string session = Rest.CallerSession();
        if (session != null)
            Rest.Send("PUT", AutoTexts + "/My/" + UID + "?format=", Rest.SessionHeader(session), "{\"Disabled\":true}");
    }

    private static string Format(int format)
    {
        return format == 1 ? "text" : "rtf";
    }

    private static SpeechAutoTextUI ToUI(Dictionary<string, object> a)
    {
        var names = new SpokenNameCollection();
        names.AddRange(Rest.Items(a["AlternateNames"]).Select(n => (string)n["SpokenForm"]));
        var metaData = new SpeechMetaDataCollection();
        metaData.AddRange(Rest.Items(a["MetaDataDictionary"]).Select(m => new SpeechMetaData { Name = (string)m["Name"], Value = (string)m["Value"] }));
        return new SpeechAutoTextUI
        {
            UID = (int)a["UID"],
            Name = (string)a["Name"],
            Description = (string)a["Description"],
            Locale = (string)a["Locale"],
            OwningObjectType = (string)a["OwnerType"],
            Touched = (DateTime)a["Touched"],
            Deleted = (bool)a["Disabled"],
            Protected = (bool)a["Protected"],
            InitialFormatIsText = (bool)a["InitialFormatIsText"],
            AlternateSpokenNames = names,
            DisplayStrings = new DisplayStringCollection(),
            MetaDataDictionary = metaData,
        };
    }
}

public class SpeechCommandSetService : ISpeechCommandSet
{
    public SpeechCommandSetUICollection SelectSpeechCommandSetsUIUser(string locale, bool includeInteractive, nasservices.speechcommandset.PagingData page)
    {
        string session = Rest.CallerSession();
        if (session == null)
            return null;
        var sets = new SpeechCommandSetUICollection();
        foreach (Dictionary<string, object> s in Rest.GetList("/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/CommandSets?locale=" + Uri.EscapeDataString(locale)
            + "&skip=" + page.StartingRow + "&take=" + page.NumberRows, Rest.SessionHeader(session)))
        {
            sets.Add(new SpeechCommandSetUI
            {
                UID = (int)s["UID"],
                Name = (string)s["Name"],
                Description = (string)s["Description"],
                Locale = (string)s["Locale"],
                OwningObjectName = (string)s["OwnerName"],
                OwningObjectType = (string)s["OwnerType"],
                OwningObjectUID = (int)s["OwnerUID"],
                Touched = (DateTime)s["Touched"],
            });
        }
        return sets;
    }

    public Guid DownloadSpeechCommandSetBody(int UID)
    {
        string session = Rest.CallerSession();
        return session == null ? Guid.Empty : new Guid(Rest.GetString("/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/CommandSets/" + UID + "/Body", Rest.SessionHeader(session)));
    }
}
