/*
 * Supplies default affinity for auto-text commands: Load makes the command global, enabled, and
 * marked with the supported command types.
 */
using System;

namespace nasservices
{
    [System.Runtime.InteropServices.Guid("5047557A-91EA-4337-A150-01B81351C2FE")]
    public class MyAutoTextAffinity : commandsupport.MyBaseCommandAffinity
    {
        public MyAutoTextAffinity()
            : base()
        {
        }

        internal void Load()
        {
            Affinity = (int)MyCommandAffinity.MyCommand_Global;
            Disabled = false;
            Features = (uint)MyCommandTypes.MyCommandTypes_Supported;
        }


    }
}
