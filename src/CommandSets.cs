/*
 * Fetches the command sets a user may use, and the body GUID of a single set, from the management
 * server through ICommandSetClient, implemented over SOAP and over REST. Both list methods check
 * the same arguments and return SpeechCommandSet objects: the SOAP client converts the proxy's UI
 * items field by field, and the REST client deserializes JSON straight into SpeechCommandSet by
 * its DataContract member names. The SOAP client creates a fresh proxy under a lock for each call
 * and throws when none can be made. The REST client logs a failed request and returns an empty
 * list or an unchanged Guid, but stores deserialization errors in the authentication wrapper's
 * LastError and rethrows them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

// SOAP SVC Reference
using nasservices.nmssoapclients;                   // Soap: NmsSoapClients wrapper for SOAP clients
using nasservices.speechcommandset;                 // Soap: SpeechCommandSet client

// REST SVC Reference
using nasservices.restwebsvcclients;                // Rest: Generic wrapper for calling NMS Svc REST interface

namespace nasservices
{
    /// <summary>
    /// The DataMember names double as the JSON keys the REST client reads, so renaming a field
    /// changes which key is read.
    /// </summary>
    [DataContract]
    public class SpeechCommandSet
    {
        [DataMember] public string Description;
        [DataMember] public string Locale;
        [DataMember] public string Name;
        [DataMember] public string OwnerName;
        [DataMember] public string OwnerType;
        [DataMember] public int OwnerUID;
        [DataMember] public DateTime Touched;
        [DataMember] public int UID;
    }

    public class SoapCommandSetClient : ICommandSetClient
    {
        /// <summary>
        /// Lock object that serialises access to m_soapClients when proxies are created.
        /// </summary>
        private Object m_syncObj;
        private AuthenticationWrapper m_authParent;
        private NmsSoapClients m_soapClients;

        public SoapCommandSetClient(AuthenticationWrapper authParent)
        {
            m_authParent = authParent;
            m_syncObj = new Object();
            lock (m_syncObj)
            {
                // The SOAP client factory is built from the given authentication wrapper, so every
                // proxy created later uses that login.
                m_soapClients = new NmsSoapClients(m_authParent);
            }
        }

        /// <summary>
        /// Get the SpeechCommandSet client, in a thread safe way
        /// </summary>
        /// <returns></returns>
        private SpeechCommandSetClient _getSpeechCommandSetClient()
        {
            // Every call creates a new proxy, and null comes back when there is no client factory.
            lock (m_syncObj)
            {
                SpeechCommandSetClient client = ((m_soapClients != null) ? m_soapClients.createSpeechCommandSetClient() : null);
                return client;
            }
        }

        /// <summary>
        /// Convert a UI item to a SpeechCommandSet for eCG usage
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private SpeechCommandSet UIItemToSpeechCmdSet(SpeechCommandSetUI item)
        {
            // Note that the message text is passed as the parameter name of ArgumentNullException.
            if (item == null)
            {
                throw new ArgumentNullException("Unable to call UIItemToSpeechCmdSet.  item is null");
            }

            SpeechCommandSet result = new SpeechCommandSet();
            result.Description = item.Description;
            result.Locale = item.Locale;
            result.Name = item.Name;
            result.OwnerName = item.OwningObjectName;
            result.OwnerType = item.OwningObjectType;
            // A null owning-object UID is stored as 0.
            result.OwnerUID = item.OwningObjectUID ?? default(int);
            result.Touched = item.Touched;
            result.UID = item.UID;

            return result;
        }

        /// <summary>
        /// Convert a collection of Command Set UI items to a list of Speech Command Sets
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        private List<SpeechCommandSet> UICollectionToSpeechCommandSetList(SpeechCommandSetUICollection collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("Unable to call UICollectionToSpeechCommandSetList.  collection is null");
            }

            var result = new List<SpeechCommandSet>();
            SpeechCommandSet commandSet;
            // Converts items in collection order, and any null item stops the whole conversion
            // with an exception.
            foreach (SpeechCommandSetUI item in collection)
            {
                commandSet = UIItemToSpeechCmdSet(item);
                result.Add(commandSet);
            }

            return result;
        }

        /// <summary>
        /// Gets a page of the command sets available to the user for the given language
        /// </summary>
        /// <param name="sLanguageID">Locale of the command sets</param>
        /// <param name="nStartingRow">First row to return</param>
        /// <param name="nNumberOfRows">Number of rows to return</param>
        /// <returns>List of command sets</returns>
        public List<SpeechCommandSet> GetCommandSetListForUser(string sLanguageID, int nStartingRow, int nNumberOfRows)
        {
            // Get the SOAP client object
            SpeechCommandSetClient commandSetClient = _getSpeechCommandSetClient();
            // The client is checked before the arguments, so a missing client is reported even
            // when the arguments are invalid.
            if (commandSetClient == null)
            {
                // log an error 
                dragonlog.DragonLog.Log(string.Format("[Settings] Error: SoapCommandSetClient:GetCommandSetListForUser() - commandSetClient is NULL"));
                throw new NullReferenceException("Unable to call GetCommandSetListForUser.  commandSetClient is null");
            }
            try
            {
                if (string.IsNullOrEmpty(sLanguageID))
                {
                    throw new ArgumentNullException("Unable to call GetCommandSetListForUser.  sLanguageID is null or empty");
                }
                if (nStartingRow < 0)
                {
                    throw new ArgumentOutOfRangeException("Unable to call GetCommandSetListForUser.  nStartingRow is less than zero");
                }
                // Only the upper limit of 500 rows is enforced; zero or negative row counts are passed
                // through to the server.
                if (nNumberOfRows > 500)
                {
                    throw new ArgumentOutOfRangeException("Unable to call GetCommandSetListForUser.  nNumberOfRows exceeds maximum value");
                }

                PagingData pagingData = new PagingData();
                pagingData.StartingRow = nStartingRow;
                pagingData.NumberRows = nNumberOfRows;

                bool includeInteractive = true;
                // Interactive command sets are always requested; callers have no way to exclude them.
                SpeechCommandSetUICollection collection = commandSetClient.SelectSpeechCommandSetsUIUser(sLanguageID, includeInteractive, pagingData);
                var result = UICollectionToSpeechCommandSetList(collection);
                commandSetClient.Close();
                return result;
            }
            catch
            {
                commandSetClient.Abort();
                throw;
            }
        }

        /// <summary>
        /// Gets the command set body GUID for the given command set UID
        /// </summary>
        /// <param name="UID"></param>
        /// <returns></returns>
        public Guid GetCommandSetBodyGUID(int UID)
        {
            // Get the SOAP client object
            SpeechCommandSetClient commandSetClient = _getSpeechCommandSetClient();
            if (commandSetClient == null)
            {
                // log an error 
                dragonlog.DragonLog.Log(string.Format("[Settings] Error: SoapCommandSetClient:GetCommandSetBodyGUID() - commandSetClient is NULL"));
                throw new NullReferenceException("Unable to call GetCommandSetBodyGUID.  commandSetClient is null");
            }

            try
            {
                // The returned GUID comes straight from the server call, with no check or conversion.
                Guid cmdSetBodyGUID = commandSetClient.DownloadSpeechCommandSetBody(UID);
                commandSetClient.Close();
                return cmdSetBodyGUID;
            }
            catch
            {
                commandSetClient.Abort();
                throw;
            }
        }
    }

    public class RestCommandSetClient : ICommandSetClient
    {
        /// <summary>
        /// Supplies the session's user UID for the list query and receives LastError when a
        /// response cannot be parsed.
        /// </summary>
        private AuthenticationWrapper m_authParent;

        public RestCommandSetClient(AuthenticationWrapper authParent)
        {
            m_authParent = authParent;
        }

        public List<SpeechCommandSet> GetCommandSetListForUser(string sLanguageID, int nStartingRow, int nNumberOfRows)
        {
            if (string.IsNullOrEmpty(sLanguageID))
            {
                throw new ArgumentNullException("Unable to call GetCommandSetListForUser.  sLanguageID is null or empty");
            }
            if (nStartingRow < 0)
            {
                throw new ArgumentOutOfRangeException("Unable to call GetCommandSetListForUser.  nStartingRow is less than zero");
            }
            if (nNumberOfRows > 500)
            {
                throw new ArgumentOutOfRangeException("Unable to call GetCommandSetListForUser.  nNumberOfRows exceeds maximum value");
            }

            List<SpeechCommandSet> commandSets = new List<SpeechCommandSet>();

            string locale = sLanguageID;
            // Reads SessionInfo without a null check, so the wrapper must already hold an open
            // session.
            int userUID = m_authParent.SessionInfo.UserUID;
            int skip = nStartingRow;
            int take = nNumberOfRows;

            // The user UID, locale and paging window all travel in the query string.
            string address = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/CommandSets?&locale={1}&userUID={2}&skip={3}&take={4}",
                                             restwebsvcclients.RestComm.ServerAddress, locale, userUID, skip, take);

            using (restwebsvcclients.MyRequestState rs = restwebsvcclients.RestComm.SendRequest(address, "GET", "application/json"))
            {
                if (restwebsvcclients.MyRequestState.Succeeded(rs))
                {
                    try
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(List<SpeechCommandSet>));
                        rs.streamResponse.Position = 0;

                        // A JSON array maps directly onto List<SpeechCommandSet> by DataMember
                        // names, with no field conversion.
                        commandSets = (List<SpeechCommandSet>)ser.ReadObject(rs.streamResponse);
                    }
                    catch (Exception exc)
                    {
                        string szException = String.Format("RestCommandSetClient.GetCommandSetListForUser - Error getting stream data: '{0}'. Description: '{1}'. Source: {2}", exc.GetType().ToString(), exc.Message, exc.Source);
                        dragonlog.DragonLog.Log(szException);
                        // The error text is stored on the shared authentication wrapper before
                        // rethrowing, so callers can read it from there.
                        m_authParent.LastError = szException;
                        throw exc;
                    }
                }
                else
                {
                    // A failed GET is only logged, and the caller gets an empty list.
                    dragonlog.DragonLog.Log(String.Format("RestCommandSetWebSvcClient.GetCommandSetListForUser - Error: Unable to get response data"));
                }
            }

            return commandSets;
        }

        public Guid GetCommandSetBodyGUID(int UID)
        {
            // Returned unchanged when the request fails, because only a successful parse replaces
            // it.
            Guid commandSetBodyGUID = new Guid();

            string address = String.Format("https://{0}/NMS/Application/DragonMedical/SpeechObjectsSvc/v1/CommandSets/{1}/Body",
                restwebsvcclients.RestComm.ServerAddress, UID);

            using (restwebsvcclients.MyRequestState rs = restwebsvcclients.RestComm.SendRequest(address, "GET", "application/json"))
            {
                if (restwebsvcclients.MyRequestState.Succeeded(rs))
                {
                    try
                    {
                        DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(Guid));
                        rs.streamResponse.Position = 0;

                        // The response body must be one JSON value that DataContractJsonSerializer
                        // can read as a Guid.
                        commandSetBodyGUID = (Guid)ser.ReadObject(rs.streamResponse);
                    }
                    catch (Exception exc)
                    {
                        string szException = String.Format("RestCommandSetClient.GetCommandSetBodyGUID - Error getting stream data: '{0}'. Description: '{1}'. Source: {2}", exc.GetType().ToString(), exc.Message, exc.Source);
                        dragonlog.DragonLog.Log(szException);
                        m_authParent.LastError = szException;
                        throw exc;
                    }
                }
                else
                {
                    // The failure is only logged and not stored in LastError, unlike a parse
                    // error.
                    dragonlog.DragonLog.Log(String.Format("RestCommandSetClient.GetCommandSetBodyGUID - Error: Unable to get response data"));
                }
            }

            return commandSetBodyGUID;
        }
    }
}
