/*
 * Writable COM record pairing a window handle with control text and the id string; it is passed to
 * IEhriSvc's document and viewer calls.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("EC6F7B2B-89F8-498E-80AD-46849781D377"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEhriEditControlInfo
    {
        IntPtr hWnd { get; set; }
        string Text { get; set; }
        string id { get; set; }
    }
}
