/*
 * Pairs a setting name with its value as raw bytes; the parameterless constructor leaves both
 * null.
 */
using System.ServiceModel;
 
 
 
 

using System.Security.Cryptography.X509Certificates;
 

namespace nasservices
{
    public class SettingResult
    {
        public string Name;
        public byte[] Value;

        public SettingResult() { }
        public SettingResult(string name, byte[] value)
        {
            Name = name;
            Value = value;
        }
    }
}
