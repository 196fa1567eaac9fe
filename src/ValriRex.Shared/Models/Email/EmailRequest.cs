/*
 * Carries the recipient, subject, body and HTML flag of one email to send; the parameterless
 * constructor leaves every member null or false, and the other sets all four.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Email;

public class EmailRequest
{
    public EmailRequest()
    {

    }
    public EmailRequest(string toEmail, string subject, string body, bool isBodyHtml)
    {
        ToEmail = toEmail;
        Subject = subject;
        Body = body;
        IsBodyHtml = isBodyHtml;
    }

    public string? ToEmail { get; set; }
    public string? Subject { get; set; }
    public string? Body { get; set; }
    public bool IsBodyHtml { get; set; }

}
