/*
 * Stored vaccine lookup entry with a name and an active flag.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class SetupVaccine
{
    [Key]
    public int Id { get; set; }
    public string? VaccineName { get; set; }
    public bool IsActive {get;set;}
}
