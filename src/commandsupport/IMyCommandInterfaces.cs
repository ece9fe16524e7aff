/*
 * COM contracts of the command and auto-text items that the host reads and fills: an item with its
 * contents and affinity, the contents' actions and recorded events with their windows, and the
 * lists that carry them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace nasservices.commandsupport
{
    /// <summary>
    /// This is the COM identity, and here too the member order is part of what hosts bind to.
    /// </summary>
    [ComVisible(true), Guid("2A6D9E41-5C3B-4F87-9A12-6E0B4D7C8F31")]
    public interface IMyCommandItem
    {
        /// <summary>
        /// IsPlainText and Modified have only getters, so hosts read them and cannot set them.
        /// </summary>
        bool IsPlainText { get; }
        string Command { get; set; }
        /// <summary>
        /// Over COM a string[] is marshalled by default as a SAFEARRAY of BSTR.
        /// </summary>
        string[] Variable { get; set; }
        string Description { get; set; }
        string Group { get; set; }
        bool Deleted { get; set; }
        string OwningObjectType { get; set; }
        DateTime LastModifiedTime { get; set; }
        bool Modified { get; }
        string LanguageID { get; set; }
        /// <summary>
        /// Gives the modification time as a 64-bit number beside the DateTime property.
        /// </summary>
        long GetLastModifiedTimeAsFileTimeUtc();
        /// <summary>
        /// Contents and Affinity cannot be replaced, so a host fills the objects these return.
        /// </summary>
        IMyCommandContents Contents { get; }
        IMyCommandAffinity Affinity { get; }
    }

    [ComVisible(true), Guid("7F1C3B58-9E24-4A6D-B0C7-3D8E5A2F9B14")]
    public interface IMyCommandContents
    {
        /// <summary>
        /// CommandType is a plain int holding a MyCommandType number, 0 to 6. CommandTypeFromString
        /// returns the enum itself.
        /// </summary>
        int CommandType { get; set; }
        int CommandType2 { get; set; }
        /// <summary>
        /// Flags is a uint like MyCommandDataFlags, so a bit such as 0x1 can be tested directly.
        /// </summary>
        uint Flags { get; set; }
        uint Reserved2 { get; set; }
        string Miscellaneous { get; set; }
        string RichText { get; set; }
        string Text { get; set; }
        IMyCommandRecordedEvents Events { get; set; }
        IMyCommandActionList Actions { get; set; }
        string CommandTypeAsString();
        MyCommandType CommandTypeFromString(string sCommandType);
        /// <summary>
        /// The parameters follow the same order as IMyCommandAction's members, from ActionType to
        /// Text. nActionType takes the MyCommandActionType numbers.
        /// </summary>
        void AddAction(int nActionType, ushort nKeyStroke, string strPath, string strArguments, string strFolder, int nShowCommand, uint nWaitTime, string strText);
        /// <summary>
        /// The parameters follow the same order as IMyCommandRecordedEvent's members, from Type to
        /// WindowIndex.
        /// </summary>
        void AddEventAction(int nType, uint nTimeStamp, uint nKey, uint nWMMouse, uint nPointX, uint nPointY, int nWindowIndex);
        void AddWindow(string strModule, string strCompany, string strDescription, string strCaption, string strTemplate, string strClass);
    }

    [ComVisible(true), Guid("C4E82A17-3B6F-4D95-8E01-9A7B2C5D6E48")]
    public interface IMyCommandAffinity
    {
        /// <summary>
        /// MyCommandAffinity.MyCommand_Global is 0.
        /// </summary>
        int Affinity { get; set; }
        bool Disabled { get; set; }
        uint Features { get; set; }
        uint Reserved1 { get; set; }
        uint Reserved2 { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        string Company { get; set; }
        string Caption { get; set; }
        string Class { get; set; }
        string[] States { get; set; }
    }

    [ComVisible(true), Guid("5D3A7C92-1E4B-4F68-A9D0-2B6C8E1F7A53")]
    public interface IMyCommandAction
    {
        /// <summary>
        /// The numbers are those of MyCommandActionType, which Constants.ActionType names too.
        /// </summary>
        int ActionType { get; set; }
        ushort KeyStroke { get; set; }
        string Path { get; set; }
        string Arguments { get; set; }
        string Folder { get; set; }
        int ShowCommand { get; set; }
        UInt32 WaitTime { get; set; }
        string Text { get; set; }
    }

    [ComVisible(true), Guid("8B2E4F16-7A9C-4D31-B5E8-0C3D6A9F2E74")]
    public interface IMyCommandActionList
    {
        /// <summary>
        /// List&lt;T&gt; is generic and cannot be used through COM. COM hosts use Count, Get, Add
        /// and Clear instead, while .NET callers can use the list directly.
        /// </summary>
        List<IMyCommandAction> Actions { get; }
        int Count { get; }
        void Add(IMyCommandAction action);
        /// <summary>
        /// Valid indexes run from 0 to Count minus 1.
        /// </summary>
        IMyCommandAction Get(int index);
        void Clear();
    }

    [ComVisible(true), Guid("E9A1C6D3-4B82-4F57-9C0E-7D2B5A8F1C36")]
    public interface IMyCommandItemList
    {
        List<IMyCommandItem> Commands { get; }
        int Count { get; }
        void Add(IMyCommandItem commandItem);
        IMyCommandItem Get(int index);
        void Clear();
    }

    [ComVisible(true), Guid("3C7F9B25-6D1A-4E84-A2B9-5E0C8D4F7A61")]
    public interface IMyCommandRecordedEvent
    {
        int Type { get; set; }
        UInt32 TimeStamp { get; set; }
        UInt32 Key { get; set; }
        UInt32 WMMouse { get; set; }
        UInt32 PointX { get; set; }
        UInt32 PointY { get; set; }
        int WindowIndex { get; set; }
    }

    [ComVisible(true), Guid("A6D24E81-9F3C-4B07-8D5A-1E7C3B9F6D29")]
    public interface IMyCommandRecordedEvents
    {
        /// <summary>
        /// Events and windows are kept in two separate lists, each with its own count and getter.
        /// </summary>
        List<IMyCommandRecordedEvent> Events { get; }
        List<IMyCommandWindowDescription> Windows { get; }
        int RecordedEventCount { get; }
        int CommandWindowCount { get; }
        IMyCommandRecordedEvent GetRecordedEvent(int index);
        IMyCommandWindowDescription GetCommandWindow(int index);
        void Clear();
        /// <summary>
        /// The second Add overload reaches COM under a decorated name such as Add_2.
        /// </summary>
        void Add(IMyCommandRecordedEvent cmdEvent);
        void Add(IMyCommandWindowDescription cmdWindow);
    }

    [ComVisible(true), Guid("F1B85D37-2C6E-4A93-B7F4-8E0A5C2D9B17")]
    public interface IMyCommandWindowDescription
    {
        /// <summary>
        /// This member set has PartialCaptions, which AddWindow does not take, and has no Template,
        /// which AddWindow does take.
        /// </summary>
        string Caption { get; set; }
        string PartialCaptions { get; set; }
        string Class { get; set; }
        string Module { get; set; }
        string Company { get; set; }
        string Description { get; set; }
    }
}
