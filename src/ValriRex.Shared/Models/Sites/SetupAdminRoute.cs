/*
 * Stored administration route lookup entry with a name and an active flag.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class SetupAdminRoute
{
    [Key]
    public int Id { get; set; }
    public string? AdminRouteName { get; set; }
    public bool IsActive {get;set;}
}
