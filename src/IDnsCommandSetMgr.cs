/*
 * COM-visible manager that hands out an ICommandSetClient and updates command sets for a language
 * ID. The update returns their local paths as an IDnsCommandSetList and reports through an out
 * flag whether new sets were found. LocalCommandSetFolderPath is settable, so the folder can be
 * fixed before an update runs.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("4C74AE77-7BFC-4761-A14E-5023FCF2DEAA"), ComVisible(true)]
    public interface IDnsCommandSetMgr
    {
        /// <summary>
        /// Returns the command set client
        /// </summary>
        ICommandSetClient GetCmdSetClient();

        /// <summary>
        /// Upon a successful call to this function, 'bNewCommandSetsFound' is used to
        /// distinguish that fact that the newly downloaded command sets, stored at 
        /// 'mstrLocalCmdSetPath' and indexed by 'sLanguageID', are either a new subset
        /// of the previously downloaded command sets or if no previous versions of
        /// the command sets have been downloaded.  Changes performed on the command sets
        /// before last calling this function are a factor.
        /// </summary>
        IDnsCommandSetList UpdateCommandSets(string sLanguageID,
            out bool bNewCommandSetsFound);

        /// <summary>
        /// Clears timestamps from the registry and forces us to redownload all
        /// command sets from NMS.
        /// </summary>
        void ClearTimestamps();
        /// <summary>
        /// SendTimestampsToNMS takes no arguments and returns nothing, so whatever it sends must
        /// come from the manager's own state.
        /// </summary>
        void SendTimestampsToNMS();

        /// <summary>
        /// Indicates the path where the command sets are downloaded to
        /// </summary>
        string LocalCommandSetFolderPath { set;get;}
    }
}
