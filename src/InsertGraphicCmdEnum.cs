/*
 * The ways of inserting text and graphics that the host's option names; ShiftInsert is the default.
 */
namespace nasservices
{
    public enum InsertGraphicCmdEnum
    {
        ShiftInsert,
        CtrlV,
        UseWindowsPaste,
        SimulateKeystrokes,
        HookPaste,
        CtrlVSDK
    }
}
