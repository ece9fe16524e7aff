using System;
using System.Runtime.InteropServices;
using nasservices;
using nasservices.commandsupport;
using nasservices.nmssvcmgr;
using Xunit;

public class AutoTextTests
{
    /// <summary>
    /// The body is plain text with empty rich text, which the first test relies on when it expects
    /// IsPlainText. The type defaults to empty; the step-by-step test passes its own type name.
    /// </summary>
    private static MyAutoTextItem NewItem(string spokenForm, string text, string type = "")
    {
        var item = new MyAutoTextItem("User", DateTime.MinValue, true, true, "en-US", spokenForm, spokenForm, false, 0, false, type);
        item.Contents.Text = text;
        item.Contents.RichText = "";
        return item;
    }

    /// <summary>Finds an item in the last download, or first downloads the items again.</summary>
    private static IMyCommandItem Find(ISpeechAutoTextSvc autoTexts, string spokenForm, bool download = true)
    {
        // Every fresh download must retrieve all items, or the test fails here rather than at a
        // later lookup.
        if (download)
            Assert.True(autoTexts.RetrieveNewAutoText("en-US", null).AllItemsRetrievedSuccessfully);
        // Walks the last download by index until the wrapper returns null, and compares Command
        // with the spoken form. Calls that pass download as false reuse the previous download.
        for (int i = 0; autoTexts.RetrieveNewAutoTextItem(i) != null; i++)
            if (autoTexts.RetrieveNewAutoTextItem(i).Command == spokenForm)
                return autoTexts.RetrieveNewAutoTextItem(i);
        return null;
    }

    [Fact]
    public void SavedAutoTextIsListedFetchedAndRemoved()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            server.SignIn();
            ISpeechAutoTextSvc autoTexts = new SpeechAutoTextWrapper();
            autoTexts.SaveAutoText(NewItem("normal chest", "The lungs are clear."));
            autoTexts.SaveAutoText(NewItem("normal heart", "The heart is normal."));

            // This lookup downloads the list; the next lookup reuses it.
            Assert.NotNull(Find(autoTexts, "normal heart"));
            IMyCommandItem chest = Find(autoTexts, "normal chest", false);
            Assert.True(chest.IsPlainText);
            // The listing does not carry the body, so it is fetched into chest.Contents before
            // Text is checked.
            autoTexts.RetrieveTextAndRichText(chest);
            Assert.Equal("The lungs are clear.", chest.Contents.Text);

            // The test relies on Contents.Reserved2 holding the item's server UID.
            autoTexts.RemoveAutoText((int)chest.Contents.Reserved2);
            // The removed item still appears in a fresh download, flagged Deleted, while the other
            // item stays active.
            Assert.True(Find(autoTexts, "normal chest").Deleted);
            Assert.False(Find(autoTexts, "normal heart", false).Deleted);
        }
    }

    [Fact]
    public void SavingASecondItemOfTheSameNameIsANameConflict()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            server.SignIn();
            ISpeechAutoTextSvc autoTexts = new SpeechAutoTextWrapper();
            autoTexts.SaveAutoText(NewItem("normal chest", "The lungs are clear."));
            // The two spoken forms differ only in case, so the second save is expected to fail as
            // a conflict with this exact COM error code.
            var conflict = Assert.ThrowsAny<COMException>(() => autoTexts.SaveAutoText(NewItem("Normal Chest", "Other text.")));
            Assert.Equal(unchecked((int)0x8002802D), conflict.ErrorCode);
        }
    }

    [Fact]
    public void StepByStepCommandKeepsItsActions()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            server.SignIn();
            ISpeechAutoTextSvc autoTexts = new SpeechAutoTextWrapper();
            MyAutoTextItem command = NewItem("open notes", "", "DragonStepByStep");
            // Three actions are saved: an execute action with a program, a file and a folder, a
            // 500 wait, and a text action "Hello".
            command.Contents.AddAction((int)MyCommandActionType.dmact_ActionType_Execute, 0, "notepad.exe", "notes.txt", "C:\\", 1, 0, null);
            command.Contents.AddAction((int)MyCommandActionType.dmact_ActionType_Wait, 0, null, null, null, 0, 500, null);
            command.Contents.AddAction((int)MyCommandActionType.dmact_ActionType_PuralText, 0, null, null, null, 0, 0, "Hello");
            autoTexts.SaveAutoText(command);

            IMyCommandItem listed = Find(autoTexts, "open notes");
            // Actions are not in the listing and are loaded into listed.Contents.Actions by this
            // call.
            autoTexts.RetrieveStepByStepCommandAction(listed);
            IMyCommandActionList actions = listed.Contents.Actions;
            Assert.Equal(3, actions.Count);
            Assert.Equal("notepad.exe", actions.Get(0).Path);
            // The wait is added with MyCommandActionType but read back as Constants.ActionType, so
            // the two enums must agree for it.
            Assert.Equal((int)Constants.ActionType.ACTION_TYPE_WAIT, actions.Get(1).ActionType);
            Assert.Equal(500u, actions.Get(1).WaitTime);
            Assert.Equal("Hello", actions.Get(2).Text);
        }
    }

    [Fact]
    public void CommandSetsAreDownloadedOnceUntilTheyChange()
    {
        using (var server = new StandInServer("alice:secret:" + StandInServer.LicenseType))
        {
            AuthenticationWrapper auth = server.SignIn();
            // A REST settings service is put on the service manager from the factory before any
            // command set manager is created.
            new NmsSvcMgrFactory().GetSvcMgr().SettingsSvc = new SettingsWrapper(auth, SvcCommunicationType.eSvcCommREST);
            // The folder is unique per run, so no file left by an earlier run can make the first
            // update report nothing new.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nasservices-sets-" + Guid.NewGuid().ToString("N"));
            IDnsCommandSetMgr manager = new DnsCommandSetMgr { LocalCommandSetFolderPath = folder };
            bool found;
            IDnsCommandSetList paths = manager.UpdateCommandSets("en-US", out found);
            Assert.True(found);
            Assert.Equal(1, paths.Count);
            Assert.Contains("insert normal chest", System.IO.File.ReadAllText(paths.GetCommandSetPath(0)));
            // After the timestamps are sent, a second manager on the same folder finds no changed
            // sets.
            manager.SendTimestampsToNMS();

            IDnsCommandSetMgr again = new DnsCommandSetMgr { LocalCommandSetFolderPath = folder };
            again.UpdateCommandSets("en-US", out found);
            Assert.False(found);
        }
    }
}
