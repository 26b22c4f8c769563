/*
 * Stores a date as day, month and year integers, and ToDate turns them into a DateTime.
 */
namespace Peldevio.Gambling.Models;

public record DateTimeNumber
{
    public DateTimeNumber()
    {
    }

    public DateTimeNumber(int day, int month, int year)
    {
        Day = day;
        Month = month;
        Year = year;
    }

    public int Day { get; set; }
    public int Month { get; set; }
    public int Year { get; set; }

    public DateTime? ToDate()
    {
        // Parts that form no real date, such as day 31 of month 2 or the all-zero default, make
        // the constructor throw, so null is returned.
        try
        {
            return new DateTime(Year, Month, Day);
        }
        catch
        {
            return null;
        }
    }
}
