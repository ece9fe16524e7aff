/*
 * Dispatch-only COM event at DispId 1 that passes the new advice count as an int.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("24CBE09E-E21B-469E-A9D8-13B4E41E1326"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INumberOfAdviceChangedDispatch
    {

        [DispId(1)]
        void NumberOfAdviceChangedEvent(int numOfAdvice);
    }
}
