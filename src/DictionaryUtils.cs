/*
 * Static helpers that create, look up, remove and add-or-replace name/value metadata entries in a
 * SpeechMetaDataCollection, the list that carries per-item flags such as the DNS_PlainText marker.
 * The three helpers that take a collection each log and throw ArgumentNullException for a null
 * collection or key, then scan the list with a predicate on Name. FindEntry and RemoveEntry
 * compare names with exact, case-sensitive equality. AddOrReplaceEntry matches case-insensitively
 * and collapses duplicates, so that one entry with the name remains at the position of the first
 * match.
 */
using System;
using System.Security.Permissions;
using System.Linq;
using nasservices.speechautotext30;
using nasservices.dragonlog;

namespace nasservices 
{
    /// <summary>
    /// Provides common utility methods to manipulate SpeechCommandDictionary objects.
    /// </summary>
    public static class DictionaryUtils
    {
        /// <summary>
        /// Instantiates a new SpeechCommandDictionary object
        /// </summary>
        /// <returns>SpeechCommandDictionary object</returns>
		public static SpeechMetaDataCollection CreateDictionary()
		{
			// Returns an empty collection; SaveAutoText calls this only when an item has no
			// metadata list yet, so existing entries are kept.
			SpeechMetaDataCollection aDictionary = new SpeechMetaDataCollection();
			return aDictionary;
		}

        /// <summary>
        /// Creates a new SpeechMetaData (key/value pair) initialized with a given
        /// string value.
        /// </summary>
        /// <param name="sName">Entry name</param>
        /// <param name="sValue">Entry value</param>
        /// <returns>Initialized SpeechMetaData object.</returns>
        public static SpeechMetaData CreateNewEntry(string sName, string sValue)
        {
            // No validation is done here: a null name or value is stored as given, and the entry
            // belongs to no collection until it is passed to AddOrReplaceEntry.
            return new SpeechMetaData() { Name=sName, Value=sValue };
        }

        /// <summary>
        /// Finds an entry in the SpeechCommandDictionary, using a speechCommandEntryName key.
        /// </summary>
        /// <param name="dictionary">SpeechCommandDictionary containing the speech command dictionary</param>
        /// <param name="sTargetEntryName">Speech command dictionary key to search for</param>
        /// <returns>Reference to the SpeechCommandDictionaryEntry found, or NULL if the entry was not found.</returns>
		public static SpeechMetaData FindEntry(SpeechMetaDataCollection dictionary, string sTargetEntryName)
		{
            if (dictionary == null)
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: DictionaryUtils::FindEntry() - dictionary is NULL"));
                throw new ArgumentNullException(); 
            }

            if (sTargetEntryName == null)
            { 
                DragonLog.Log(string.Format("[Command Sharing] Error: DictionaryUtils::FindEntry() - sTargetEntryName is NULL"));
                throw new ArgumentNullException(); 
            }

            SpeechMetaData foundEntry = null;

			// FindIndex returns the first match in list order, so with duplicate names the
			// earliest entry wins; the == comparison is ordinal and case-sensitive, unlike
			// AddOrReplaceEntry.
			int findIndex = dictionary.FindIndex(delegate(SpeechMetaData x) {
				SpeechMetaData entry = x as SpeechMetaData;
				return (sTargetEntryName == entry.Name);
			});
			// -1 means no match, in which case null is returned instead of throwing.
			if (findIndex != -1)
			{
				foundEntry = dictionary[findIndex];
			}

			return foundEntry;
		}

        /// <summary>
        /// Removes an entry/entries from a SpeechCommandDictionary using a speechCommandEntryName key.
        /// </summary>
        /// <param name="dictionary">SpeechCommandDictionary containing the speech command dictionary</param>
        /// <param name="sTargetEntryName">Speech command dictionary key to search for</param>
        /// <returns>The number of entry/entries removed</returns>
		public static int RemoveEntry(SpeechMetaDataCollection dictionary, string sTargetEntryName)
		{
            if (dictionary == null)
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: DictionaryUtils::RemoveEntry() - dictionary is NULL"));
                throw new ArgumentNullException();
            }

            if (sTargetEntryName == null)
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: DictionaryUtils::RemoveEntry() - sTargetEntryName is NULL"));
                throw new ArgumentNullException();
            }

			// RemoveAll deletes every exact-name match, not just the first; for example, three
			// entries named DNS_PlainText give a return of 3, and no match gives 0.
			int nRemoved = dictionary.RemoveAll(delegate(SpeechMetaData x) {
				SpeechMetaData entry = x as SpeechMetaData;
                return (sTargetEntryName == entry.Name);
			});

            return nRemoved;
		}

        /// <summary>
        /// Adds a speech command dictionary entry to a sprech command dictionary,
        /// using one of the dictionary's contained speech command dictionary
        /// entry names to look for an existing matching entry.
        /// </summary>
        /// <param name="dictionary">SpeechCommandDictionary containing the speech command dictionary</param>
        /// <param name="newEntry">New entry to add/replace</param>
        /// <returns></returns>
		public static int AddOrReplaceEntry(SpeechMetaDataCollection dictionary, SpeechMetaData newEntry)
		{
            if (dictionary == null)
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: DictionaryUtils::AddOrReplaceEntry() - dictionary is NULL"));
                throw new ArgumentNullException();
            }

            if (newEntry == null)
            {
                DragonLog.Log(string.Format("[Command Sharing] Error: DictionaryUtils::AddOrReplaceEntry() - newEntry is NULL"));
                throw new ArgumentNullException();
            }

            int nWritePoint = -1; //Write point in the dictionary for the new (or replaced) entry

			//See if there's an existing dictionary entry with the same identifier, since we want only one occurance
            int nFoundIndex = dictionary.FindIndex(delegate(SpeechMetaData x) { return (String.Compare(x.Name, newEntry.Name, true) == 0); });

            // Example: for [A, B, a, C] and a new entry named "a", the first match is index 0 and
            // the last is 2, so both are removed, leaving [B, C]; the new entry is then inserted
            // at 0, giving [a, B, C] and a return of 0.
            if (nFoundIndex != -1)
            {
                //We found an existing entry to replace; but check one more time for extra entries with the same name
                int nSecondTest = dictionary.FindLastIndex(delegate(SpeechMetaData x) { return (String.Compare(x.Name, newEntry.Name, true) == 0); });
                if (nSecondTest != nFoundIndex)
                {
                    DragonLog.Log(string.Format("[Command Sharing] Warning: DictionaryUtils::AddOrReplaceEntry() - multiple occurences of entry '{0}' exist. Extras will be removed.", newEntry.Name));
                    //Remove them all.
                    int nWhack = dictionary.RemoveAll(delegate(SpeechMetaData x) { return (String.Compare(x.Name, newEntry.Name, true) == 0); });
                    DragonLog.Log(string.Format("[Command Sharing] DictionaryUtils::AddOrReplaceEntry() - {0} occurences of entry '{1}' were removed.", nWhack, newEntry.Name));
                }
                else
                {
                    dictionary.RemoveAt(nFoundIndex);
                }
                // Inserting at the first match index keeps the replaced entry's position. The
                // index stays valid after RemoveAll because every removed match sat at or after
                // it, so it never exceeds the new Count.
                nWritePoint = nFoundIndex;
                dictionary.Insert(nWritePoint, newEntry);
            }
            else
            {
                // With no match, the write point is the current Count, which is the index Add
                // places the entry at; an empty list gives 0.
                nWritePoint = dictionary.Count();
                dictionary.Add(newEntry);
            }

            // Returns the index that now holds newEntry.
            return nWritePoint;
		}
    }
}
