/*
 * Indexed list of command set paths, read through Count and GetCommandSetPath;
 * IDnsCommandSetMgr.UpdateCommandSets returns it.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;


    [Guid("1FFED014-2892-463B-A844-29D0AF7FF13B"), ComVisible(true)]
    public interface IDnsCommandSetList
    {
        string GetCommandSetPath(int nIndex);
        int Count { get; }
    }
}
