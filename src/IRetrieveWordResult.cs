/*
 * Read-only COM result carrying only a word count, NumWords.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("A65895BC-42F1-48BC-985C-2ACBB9405DC2")]
    public interface IRetrieveWordResult
    {
        int NumWords { get; }
    }
}
