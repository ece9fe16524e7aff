using System.Runtime.InteropServices;
using System;

namespace nasservices
{
    /// <summary>
    /// Contains data about one counted item.
    /// </summary> 
    [Guid("5CAF9E1C-D932-461B-8023-432F4F5A58DE"), ComVisible(true)]
    public interface ICounterItem
    {
        /// <summary>
        /// The name of the counter item.
        /// </summary>
        string Name { set;get;}

        /// <summary>
        /// Indicates the number of occurrences found.
        /// </summary>
        uint Count { set;get;}        
		
	/// <summary>
        /// Initializes the counter item.
        /// </summary>
        void Initialize(string sName, uint nCount);
    }
}
