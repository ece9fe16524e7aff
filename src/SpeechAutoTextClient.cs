/*
 * Wraps the speech auto-text service's SOAP client to list, read, save and disable a user's
 * commands and auto-texts. SoapAutoTextClient creates one shared NmsSoapClients in Initialize and
 * asks it for a service client on each call. SelectAutoTexts returns a SoapSelectAutoTextsResult
 * that holds the fetched set, so its index-based getters can read from it. Reading an item's
 * plain-text flag can write back to the server when the DNS_PlainText metadata entry and
 * InitialFormatIsText disagree on NMS 4 or later. SaveAutoText maps a local item onto the service
 * record, keeps DNS_PlainText and InitialFormatIsText in step with the chosen body format, and
 * turns parameter and service faults into COM HRESULT exceptions.
 */
using System;
using System.Linq;
using System.Management;
using System.Timers;
using System.Text;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.InteropServices;
using nasservices.speechautotext30;
using nasservices.nmssoapclients;
using nasservices.nmssvcmgr;
using nasservices.dragonlog;
using nasservices.commandsupport;

namespace nasservices
{
    /// <summary>
    /// Results returned from SpeechAutoTextClient for commands/auto-texts.
    /// </summary>
    public class SoapSelectAutoTextsResult : ISelectAutoTextsResult 
    {
        /// <summary>
        /// The fetched result set. It is null until assigned through the SpeechAutoTextUISet
        /// property; while it is null, every index-based getter throws InvalidOperationException
        /// and the counts return 0.
        /// </summary>
        private SpeechAutoTextUISet _speechAutoTextUISet;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SoapSelectAutoTextsResult() 
        {
            this._speechAutoTextUISet = null;
        }

        /// <summary>
        /// Check if the auto-text or command uses plain text.
        /// </summary>
        /// <returns>A boolean indicating whether use plain text or not.</returns> 
        public bool GetPlainTextFlag(int nIndex, bool isAutoText) 
        {
            // This also throws if no set is attached. The index addresses autoTexts whether the
            // item is an auto-text or a command.
            _validateIndex(nIndex, isAutoText);
            //
            // 1. Extract the "DNS_PlainText" field from the MetaDataDictionary if it exists.
            // 2. Return it if it does exist (since NMS v4 doesn't currently report AtInitialFormatIsText).
            // 3. Return AtInitialFormatIsText as the falback condition.
            //
            bool usePlainText = false;
            SpeechAutoTextUI item = _speechAutoTextUISet.autoTexts[nIndex];
            // The server save happens only when SyncPlainTextFlags reports that it changed the
            // item. The changed item is stored back into the list before saving, so later reads
            // see the corrected flag.
            if (SyncPlainTextFlags(ref item, ref usePlainText)) 
            {
                _speechAutoTextUISet.autoTexts[nIndex] = item;
                SaveToSyncPlainTextFlags(item);
            }
            return usePlainText;
        }

        /// <summary>
        /// Resolves the plain-text flag and returns true only when it had to change
        /// item.InitialFormatIsText. On NMS 4 or later the flag starts from InitialFormatIsText,
        /// and the DNS_PlainText entry overrides it when they disagree: for example,
        /// InitialFormatIsText false with entry value "1" yields true, sets the item flag to true
        /// and returns true. Below version 4 only the entry is read and the item never changes, so
        /// with no entry the caller's value is left as it was.
        /// </summary>
        private bool SyncPlainTextFlags(ref SpeechAutoTextUI item, ref bool bUsePlainText) 
        {
            bool bModifiedAT = false;
            SpeechMetaData metaData = null;
            // An item without a metadata list is treated as having no DNS_PlainText entry.
            if (item.MetaDataDictionary != null) 
            {
                metaData = DictionaryUtils.FindEntry(item.MetaDataDictionary, "DNS_PlainText");
            }

            if (SpeechAutoTextWrapper.GetNmsMajorVersion() >= 4) 
            {
                bUsePlainText = item.InitialFormatIsText;

                if (metaData != null) 
                {
                    if (metaData != null && (metaData.Value == "1") != item.InitialFormatIsText) 
                    {
                        bUsePlainText = (metaData.Value == "1");
                        item.InitialFormatIsText = (metaData.Value == "1");
                        bModifiedAT = true;
                    }
                }
            } 
            else if (metaData != null) 
            {
                //The initial format data is maintained in a key/value pair, as opposed to being a first class element of the object
                //Value == "1" implies InitialFormatIsText.
                bUsePlainText = (metaData.Value == "1");
            } 
            return bModifiedAT;
        }

