/*
 * Language codes for COM clients, numbered 0 to 8 in declaration order; NoLanguage is 0, which is
 * also the enum's default value.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("066B1BDF-A29C-4D80-9095-1B95B9DB799A")]
    public enum DgnLanguageOptions
    {
        NoLanguage,
        English,
        French,
        Italian,
        German,
        Spanish,
        Japenese,
        Dutch,
        Portuguese
    }
}
