/*
 * Queues log entries in memory, numbers them in sequence, and hands a filled queue off for export
 * while starting a fresh one. DragonLogDataWrapper holds one entry's time, text and level plus the
 * number assigned to it. DragonLogDataListWrapper appends entries through SaveDragonLogData,
 * tracks the first and last numbers of its range, and walks its entries with the First and Next
 * properties. The second constructor moves an owner's list and range into the new instance and
 * leaves the owner with an empty list whose next number follows the exported range.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using SoD.BLL;

namespace nasservices
{
    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DragonLogDataWrapper : IDragonLogData
    {
        private UInt64 m_ulDragonLogNum;   // Only used by the internal list implementation while the Data entries are queued.
        private Int64 m_ftWhenUTC;    // The time the log item is saved to the database.
        private string m_sDescription;     // The log description to be saved in the database.
        private int m_nLogLevel;      // The severity level of the log item.

        /// <summary>
        /// The number starts at 0, and SaveDragonLogData replaces it when the entry is queued.
        /// </summary>
        public DragonLogDataWrapper(Int64 ftWhenUTC, string sDescription, int nLogLevel)
        {
            m_ulDragonLogNum = 0;
            m_ftWhenUTC = ftWhenUTC;
            m_sDescription = sDescription;
            m_nLogLevel = nLogLevel;
        }

        public int LogLevel
        {
            get { return m_nLogLevel; }
            set { m_nLogLevel = (int)value; }
        }

        public UInt64 DragonLogNum
        {
            get { return m_ulDragonLogNum; }
            set { m_ulDragonLogNum = (UInt64)value; }
        }

        public Int64 FileTimeWhenUTC
        {
            get { return m_ftWhenUTC; }
        }

        public string Description
        {
            get { return m_sDescription; }
        }
    }

    [ComVisible(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DragonLogDataListWrapper : IDragonLogDataList
    {
        private UInt64 m_ulFirstDragonLogNum;
        private UInt64 m_ulLastDragonLogNum;
        private List<DragonLogDataWrapper> m_DragonLogList;
        private int m_nPosition;

        /// <summary>
        /// First 1 and last 0 mark an empty range, so the first saved entry gets number 1.
        /// </summary>
        public DragonLogDataListWrapper()
        {
            m_ulFirstDragonLogNum = 1;
            m_ulLastDragonLogNum = 0;
            m_DragonLogList = new List<DragonLogDataWrapper>();
            m_nPosition = 0;
        }

        public DragonLogDataListWrapper(DragonLogDataListWrapper internalListOwner, List<DragonLogDataWrapper> newEmptyDataList)
        {
            // The owner counts as empty when nothing was saved and its list is empty, or when last
            // is below first, as after an earlier handoff. For example, an owner at first 6, last
            // 5 produces a new wrapper with range 0 to 0 and newEmptyDataList, and the owner
            // itself is left unchanged.
            if ((internalListOwner.m_ulLastDragonLogNum == 0 && internalListOwner.m_DragonLogList.Count == 0) || (internalListOwner.m_ulLastDragonLogNum < internalListOwner.m_ulFirstDragonLogNum))
            { // No log items have been fetched.  So, just create a new empty wrapper.
                m_ulFirstDragonLogNum = 0;
                m_ulLastDragonLogNum = 0;
                m_DragonLogList = newEmptyDataList;
                m_nPosition = 0;
            }
            else
            { // Export the fetched data list for the customer in this wrapper and create a new empty wrapper for internal use on the old client.
                this.m_ulFirstDragonLogNum = internalListOwner.m_ulFirstDragonLogNum;
                this.m_ulLastDragonLogNum = internalListOwner.m_ulLastDragonLogNum;
                this.m_DragonLogList = internalListOwner.m_DragonLogList;
                this.m_nPosition = 0;

                // The owner's next range starts right after the exported one. Exporting 1 to 5
                // leaves the owner at first 6, last 5, so its next save gets 6. The owner also
                // switches to newEmptyDataList, so later saves no longer reach the exported list.
                internalListOwner.m_ulFirstDragonLogNum = (internalListOwner.m_ulLastDragonLogNum + 1);
                internalListOwner.m_DragonLogList = newEmptyDataList;
                internalListOwner.m_nPosition = 0;
            }
        }

        public UInt64 FirstDragonLogNum
        {
            get { return m_ulFirstDragonLogNum; }
        }

        public UInt64 LastDragonLogNum
        {
            get { return m_ulLastDragonLogNum; }
        }

        /// <summary>
        /// Reading this property resets the cursor to 0 as a side effect, so read it before
        /// NextDragonLogData to walk from the start. It returns null when the list is empty.
        /// </summary>
        public IDragonLogData FirstDragonLogData
        {
            get
            {
                m_nPosition = 0;
                if (m_DragonLogList.Count < 1) return (IDragonLogData)null;
                DragonLogDataWrapper dataWrapper = m_DragonLogList[m_nPosition];
                return dataWrapper;
            }
        }

        /// <summary>
        /// The cursor moves only when another entry exists. At the end the property returns null
        /// and the cursor stays put, so repeated reads keep returning null.
        /// </summary>
        public IDragonLogData NextDragonLogData
        {
            get
            {
                int nNewPosition = m_nPosition + 1;
                if (nNewPosition >= m_DragonLogList.Count) return (IDragonLogData)null;
                DragonLogDataWrapper dataWrapper = m_DragonLogList[nNewPosition];
                m_nPosition = (int)nNewPosition;
                return dataWrapper;
            }
        }

        public void SaveDragonLogData(DragonLogDataWrapper newDataEntry)
        {
            // The new number is last + 1, raised to first if it would fall below it. A fresh list
            // (first 1, last 0) therefore numbers its entries 1, 2, 3 and so on.
            UInt64 nNewLogItemNumberToUse = (m_ulLastDragonLogNum + 1);
            if (nNewLogItemNumberToUse < m_ulFirstDragonLogNum) {
                if (nNewLogItemNumberToUse != 0) {
                    nNewLogItemNumberToUse = m_ulFirstDragonLogNum;
                }
                else {
                    nNewLogItemNumberToUse--;   // Rollover happened so log number of -1 is being used to rollover to max value.
                }
            }
            newDataEntry.DragonLogNum = nNewLogItemNumberToUse;
            m_DragonLogList.Add(newDataEntry);
            // Updating last after the Add keeps the end of the range at the newest assigned
            // number, which the handoff constructor copies.
            m_ulLastDragonLogNum = nNewLogItemNumberToUse;
        }
        /// <summary>
        /// Uses up a number without queuing an entry. With last at 4, one call followed by a save
        /// gives the entry number 6, leaving a gap at 5 that the range still covers.
        /// </summary>
        public void UnsavableDragonLogOccured()
        {
            m_ulLastDragonLogNum++; // Ignore that log item entry and skip over it.
        }
    }
}
