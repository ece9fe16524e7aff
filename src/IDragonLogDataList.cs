/*
 * IUnknown-only COM view over IDragonLogData entries, giving unsigned 64-bit first and last log
 * numbers plus getters for a first entry and a next entry.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("18D66E1F-655D-4650-AC63-2E76F2C1C650"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDragonLogDataList
    {
        ulong FirstDragonLogNum { get; }
        ulong LastDragonLogNum { get; }
        IDragonLogData FirstDragonLogData { get; }
        IDragonLogData NextDragonLogData { get; }
    }
}
