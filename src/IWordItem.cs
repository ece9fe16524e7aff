/*
 * COM contract of WordItem: one custom word with its written and spoken forms, locale and state.
 */
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("9C4D2E6A-1B7F-4A83-8D05-E3F6B2A19C47")]
    public interface IWordItem
    {
        string WrittenForm { get; set; }
        string SpokenForm { get; set; }
        string Locale { get; set; }
        string FullForm { get; set; }
        WordState State { get; set; }
    }
}
