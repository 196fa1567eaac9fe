/*
 * Stored medicine lookup entry with a name and an active flag.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class SetupMedicine
{
    [Key]
    public int Id { get; set; }
    public string? MedicineName { get; set; }
    public bool IsActive {get;set;}
}
