/*
 * Converts between objects and XML bytes with XmlSerializer, copies settings between objects by
 * matching public property names through reflection, and sets proxy credentials on an
 * HttpWebRequest. Both deserializers decode the bytes to text and pass it through
 * GetSafeXMLString, which reparses it with external resolution turned off. They deserialize only
 * when that succeeds; a parse failure is logged through DragonLog and yields default(T).
 * serializeObjectToBytes produces bytes those methods can read back with the same T.
 * CopyFormattingSettings walks the source's properties, sizing and filling the destination's Rules
 * array and handing each rule to CopyObject.
 */
using System.Xml.Serialization;

using nasservices.dragonlog;


namespace nasservices
{

    using System;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// Has no fields and every member is static, so calls can come in any order.
    /// </summary>
    public class DgnUtilities
    {
        /**
         * Creates an object from provided bytes array. This is being used
         * by nasservices module to create an object from the normal words
         * or deleted words byte arrays.
         * @param bytes (IN) byte array of normal or deleted words.
         * @param T (IN) Type of the word object (DragonUserAddWords() or DragonUserAddDelWords()
         * @return Processed object array.
        */
        public static T createObjectFromBytes<T>(byte[] bytes)
        {
            // Constructing a MemoryStream over a null array throws ArgumentNullException, so
            // callers must pass an array.
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                ms.Position = 0;
                T retObject = default(T);
                // Empty input skips parsing entirely and returns default(T), which is null when T
                // is a class.
                if (ms.Length > 0)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    // StreamReader picks the encoding from a byte order mark and otherwise reads
                    // UTF-8.
                    StreamReader read = new StreamReader(ms);
                    // A null reader means the text did not load as XML; the error is already
                    // logged and default(T) is returned.
                    StringReader safeXMLString = GetSafeXMLString(read.ReadToEnd());
                    if (safeXMLString != null)
                    {
                        // Well-formed XML whose shape does not match T makes Deserialize throw
                        // InvalidOperationException, which is not caught here and reaches the
                        // caller.
                        retObject = (T)serializer.Deserialize(safeXMLString);
                    }
                }
                return retObject;
            }
        }

        /// <summary>
        /// Follows the same steps as createObjectFromBytes, with the same results on empty,
        /// malformed and mismatched input.
        /// </summary>
        public static T DeserializeXmlToObject<T>(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                ms.Position = 0;
                T retObject = default(T);
                if (ms.Length > 0)
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    StreamReader read = new StreamReader(ms);
                    StringReader safeXMLString = GetSafeXMLString(read.ReadToEnd());
                    if (safeXMLString != null)
                    {
                        retObject = (T)serializer.Deserialize(safeXMLString);
                    }
                }
                return retObject;
            }
        }


        /**
        * Creates bytes array from an provided object. This is being used
        * by nasservices.
        *
        * @param obj (IN) Object which needs to be serialized.
        * @param T (IN) Type of the object.
        * @return Processed object array.
        */
        public static byte[] serializeObjectToBytes<T>(T obj)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            MemoryStream ms = new MemoryStream();
            serializer.Serialize(ms, obj);
            // ToArray copies the whole buffer regardless of the stream position, so the result can
            // go straight to createObjectFromBytes or DeserializeXmlToObject with the same T.
            return ms.ToArray();
        }
        /**
   * This method will copy the settings from DragonAllSettings to DragonUserSettings
   * for the given path
   *
   * @param allSettings (IN) The All Settings that needs to be copied.
   * @param userSettings (IN\OUT) Destination. The user settings.
   */
        public static void CopyFormattingSettings(DragonAllSettingsFormatingGeneralRules allSettings, DragonUserSettingsFormatingGeneralRules userSettings)
        {
            //Do a reflection copy for all the properties. this will remove the huge
            //if else list to copy the value.
            System.Reflection.PropertyInfo[] properties = allSettings.GetType().GetProperties();


            // Rules is handled apart from the other properties because its element type differs by
            // name on each side, so the array is rebuilt element by element instead of being
            // assigned.
            foreach (System.Reflection.PropertyInfo p in properties)
            {
                if (p.Name == "Rules")
                {
                    int totalRules = allSettings.Rules.Length;
                    // A missing destination array is allocated at the source length, and an
                    // existing one shorter than the source is extended, keeping its rules.
                    // Example: three source rules and a null
                    // destination give a new array of three, three new rules and three CopyObject
                    // calls.
                    if (userSettings.Rules == null || userSettings.Rules.Length < totalRules)
                    {
                        DragonUserSettingsFormatingGeneralRulesFormatRule[] rules = userSettings.Rules;
                        Array.Resize(ref rules, totalRules);
                        userSettings.Rules = rules;
                    }

                    for (int n = 0; n < totalRules; n++)
                    {
                        // A null slot gets a fresh rule so that CopyObject has a target to write
                        // into.
                        if (userSettings.Rules[n] == null)
                        {
                            userSettings.Rules[n] = new DragonUserSettingsFormatingGeneralRulesFormatRule();
                        }

                        CopyObject(allSettings.Rules[n], userSettings.Rules[n]);
                    }
                }
                else
                {
                    // Properties with no same-named destination property are skipped. Matched
                    // values are assigned as they are, so a reference-typed value ends up shared
                    // by both objects.
                    System.Reflection.PropertyInfo dest = userSettings.GetType().GetProperty(p.Name);
                    if (dest != null)
                    {
                        dest.SetValue(userSettings, p.GetValue(allSettings, null), null);
                    }
                }
            }
        }

        /**
* This method will copy the settings from DragonAllSettings to DragonUserSettings
* for the given path
*
* @param allSettings (IN) The All Settings that needs to be copied.
* @param userSettings (IN\OUT) Destination. The user settings.
*/
        public static void CopyFormattingSettings(DragonEngAllSettingsFormatingGeneralRules allSettings, DragonEngUserSettingsFormatingGeneralRules userSettings)
        {
            //Do a reflection copy for all the properties. this will remove the huge
            //if else list to copy the value.
            System.Reflection.PropertyInfo[] properties = allSettings.GetType().GetProperties();


            // Runs the same algorithm as the overload above, for the DragonEng settings types.
            foreach (System.Reflection.PropertyInfo p in properties)
            {
                if (p.Name == "Rules")
                {
                    int totalRules = allSettings.Rules.Length;
                    if (userSettings.Rules == null || userSettings.Rules.Length < totalRules)
                    {
                        DragonEngUserSettingsFormatingGeneralRulesFormatRule[] rules = userSettings.Rules;
                        Array.Resize(ref rules, totalRules);
                        userSettings.Rules = rules;
                    }

                    for (int n = 0; n < totalRules; n++)
                    {
                        if (userSettings.Rules[n] == null)
                        {
                            userSettings.Rules[n] = new DragonEngUserSettingsFormatingGeneralRulesFormatRule();
                        }

                        CopyObject(allSettings.Rules[n], userSettings.Rules[n]);
                    }
                }
                else
                {
                    System.Reflection.PropertyInfo dest = userSettings.GetType().GetProperty(p.Name);
                    if (dest != null)
                    {
                        dest.SetValue(userSettings, p.GetValue(allSettings, null), null);
                    }
                }
            }
        }

        /**
          * Generic object copy using Reflection. (Note that it will only copy the
          * defined properties.
          *
          * @param source (IN): Source object to be copied from.
          * @param destination (OUT): Destination object to be copied to.
          */
        public static void CopyObject(Object source, Object destination)
        {
            // Reads only the public instance properties of the runtime type and matches them by
            // case-sensitive name on the destination. A matched property must accept the source
            // value's type, or SetValue throws.
            System.Reflection.PropertyInfo[] properties = source.GetType().GetProperties();
            foreach (System.Reflection.PropertyInfo p in properties)
            {
                System.Reflection.PropertyInfo dest = destination.GetType().GetProperty(p.Name);
                if (dest != null)
                {
                    dest.SetValue(destination, p.GetValue(source, null), null);
                }
            }
        }

        //GetPropertyValue, SetPropereyValue can be used to get or set value of object properties dynamically
        //GetPropertyValue returns the property value of specified object
        public static Object GetPropertyValue(Object src, string propName)
        {
            // A null object or name returns null, which callers cannot tell apart from a property
            // whose value is null.
            if ((src == null) || (propName == null)) return null;

            // The null index argument reads a plain, non-indexed property.
            return src.GetType().GetProperty(propName).GetValue(src, null);
        }

        //SetPropertyValue sets the property value of specified object
        public static void SetPropertyValue(Object src, string propName, Object newValue)
        {
            if ((src == null) || (propName == null)) return;

            // Uses the same lookup as GetPropertyValue and assigns the new value without
            // conversion.
            src.GetType().GetProperty(propName).SetValue(src, newValue, null);
        }
        /*
        * Configures proxy server and proxy credentials on a web request
        */
        public static void ConfigureProxySettings(System.Net.HttpWebRequest webRequest, string sProxyServer, string sProxyUserName,
     string sProxyUserPassword)
        {
            //Check if proxy server is configured, build proxy server WebProxy object and configure proxy server
            if (!string.IsNullOrEmpty(sProxyServer))
            {
                // A new proxy replaces whatever proxy the request already had, so these
                // credentials apply only to this request.
                System.Net.WebProxy wp = new System.Net.WebProxy();

                // The Uri object constructor requires an "http://" prefix, e.g. "http://myproxyserver.com:8080".
                wp.Address = new Uri(sProxyServer);

                // The user name and password are passed on as given, even when either is null or
                // empty.
                wp.Credentials = new System.Net.NetworkCredential(sProxyUserName, sProxyUserPassword);

                // assign the newly created proxy to this web request
                webRequest.Proxy = wp;

            }
            else if (!string.IsNullOrEmpty(sProxyUserName))
            {
                // Configure default proxy credentials if proxy server name is not set, but proxy username and password are set
                webRequest.Proxy.Credentials = new System.Net.NetworkCredential(sProxyUserName, sProxyUserPassword);
            }
            else
            {
                // Configure default proxy credentials if proxy server name and proxy username are not set
                webRequest.Proxy.Credentials = System.Net.CredentialCache.DefaultNetworkCredentials;

            }
        }

        /// <summary>
        /// Parses the text into a document and returns a reader over its re-emitted markup, so only
        /// input that loads as XML reaches a serializer.
        /// </summary>
        public static StringReader GetSafeXMLString(string strRawXMLString)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With a null resolver, LoadXml does not fetch external DTDs or entities.
                xmldoc.XmlResolver = null;
                xmldoc.LoadXml(strRawXMLString);
                StringReader safeXMLString = new StringReader(xmldoc.InnerXml);
                return safeXMLString;
            }
            catch (Exception objEx)
            {
                // Any load error, including null or empty text, is logged with the full exception
                // text. It is returned as null, which both deserializers treat as nothing to read.
                DragonLog.Log(String.Format("[Dgnutilities] Error: GetSafeXMLString() while preparing safe XML string. Details: {0}", objEx.ToString()));
                return null;
            }
        }
    }
}