        /// <summary>
        /// Saves the auto-text so that its plain text meta-data matches its initial format flag.
        /// </summary>
        /// <param name="atUI">Auto-text to save</param>
        private void SaveToSyncPlainTextFlags(SpeechAutoTextUI atUI) 
        {
            // When the item is not plain text, any DNS_PlainText entry is dropped, so a later read
            // does not flip the flag back. A true flag keeps whatever entry the item already has.
            if (atUI.InitialFormatIsText == false) 
            {
                if (atUI.MetaDataDictionary != null) 
                {
                    DictionaryUtils.RemoveEntry(atUI.MetaDataDictionary, "DNS_PlainText");
                }
            }

            SpeechAutoTextWithBytes atUIBytes = new SpeechAutoTextWithBytes();
            atUIBytes.UIObject = atUI;
            SpeechAutoTextBodyBytes body = null;

            // The body is fetched and saved in format 1 for plain text and 0 otherwise. These are
            // the same values GetAutoTextTxtContents and GetAutoTextRtfContents request, so the
            // body is resaved in the format the flag now names.
            int bodyFormat = 0;
            if (atUI.InitialFormatIsText) 
            {
                bodyFormat = 1;
            } 
            else 
            {
                bodyFormat = 0;
            }

            // This result class holds no client, so each save builds its own NmsSoapClients from
            // the current authentication service.
            NmsSoapClients _clients = new NmsSoapClients(NmsSvcMgr.Instance.authenticationSvc);
            SpeechAutoTextClient _atClient = _clients.createSpeechAutoTextClient();

            // The result set carries only the UI object, so the body is read from the server and
            // sent back together with the updated UI object.
            body = _atClient.SelectSpeechAutoTextBodyBytes(atUI.UID, bodyFormat);
            atUIBytes.Body = body.Body;
            DragonLog.Log(string.Format("[Command Sharing] Saving auto-text '{0}' to synchronize plain text flags to {1}.", atUI.Name, atUI.InitialFormatIsText));
            _atClient.SaveSpeechAutoTextUser(bodyFormat, atUIBytes);
        }

        /// <summary>
        /// Generates a new MyAutoTextItem from an at/cmd in this ISelectAutoTextsResult.
        /// </summary>
        /// <param name="nIndex">Index of auto-text in the auto-texts collection</param>
        /// <param name="bUsePlainText">Plain text flag</param>
        /// <returns>The new item</returns> 
        public MyAutoTextItem GenerateMyAutoTextItem(int nIndex, bool bModified, bool bUsePlainText, String strLanguageID, bool IsAutoText) 
        {
            // The spoken name comes from AlternateSpokenNames[0], so the item must have at least
            // one spoken name. The modified flag, plain-text flag and language come from the
            // caller and are not read from the set.
            _validateIndex(nIndex, IsAutoText);

            MyAutoTextItem item = new MyAutoTextItem(_speechAutoTextUISet.autoTexts[nIndex].OwningObjectType,
                                                    _speechAutoTextUISet.autoTexts[nIndex].Touched,
                                                    bModified,
                                                    bUsePlainText,
                                                    strLanguageID,
                                                    _speechAutoTextUISet.autoTexts[nIndex].AlternateSpokenNames[0],    //spoken name
                                                    _speechAutoTextUISet.autoTexts[nIndex].Description,    //description
                                                    _speechAutoTextUISet.autoTexts[nIndex].Deleted,        //deleted
                                                    _speechAutoTextUISet.autoTexts[nIndex].UID,            //local UID
                                                    _speechAutoTextUISet.autoTexts[nIndex].Protected,
                                                    "");                                 //reserved
            return item;
        }

