/*
 * Holds a set of identifying strings for one window as a COM-visible IMyCommandWindowDescription.
 * Each property stores its value and returns it unchanged, and every one starts as null.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport {
    [ComVisible(true)]
    [Guid("21FB001B-2FB6-481E-BE00-0CB1A6BA6D20")]
    public class MyCommandWindowDescription : IMyCommandWindowDescription
    {
        /// <summary>
        /// COM needs a public parameterless constructor to create the object; this one initializes
        /// nothing, so all six strings stay null until they are assigned.
        /// </summary>
        public MyCommandWindowDescription()
        {
        }

        private string
                _caption;
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        /// <summary>
        /// PartialCaptions is held as a single string and is stored exactly as given, with no
        /// parsing in this class.
        /// </summary>
        private string
            _partialCaptions;
        public string PartialCaptions {
            get { return _partialCaptions; }
            set { _partialCaptions = value; }
        }

        private string
                _class;
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }

        private string
                _module;
        public string Module
        {
            get { return _module; }
            set { _module = value; }
        }

        private string
                _company;
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }
        private string
                _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
    }
}
