/*
 * Describes a chick breed twice: as a stored entity keyed by Id, and as a form DTO whose name must
 * be 3 to 100 characters long.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    public class ChickBreed 
    {
        [Key]
        public int Id { get; set; }
        public string ChickBreedName { get; set; }
        public bool IsActive { get; set; }
    }

    public class ChickBreedDTO
    {
        public int Id { get; set; }

        [Required]
        [StringLength(100, MinimumLength = 3, ErrorMessage = "Chick Breed name is a required field and must be filled out with a between 3 and 100 letters")]
        public string ChickBreedName { get; set; } = "";
        /// <summary>
        /// A new DTO starts active, so a freshly created breed is active unless the form clears the
        /// flag.
        /// </summary>
        public bool IsActive { get; set; } = true;

    }
}
