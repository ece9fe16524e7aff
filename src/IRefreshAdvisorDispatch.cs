/*
 * Dispatch-only COM event at DispId 1 that takes no arguments, so it carries no data to the
 * handler.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true), Guid("A3279F86-584D-4C9E-99CB-C5882E06502F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRefreshAdvisorDispatch
    {
        [DispId(1)]
        void RefreshAdvisorEvent();
    }
}
