/*
 * Numbers that command items carry: the kind of contents (MyCommandType), where a command applies,
 * the command kinds a client supports, the contents flags, and the action types of step-by-step
 * commands. Constants.ActionType names the same action numbers as MyCommandActionType, so that an
 * action read from a command's XML is written back as the same step.
 */
using System.Runtime.InteropServices;

namespace nasservices
{
    [ComVisible(true)]
    public enum MyCommandType
    {
        _cmd_undef = 0,
        _cmd_txtbmp = 1,
        _cmd_recorded = 2,
        _cmd_sbys = 3,
        _cmd_script = 4,
        _cmd_dvc_script = 5,
        _cmd_dvc_keys = 6
    }

    public enum MyCommandAffinity
    {
        MyCommand_Global = 0
    }

    public enum MyCommandTypes
    {
        // One bit for each MyCommandType from _cmd_txtbmp to _cmd_dvc_keys.
        MyCommandTypes_Supported = 0x7E
    }

    public enum MyCommandDataFlags : uint
    {
        MYCOMMANDFLAGS_CONFIDENTIAL = 0x1
    }

    public enum MyCommandActionType
    {
        dmact_ActionType_None = 0,
        dmact_ActionType_Keystroke = 1,
        dmact_ActionType_Execute = 2,
        dmact_ActionType_Wait = 3,
        dmact_ActionType_MicStop = 4,
        dmact_ActionType_MicOn = 5,
        dmact_ActionType_MicOff = 6,
        dmact_ActionType_PuralText = 7,
        dmact_ActionType_SendKeys = 8,
        dmact_ActionType_PlateModeOn = 9
    }

    public static class Constants
    {
        public enum ActionType
        {
            ACTION_TYPE_KEYSTROKE = MyCommandActionType.dmact_ActionType_Keystroke,
            ACTION_TYPE_OPEN = MyCommandActionType.dmact_ActionType_Execute,
            ACTION_TYPE_WAIT = MyCommandActionType.dmact_ActionType_Wait,
            ACTION_TYPE_SLEEP = MyCommandActionType.dmact_ActionType_MicStop,
            ACTION_TYPE_TURN_MIC_ON = MyCommandActionType.dmact_ActionType_MicOn,
            ACTION_TYPE_TURN_MIC_OFF = MyCommandActionType.dmact_ActionType_MicOff,
            ACTION_TYPE_SEND_TEXT = MyCommandActionType.dmact_ActionType_PuralText,
            ACTION_TYPE_PLATE_MODE = MyCommandActionType.dmact_ActionType_PlateModeOn
        }
    }
}
