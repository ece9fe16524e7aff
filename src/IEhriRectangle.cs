/*
 * Writable COM rectangle given as left and top plus width and height, so the right edge is left +
 * width; for example, left 10 with width 200 ends at 210.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("5FFCA65C-1FD1-48E0-AA9E-9D488C42851D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEhriRectangle
    {
        int left { get; set;}
        int top { get; set;}
        int width { get; set;}
        int height { get; set;}        
    }
}
