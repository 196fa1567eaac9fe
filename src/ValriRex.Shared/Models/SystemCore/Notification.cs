/*
 * Holds one user-facing notification about a site and shed: subject, HTML and plain text, type,
 * read state and source transaction. It also works out a relative "time ago" label. The dates use
 * UTC plus five hours, and GetTimeHistory measures elapsed time against that same shifted clock.
 * The two color properties are NotMapped and serve display only.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.SystemCore
{
    public class Notification
    {

        [Key]
        public long Id { get; set; }

        public long SiteId { get; set; }
        public string SiteTitle { get; set; }

        public long ShedId { get; set; }
        public string ShedTitle { get; set; }

        public string NotficationSubject { get; set; } = "";

        public string NotificationText { get; set; } = "";

        public string NotificationPlainText { get; set; } = "";

        /// <summary>
        /// Stored as the enum name string. It defaults to the NA member's name.
        /// </summary>
        public string NotificationType { get; set; } = NotificationTypes.NA.ToString();

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow.AddHours(5.0);

        public bool IsRead { get; set; }

        public string UserId { get; set; } = "";


        /// <summary>
        /// Defaults to DateTime.Now (local time), unlike CreatedOn, which uses the UTC plus five
        /// hours clock.
        /// </summary>
        public DateTime ReadOn { get; set; } = DateTime.Now;


        [NotMapped]
        public object NotificationColor { get; set; } = " ";

        [NotMapped]
        public object NotificationAlertColor { get; set; } = " ";


        public long TransId { get; set; }
        public DateTime TransactionDate { get; set; }


        public string GetTime
        {
            get => this.GetTimeHistory();
        }

        public string TransFrom { get; set; } = "";

        public string GetTimeHistory()
        {
            string tempTime = "";
            // Both sides use UTC plus five hours, so the difference is real elapsed time whenever
            // CreatedOn was set on that clock. A CreatedOn in the future gives a negative span.
            TimeSpan ts = DateTime.UtcNow.AddHours(5.0) - this.CreatedOn;
            // Under 24 hours: 2h30m gives "2 Hours and 30 Minutes ago", and 3h exactly gives "3
            // Hours ago". Under one minute, or a negative span, leaves the result as the empty
            // string.
            if (ts.TotalHours < 24.0)
            {
                if (ts.Hours > 0)
                {
                    tempTime = $"{ts.Hours} Hours ago";
                }
                if (ts.Minutes > 0)
                {
                    tempTime = ts.Hours > 0 ? $"{ts.Hours} Hours and {ts.Minutes} Minutes ago" : $"{ts.Minutes} Minutes ago";
                }
            }
            else
            {
                // From 24 hours on, the day count always appears. 1 day 0h 5m gives "1 days, 0
                // Hours and 5 Minutes ago", because the minutes branch prints Hours even when it
                // is 0.
                tempTime = $"{ts.Days} days ago";
                if (ts.Hours > 0)
                {
                    tempTime = $"{ts.Days} days, {ts.Hours} Hours ago";
                }
                if (ts.Minutes > 0)
                {
                    tempTime = $"{ts.Days} days, {ts.Hours} Hours and {ts.Minutes} Minutes ago";
                }
            }
            return tempTime;
        }

    }
}
