/*
 * Stores one timestamp for the last run, which defaults to UTC plus five hours when created.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.SystemCore
{
    public class NotificationExecution
    {
        [Key]
        public long Id { get; set; }

        public DateTime LastExecutedOn { get; set; } = DateTime.UtcNow.AddHours(5.0);
    }
}
