/*
 * Collects recorded events and window descriptions in two separate lists, exposed to COM as
 * IMyCommandRecordedEvents. The constructor creates both lists, and the Add overloads grow them.
 * Callers read them through the live List properties or through the index-checked Get methods,
 * which return null instead of throwing. Clear empties both lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport
{
    [Guid("65B7F597-4D22-4B3D-A852-EE4C97F873A6")]
    [ComVisible(true)]
	public class MyCommandRecordedEvents : IMyCommandRecordedEvents
	{
        public MyCommandRecordedEvents()
        {
            _events = new List<IMyCommandRecordedEvent>();
            _windows = new List<IMyCommandWindowDescription>();
        }


        private List<IMyCommandRecordedEvent>
            _events;
        /// <summary>
        /// Returns the live list, not a copy, so changes made through it show up in the counts and
        /// in GetRecordedEvent.
        /// </summary>
        public List<IMyCommandRecordedEvent> Events
        {
            get { return _events; }
        }

        private List<IMyCommandWindowDescription>
            _windows;
        public List<IMyCommandWindowDescription> Windows
        {
            get { return _windows; }
        }

        public int RecordedEventCount {
            get { return _events.Count; }
        }
        public int CommandWindowCount {
            get { return _windows.Count; }
        }

        /// <summary>
        /// An index that is negative or at or above the count returns null. With 3 events, index 2
        /// gives the last event, while index 3 or -1 gives null.
        /// </summary>
        public IMyCommandRecordedEvent GetRecordedEvent(int index) {
            IMyCommandRecordedEvent action = null;
            if ((_events != null) && ((index >= 0) && (index < _events.Count))) {
                action = _events[index];
            }
            return action;
        }
        public IMyCommandWindowDescription GetCommandWindow(int index) {
            IMyCommandWindowDescription action = null;
            if ((_windows != null) && ((index >= 0) && (index < _windows.Count))) {
                action = _windows[index];
            }
            return action;
        }

        /// <summary>
        /// TrimExcess after Clear shrinks the backing arrays, so a large recording does not keep
        /// its memory once cleared.
        /// </summary>
        public void Clear() {
            if (_events != null) {
                _events.Clear();
                _events.TrimExcess();
            }
            if (_windows != null) {
                _windows.Clear();
                _windows.TrimExcess();
            }
        }

        /// <summary>
        /// A null event is stored as is, and GetRecordedEvent later returns null for its index,
        /// just as it does for an out-of-range index.
        /// </summary>
        public void Add(IMyCommandRecordedEvent cmdEvent) {
            _events.Add(cmdEvent);
        }
        public void Add(IMyCommandWindowDescription cmdWindow) {
            _windows.Add(cmdWindow);
        }

	}
}
