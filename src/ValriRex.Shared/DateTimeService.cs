/*
 * Supplies the current moment as UTC moved forward five hours, plus that moment's date and a
 * dd-MM-yyyy string of it. Each property is read-only in practice.
 */
using System;

namespace ValriRex.Shared
{
    public class DateTimeService : IDateTimeService
    {

        public DateTime CurrentDateTime
        {
            get => DateTime.UtcNow.AddHours(int.Parse("5"));
            // Assigning any of these three properties throws NotSupportedException, so callers can
            // only read them.
            set => throw new NotSupportedException();
        }

        public DateTime CurrentDate
        {
            get => this.CurrentDateTime.Date;
            set => throw new NotSupportedException();
        }

        public string CurrentDateFormated
        {
            // The date is built from CurrentDateTime, so it follows the five-hour offset rather
            // than the machine's local clock.
            get => this.CurrentDate.ToString("dd-MM-yyyy");
            set => throw new NotSupportedException();
        }


    }





}
