/*
 * Dialect codes shared with COM; NoDialect through CanadianEnglish are 0 to 7, and the later
 * members reuse 1 to 3, so value 1 alone can mean USEnglish or any Generic member.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("0F9EF26B-AD55-4475-9166-1179D3531CCB")]
    public enum DgnDialectOptions
    {
        NoDialect,
        USEnglish,
        BritishEnglish,
        AustralianEnglish,
        IndianEnglish,
        SingaporeanEnglish,
        USEnglishNBS,
        CanadianEnglish,
        GenericFrench = 1,
        GenericItalian = 1,
        GenericGerman = 1,
        GenericSpanish = 1,
        CastilianSpanish = 2,
        LatinAmericanSpanish = 3,
        GenericJapenese = 1,
        GenericDutch = 1,
        GenericPortuguese = 1,
    }
}
