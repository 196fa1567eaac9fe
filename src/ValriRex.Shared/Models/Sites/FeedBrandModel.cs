/*
 * Describes a feed brand as a stored entity with a nullable name and as a DTO; unlike the breed
 * and brand DTOs, this DTO's name carries no validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    public class FeedBrand
    {
        [Key]
        public int Id { get; set; }
        public string? FeedBrandName { get; set; }
        public bool IsActive { get; set; }
    }

    public class FeedBrandDTO
    {
        public int Id { get; set; }
        public string FeedBrandName { get; set; } = "";
        public bool IsActive { get; set; } = true;

    }
}