        /// <summary>
        /// Gets the deleted flag from the auto-text.
        /// </summary>
        /// <param name="nIndex">Index of auto-text in the auto-texts collection</param>
        /// <returns>The "deleted" flag</returns> 
        public bool GetAutoTextDeletedFlag(int nIndex, bool isAutoText) 
        {
            _validateIndex(nIndex, isAutoText);
            return _speechAutoTextUISet.autoTexts[nIndex].Deleted;
        }

        /// <summary>
        /// Gets the display name of an auto-text object.
        /// </summary>
        /// <param name="nIndex">Index of auto-text in the auto-texts collection</param>
        /// <returns>The display name of the auto-text.</returns> 
        public string GetAutoTextName(int nIndex, bool isAutoText) 
        {
            _validateIndex(nIndex, isAutoText);
            return _speechAutoTextUISet.autoTexts[nIndex].Name;
        }

        /// <summary>
        /// Gets the last modified time of an auto-text object.
        /// </summary>
        /// <param name="nIndex">Index of auto-text in the auto-texts collection</param>
        /// <returns>The last modified time of auto-text.</returns> 
        public DateTime GetAutoTextLastModifiedTime(int nIndex, bool isAutoText) 
        {
            _validateIndex(nIndex, isAutoText);
            return _speechAutoTextUISet.autoTexts[nIndex].Touched;
        }

        /// <summary>
        /// A private method to validate auto-text index.
        /// </summary>
        /// <param name="nIndex">index of auto-text in the auto-texts collection</param>
        /// <param name="isAutoText">auto-text boolean</param>
        /// <exception cref="IndexOutOfRangeException">Auto-text index is out of range.</exception>
        /// <exception cref="InvalidOperationException">Auto-text collection does not exist.</exception>
        private void _validateIndex(int nIndex, bool isAutoText)
        {
            // Checks that a set is attached and then, for auto-texts only, that the index is below
            // Count; any other bad index surfaces from the list indexer.
            if (this._speechAutoTextUISet == null)
            {
                throw new InvalidOperationException("AutoText collection does not exist.");
            }
            if (isAutoText && (nIndex >= this._speechAutoTextUISet.autoTexts.Count))
            {
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Gets a count of the number of auto-texts delievered in this ISelectAutoTextsResult collection.
        /// </summary>
        public int NumAutoTexts 
        {
            get 
            {
                // Starts at 0 so that a result with no set reports no items instead of throwing.
                int count = 0;
                if (_speechAutoTextUISet != null) 
                {
                    count = _speechAutoTextUISet.autoTexts.Count;
                }
                return count;
            }
        }

        /// <summary>
        /// Gets a count of the number of commands delievered in this ISelectAutoTextsResult collection.
        /// </summary>
        public int NumOfCommands 
        {
            get 
            {
                // Counts the same autoTexts list as NumAutoTexts; in this result, commands and
                // auto-texts share that list.
                int count = 0;
                if (_speechAutoTextUISet != null) 
                {
                    count = _speechAutoTextUISet.autoTexts.Count;
                }
                return count;
            }
        }

        /// <summary>
        /// Gets and sets the speechAutoTextUISet value.
        /// </summary>
        public SpeechAutoTextUISet SpeechAutoTextUISet 
        {
            get { return _speechAutoTextUISet; }
            set { _speechAutoTextUISet = value; }
        }

        /// <summary>
        /// Gets the server time value.
        /// </summary>
        public DateTime ServerTime 
        {
            get 
            {
                // Returns DateTime.MinValue when no set is attached; otherwise returns the server
                // time the service reported with the set.
                if (this._speechAutoTextUISet == null)
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return this._speechAutoTextUISet.serverTime;
                }
            }
        }
    }

