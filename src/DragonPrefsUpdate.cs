/*
 * Defines WCF data contracts for settings: a general setting with hash, update time and id, a
 * name/value pair with its update time, and the advisor options with a factory for defaults.
 * DataContractSerializer sends only members marked DataMember, so a field added without the
 * attribute is not transferred.
 */
using System;
using System.ServiceModel;
 

using System.Runtime.Serialization;
using SoD.BLL;
 
 
 

namespace nasservices
{
    [DataContract]
    public class Setting
    {
        [DataMember]
        public string Hash;
        [DataMember]
        public DateTime LastUpdate;
        [DataMember]
        public string Name;
        [DataMember]
        public int UID;
        [DataMember]
        public string Value;
    }

    [DataContract]
    public class DragonSetting
    {
        [DataMember]
        public string Name;
        [DataMember]
        public string Value;
        [DataMember]
        public DateTime LastUpdated;
    }

    [DataContract]
    public class DragonMedicalAdvisorSettings
    {
        [DataMember]
        public bool AutoProcessing;
        [DataMember]
        public int AutoProcessingFrequencySecs;
        [DataMember]
        public string ServiceUrl;
        [DataMember]
        public bool SilentMode;
        /// <summary>
        /// Both dates are nullable and can carry null, which is the value CreateDefaults sets for
        /// each.
        /// </summary>
        [DataMember]
        public DateTime? StartDate;
        [DataMember]
        public DateTime? StopDate;
        [DataMember]
        public string Token;

        /// <summary>
        /// Each call returns a new instance with auto processing and silent mode off and
        /// AutoProcessingFrequencySecs set to 4. ServiceUrl and Token are empty strings, not null,
        /// and both dates are null.
        /// </summary>
        public static DragonMedicalAdvisorSettings CreateDefaults() {
            DragonMedicalAdvisorSettings settings = new DragonMedicalAdvisorSettings();
            settings.AutoProcessing = false;
            settings.AutoProcessingFrequencySecs = 4;
            settings.ServiceUrl = string.Empty;
            settings.SilentMode = false;
            settings.StartDate = null;
            settings.StopDate = null;
            settings.Token = string.Empty;

            return settings;
        }
    }
}
