/*
 * Plain .NET query result: server time, counts of auto-texts and of commands, and per-index reads
 * of name, modified time, deleted flag and plain-text flag that each pair an index with
 * isAutoText. GenerateMyAutoTextItem builds a MyAutoTextItem from one entry.
 */
using System;

namespace nasservices
{
    /// <summary>
    /// Interface for a select auto texts query result.
    /// </summary>
    public interface ISelectAutoTextsResult
    {
        DateTime ServerTime { get; }

        int NumAutoTexts { get; }

        int NumOfCommands { get; }

        string GetAutoTextName(int nIndex, bool isAutoText);

        DateTime GetAutoTextLastModifiedTime(int nIndex, bool isAutoText);

        bool GetAutoTextDeletedFlag(int nIndex, bool isAutoText);

        MyAutoTextItem GenerateMyAutoTextItem(int nIndex, bool bModified, bool bUsePlainText, string strLanguageID,bool isAutoText);

        bool GetPlainTextFlag(int nIndex, bool isAutoText);

    }
}
