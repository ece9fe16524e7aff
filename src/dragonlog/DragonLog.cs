/*
 * Writes log messages through two functions of a native library and initializes that library on
 * the first call. A static status field records whether initialization was attempted and whether
 * it succeeded. Only a successful start lets messages through, and a failed start is never
 * retried.
 */
using System;
using System.Runtime.InteropServices;

/**
The dd10hook.dll has 2 functions in it. One function does the initialization of the logging (EntryPoint:
HookInitializeLog). The actual logging is done from a separate function called HookLogError (EntryPoint: HookLogError).
*/
namespace nasservices.dragonlog
{
    public class DragonLog
    {
        private static string _strLogPrefix = "[ns] ";
        /// <summary>
        /// Shared by every caller; any value other than 0 stops further initialization attempts.
        /// </summary>
        private static int _hookInitializeLogStatus = 0;
        private static readonly object _initLock = new object();

        /// <summary>
        /// Strings are marshalled as UTF-16 and the caller cleans the stack, as the Cdecl
        /// convention requires.
        /// </summary>
        [DllImport("dd10hook.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        // Initialize the log infrastructure.
        private static extern int HookInitializeLog(string pchLogFilePath, string pchLogModeDelim, string pchLogPrefix);

        [DllImport("dd10hook.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        // Write information into the log.
        private static extern void HookLogError(string pchFormat, string pchArg1);

        /// <summary>
        /// Method used by NAS service components to log messages
        /// </summary>
        /// <param name="strLogThis">Message to be logged</param>
        public static void Log(String strLogThis)
        {
            // Exceptions such as a missing native library are swallowed, so a logging failure
            // never reaches the code being logged.
            try
            {
                lock (_initLock)
                if (_hookInitializeLogStatus == 0)                  // Initialize if not already initialized / attempted.
                {
                    _hookInitializeLogStatus = 2;                   // 2 is to indicate that initialize has been attempted. Set the log status to something other than 0 to avoid multi threads.

                    // Pathname is null and mode delim is null: default paths are used.
                    if (HookInitializeLog(null, null, _strLogPrefix) == 0)
                    {
                        // The message goes in as the argument of a fixed "%s" format rather than
                        // as the format itself.
                        HookLogError("%s", "Logging initialized.");
                        _hookInitializeLogStatus = 1;               // 1 indicates that initialization worked.
                    }
                    else
                        _hookInitializeLogStatus = -1;              // -1 means that logging could not be initialized.
                }
                // After a failed initialization the status stays -1, and messages are silently
                // dropped.
                if (_hookInitializeLogStatus == 1)
                    HookLogError("%s", strLogThis);
            }
            catch (Exception )
            {
                //  <do nothing>
            }
        }
    }  // end class
}  // end namespace
