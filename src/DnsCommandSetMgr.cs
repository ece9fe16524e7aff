/*
 * Keeps the command sets a user may use in a local folder. UpdateCommandSets lists the sets of a
 * language through the command set client of the transport, downloads the body of each set that
 * is new or changed since its timestamp (or whose file is gone) through the transfer service, and
 * returns the local paths of all the sets. The timestamps are read from the user's
 * DragonCommandSetTimeStamp setting at each update and written back by SendTimestampsToNMS.
 * DnsCommandSetList is the list of paths it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using nasservices.dragonlog;
using nasservices.nmssvcmgr;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("8A3E6C21-5D7B-4F90-B2C4-1E9D7A3F6B58")]
    public class DnsCommandSetList : IDnsCommandSetList
    {
        private List<string> _paths = new List<string>();

        public void Add(string path)
        {
            _paths.Add(path);
        }

        public string GetCommandSetPath(int nIndex)
        {
            // An index outside 0 to Count-1 gives null rather than throwing, so with three paths
            // both -1 and 3 return null.
            return (nIndex >= 0 && nIndex < _paths.Count) ? _paths[nIndex] : null;
        }

        public int Count
        {
            get { return _paths.Count; }
        }
    }

    [ComVisible(true)]
    [Guid("C7B15E93-2A4D-4E6F-9B80-4D3F1A7C2E65")]
    public class DnsCommandSetMgr : IDnsCommandSetMgr
    {
        /// <summary>
        /// The same setting name is read at the start of each update and written by
        /// SendTimestampsToNMS, so a second manager for the same user sees what the first one sent.
        /// </summary>
        public const string DragonCommandSetTimeStampSetting = "DragonCommandSetTimeStamp";
        /// <summary>
        /// A page shorter than this ends the paging loop. With exactly 500 sets, a second request
        /// is made and returns an empty page.
        /// </summary>
        private const int _pageSize = 500;
        /// <summary>
        /// Held only in memory: each update replaces it with the stored setting when one exists,
        /// and SetTimestamp edits it. Only SendTimestampsToNMS stores it, and Entries may be null.
        /// </summary>
        private DragonCommandSetTimeStamp m_timestamps = new DragonCommandSetTimeStamp();
        private string _localFolder;

        public string LocalCommandSetFolderPath
        {
            get { return _localFolder; }
            set { _localFolder = value; }
        }

        /// <summary>
        /// The command set client of the service manager's transport, or null when no one is signed
        /// in or the transport is neither SOAP nor REST.
        /// </summary>
        public ICommandSetClient GetCmdSetClient()
        {
            // The `as` cast gives null for any authentication object that is not an
            // AuthenticationWrapper, which counts as not signed in.
            AuthenticationWrapper auth = NmsSvcMgr.Instance.authenticationSvc as AuthenticationWrapper;
            if (auth == null)
                return null;
            switch (NmsSvcMgr.Instance.SvcCommType)
            {
                case SvcCommunicationType.eSvcCommSOAP:
                    return new SoapCommandSetClient(auth);
                case SvcCommunicationType.eSvcCommREST:
                    return new RestCommandSetClient(auth);
                default:
                    return null;
            }
        }

        public IDnsCommandSetList UpdateCommandSets(string sLanguageID, out bool bNewCommandSetsFound)
        {
            // The flag is cleared before either check, so it reads false when the method throws.
            bNewCommandSetsFound = false;
            ICommandSetClient client = GetCmdSetClient();
            if (client == null)
                throw new InvalidOperationException("Not signed in");
            if (string.IsNullOrEmpty(_localFolder))
                throw new InvalidOperationException("LocalCommandSetFolderPath is not set");

            // Timestamps set but not yet sent are lost here whenever the server holds a stored
            // setting, because the stored ones replace them.
            DownloadTimestamps();
            Directory.CreateDirectory(_localFolder);
            var transfer = new TransferWrapper((AuthenticationWrapper)NmsSvcMgr.Instance.authenticationSvc, NmsSvcMgr.Instance.SvcCommType);
            var paths = new DnsCommandSetList();
            for (int start = 0; ; start += _pageSize)
            {
                List<SpeechCommandSet> sets = client.GetCommandSetListForUser(sLanguageID, start, _pageSize);
                foreach (SpeechCommandSet set in sets)
                {
                    // Each file is named after the set's UID, so a set seen again overwrites its
                    // own file instead of adding a copy.
                    string path = Path.Combine(_localFolder, set.UID + ".xml");
                    DragonCommandSetTimeStampEntry entry = Array.Find(m_timestamps.Entries ?? new DragonCommandSetTimeStampEntry[0], e => e.Key == set.UID.ToString());
                    // A set is fetched if it has no entry, if it was touched later than its stored
                    // time, or if its file is missing. For example, stored 10:00 and touched 10:05
                    // downloads. Equal times skip the download unless the file is gone.
                    if (entry == null || set.Touched > entry.CommandSetTimestamp || !File.Exists(path))
                    {
                        // The body is looked up by its own body GUID, not by the set UID, and then
                        // pulled through the transfer service.
                        Download(transfer, client.GetCommandSetBodyGUID(set.UID).ToString(), path);
                        // The timestamp is recorded only after the download returns. If the
                        // download throws, the entry is unchanged and the next update tries again.
                        SetTimestamp(set.UID.ToString(), set.Touched);
                        bNewCommandSetsFound = true;
                        DragonLog.Log(String.Format("[Command Sets] Downloaded command set '{0}' ({1}) to '{2}'", set.Name, set.UID, path));
                    }
                    // Every listed set's path is returned, whether it was downloaded now or was
                    // already current.
                    paths.Add(path);
                }
                if (sets.Count < _pageSize)
                    break;
            }
            return paths;
        }

        public void ClearTimestamps()
        {
            // Only the in-memory copy is reset. The next update reloads the stored setting if one
            // exists, so this forces downloads only when nothing is stored.
            m_timestamps = new DragonCommandSetTimeStamp();
        }

        public void SendTimestampsToNMS()
        {
            ISettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
                throw new InvalidOperationException("No settings service");
            // The whole timestamp object is serialized and written over the user's stored setting.
            settingsClient.SetMySetting(DragonCommandSetTimeStampSetting, DgnUtilities.serializeObjectToBytes<DragonCommandSetTimeStamp>(m_timestamps));
        }

        /// <summary>Reads the stored timestamps; without a settings service or a stored setting, the ones held stay.</summary>
        private void DownloadTimestamps()
        {
            ISettingsClient settingsClient = _getSettingsClient();
            if (settingsClient == null)
                return;
            // A failed read is logged and swallowed, so the update goes on with the timestamps
            // already held.
            try
            {
                SettingResult stored = settingsClient.GetMySetting(DragonCommandSetTimeStampSetting);
                if (stored != null && stored.Value != null)
                    m_timestamps = DgnUtilities.createObjectFromBytes<DragonCommandSetTimeStamp>(stored.Value);
            }
            catch (Exception ex)
            {
                DragonLog.Log(String.Format("[Command Sets] No command set timestamps downloaded: {0}", ex.Message));
            }
        }

        private void SetTimestamp(string key, DateTime touched)
        {
            var entries = new List<DragonCommandSetTimeStampEntry>(m_timestamps.Entries ?? new DragonCommandSetTimeStampEntry[0]);
            // Removing the old entry first keeps at most one entry per key.
            entries.RemoveAll(e => e.Key == key);
            entries.Add(new DragonCommandSetTimeStampEntry { Key = key, CommandSetTimestamp = touched, Value = true });
            m_timestamps.Entries = entries.ToArray();
        }

        private static void Download(ITransferSvc transfer, string xferGuid, string path)
        {
            // The size is read first, and the file is filled in BlockSize chunks with a shorter
            // last chunk. For example, size 10 and BlockSize 4 gives reads at 0, 4 and 8 of 4, 4
            // and 2 bytes. A size of 0 leaves an empty file, and File.Create truncates any old
            // one.
            long size = transfer.GetFileSize(xferGuid);
            using (FileStream output = File.Create(path))
            {
                for (long offset = 0; offset < size; offset += transfer.BlockSize)
                {
                    byte[] chunk = transfer.DownloadFileChunk(xferGuid, (int)offset, (int)Math.Min(transfer.BlockSize, size - offset));
                    output.Write(chunk, 0, chunk.Length);
                }
            }
        }

        private static ISettingsClient _getSettingsClient()
        {
            // Gives null when the service manager has no settings service, which makes
            // SendTimestampsToNMS throw and DownloadTimestamps do nothing.
            return NmsSvcMgr.Instance.HasSettingsSvc() ? NmsSvcMgr.Instance.SettingsSvc.GetSettingsClient() : null;
        }
    }
}
