/*
 * Checks the shared clock service. Its readings sit at UTC plus five hours, its date is midnight
 * of that day and is formatted as dd-MM-yyyy, and every setter throws.
 */
namespace ValriRex.Shared.Tests;

public class ClockTests
{
    [Fact]
    public void Clock_is_utc_plus_five_hours_and_cannot_be_set()
    {
        IDateTimeService clock = new DateTimeService();

        // Reading UtcNow just before and just after the clock call brackets its value, so the
        // range check holds without freezing time.
        var before = DateTime.UtcNow.AddHours(5);
        var now = clock.CurrentDateTime;
        var after = DateTime.UtcNow.AddHours(5);

        Assert.InRange(now, before, after);
        Assert.InRange(clock.CurrentDate, before.Date, after.Date);
        Assert.Equal(TimeSpan.Zero, clock.CurrentDate.TimeOfDay);
        Assert.Equal(clock.CurrentDate.ToString("dd-MM-yyyy"), clock.CurrentDateFormated);
        Assert.Matches(@"^\d{2}-\d{2}-\d{4}$", clock.CurrentDateFormated);
        Assert.Throws<NotSupportedException>(() => clock.CurrentDateTime = now);
        Assert.Throws<NotSupportedException>(() => clock.CurrentDate = now);
        Assert.Throws<NotSupportedException>(() => clock.CurrentDateFormated = "");
    }
}