    /// <summary>
    /// SoapAutoText client class which is a wrapper of SpeechAutoTextClient.
    /// This class implements IAutoTextClient interface.
    /// </summary>
    public class SoapAutoTextClient : IAutoTextClient 
    {
        /// <summary>
        /// Only SelectAutoTexts and SaveAutoText touch this. Each clears it at the start and fills
        /// it with fault text when the call fails.
        /// </summary>
        private string _lastError = string.Empty;
        /// <summary>
        /// Reported through SearchBlockPageSize; this class does not apply it to its own paging.
        /// </summary>
        private const int _searchBlockPageSize = 500;
        /// <summary>
        /// This is a field initializer, so it runs before the constructor, and so before Initialize
        /// checks that the service manager and authentication exist.
        /// </summary>
        private Guid _productGUID = new Guid(NmsSvcMgr.Instance.GetProductGuidString());
        /// <summary>
        /// Guards _clients, so that creating it and reading it do not interleave across threads.
        /// </summary>
        private object m_syncObj;
        private NmsSoapClients _clients;
        /// <summary>
        /// Cached once in Initialize. SaveAutoText sets InitialFormatIsText only when this is 4 or
        /// more.
        /// </summary>
        private int _nNmsMajorVer;

        /// <summary>
        /// Constructor without parameters
        /// </summary>
        public SoapAutoTextClient() 
        {
            m_syncObj = new object();
            // Throws ArgumentNullException if not authenticated, so no instance is ever
            // constructed without _clients.
            Initialize();
        }

        /// <summary>
        /// Gets the search block page size value.
        /// </summary>
        public int SearchBlockPageSize 
        {
            get { return _searchBlockPageSize; }
        }

        /// <summary>
        /// Gets the minimum touched since value.
        /// </summary>
        public DateTime MinTouchedSince 
        {
            get { return DateTime.MinValue; }
        }

        private void Initialize() 
        {
            // Later calls return early once _clients exists.
            if (_clients != null) 
            {
                return;
            }

            if (NmsSvcMgr.Instance == null || NmsSvcMgr.Instance.authenticationSvc == null) 
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: Initialize - not authenticated"));
                throw new ArgumentNullException();
            }

            _nNmsMajorVer = SpeechAutoTextWrapper.GetNmsMajorVersion();
            lock (m_syncObj) 
            {
                _clients = new NmsSoapClients(NmsSvcMgr.Instance.authenticationSvc);
            }
        }

        private SpeechAutoTextClient _getSpeechAutoTextClient() 
        {
            SpeechAutoTextClient atClient;
            lock (m_syncObj) 
            {
                // Returns null if _clients was never set; every caller checks for null and throws.
                atClient = (_clients != null) ? _clients.createSpeechAutoTextClient() : null;
            }
            return atClient;
        }

        /// <summary>
        /// Perform a SpeechAutoText::SelectSpeechAutoTextsUser service call to retrieve a GenericAutoTextSearchBlock block
        /// of the user-created at/cmds that are new/touched since some date time
        /// </summary>
        /// <param name="gsb">search block containing search predicate</param>
        /// <param name="gpd">paging control to be used for the search</param>
        /// <returns>ISelectAutoTextsResult containing the new auto-texts</returns>
        public ISelectAutoTextsResult SelectAutoTexts(GenericAutoTextSearchBlock gsb, GenericPagingData gpd) 
        {
            // Cleared first, so LastError reflects only this call.
            _lastError = string.Empty;
            SoapSelectAutoTextsResult results = new SoapSelectAutoTextsResult();

            //Create the search block
            SpeechAutoTextSearchBlockUser speechSearchBlock = new SpeechAutoTextSearchBlockUser();
            speechSearchBlock.Locale = gsb.Locale;
            speechSearchBlock.IncludeDeleted = gsb.IncludeDeleted;
            speechSearchBlock.TouchedSince = gsb.TouchedSince;
            speechSearchBlock.UID = gsb.UID;
            speechSearchBlock.LocaleExactMatch = gsb.LocaleExactMatch;

            //Create the paging block
            PagingData pagingData = new PagingData();
            pagingData.StartingRow = gpd.StartingRow;
            pagingData.NumberRows = gpd.NumberRows;

            //Call the service
            SpeechAutoTextClient _atClient = _getSpeechAutoTextClient();
            if (_atClient == null) 
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: RetrieveNewAutoText() - cannot get SpeechAutoTextClient"));
                throw new ArgumentNullException();
            }

