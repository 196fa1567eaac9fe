/*
 * Defines two setup lookups: shed construction types keyed by a string Id of at most 50
 * characters, and feed types keyed by int with an active flag, plus a feed type DTO.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Operations.Setups;

public class ShedConstructionType
{
    [Key]
    [MaxLength(50)]
    public string Id { get; set; }

    [MaxLength(200)]
    public string TypeName { get; set; }

}

public class FeedType
{
    [Key]
    public int Id { get; set; }
    public  string FeedName { get; set; }
        
    public bool IsActive { get; set; }
}

public class FeedTypeDto
{
    public int Id { get; set; }
    public string FeedName { get; set; } = "";
    public bool IsActive { get; set; }
}
