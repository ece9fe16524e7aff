/*
 * Stores one recorded input event as a COM-visible IMyCommandRecordedEvent. It holds a type code,
 * a time stamp, key and mouse values, a point and a window index, each kept without any checks.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport {
    [Guid("7DF3ABA7-82E1-4054-AD07-E5037E89E831")]
    [ComVisible(true)]
	public class MyCommandRecordedEvent : IMyCommandRecordedEvent
	{
		public MyCommandRecordedEvent()
		{
		}

		private int
			_type;
        public int Type
		{
			get{ return _type; }
			set{ _type = value; }
		}

		/// <summary>
		/// The value is stored as given, so its unit and origin are whatever the code that set it
		/// used.
		/// </summary>
		private UInt32
			_timestamp;
        public UInt32 TimeStamp
		{
			get{ return _timestamp; }
			set{ _timestamp = value; }
		}

		private UInt32
			_key;
        public UInt32 Key
		{
			get{ return _key; }
			set{ _key = value; }
		}

		private UInt32
			_wmMouse;
        public UInt32 WMMouse
		{
			get{ return _wmMouse; }
			set{ _wmMouse = value; }
		}

		/// <summary>
		/// PointX and PointY are unsigned, so they cannot hold a negative coordinate.
		/// </summary>
		private UInt32
			_pointX;
        public UInt32 PointX
		{
			get{ return _pointX; }
			set{ _pointX = value; }
		}

		private UInt32
			_pointY;
        public UInt32 PointY
		{
			get{ return _pointY; }
			set{ _pointY = value; }
		}

		private int
			_windowIndex;
        /// <summary>
        /// Nothing here checks WindowIndex against any list.
        /// </summary>
        public int WindowIndex
		{
			get{ return _windowIndex; }
			set{ _windowIndex = value; }
		}

	}
}
