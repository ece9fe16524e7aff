/*
 * Dispatch-only COM sink whose DispId 1 method, OnWriteToDragonLog, receives an IDragonLogData
 * entry.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("39A3A11E-30A1-451E-BEF4-BA8EA8D4CFB7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDragonLogDispatch
    {
        [DispId(1)]
        void OnWriteToDragonLog(IDragonLogData oLogData);
    }
}
