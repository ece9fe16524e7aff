/*
 * Writable COM progress record holding a message and a CurrentIndex counted against a Total.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true), Guid("7438B241-3A8C-4A34-A365-A13CCE13875F"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoTextProgressData
    {
        string Message { get; set; }
        int CurrentIndex { get; set; }
        int Total { get; set; }
    }
}
