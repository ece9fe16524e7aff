/*
 * Implements the settings interface over HTTPS REST through the static RestComm helper. Getters
 * build a URL from RestComm.ServerAddress and the setting name and send a GET. On success they
 * parse the JSON body as Setting or DragonSetting, then base64-decode its Value into a
 * SettingResult. Setters base64-encode the value, wrap it as a JSON string, POST it, and decode
 * the JSON string in the reply into bytes. A request that fails is logged and yields null, or
 * defaults for advisor settings. A successful reply that cannot be parsed is logged, stored in the
 * parent's LastError, and rethrown. Site and account lookups read their IDs from the parent's
 * SessionInfo.
 */
using Nuance.NAS.Objects;
using Nuance.NAS.Objects.Dtso;
using nasservices.restwebsvcclients;
using nasservices.dragonlog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.ServiceModel;

namespace nasservices
{
    /// <summary>
    /// Unlike the SOAP client, nothing is cached per instance; every call builds its own request,
    /// and all network state lives in RestComm and the returned request state.
    /// </summary>
    public class RestSettingsClient : ISettingsClient
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RestSettingsClient"/> class.
        /// </summary>
        public RestSettingsClient(AuthenticationWrapper parent)
        {
            // The parent supplies SessionInfo for site and account IDs and receives LastError when
            // a response cannot be parsed.
            m_parent = parent;
            m_syncObj = new Object();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Produces the POST body: the raw bytes become a base64 string, which is serialized as a
        /// JSON string, e.g. bytes {1, 2, 3} become "AQID" and the stream holds the quoted text
        /// "AQID". The caller owns and disposes the stream.
        /// </summary>
        private MemoryStream CreateEncodedStringRequestStream(byte[] value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("CreateEncodedStringRequestStream.  value is null.");
            }

            // Base64 keeps arbitrary binary values representable inside a JSON string.
            string encodedData = Convert.ToBase64String(value);

            DataContractJsonSerializer dataContractJsonSerializer = new DataContractJsonSerializer(typeof(String));
            MemoryStream memoryStream = new MemoryStream();
            dataContractJsonSerializer.WriteObject(memoryStream, encodedData);

            // The serializer leaves the position at the end, so without this rewind the request
            // would send an empty body.
            memoryStream.Position = 0;

            return memoryStream;
        }

        /// <summary>
        /// Parses a GET response into a SettingResult. The Type argument picks which of the two
        /// JSON shapes to read, since the two classes are unrelated for deserialization purposes.
        /// Returns null when the body deserializes to null or its Value is null; a Value that is
        /// not valid base64 throws FormatException, which callers log and rethrow.
        /// </summary>
        private SettingResult GetSettingResultFromStream(Type settingType, MemoryStream streamResponse)
        {
            // Cannot use generic type that implements two interfaces, hence the need for the Type settingType.
            if (settingType != typeof(Setting) && settingType != typeof(DragonSetting))
            {
                // Checked before the stream so an unsupported type fails even when the stream is
                // null.
                throw new NotSupportedException(String.Format("GetSettingResultFromStream - Unsupported setting type '{0}'.", settingType));
            }

            if (streamResponse == null)
            {
                throw new ArgumentNullException("GetSettingResultFromStream.  streamResponse is null.");
            }

            SettingResult result = null;
            string settingName = null;
            string encodedValue = null;

            // The serializer is built for the exact requested type, so the cast after ReadObject
            // matches what was read.
            DataContractJsonSerializer responseSerializer = new DataContractJsonSerializer(settingType);

            streamResponse.Position = 0;
            if (settingType == typeof(Setting))
            {
                // Name comes from the response here, unlike the SOAP client, which reuses the
                // caller's name.
                Setting setting = (Setting)responseSerializer.ReadObject(streamResponse);
                if (setting != null)
                {
                    settingName = setting.Name;
                    encodedValue = setting.Value;
                }
            }
            else if (settingType == typeof(DragonSetting))
            {
                // Same fields as the Setting branch, read from the merged-settings shape.
                DragonSetting setting = (DragonSetting)responseSerializer.ReadObject(streamResponse);
                if (setting != null)
                {
                    settingName = setting.Name;
                    encodedValue = setting.Value;
                }
            }
            else
            {
                throw new NotSupportedException(String.Format("GetSettingResultFromStream - Unsupported setting type '{0}'.", settingType));
            }

            //
            // Decode encoded value
            //
            if (encodedValue != null)
            {
                // Worked example: a Value of "AQID" decodes to bytes {1, 2, 3}. An empty string
                // decodes to an empty array, not null.
                byte[] decodedValue = Convert.FromBase64String(encodedValue);
                result = new SettingResult(settingName, decodedValue);
            }

            return result;
        }

