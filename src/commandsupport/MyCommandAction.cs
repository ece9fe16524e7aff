/*
 * Holds one action as a property bag exposed to COM under a fixed class GUID through
 * IMyCommandAction. Each property reads and writes its own private field with no checks or
 * conversion, so callers get back exactly what they stored. String fields start as null and
 * numeric fields as zero until they are set.
 */
using System;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport
{
    /// <summary>
    /// COM clients find this class by its GUID, so changing the value would stop them locating it
    /// under the old identifier.
    /// </summary>
    [ComVisible(true)]
    [Guid("6CA19A30-00A3-49D5-97B3-A642B6209685")]
    public class MyCommandAction : IMyCommandAction
    {
        /// <summary>
        /// COM needs a public parameterless constructor to create the object, and this one leaves
        /// every field at its default.
        /// </summary>
        public MyCommandAction()
        {
        }
        
        private int
             _actionType;
        public int ActionType
        {
            get { return _actionType; }
            set { _actionType = value; }
        }

        private ushort 
             _keyStroke;
        public ushort KeyStroke
        {
            get { return _keyStroke; }
            set { _keyStroke = value; }
        }


        private string
                _path;
        public string  Path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string
                _arguments;
        public string  Arguments
        {
            get { return _arguments; }
            set { _arguments = value; }
        }
        private string
                _folder;
        public string  Folder
        {
            get { return _folder; }
            set { _folder = value; }
        }
        private int
                _showCommand;
        public int ShowCommand
        {
            get { return _showCommand; }
            set { _showCommand = value; }
        }
        /// <summary>
        /// WaitTime is unsigned, so it cannot hold a negative value.
        /// </summary>
        private UInt32
            _waitTime;
        public UInt32 WaitTime {
            get { return _waitTime; }
            set { _waitTime = value; }
        }
        private string
            _text;
        public string Text {
            get { return _text; }
            set { _text = value; }
        }
    }
}
