/*
 * The protocols enabled in the roaming user directory's SSL settings; None is the default.
 */
namespace nasservices
{
    public enum SslProtocolsEnum
    {
        None
    }
}
