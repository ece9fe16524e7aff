/*
 * The contents types and flags of a command item as the auto-text clients compare them with
 * IMyCommandContents.CommandType and Flags: text and graphics (auto-texts), step-by-step commands
 * (ECA) and advanced scripting commands (MKTARGET_CB).
 */
namespace nasservices.nmscommon
{
    public static class MyCommandContentsType
    {
        public const int MCONTENTS_TYPE_TEXT_AND_GRAPHICS = (int)MyCommandType._cmd_txtbmp;
        public const int MCONTENTS_TYPE_MKTARGET_CB = (int)MyCommandType._cmd_script;
        public const int MCONTENTS_TYPE_ECA = (int)MyCommandType._cmd_sbys;
    }

    public static class MyCommandContentsFlags
    {
        public const uint MCONTENTS_FLAGS_PROTECTED = (uint)MyCommandDataFlags.MYCOMMANDFLAGS_CONFIDENTIAL;
    }
}
