/*
 * Returned by IEhriSvc.AcceptableEditControlList as an IUnknown-only COM interface with two
 * read-only string properties, FirstEditControl and NextEditControl.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("7420E7B0-B6DF-41ec-99D6-0116EE16D9C0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAcceptableEditControlList
    {
        string FirstEditControl { get; }
        string NextEditControl { get; }
    }
}
