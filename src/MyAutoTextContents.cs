/*
 * Sets up an auto-text command object. Load turns an optional type string into a command type,
 * clears the secondary type, keeps the UID in Reserved2 and adds the confidential flag when asked.
 */
using System;

namespace nasservices
{
    [System.Runtime.InteropServices.ComVisible(true),
     System.Runtime.InteropServices.Guid("22AEFF7A-F4A9-42CD-8D7B-78E745F2EA67")]
    public class MyAutoTextContents : commandsupport.MyBaseCommandContents
    {
        public MyAutoTextContents()
        {
        }

        internal void Load(int nUID, bool bProtected, string commandtype = "")
        {
            // Only a null or empty string or one of the two exact names below changes CommandType.
            // Any other string leaves CommandType as it was.
            if (commandtype == String.Empty || commandtype == null)
            {
                CommandType = (int)MyCommandType._cmd_txtbmp;
            }
            else if (commandtype == "DragonStepByStep")
            {
                CommandType = (int)MyCommandType._cmd_sbys;
            }
            else if (commandtype == "DragonAdvancedScripting")
            {
                CommandType = (int)MyCommandType._cmd_script;
            }
            CommandType2 = (int)0; // do not use MyCommandData.MyCommandData_Phrase to avoid Server side insertion of "Period" into Text
            Reserved2 = (uint)nUID;
            // The flag is only ever added here, so a later Load with bProtected false does not
            // clear it.
            if (bProtected)
                Flags |= (uint)MyCommandDataFlags.MYCOMMANDFLAGS_CONFIDENTIAL;
        }
    }
}
