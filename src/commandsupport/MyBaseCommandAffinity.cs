/*
 * Base data for where and how a command applies: affinity, enabled state, feature bits,
 * window-matching fields, name and description, plus a list of states. Only States does extra
 * work, copying arrays on the way in and out so callers never share the stored array.
 */
using System;
using System.Collections.Generic;

namespace nasservices.commandsupport
{
    [System.Runtime.InteropServices.Guid("5B0CA6EE-91D8-4AC7-B60D-9695F42E41BF")]
    public abstract class MyBaseCommandAffinity : IMyCommandAffinity
    {
        #region Properties
        /// <summary>
        /// "affinity" property.
        /// </summary>
        private int _affinity;
        /// <summary>
        /// MyAutoTextAffinity.Load sets this to the global affinity.
        /// </summary>
        public int Affinity
        {
            get { return _affinity; }
            set { _affinity = value; }
        }

        /// <summary>
        /// "disabled" property.
        /// </summary>
        private bool _disabled;
        public bool Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }

        /// <summary>
        /// "features" property.
        /// </summary>
        private uint _features;
        /// <summary>
        /// Bit flags. MyAutoTextAffinity.Load fills this with the supported command types.
        /// </summary>
        public uint Features
        {
            get { return _features; }
            set { _features = value; }
        }

        /// <summary>
        /// "reserved1" property.
        /// </summary>
        private uint _reserved1;
        public uint Reserved1
        {
            get { return _reserved1; }
            set { _reserved1 = value; }
        }

        /// <summary>
        /// "reserved2" property.
        /// </summary>
        private uint _reserved2;
        public uint Reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }

        /// <summary>
        /// "cmdName" property.
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// "cmdDescription" property.
        /// </summary>
        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// "cmdCompany" property.
        /// </summary>
        private string _company;
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// "cmdCaption" property.
        /// </summary>
        private string _caption;
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// "cmdClass" property.
        /// </summary>
        private string _class;
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        /// <summary>
        /// "cmdStates" property.
        /// </summary>
        private string[] _states;
        public string[] States
        {
            get
            {
                string[] states = null;
                // Returns a new copy on each read, so changing the returned array leaves the
                // stored states untouched. Null is returned when nothing is stored.
                if (_states != null && _states.Length > 0)
                {
                    states = new string[_states.Length];
                    _states.CopyTo(states, 0);
                }
                return states;
            }
            set
            {
                // The incoming array is copied, so later changes made by the caller are not seen.
                // Null and empty arrays both store null, so an empty array set here reads back as
                // null rather than empty.
                if (value != null && value.Length > 0)
                {
                    _states = new string[value.Length];
                    value.CopyTo(_states, 0);
                }
                else
                    _states = null;
            }
        }
        #endregion Properties
    }
}
