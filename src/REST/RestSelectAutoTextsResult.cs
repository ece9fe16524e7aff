/*
 * Wraps a deserialized GetSpeechAutoTextsResponse and answers per-entry questions for an editor.
 * Each accessor takes a position and a flag that selects the auto-text list (true) or the
 * speech-command list (false). Every indexed accessor first calls _validateIndex and then reads
 * fields directly from the chosen entry. _validateIndex throws InvalidOperationException when no
 * response was given, and IndexOutOfRangeException when the position is at or past the end of the
 * chosen list. The wrapped response is assigned only in the constructor. NumAutoTexts,
 * NumOfCommands and ServerTime return 0, 0 and DateTime.MinValue for a null response instead of
 * throwing.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using Nuance.NAS.Objects.Faults;

namespace nasservices.REST
{
    public class RestSelectAutoTextsResult : ISelectAutoTextsResult
    {
        /// <summary>
        /// May be null if the constructor received null. The count properties and ServerTime
        /// tolerate that, while each indexed accessor turns it into InvalidOperationException
        /// through _validateIndex.
        /// </summary>
        private GetSpeechAutoTextsResponse _getSpeechAutoTextsResponse;

        /// <summary>
        /// Stores the reference as given; nothing is checked until an accessor runs.
        /// </summary>
        public RestSelectAutoTextsResult(GetSpeechAutoTextsResponse res)
        {
            _getSpeechAutoTextsResponse = res;
        }

        #region ISelectAutoTextsResult Members

        /// <summary>
        /// Returns the same wrapped instance, so a caller that changes its lists changes what every
        /// accessor here reports.
        /// </summary>
        public GetSpeechAutoTextsResponse GetSpeechAutoTextsResponse
        {
            get { return _getSpeechAutoTextsResponse; }
        }

        /// <summary>
        /// This method indicates whether the given autotext or speech command contains Plain text 
        /// </summary>
        /// <param name="nIndex">the index of the Speech command/autotext</param>
        /// <param name="IsAutoText">indicates whether the command contains a Plain text; true- autotext editor, false- speech command editor</param>
        /// <returns>True or false</returns>
        public bool GetPlainTextFlag(int nIndex, bool IsAutoText)
        {
            // Validation runs before indexing so that a missing response surfaces as
            // InvalidOperationException rather than as a NullReferenceException from the list
            // access.
            _validateIndex(nIndex, IsAutoText);
            if (IsAutoText)
            {
                return _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].InitialFormatIsText;
            }
            else
            {
                return _getSpeechAutoTextsResponse.SpeechCommands[nIndex].InitialFormatIsText;
            }
        }

        /// <summary>
        /// This method gets a MyAutoTextItem object constructed from the fields of the autotext or speech command
        /// at the given position in the response.
        /// </summary>
        /// <param name="nIndex"> the position in the list of autotexts or speech commands</param>
        /// <param name="bModified"> has the autotext been modified, a servicesdb notion</param>
        /// <param name="IsAutoText">true when its an autotext</param>
        /// <returns>a populated MyAutoTextItem object  </returns>
        public MyAutoTextItem GenerateMyAutoTextItem(int nIndex, bool bModified, bool bUsePlainText, string strLanguageID, bool IsAutoText)
        {
            // The caller's bModified, bUsePlainText and strLanguageID pass through untouched,
            // placed between the entry's Touched time and its name. Every other constructor
            // argument is read from the chosen entry.
            _validateIndex(nIndex, IsAutoText);
            if (IsAutoText)
            {
                // Example: for position 2 with IsAutoText true, every entry field comes from
                // SpeechAutoTexts[2], and the name is AlternateNames[0].SpokenForm, so that entry
                // needs at least one alternate name or the indexer throws.
                MyAutoTextItem at = new MyAutoTextItem(_getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].OwnerType,
                                                        _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].Touched,
                                                        bModified, bUsePlainText, strLanguageID,
                                                        _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].AlternateNames[0].SpokenForm,
                                                        _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].Description,
                                                        _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].Disabled,
                                                        _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].UID,
                                                        _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].Protected,
                                                        _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].Type);
                return at;
            }
            else
            {
                // Uses the same argument order as the auto-text branch but reads from
                // SpeechCommands. The two entry types share these member names, so the branches
                // differ only in which list they read.
                MyAutoTextItem c = new MyAutoTextItem(_getSpeechAutoTextsResponse.SpeechCommands[nIndex].OwnerType,
                                                        _getSpeechAutoTextsResponse.SpeechCommands[nIndex].Touched,
                                                        bModified, bUsePlainText, strLanguageID,
                                                        _getSpeechAutoTextsResponse.SpeechCommands[nIndex].AlternateNames[0].SpokenForm,
                                                        _getSpeechAutoTextsResponse.SpeechCommands[nIndex].Description,
                                                        _getSpeechAutoTextsResponse.SpeechCommands[nIndex].Disabled,
                                                        _getSpeechAutoTextsResponse.SpeechCommands[nIndex].UID,
                                                        _getSpeechAutoTextsResponse.SpeechCommands[nIndex].Protected,
                                                        _getSpeechAutoTextsResponse.SpeechCommands[nIndex].Type);
                return c;
            }
        }

        /// <summary>
        ///  One way of retrieving the deleted flag attribute of  each item in the collection of autotexts.
        /// </summary>
        /// <param name="nIndex">the index of the autotext or speech command in question</param>
        /// <param name="isAutoText">true - autotext editor; false - speech command editor</param>
        /// <returns>The deleted flag attribute of the autotext or speech command</returns>
        public bool GetAutoTextDeletedFlag(int nIndex, bool isAutoText)
        {
            // What this returns is the entry's Disabled member; the response type has no separate
            // deleted member.
            _validateIndex(nIndex, isAutoText);
            if (isAutoText)
            {
                return _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].Disabled;
            }
            else
            {
                return _getSpeechAutoTextsResponse.SpeechCommands[nIndex].Disabled;
            }
        }

        /// <summary>
        /// gets the terse name of the autotext or speech command at the specified index
        /// </summary>
        /// <param name="nIndex">the index of the autotext or speech command in question</param>
        /// <param name="isAutoText">true - autotext editor; false - speech command editor</param>
        /// <returns>the terse name of the autotext or speech command</returns>
        public string GetAutoTextName(int nIndex, bool isAutoText)
        {
            _validateIndex(nIndex, isAutoText);
            if (isAutoText)
            {
                // The entry's Name member is not read here. The name comes from the first
                // alternate name's SpokenForm, which requires AlternateNames to hold at least one
                // element.
                return _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].AlternateNames[0].SpokenForm;
            }
            else
            {
                return _getSpeechAutoTextsResponse.SpeechCommands[nIndex].AlternateNames[0].SpokenForm;
            }
            
        }

        /// <summary>
        /// gets the last modified time of the autotext or speech command at the specified index
        /// </summary>
        /// <param name="nIndex">the index of the autotext or speech command in question</param>
        /// <param name="isAutoText">true - autotext editor; false - speech command editor</param>
        /// <returns>the last modified time of the autotext or last modified time of the speech command</returns>
        public DateTime GetAutoTextLastModifiedTime(int nIndex, bool isAutoText)
        {
            _validateIndex(nIndex, isAutoText);
            if (isAutoText)
            {
                // Touched keeps DateTime's default when the server left it out of the payload, so
                // entries with no recorded change report DateTime.MinValue.
                return _getSpeechAutoTextsResponse.SpeechAutoTexts[nIndex].Touched;
            }
            else
            {
                return _getSpeechAutoTextsResponse.SpeechCommands[nIndex].Touched;
            }
        }

        #endregion

        #region properties and helpers

        /// <summary>
        /// Counts auto-text entries. A null response gives 0, so a loop over positions from 0 to
        /// this count runs no iterations.
        /// </summary>
        public int NumAutoTexts
        {
            get
            {
                int numAutoTexts = 0;

                if (_getSpeechAutoTextsResponse != null)
                {
                    numAutoTexts = _getSpeechAutoTextsResponse.SpeechAutoTexts.Count;
                }
                return numAutoTexts;
            }
        }

        /// <summary>
        /// Counts speech-command entries, with the same 0 result for a null response as
        /// NumAutoTexts.
        /// </summary>
        public int NumOfCommands
        {
            get
            {
                int numberOfSpeechCommands = 0;

                if (_getSpeechAutoTextsResponse != null)
                {
                    numberOfSpeechCommands = _getSpeechAutoTextsResponse.SpeechCommands.Count;
                }
                return numberOfSpeechCommands;
            }
        }

        /// <summary>
        /// DateTime.MinValue for a null response matches the value ServerTime holds when the server
        /// omitted it, so callers see a single value for "no server time".
        /// </summary>
        public DateTime ServerTime
        {
            get
            {
                if (_getSpeechAutoTextsResponse == null)
                {
                    return DateTime.MinValue;
                }
                return _getSpeechAutoTextsResponse.ServerTime;
            }
        }

        /// <summary>
        /// Example: with three auto-texts and five commands, nIndex 3 with isAutoText true throws
        /// IndexOutOfRangeException, while nIndex 3 with isAutoText false passes, because only the
        /// selected list's Count is consulted.
        /// </summary>
        private void _validateIndex(int nIndex, bool isAutoText)
        {
            if (_getSpeechAutoTextsResponse == null)
            {
                throw new InvalidOperationException("AutoText collection does not exist.");
            }

            // The two range checks are mutually exclusive on isAutoText, so each call compares
            // against exactly one list's Count.
            if ((isAutoText) && (nIndex >= _getSpeechAutoTextsResponse.SpeechAutoTexts.Count))
            {
                throw new IndexOutOfRangeException();
            }

            if ((!isAutoText) && (nIndex >= _getSpeechAutoTextsResponse.SpeechCommands.Count))
            {
                throw new IndexOutOfRangeException();
            }
        }

        #endregion
     }
}
