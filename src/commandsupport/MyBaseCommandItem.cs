/*
 * Holds the state shared by command items (spoken command, variables, description, group, deletion
 * and modified flags, owner type, language and last-modified time) behind COM-visible properties,
 * and leaves contents and affinity to subclasses. The parameterised constructor sets only owner
 * type, time, modified and plain-text flags, and the rest arrive later through setters. Modified
 * and IsPlainText have no setters, so they keep whatever the constructor gave them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport
{
    [ComVisible(true)]
    [Guid("6587ACD2-4F31-475E-87E9-6F6DAA000439")]
    public abstract class MyBaseCommandItem : IMyCommandItem
    {
        private string _command;
        private string[] _variables;
        private string _description;
        private string _group;
        private bool _deleted;
        private string _owningObjectType;
        private DateTime _dtLastModifedTime;
        /// <summary>
        /// Only the constructors write this flag, since Modified is read-only.
        /// </summary>
        private bool _modified;
        private string _languageID;
        private bool _isPlainText;

        public MyBaseCommandItem()
        {
            //Set some defaults
            _deleted = false;
            // new DateTime() equals DateTime.MinValue, so an item built this way reports 0 from
            // GetLastModifiedTimeAsFileTimeUtc.
            _dtLastModifedTime = new DateTime();
            _modified = false;
            _isPlainText = false;
        }

        /// <summary>
        /// Fields not named here keep their language defaults (false or null) until a setter runs.
        /// </summary>
        public MyBaseCommandItem(string sOwningObjectType, DateTime dtLastModifiedTime, bool bModified, bool bIsPlainText)
        {
            _owningObjectType = sOwningObjectType;
            _dtLastModifedTime = dtLastModifiedTime;
            _modified = bModified;
            _isPlainText = bIsPlainText;
        }

        public bool IsPlainText
        {
            get { return _isPlainText; }
        }
        public string Command
        {
            get { return _command; }
            set { _command = value; }
        }
        public string[] Variable
        {
            get
            {
                // A null or empty array both read back as null, so callers need only a null check.
                string[] returnValue = null;

                if (_variables != null && _variables.Length > 0)
                {
                    // The getter hands out a copy, so changing the returned array leaves the
                    // stored one intact, while the setter keeps the caller's own array reference.
                    returnValue = new string[_variables.Length];
                    _variables.CopyTo(returnValue, 0);
                }

                return returnValue;
            }
            set
            {
                _variables = value;
            }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }

        public bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public string OwningObjectType
        {
            get { return _owningObjectType; }
            set { _owningObjectType = value; }
        }


        public DateTime LastModifiedTime
        {
            get { return _dtLastModifedTime; }
            set { _dtLastModifedTime = value; }
        }

        public bool Modified
        {
            get { return _modified; }
        }

        public string LanguageID
        {
            get { return _languageID; }
            set { _languageID = value; }
        }

        /// <summary>
        /// The result counts 100-nanosecond intervals in the Windows file-time format, and 0 stands
        /// for a time that was never set.
        /// </summary>
        public long GetLastModifiedTimeAsFileTimeUtc()
        {
            if (_dtLastModifedTime == DateTime.MinValue)
            {
                // DateTime.MinValue.ToFileTimeUtc() causes an exception to be thrown
                return 0;
            }
            return _dtLastModifedTime.ToFileTimeUtc();
        }

        /// <summary>
        /// Subclasses decide how contents and affinity are created and loaded.
        /// </summary>
        public abstract IMyCommandContents Contents { get; }

        public abstract IMyCommandAffinity Affinity { get; }
    }
}
