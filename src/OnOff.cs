/*
 * Off is 0 and On is 1, as the formatting options take them from the host.
 */
namespace nasservices
{
    public enum OnOff
    {
        Off,
        On
    }
}
