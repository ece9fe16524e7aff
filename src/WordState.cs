/*
 * State of a custom word: in use, hidden from recognition, or removed. Its number is what the
 * SOAP word set carries.
 */
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("3B8E4C21-7A5D-4F0B-9E62-D14A8C73B5E1")]
    public enum WordState
    {
        eWS_Normal = 0,
        eWS_Disabled = 1,
        eWS_Deleted = 2
    }
}
