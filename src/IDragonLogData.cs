/*
 * Read-only IUnknown-only COM record of one log entry: an unsigned number, a UTC time held as a
 * long, a description and an integer level.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("93BA8439-1814-4119-A0D4-BF88C98DAA31"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDragonLogData
    {
        ulong DragonLogNum { get; }
        long FileTimeWhenUTC { get; }
        string Description { get; }
        int LogLevel { get; }
    }
}