            try 
            {
                SpeechAutoTextUISet speechAutoTextUISet = _atClient.SelectSpeechAutoTextsUIUser(speechSearchBlock, pagingData);

                //The set of results - also store in the object so that subsequent GetXXXX calls can use the 'last set' of results obtained from the service.
                results.SpeechAutoTextUISet = speechAutoTextUISet;
            }
            catch (Exception ex) 
            {
                // On failure the fault description goes into _lastError, and throw; rethrows the
                // original exception with its stack trace intact.
                _lastError = AttemptToExtractFaultString(ex);
                throw;
            }

            return results;
        }

        /// <summary>
        /// Given the auto-text UID, retrieve the rich text contents for this auto-text.
        /// The return value will be a zero length string if no contents are returned.
        /// </summary>
        /// <param name="nUID">The auto-text's UID value</param>
        /// <returns>The rich text contents for this auto-text (or an empty string).</returns>
        public string GetAutoTextRtfContents(int nUID, bool isAutoText) 
        {
            string sResult = string.Empty;
            SpeechAutoTextClient _atClient = _getSpeechAutoTextClient();
            if (_atClient == null) 
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: RetrieveTextAndRichText() - cannot get SpeechAutoTextClient"));
                throw new ArgumentNullException();
            }

            SpeechAutoTextBodyBytes body = null;
            // Format 0 is requested here and format 1 in GetAutoTextTxtContents. The bytes are
            // decoded as UTF-8, and a null or empty body gives an empty string. isAutoText is not
            // used.
            body = _atClient.SelectSpeechAutoTextBodyBytes(nUID, 0);
            if (body != null && body.Body.Length > 0) 
            {
                sResult = Encoding.UTF8.GetString(body.Body);
            }
            return sResult;
        }

        /// <summary>
        /// Given the auto-text UID, retrieve the plain text contents for this auto-text.
        /// The return value will be a zero length string if no contents are returned.
        /// </summary>
        /// <param name="nUID">The auto-text's UID value</param>
        /// <returns>The text contents for this auto-text (or an empty string).</returns>
        public string GetAutoTextTxtContents(int nUID, bool isAutoText) 
        {
            string sResult = string.Empty;
            SpeechAutoTextClient _atClient = _getSpeechAutoTextClient();
            if (_atClient == null) 
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: RetrieveTextAndRichText() - cannot get SpeechAutoTextClient"));
                throw new ArgumentNullException();
            }

            SpeechAutoTextBodyBytes body = null;
            body = _atClient.SelectSpeechAutoTextBodyBytes(nUID, 1);
            if (body != null && body.Body.Length > 0) 
            {
                sResult = Encoding.UTF8.GetString(body.Body);
            }
            return sResult;
        }

        /// <summary>
        /// Perform a SpeechAutoText::SaveSpeechAutoTextUser service call to save an AT/CM from the local dictation/command
        /// store to the staging data store. On return from the call, the item's UID and last modified time are updated
        /// to reflect the values stored in the NMS staging server.
        /// </summary>
        /// <param name="item">The item to be saved to staging.</param>
        public void SaveAutoText(IMyCommandItem item) 
        {
            _lastError = string.Empty;
            try 
            {
                // This check and the others below are inside the try, so their exceptions reach
                // the catch, which records their text in _lastError and rethrows them.
                if (item == null || string.IsNullOrEmpty(item.LanguageID)) 
                {
                    DragonLog.Log(string.Format("[Command Sharing] Error: SaveAutoText() - item language ID is not set"));
                    throw new ArgumentNullException();
                }

                string strLc = item.LanguageID;

                SpeechAutoTextClient _atClient = _getSpeechAutoTextClient();
                if (_atClient == null) 
                {
                    DragonLog.Log(string.Format("[Command Sharing] Error: SaveAutoText() - cannot get SpeechAutoTextClient"));
                    throw new InvalidOperationException();
                }

                SpeechAutoTextWithBytes speechAutoTextWithBytes = new SpeechAutoTextWithBytes();
                // RTF is the default; the branch below picks Text only when RichText is empty.
                int bodyFormat = (int)READFormat.RTF;
                // This encoder throws on invalid characters such as lone surrogates. GetBytes
                // writes no byte order mark, so the body holds only the text bytes.
                UTF8Encoding encoding = new UTF8Encoding(true, true);

                // Set auto-text body.
                if (item.Contents.RichText.Length > 0) 
                {
                    bodyFormat = (int)READFormat.RTF;
                    speechAutoTextWithBytes.Body = encoding.GetBytes(item.Contents.RichText);
                } 
                else 
                {
                    bodyFormat = (int)READFormat.Text;
                    speechAutoTextWithBytes.Body = encoding.GetBytes(item.Contents.Text);
                }

                // Set auto-text name.
                String strNewSpokenFormOne = item.Command;

                // A non-zero Reserved2 holds the server UID written back at the end of an earlier
                // save; zero means the item has not been saved through this method.
                if (item.Contents.Reserved2 != 0) 
                {
                    //This AutoText/Command has a UID for its NMS staging store (since the Reserved2 value is populated)
                    //Retrieve the details from the service first, so we can maintain as many of the same values 
                    //as possible.
                    SpeechAutoTextSearchBlockUser speechSearchBlock = new SpeechAutoTextSearchBlockUser();
                    speechSearchBlock.Locale = strLc;
                    speechSearchBlock.UID = (int)item.Contents.Reserved2;
                    speechSearchBlock.LocaleExactMatch = true;

                    PagingData pagingData = new PagingData();
                    pagingData.StartingRow = 0;
                    pagingData.NumberRows = 1;

                    SpeechAutoTextUISet speechAutoTextUISet = _atClient.SelectSpeechAutoTextsUIUser(speechSearchBlock, pagingData);
                    // The UID and exact locale must match exactly one record. No match or several
                    // matches throw ArgumentException, which the catch records and rethrows.
                    if (speechAutoTextUISet.autoTexts == null || speechAutoTextUISet.autoTexts.Count != 1) 
                    {
                        throw new ArgumentException();
                    }

                    speechAutoTextWithBytes.UIObject = speechAutoTextUISet.autoTexts[0];
                    speechAutoTextWithBytes.UIObject.AlternateSpokenNames = speechAutoTextUISet.autoTexts[0].AlternateSpokenNames;
                    // Only the spoken name in the current-name slot is replaced; the other
                    // alternate names and fetched fields are kept.
                    speechAutoTextWithBytes.UIObject.AlternateSpokenNames[(int)SpokenNameType.MYDNS_CurrentName] = strNewSpokenFormOne;
                } 
                else 
                {
                    //Setting it up from scratch
                    speechAutoTextWithBytes.UIObject = new SpeechAutoTextUI();
                    // A new item gets a single spoken name that also serves as its Name.
                    speechAutoTextWithBytes.UIObject.AlternateSpokenNames = new SpokenNameCollection();
                    speechAutoTextWithBytes.UIObject.AlternateSpokenNames.Add(strNewSpokenFormOne);
                    speechAutoTextWithBytes.UIObject.Name = strNewSpokenFormOne;
                }

                // Finish set meta data
                speechAutoTextWithBytes.UIObject.Protected = (item.Contents.Flags & (UInt32)CommandFlags.RequiresExtraConfirmation) == (UInt32)CommandFlags.RequiresExtraConfirmation;
                // These fields are overwritten for new and existing items alike, so DisplayStrings
                // is always sent empty and the owner is always User. Protected, set above, is true
                // only when every bit of RequiresExtraConfirmation is set in Flags.
                speechAutoTextWithBytes.UIObject.Description = item.Description;
                speechAutoTextWithBytes.UIObject.DisplayStrings = new DisplayStringCollection();
                speechAutoTextWithBytes.UIObject.OwningObjectType = "User";
                speechAutoTextWithBytes.UIObject.Locale = strLc;
                speechAutoTextWithBytes.UIObject.ProductGuid = _productGUID;
                // Existing items send their server UID; new items leave UID at its default value.
                if (item.Contents.Reserved2 != 0) 
                {
                    // Reinsert originaln item UID
                    speechAutoTextWithBytes.UIObject.UID = (int)item.Contents.Reserved2;
                }

                // A plain-text body gets a DNS_PlainText entry holding the numeric format value,
                // and a rich-text body loses the entry, so that SyncPlainTextFlags later reads the
                // same state. SyncPlainTextFlags treats the entry as plain text only when its
                // value is "1".
                if (bodyFormat == (int)READFormat.Text) 
                {
                    if (speechAutoTextWithBytes.UIObject.MetaDataDictionary == null) 
                    {
                        speechAutoTextWithBytes.UIObject.MetaDataDictionary = DictionaryUtils.CreateDictionary();
                    }
                    // AddOrReplaceEntry leaves a single entry with this name, even if the fetched
                    // record held several copies in any letter case.
                    SpeechMetaData newEntry = DictionaryUtils.CreateNewEntry("DNS_PlainText", bodyFormat.ToString());
                    DictionaryUtils.AddOrReplaceEntry(speechAutoTextWithBytes.UIObject.MetaDataDictionary, newEntry);
                } 
                else 
                {
                    if (speechAutoTextWithBytes.UIObject.MetaDataDictionary != null) 
                    {
                        DictionaryUtils.RemoveEntry(speechAutoTextWithBytes.UIObject.MetaDataDictionary, "DNS_PlainText");
                    }
                }

                // Below version 4 this flag is not set, and SyncPlainTextFlags reads only the
                // metadata entry for those versions.
                if (_nNmsMajorVer >= 4) 
                {
                    speechAutoTextWithBytes.UIObject.InitialFormatIsText =
                        (bodyFormat == (int)READFormat.Text);
                }

                SpeechAutoTextUserResult result = _atClient.SaveSpeechAutoTextUser(bodyFormat, speechAutoTextWithBytes);

                // Writes the server UID and touched time back into the local item.
                // Convert.ToUInt32 throws OverflowException for a negative UID, which the catch
                // then records and rethrows.
                item.Contents.Reserved2 = Convert.ToUInt32(result.UID);
                item.LastModifiedTime = result.Touched;
            } 
            catch (Exception ex) 
            {
                // Parameter and service faults become COM exceptions through
                // Marshal.ThrowExceptionForHR and leave _lastError empty; any other exception is
                // recorded in _lastError and rethrown.
                FaultException<ParameterFault> paramFE;
                FaultException<ServiceFault> serviceFE;
                if (IsParameterOrServiceFault(ex, out paramFE, out serviceFE)) 
                {
                    if (paramFE != null) 
                    {
                        if (paramFE.Detail.ParameterName == "Name" &&
                            paramFE.Detail.ErrorCode == (int)ParameterFaultErrors.ParameterValidationFailedGeneral) 
                        {
                            // A validation failure on the Name parameter gets its own HRESULT,
                            // separate from other parameter faults. The code is held in a long
                            // because the literal exceeds int range; the unchecked cast keeps the
                            // same 32 bits as a negative int. Passing -1 as errorInfo makes
                            // ThrowExceptionForHR ignore any IErrorInfo set on the thread.
                            long ErrorCode = 0x8002802D;
                            Marshal.ThrowExceptionForHR((int)ErrorCode, (IntPtr)(-1));
                        } 
                        else 
                        {
                            DragonLog.Log(String.Format("[Command Sharing] Error: SaveAutoText() - Param: {0} ErrorCode: {1}, Message: {2}", paramFE.Detail.ParameterName, paramFE.Detail.ErrorCode, paramFE.Message));
                            long ErrorCode = 0x80070057;
                            Marshal.ThrowExceptionForHR((int)ErrorCode, (IntPtr)(-1));

                        }
                    } 
                    else if (serviceFE != null) 
                    {
                        // A service fault logs its error code and description before being mapped
                        // to its own HRESULT.
                        DragonLog.Log(String.Format("[Command Sharing] Error: SaveAutoText() - ErrorCode: {0}, Description: {1}", serviceFE.Detail.ErrorCode, serviceFE.Detail.Description));
                        long ErrorCode = 0x80080005;
                        Marshal.ThrowExceptionForHR((int)ErrorCode, (IntPtr)(-1));
                    } 
                    else 
                    {
                        DragonLog.Log(String.Format("[Command Sharing] Error: SaveAutoText() - An unhandled Parameter or Service Fault occurred. Message: {0}", ex.Message));
                        long ErrorCode = 0x80004005;
                        Marshal.ThrowExceptionForHR((int)ErrorCode, (IntPtr)(-1));
                    }
                } 
                else 
                {
                    _lastError = AttemptToExtractFaultString(ex);
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Check if the Exception was a ParameterFault or a ServiceFault
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="paramFE"></param>
        /// <param name="serviceFE"></param>
        /// <returns></returns>
        private bool IsParameterOrServiceFault(Exception ex, out FaultException<ParameterFault> paramFE, out FaultException<ServiceFault> serviceFE) 
        {
            // A cast to the wrong fault type throws InvalidCastException, which is swallowed so
            // the next type is tried. On a true result, the matching out value holds the cast
            // exception.
            paramFE = null;
            serviceFE = null;

            try 
            {
                paramFE = (FaultException<ParameterFault>)ex;
                return true;
            } 
            catch (Exception) { }

            try 
            {
                serviceFE = (FaultException<ServiceFault>)ex;
                return true;
            } 
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Prefers a ParameterFault's ErrorDescription, then a ServiceFault's Description. It falls
        /// back to the full ex.ToString() text, stack trace included, when neither cast succeeds or
        /// the description is empty.
        /// </summary>
        private string AttemptToExtractFaultString(Exception ex) {
            string strResult = "";

            try {
                FaultException<ParameterFault> feParam = (FaultException<ParameterFault>)ex;
                ParameterFault pf = feParam.Detail;
                strResult = pf.ErrorDescription;
            }
            catch (Exception) { }

            if (strResult != string.Empty)
                return strResult;

            try {
                FaultException<ServiceFault> feService = (FaultException<ServiceFault>)ex;
                ServiceFault sf = feService.Detail;
                strResult = sf.Description;
            }
            catch (Exception) { }

            if (strResult != string.Empty)
                return strResult;

            return ex.ToString();
        }

        /// <summary>
        /// Disables an auto-text item at the staging server.
        /// </summary>
        /// <param name="nUID">The UID of the command or auto-text item to remove</param>
        public void RemoveAutoText(int nUID) 
        {
            SpeechAutoTextClient _atClient = _getSpeechAutoTextClient();
            if (_atClient == null) 
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: RemoveAutoText() - cannot get SpeechAutoTextClient"));
                throw new InvalidOperationException();
            }
            // Disables the item through DisableSpeechAutoTextUser instead of deleting it.
            // Exceptions from the call go straight to the caller and do not set LastError.
            _atClient.DisableSpeechAutoTextUser(nUID);
        }

        /// <summary>
        /// Disables a known command item at the staging server.
        /// </summary>
        /// <param name="nUID">The UID of the command or auto-text item to remove</param>
        public void RemoveKnownCommand(int nUID) 
        {
            SpeechAutoTextClient _atClient = _getSpeechAutoTextClient();
            if (_atClient == null) 
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: RemoveKnownCommand() - cannot get SpeechAutoTextClient"));
                throw new InvalidOperationException();
            }
            // Same service call as RemoveAutoText, so known commands and auto-texts are disabled
            // the same way, by UID.
            _atClient.DisableSpeechAutoTextUser(nUID);
        }

        /// <summary>
        /// Gets the last error that occurred.
        /// </summary>
        public string LastError 
        {
            get { return _lastError; }
        }
    }
}
