/*
 * Holds SMTP connection settings: host, port, sender address, password and whether SSL is used.
 * The DataType attributes only mark how address and password are presented.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ValriRex.Shared.Models.Email;

public class EmailSettings
{
    public int Id { get; set; }
    public string? SmtpHost { get; set; }
    public int SmtpPort { get; set; }

    [DataType(DataType.EmailAddress)]
    public string? SmtpEmailAddress { get; set; }

    [DataType(DataType.Password)]
    public string? SmtpPassword { get; set; }

    public bool EnableSSL { get; set; }
}