        /// <summary>
        /// Reads a setter's reply, a JSON string holding base64, e.g. the text "AQID" in quotes
        /// becomes bytes {1, 2, 3}. A JSON null body makes Convert.FromBase64String throw
        /// ArgumentNullException, which the setters log and rethrow.
        /// </summary>
        private byte[] GetByteHashResultFromStream(MemoryStream streamResponse)
        {
            if (streamResponse == null)
            {
                throw new ArgumentNullException("GetByteHashResultFromStream.  streamResponse is null.");
            }

            byte[] result = null;

            DataContractJsonSerializer responseSerializer = new DataContractJsonSerializer(typeof(String));

            //
            // Get encoded value
            //
            streamResponse.Position = 0;
            // The position was reset just above because the response stream may have been left at
            // its end by whatever filled it.
            string encodedValue = (string)responseSerializer.ReadObject(streamResponse);

            //
            // Decode encoded value
            //
            byte[] decodedValue = Convert.FromBase64String(encodedValue);
            result = decodedValue;

            return result;
        }
        #endregion

        #region ISettingsClient implementation

        /// <summary>
        /// Gets the specified user settings.
        /// </summary>
        /// <param name="sSettingName">The name of the setting to file.</param>
        public SettingResult GetMySetting(string sSettingName)
        {
            // Null or empty names throw before any request is sent.
            if (String.IsNullOrEmpty(sSettingName))
            {
                throw new ArgumentNullException("Unable to call GetMySetting.  sSettingName is empty.");
            }

            SettingResult retVal = null;

            string request = String.Format("https://{0}/NMS/Platform/SettingSvc/v1/Settings/User/{1}", RestComm.ServerAddress, sSettingName);
            // The using block disposes the request state, including its response stream, once
            // parsing is done or an exception leaves the block.
            using (MyRequestState reqState = RestComm.SendRequest(request, "GET", "application/json", null, true))
            {
                // An unsuccessful request is only logged: the method returns null, sets no
                // LastError, and throws nothing.
                if (MyRequestState.Succeeded(reqState))
                {
                    try
                    {
                        // User settings arrive in the plain Setting shape.
                        retVal = GetSettingResultFromStream(typeof(Setting), reqState.streamResponse);
                    }
                    catch (Exception ex)
                    {
                        string msg = String.Format("RestSettingsClient.GetMySetting - Error getting stream data for '{0}: '{1}'. Description: '{2}'. Source: {3}", sSettingName, ex.GetType().ToString(), ex.Message, ex.Source);
                        DragonLog.Log(msg);
                        m_parent.LastError = msg;

                        // Parsing failures, unlike transport failures, are rethrown after being
                        // logged and stored on the parent.
                        throw ex;
                    }
                }
                else
                {
                    DragonLog.Log(String.Format("RestSettingsClient.GetMySetting - Unable to get response data for '{0}'.", sSettingName));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sets the specified user settings.
        /// </summary>
        /// <param name="sSettingName">The name of the setting to file.</param>
        /// <param name="value">The setting value to store.</param>
        public byte[] SetMySetting(string sSettingName, byte[] value)
        {
            // Unlike SetUserSetting, invalid input here is logged and answered with null instead
            // of an exception.
            byte[] retVal = null;

            if (String.IsNullOrEmpty(sSettingName))
            {
                DragonLog.Log("Unable to call SetMySetting.  sSettingName is empty.");
                return retVal;
            }

            if (value == null)
            {
                DragonLog.Log("Unable to call SetMySetting.  value is null.");
                return retVal;
            }

            // The body stream must stay open until SendRequest has used it, hence the outer using
            // around the request.
            using (MemoryStream requestStreamData = CreateEncodedStringRequestStream(value))
            {
                string request = String.Format("https://{0}/NMS/Platform/SettingSvc/v1/Settings/User/{1}", RestComm.ServerAddress, sSettingName);
                // POSTs to the same URL that GetMySetting reads from.
                using (MyRequestState reqState = RestComm.SendRequest(request, "POST", "application/json", requestStreamData, true))
                {
                    if (MyRequestState.Succeeded(reqState))
                    {
                        try
                        {
                            // The reply is a base64 JSON string, decoded into the returned bytes.
                            retVal = GetByteHashResultFromStream(reqState.streamResponse);
                        }
                        catch (Exception ex)
                        {
                            string msg = String.Format("RestSettingsClient.SetMySetting - Error getting stream data for '{0}: '{1}'. Description: '{2}'. Source: {3}", sSettingName, ex.GetType().ToString(), ex.Message, ex.Source);
                            DragonLog.Log(msg);
                            m_parent.LastError = msg;

                            throw ex;
                        }
                    }
                    else
                    {
                        // The caller sees null both here and for invalid input, so null does not
                        // say which step failed.
                        DragonLog.Log(String.Format("RestSettingsClient.SetMySetting - Warning: Unable to save setting data to NMS for '{0}'.", sSettingName));
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the merged application setting.
        /// </summary>
        /// <param name="sSettingName">Name of the setting.</param>
        /// <returns>SettingResult</returns>
        public SettingResult GetMergedApplicationSettings(string sSettingName)
        {
            if (String.IsNullOrEmpty(sSettingName))
            {
                throw new ArgumentNullException("Unable to call GetMergedApplicationSettings.  sSettingName is empty.");
            }

            SettingResult retVal = null;

            // Merged settings come from a separate application service path, not the platform
            // setting path.
            string request = String.Format("https://{0}/NMS/Application/DragonMedical/DragonSvc/v1/MergedSettings/{1}", RestComm.ServerAddress, sSettingName);
            using (MyRequestState reqState = RestComm.SendRequest(request, "GET", "application/json", null, true))
            {
                if (MyRequestState.Succeeded(reqState))
                {
                    try
                    {
                        // Merged settings use the DragonSetting shape, not Setting.
                        retVal = GetSettingResultFromStream(typeof(DragonSetting), reqState.streamResponse);
                    }
                    catch (Exception ex)
                    {
                        string msg = String.Format("RestSettingsClient.GetMergedApplicationSettings - Error getting stream data for '{0}: '{1}'. Description: '{2}'. Source: {3}", sSettingName, ex.GetType().ToString(), ex.Message, ex.Source);
                        DragonLog.Log(msg);
                        m_parent.LastError = msg;

                        throw ex;
                    }
                }
                else
                {
                    DragonLog.Log(String.Format("RestSettingsClient.GetMergedApplicationSettings - Error: Unable to get response data for '{0}'.", sSettingName));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the user setting.
        /// </summary>
        /// <param name="sSettingName">Name of the setting.</param>
        /// <param name="nUserUID">The user UID.</param>
        /// <returns>SettingResult</returns>
        public SettingResult GetUserSetting(string sSettingName, int nUserUID)
        {
            if (String.IsNullOrEmpty(sSettingName))
            {
                throw new ArgumentNullException("Unable to call GetUserSetting.  sSettingName is empty.");
            }

            SettingResult retVal = null;

            // The user is chosen by query string, e.g. nUserUID 42 gives
            // ...Settings/User/Abc?objectId=42. This read goes to the application service path,
            // while SetUserSetting posts to the platform path.
            string request = String.Format("https://{0}/NMS/Application/DragonMedical/DragonSvc/v1/Settings/User/{1}?objectId={2}", RestComm.ServerAddress, sSettingName, nUserUID);
            using (MyRequestState reqState = RestComm.SendRequest(request, "GET", "application/json", null, true))
            {
                if (MyRequestState.Succeeded(reqState))
                {
                    try
                    {
                        retVal = GetSettingResultFromStream(typeof(Setting), reqState.streamResponse);
                    }
                    catch (Exception ex)
                    {
                        string msg = String.Format("RestSettingsClient.GetUserSetting - Error getting stream data for '{0}: '{1}'. Description: '{2}'. Source: {3}", sSettingName, ex.GetType().ToString(), ex.Message, ex.Source);
                        DragonLog.Log(msg);
                        m_parent.LastError = msg;

                        throw ex;
                    }
                }
                else
                {
                    DragonLog.Log(String.Format("RestSettingsClient.GetUserSetting - Error: Unable to get response data for '{0}'.", sSettingName));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sets the user setting.
        /// </summary>
        /// <param name="sSettingName">Name of the setting.</param>
        /// <param name="nUserUID">The user UID.</param>
        /// <param name="value">The value.</param>
        /// <returns>Hash</returns>
        public byte[] SetUserSetting(string sSettingName, int nUserUID, byte[] value)
        {
            // Unlike SetMySetting, missing input throws here rather than returning null.
            if (String.IsNullOrEmpty(sSettingName))
            {
                throw new ArgumentNullException("Unable to call SetUserSetting.  sSettingName is empty.");
            }

            if (value == null)
            {
                throw new ArgumentNullException("Unable to call SetUserSetting.  value is null.");
            }

            byte[] retVal = null;

            using (MemoryStream requestStreamData = CreateEncodedStringRequestStream(value))
            {
                // Posts to the platform setting path, with the same objectId query as the read.
                string request = String.Format("https://{0}/NMS/Platform/SettingSvc/v1/Settings/User/{1}?objectId={2}", RestComm.ServerAddress, sSettingName, nUserUID);
                using (MyRequestState reqState = RestComm.SendRequest(request, "POST", "application/json", requestStreamData, true))
                {
                    if (MyRequestState.Succeeded(reqState))
                    {
                        try
                        {
                            retVal = GetByteHashResultFromStream(reqState.streamResponse);
                        }
                        catch (Exception ex)
                        {
                            string msg = String.Format("RestSettingsClient.SetUserSetting - Error getting stream data for '{0}: '{1}'. Description: '{2}'. Source: {3}", sSettingName, ex.GetType().ToString(), ex.Message, ex.Source);
                            DragonLog.Log(msg);
                            m_parent.LastError = msg;

                            throw ex;
                        }
                    }
                    else
                    {
                        DragonLog.Log(String.Format("RestSettingsClient.SetUserSetting - Warning: Unable to save setting data to NMS for '{0}'.", sSettingName));
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the my site setting.
        /// </summary>
        /// <param name="sSiteSettingName">Name of the site setting.</param>
        /// <returns>SettingResult.</returns>
        public SettingResult GetMySiteSetting(string sSiteSettingName)
        {
            if (String.IsNullOrEmpty(sSiteSettingName))
            {
                throw new ArgumentNullException("Unable to call GetMySiteSetting.  sSiteSettingName is empty.");
            }

            SettingResult retVal = null;

            // The site is not a parameter; it is taken from the session's preferred site each time
            // the method is called.
            int siteUID = m_parent.SessionInfo.PreferredSiteUID;
            // An empty include leaves the URL ending in "&include=".
            string include = String.Empty;

            string request = String.Format("https://{0}/NMS/Platform/SettingSvc/v1/Settings/Site/{1}?objectId={2}&include={3}", RestComm.ServerAddress, sSiteSettingName, siteUID, include);
            using (MyRequestState reqState = RestComm.SendRequest(request, "GET", "application/json", null, true))
            {
                if (MyRequestState.Succeeded(reqState))
                {
                    try
                    {
                        retVal = GetSettingResultFromStream(typeof(Setting), reqState.streamResponse);
                    }
                    catch (Exception ex)
                    {
                        string msg = String.Format("RestSettingsClient.GetMySiteSetting - Error getting stream data for '{0}': '{1}'. Description: '{2}'. Source: {3}", sSiteSettingName, ex.GetType().ToString(), ex.Message, ex.Source);
                        DragonLog.Log(msg);
                        m_parent.LastError = msg;

                        throw ex;
                    }
                }
                else
                {
                    DragonLog.Log(String.Format("RestSettingsClient.GetMySiteSetting - Error: Unable to get response data for '{0}'.", sSiteSettingName));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the my account setting.
        /// </summary>
        /// <param name="sAccountSettingName">Name of the account setting.</param>
        /// <returns>SettingResult.</returns>
        public SettingResult GetMyAccountSetting(string sAccountSettingName)
        {
            if (String.IsNullOrEmpty(sAccountSettingName))
            {
                throw new ArgumentNullException("Unable to call GetMyAccountSetting.  sAccountSettingName is empty.");
            }

            SettingResult retVal = null;

            // The account ID is read from the parent's session on every call.
            int accountUID = m_parent.SessionInfo.AccountId;
            string include = String.Empty;

            // The format string has only two placeholders, and String.Format ignores extra
            // arguments, so the request carries just the setting name.
            string request = String.Format("https://{0}/NMS/Platform/SettingSvc/v1/Settings/Organization/{1}", RestComm.ServerAddress, sAccountSettingName, accountUID, include);
            using (MyRequestState reqState = RestComm.SendRequest(request, "GET", "application/json", null, true))
            {
                if (MyRequestState.Succeeded(reqState))
                {
                    try
                    {
                        retVal = GetSettingResultFromStream(typeof(Setting), reqState.streamResponse);
                    }
                    catch (Exception ex)
                    {
                        string msg = String.Format("RestSettingsClient.GetMyAccountSetting - Error getting stream data for '{0}': '{1}'. Description: '{2}'. Source: {3}", sAccountSettingName, ex.GetType().ToString(), ex.Message, ex.Source);
                        DragonLog.Log(msg);
                        m_parent.LastError = msg;

                        throw ex;
                    }
                }
                else
                {
                    DragonLog.Log(String.Format("RestSettingsClient.GetMyAccountSetting - Error: Unable to get response data for '{0}'.", sAccountSettingName));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets Dragon Medical Advisor settings (Spell Check settings too).
        /// </summary>
        /// <returns>DragonMedicalAdvisorSettings.</returns>
        public DragonMedicalAdvisorSettings GetMedicalAdvisorSettings(bool bIgnoreNotFoundError = false)
        {
            // Starting from defaults means any failed request still returns a usable object.
            DragonMedicalAdvisorSettings settingValue = DragonMedicalAdvisorSettings.CreateDefaults();
            int accountUID = m_parent.SessionInfo.AccountId;

            // The account ID forms the last path segment, e.g. account 12 gives
            // .../DMASettings/12.
            string request = String.Format("https://{0}/NMS/Application/DragonMedical/DragonSvc/v1/DMASettings/{1}", RestComm.ServerAddress, accountUID);
            SendRequestParameters param = new SendRequestParameters();
            param.Request = request;
            param.HTTPMethod = "GET";
            param.HTTPContentType = "application/json";
            param.RequestStream = null;

            // When the caller expects the settings may be missing, ProtocolError web exceptions
            // are placed on RestComm's do-not-log list for this request.
            if (bIgnoreNotFoundError)
            {
                param.DoNotLogTheseWebExceptions = new List<WebExceptionStatus>();
                param.DoNotLogTheseWebExceptions.Add(WebExceptionStatus.ProtocolError);
            }
            // This overload takes the parameter object, so the not-logged exception list reaches
            // RestComm.
            using (MyRequestState reqState = RestComm.SendRequest(param, null))
            {
                if (MyRequestState.Succeeded(reqState))
                {
                    try
                    {
                        DataContractJsonSerializer jsonSerializer = new DataContractJsonSerializer(typeof(DragonMedicalAdvisorSettings));
                        reqState.streamResponse.Position = 0;
                        // If the body deserializes to null, that null replaces the defaults and is
                        // returned to the caller.
                        settingValue = jsonSerializer.ReadObject(reqState.streamResponse) as DragonMedicalAdvisorSettings;
                    }
                    catch (Exception ex)
                    {
                        // As in the other getters, parse errors are logged, stored on the parent
                        // and rethrown, even with bIgnoreNotFoundError set.
                        string msg = String.Format("[CAPD] RestSettingsClient.GetMedicalAdvisorSettings - Error getting stream data for OrganizationUID '{0}': '{1}'. Description: '{2}'. Source: {3}", accountUID, ex.GetType().ToString(), ex.Message, ex.Source);
                        DragonLog.Log(msg);
                        m_parent.LastError = msg;

                        throw ex;
                    }
                }
                else if (bIgnoreNotFoundError)
                {
                    // With the flag set, any failed request, not only a missing resource, is
                    // logged briefly and the defaults are returned.
                    DragonLog.Log(String.Format("[CAPD]  GetMedicalAdvisorSettings - No Medical Advisor settings available from NMS"));
                }
                else
                {
                    // An HTTP response is preferred for the log; a 404 would log as "(404)
                    // 'NotFound'".
                    if (reqState.httpWebResponse != null)
                    {
                        string responseStatusCodeString = reqState.httpWebResponse.StatusCode.ToString();
                        int responseStatusCodeInteger = (int)reqState.httpWebResponse.StatusCode;
                        DragonLog.Log(String.Format("[CAPD] RestSettingsClient.GetMedicalAdvisorSettings - Error: Unable to get response data for OrganizationUID '{0}'.  Response: ({1}) '{2}'",
                            accountUID, responseStatusCodeInteger, responseStatusCodeString));
                    }
                    else if (reqState.WebException != null)
                    {
                        // Without a response, the exception's status such as a name-resolution
                        // failure is logged instead.
                        DragonLog.Log(String.Format("[CAPD] RestSettingsClient.GetMedicalAdvisorSettings - Error: Unable to get response data for OrganizationUID '{0}'.  WebException: '{1}'",
                            accountUID, reqState.WebException.Status));
                    }
                }
            }

            // Callers get defaults on transport failure, parsed settings on success, or null when
            // the body held a JSON null.
            return settingValue;
        }

        /// <summary>
        /// Removes the Dragon user profile.
        /// </summary>
        /// <param name="nUserUID">User UID.</param>
        public void RemoveDragonUserProfile(int nUserUID)
        {
            // The REST path offers no profile removal; callers get NotSupportedException on every
            // call.
            throw new NotSupportedException(String.Format("RestSettingsClient - RemoveDragonUserProfile is not supported."));
        }
        #endregion

        #region Member Variables
        private object m_syncObj;
        /// <summary>
        /// Read by every request for LastError, and by site, account and advisor lookups for
        /// SessionInfo, so it must not be null.
        /// </summary>
        private AuthenticationWrapper m_parent = null;
        #endregion
    }
}
