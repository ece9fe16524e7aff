/*
 * Never is 0 and so the default; Always is 1, SameSchemeOnly 2.
 */
namespace nasservices
{
    public enum HttpFollowRedirectsTypeEnum
    {
        Never,
        Always,
        SameSchemeOnly
    }
}
