/*
 * Plain .NET interface, not COM-visible, for paged auto-text queries and for fetching, saving and
 * removing items by integer UID; an isAutoText flag travels with the text lookups, and
 * SearchBlockPageSize and MinTouchedSince come back as read-only values.
 */
using System;

namespace nasservices
{
    /// <summary>
    /// Interface for AutoTextClient.
    /// </summary>
    public interface IAutoTextClient
    {
        ISelectAutoTextsResult SelectAutoTexts(GenericAutoTextSearchBlock gsb, GenericPagingData gpd);

        string GetAutoTextTxtContents(int nUID,bool isAutoText);
        
        string GetAutoTextRtfContents(int nUID, bool isAutoText);

        void SaveAutoText(nasservices.commandsupport.IMyCommandItem item);

        void RemoveAutoText(int nUID);

        void RemoveKnownCommand(int ID);

        string LastError { get; }

        DateTime MinTouchedSince { get; }

        int SearchBlockPageSize { get; }

    }
}
