/*
 * Plain .NET interface that returns one page of command sets for a language ID, chosen by starting
 * row and row count, and a body GUID for a UID.
 */
using System;
using System.Collections.Generic;

namespace nasservices
{
    /// <summary>
    /// Interface CommandSetClient.
    /// </summary>
    public interface ICommandSetClient
    {
        List<SpeechCommandSet> GetCommandSetListForUser(string sLanguageID, int nStartingRow, int nNumberOfRows);

        Guid GetCommandSetBodyGUID(int UID);
    
    }
}
