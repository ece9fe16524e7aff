/*
 * Dispatch-only COM event interface whose single method takes an error string and must keep DispId
 * 1 for late-bound callers.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("D2F4BF9B-1C26-42E8-ACB3-6829D1E7FC62"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICAPDErrorDispatch
    {
        [DispId(1)]
        void CAPDErrorEvent(string error);
    }
}
