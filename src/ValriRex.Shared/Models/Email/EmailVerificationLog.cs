/*
 * Records one verification or password-reset email per row, keyed by a long Id, with the user, the
 * send time, a send count, sent and confirmed flags, and when confirmation arrived. Two flags tell
 * which kind of email the row is for.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Email;

public class EmailVerificationLog
{
    [Key]
    public long Id { get; set; }
    public string? UserId { get; set; }
    public string? EmailAddress { get; set; }
    public string? UserName { get; set; }
    public DateTime EmailSendDateTimeOn { get; set; }
    public bool IsSent { get; set; }
    public int EmailSentCount { get; set; }
    public bool IsConfirmed { get; set; }
    public DateTime ConfirmationReceivedOn { get; set; }
    public DateTime CreatedOn { get; set; }
    public bool IsEmailConfirmation { get; set; }
    public bool IsPasswordResetRequest { get; set; }

}
