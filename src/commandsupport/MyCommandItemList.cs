/*
 * Keeps an ordered list of command items for COM clients as IMyCommandItemList. It follows the
 * same add, count, bounds-checked get and clear pattern as MyCommandActionList.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport
{
    [ComVisible(true)]
    [Guid("F7419965-9201-4FD1-A5A6-6C81D4986331")]
    public class MyCommandItemList : IMyCommandItemList
    {
        public MyCommandItemList() {
            _commands = new List<IMyCommandItem>();
        }
        // Initially, the list will have this capacity
        public MyCommandItemList(int initialSize) {
            // This sets capacity only: with initialSize 10 the list still has Count 0, and a
            // negative size throws ArgumentOutOfRangeException.
            _commands = new List<IMyCommandItem>(initialSize);
        }


        private List<IMyCommandItem>
            _commands;
        public List<IMyCommandItem> Commands {
            get { return _commands; }
        }

        public int Count {
            get { return _commands.Count; }
        }

        public void Add(IMyCommandItem commandItem) {
            _commands.Add(commandItem);
        }

        /// <summary>
        /// Get(-1) and Get(Count) return null, and a stored null item also comes back as null, so
        /// the two cases look the same to the caller.
        /// </summary>
        public IMyCommandItem Get(int index) {
            IMyCommandItem item = null;
            if ((_commands != null) && ((index >= 0) && (index < _commands.Count))) {
                item = _commands[index];
            }
            return item;
        }

        /// <summary>
        /// TrimExcess after Clear releases the backing array's spare room, and the list stays
        /// usable.
        /// </summary>
        public void Clear() {
            if (_commands != null) {
                _commands.Clear();
                _commands.TrimExcess();
            }
        }
    }
}
