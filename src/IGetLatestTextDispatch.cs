/*
 * Dispatch-only COM callback at DispId 1 whose handler fills two out strings, a control id and its
 * text.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true), Guid("35F8A06F-98E2-41F5-8E7D-7FDE38F77AC0"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGetLatestTextDispatch
    {
        [DispId(1)]
        void GetLatestTextEvent(out string controlId, out string text);
    }
}
