/*
 * COM contract of WordItemList: a list of words filled through Add and read through Get.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true)]
    [Guid("5E1A7B93-C2D8-4F64-B0A9-7D3E8F21C6B5")]
    public interface IWordItemList
    {
        List<IWordItem> Words { get; }
        int Count { get; }
        void Add(IWordItem wordItem);
        IWordItem Get(int index);
        void Clear();
    }
}
