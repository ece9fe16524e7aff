/*
 * COM-visible list of ICounterItem with Add, indexed Get, Clear and Count; Counters also hands out
 * the items as a List<ICounterItem>.
 */
namespace nasservices
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("4E31A724-6150-472D-B26A-B6BBE770EEE2")]
    public interface ICounterItemList
    {
        List<ICounterItem> Counters { get; }
        int Count { get; }
        void Add(ICounterItem counterItem);
        ICounterItem Get(int index);
        void Clear();
    }
}
