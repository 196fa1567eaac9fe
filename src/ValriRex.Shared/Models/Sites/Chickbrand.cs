/*
 * Describes a chick brand as a stored entity keyed by Id and as a form DTO whose name is required
 * and must be 3 to 100 characters long.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites
{
    public class ChickBrand
    {
        [Key]
        public int Id { get; set; }
        public string ChickBrandName { get; set; }
        public bool IsActive { get; set; }
    }


    public class ChickBrandDTO
    {
        public int Id { get; set; }

        [Required]
        [StringLength(100, MinimumLength = 3, ErrorMessage = "Chick Brand name is a required field and must be filled out with a between 3 and 100 letters")]
        public string ChickBrandName { get; set; } = "";
        /// <summary>
        /// A new DTO starts active unless the form clears the flag.
        /// </summary>
        public bool IsActive { get; set; } = true;


    }
}
