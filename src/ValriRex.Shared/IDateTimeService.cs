/*
 * Declares settable properties for the current date-time, the current date and a formatted date
 * string.
 */
using System;

namespace ValriRex.Shared
{
    public interface IDateTimeService
    {
        DateTime CurrentDateTime { get; set; }

        DateTime CurrentDate { get; set; }

        string CurrentDateFormated { get; set; }
    }
}
