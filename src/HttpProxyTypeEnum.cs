/*
 * Tunnel is 0 and so the default; Socks4 is 1, Socks5 2, Http 3.
 */
namespace nasservices
{
    public enum HttpProxyTypeEnum
    {
        Tunnel,
        Socks4,
        Socks5,
        Http
    }
}
