/*
 * Stored disease lookup entry with a name and an active flag.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class SetupDisease
{
    [Key]
    public int Id { get; set; }
    public string? DiseaseName { get; set; }
    public bool IsActive {get;set;}
}
