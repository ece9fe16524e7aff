/*
 * The user's language as the host's option gives it back; UsEnglish is the default.
 */
namespace nasservices
{
    public enum LanguageEnum
    {
        UsEnglish
    }
}
