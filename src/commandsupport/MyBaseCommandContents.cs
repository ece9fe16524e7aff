/*
 * Holds the data of one command for COM clients: type, flag and text properties, plus lists of
 * actions and recorded events that are created when first needed. Two methods map the command type
 * to and from display names. Both use the same strings, so a name produced by one is read back by
 * the other. The Add methods build one action, event or window description from their arguments
 * and append it, creating the target list on first use. Events and window descriptions go into the
 * same Events list.
 */
using System;

namespace nasservices.commandsupport
{
    [System.Runtime.InteropServices.ComVisible(true),
     System.Runtime.InteropServices.Guid("78974B12-E22B-48D1-82DF-D320561CD6D8")]
    public abstract class MyBaseCommandContents : IMyCommandContents
    {
        #region Properties

        /// <summary>
        /// "command" property.
        /// </summary>
        private int _commandType;
        public int CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }


        /// <summary>
        /// "command2" property.
        /// </summary>
        private int _commandType2;
        public int CommandType2
        {
            get { return _commandType2; }
            set { _commandType2 = value; }
        }


        /// <summary>
        /// "flags" property.
        /// </summary>
        private uint _flags;
        public uint Flags
        {
            get { return _flags; }
            set { _flags = value; }
        }


        /// <summary>
        /// "structId" property.
        /// </summary>
        private uint _reserved2;
        public uint Reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }


        /// <summary>
        /// "pszText" property.
        /// </summary>
        private string _miscellaneous;
        public string Miscellaneous
        {
            get { return _miscellaneous; }
            set { _miscellaneous = value; }
        }


        /// <summary>
        /// "rtfText" property.
        /// </summary>
        private string _richText;
        public string RichText
        {
            get { return _richText; }
            set { _richText = value; }
        }


        /// <summary>
        /// "richText" property.
        /// </summary>
        private string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }


        /// <summary>
        /// Field containing list of MyCommandRecordedEvents to playback as the command.
        /// </summary>
        private IMyCommandRecordedEvents _events;
        /// <summary>
        /// Stays null until AddEventAction or AddWindow runs or a caller assigns a list.
        /// </summary>
        public IMyCommandRecordedEvents Events
        {
            get { return _events; }
            set { _events = value; }
        }


        /// <summary>
        /// Field containing list of MyCommandActions to execute as the command.
        /// </summary>
        private IMyCommandActionList _actions;
        /// <summary>
        /// Stays null until AddAction runs or a caller assigns a list. A list assigned here is the
        /// one later AddAction calls add to.
        /// </summary>
        public IMyCommandActionList Actions
        {
            get { return _actions; }
            set { _actions = value; }
        }
        #endregion Properties


        /// <summary>
        /// Maps the stored integer to its display name. _cmd_undef, or any value that is not one of
        /// the named members, gives "Undefined". For example, after Load with "DragonStepByStep"
        /// the type is _cmd_sbys, which gives back "DragonStepByStep".
        /// </summary>
        public string CommandTypeAsString()
        {
            string strCommandType;

            // The cast does not check the value, so any integer stored through the CommandType
            // setter reaches the switch and falls to the default if unnamed.
            MyCommandType mycommandType = (MyCommandType)_commandType;
            switch (mycommandType)
            {
                case MyCommandType._cmd_txtbmp:
                    strCommandType = "Text and Graphics";
                    break;
                case MyCommandType._cmd_recorded:
                    strCommandType = "RecordedMacro";
                    break;
                case MyCommandType._cmd_sbys:
                    strCommandType = "DragonStepByStep";
                    break;
                case MyCommandType._cmd_script:
                    strCommandType = "DragonAdvancedScripting";
                    break;
                case MyCommandType._cmd_dvc_script:
                    strCommandType = "DVC Script";
                    break;
                case MyCommandType._cmd_dvc_keys:
                    strCommandType = "DVC Keys";
                    break;
                case MyCommandType._cmd_undef:
                default:
                    strCommandType = "Undefined";
                    break;
            }

            return strCommandType;
        }


        /// <summary>
        /// Reverse of CommandTypeAsString. It only returns the type; callers must store it in
        /// CommandType themselves. Matching is exact and case-sensitive, so "text and graphics" or
        /// a null string falls to the default and gives _cmd_undef, the same as "Undefined".
        /// </summary>
        public MyCommandType CommandTypeFromString(string sCommandType)
        {
            switch (sCommandType)
            {    
                case "Text and Graphics": 
                    return MyCommandType._cmd_txtbmp;
                case "RecordedMacro": 
                    return MyCommandType._cmd_recorded;
                case "DragonStepByStep": 
                    return MyCommandType._cmd_sbys;
		        case "DragonAdvancedScripting":
                    return MyCommandType._cmd_script;
                case "DVC Script":
                    return MyCommandType._cmd_dvc_script;
                case "DVC Keys":
                    return MyCommandType._cmd_dvc_keys;			
                case "Undefined":
                    return MyCommandType._cmd_undef;
                default :
                    return MyCommandType._cmd_undef;
            }            
        }

        /// <summary>
        /// Builds one action from the arguments and adds it to Actions, creating the list on the
        /// first call. Every field is copied as given, with no checks on the values.
        /// </summary>
        public void AddAction(int nActionType, 
                              ushort nKeyStroke, 
                              string strPath, 
                              string strArguments,
                              string strFolder, 
                              int nShowCommand, 
                              uint nWaitTime,
                              string strText)
        {
            if (_actions == null)
                _actions = new MyCommandActionList();

            IMyCommandAction action = new MyCommandAction();
            action.ActionType = nActionType;
            action.KeyStroke = nKeyStroke;
            action.Path = strPath;
            action.Arguments = strArguments;
            action.Folder = strFolder;
            action.ShowCommand = nShowCommand;
            action.WaitTime = nWaitTime;
            action.Text = strText;


            _actions.Add(action);
        }


        /// <summary>
        /// Adds one recorded input event to Events, creating the list while it is still null. The
        /// event goes into the same list that AddWindow uses for window descriptions.
        /// </summary>
        public void AddEventAction(int nType,
                                   uint nTimeStamp, 
                                   uint nKey, 
                                   uint nWMMouse, 
                                   uint nPointX,
                                   uint nPointY, 
                                   int nWindowIndex)
        {
            if (_events == null)
                _events = new MyCommandRecordedEvents();

            IMyCommandRecordedEvent myEvent = new MyCommandRecordedEvent();
            myEvent.Type = nType;
            myEvent.TimeStamp = nTimeStamp;
            myEvent.Key = nKey;
            myEvent.WMMouse = nWMMouse;
            myEvent.PointX = nPointX;
            myEvent.PointY = nPointY;
            myEvent.WindowIndex = nWindowIndex;

            _events.Add(myEvent);
        }


        /// <summary>
        /// Adds a window description to the Events list shared with AddEventAction, creating the
        /// list if needed.
        /// </summary>
        public void AddWindow(string strModule, 
                              string strCompany, 
                              string strDescription,
                              string strCaption,
                              string strTemplate, 
                              string strClass)
        {
            if (_events == null)
                _events = new MyCommandRecordedEvents();

            IMyCommandWindowDescription windowDesc = new MyCommandWindowDescription();
            windowDesc.Module = strModule;
            windowDesc.Company = strCompany;
            windowDesc.Description = strDescription;
            windowDesc.Caption = strCaption;
            // The template argument is stored as the partial captions of the window.
            windowDesc.PartialCaptions = strTemplate;
            windowDesc.Class = strClass;

            _events.Add(windowDesc);
        }
    }
}
