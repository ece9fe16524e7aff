/*
 * Date format choices with explicit values from -1 to 15; DoNotFormat is -1, so the default value
 * 0 means DatesAsSpoken, not no formatting.
 */
namespace nasservices
{
    public enum DateFormatTypeEnum
    {
        DoNotFormat = -1,
        DatesAsSpoken = 0,
        MonthDYYYY = 1,
        MonthDDYYYY = 2,
        MonDYYYY = 3,
        MonDDYYYY = 4,
        MDYYYYSlashes = 5,
        MDYYSlashes = 6,
        MMDDYYYYSlashes = 7,
        MMDDYYSlashes = 8,
        MMDDYYDashes = 9,
        DMonthYYYY = 10,
        DMYYYYSlashes = 11,
        DMYYSlashes = 12,
        DDMMYYYYSlashes = 13,
        DDMMYYSlashes = 14,
        YYYYMMDDDashes = 15
    }
}
