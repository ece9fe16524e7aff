/*
 * Basic is 0 and so the default; Digest is 1; not exposed to COM.
 */
namespace nasservices
{
    public enum HttpAuthenticationTypeEnum
    {
        Basic,
        Digest
    }
}
