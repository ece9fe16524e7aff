/*
 * Keeps an ordered list of actions for COM clients as IMyCommandActionList. Actions are added at
 * the end and read back by position.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport
{
    [ComVisible(true)]
    [Guid("0C270467-048C-4397-A355-2C7E67D8617D")]
    public class MyCommandActionList : IMyCommandActionList
    {
        public MyCommandActionList()
        {
            _actions = new List<IMyCommandAction>();
        }
        // Initially, the list will have this capacity
        public MyCommandActionList(int initialSize)
        {
            // This sets capacity only, and Count starts at 0; a negative initialSize makes the
            // List constructor throw ArgumentOutOfRangeException.
            _actions = new List<IMyCommandAction>(initialSize);
        }


        private List<IMyCommandAction>
            _actions;
        /// <summary>
        /// Returns the live list, so anything added through it is counted by Count and can be read
        /// by Get.
        /// </summary>
        public List<IMyCommandAction> Actions
        {
            get { return _actions; }
        }

        public int Count
        {
            get { return _actions.Count; }
        }

        public void Add(IMyCommandAction action)
        {
            _actions.Add(action);
        }

        /// <summary>
        /// Returns null instead of throwing when the index is negative or not below Count. With two
        /// actions, Get(1) returns the second and Get(2) returns null.
        /// </summary>
        public IMyCommandAction Get(int index)
        {
            IMyCommandAction action = null;
            if ((_actions != null) && ((index >= 0) && (index < _actions.Count)))
            {
                action = _actions[index];
            }
            return action;
        }

        /// <summary>
        /// The list object survives Clear and TrimExcess, so Add still works afterwards.
        /// </summary>
        public void Clear()
        {
            if (_actions != null)
            {
                _actions.Clear();
                _actions.TrimExcess();
            }
        }
    }
}
