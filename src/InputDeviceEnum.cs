/*
 * The dictation sources that the host's user dictation source option names by value; the stored
 * setting holds their names.
 */
namespace nasservices
{
    public enum InputDeviceEnum
    {
        dgndictsrcMicrophoneMicIn = 1,
    }
}
