/*
 * Read-only COM result reporting whether every auto-text was retrieved and how many there were. It
 * also gives the last-check time split into seven int parts from year down to millisecond, which
 * the seven-argument DateTime constructor can rebuild; no time zone is carried.
 */
namespace nasservices
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("5220A9D5-3403-419D-90DB-15941257F698")]
    public interface IRetrieveAutoTextResult
    {
        bool AllItemsRetrievedSuccessfully { get; }
        int NumAutoTexts { get; }
        int YearLastChecked { get; }
        int MonthLastChecked { get; }
        int DayLastChecked { get; }
        int HourLastChecked { get; }
        int MinuteLastChecked { get; }
        int SecondLastChecked { get; }
        int MillisecondLastChecked { get; }
    }
}
