/*
 * Defines a base standard as a header with child lines, one line per age, giving body weight by
 * sex, feed, water and FCR. Matching DTO classes carry the same data plus a breed name and a built
 * display title. StandardPointName is a lighter item for choosing a standard by title. The
 * entities use EF mapping attributes, and the DTOs use initializers so new instances start with
 * empty strings, zeros and an empty Lines list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Standards
{
    public class StandardDataPointsBaseHeader
    {
        [Key]
        public long Id { get; set; }

        public int BreedId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string ShortNote { get; set; }

        /// <summary>
        /// Starts as an empty list, so new headers can have lines added without a null check.
        /// </summary>
        public virtual List<StandardDataPointsBaseLine> Lines { get; set; } = new List<StandardDataPointsBaseLine>();
    }

    public class StandardDataPointsBaseLine
    {
        [Key]
        public long DetailId { get; set; }
        /// <summary>
        /// The attribute names the navigation property below, which makes HeaderId the key that
        /// points to the owning header.
        /// </summary>
        [ForeignKey( "StandardDataPointsBaseHeaderObject" )]

        public long HeaderId { get; set; }
        public int Age { get; set; }


        /// <summary>
        /// These decimals carry no Column attribute, so their precision comes from the provider's
        /// default mapping. This differs from StandardDataPoint's explicit decimal(34, 6).
        /// </summary>
        public decimal BodyWeightFemale { get; set; }

        public decimal BodyWeightMale { get; set; }

        public decimal BodyWeightAverageWeight { get; set; }

        public decimal FeedConsumptionDaily { get; set; }

        public decimal FeedConsumptionDailyCommulative { get; set; }
        public decimal Water { get; set; }
        public decimal FCR { get; set; }

        public decimal FCR2 { get; set; }


        public StandardDataPointsBaseHeader? StandardDataPointsBaseHeaderObject { get; set; }

    }

    public class StandardDataPointsBaseHeaderDTO
    {
        public long Id { get; set; }

        public int BreedId { get; set; }

        /// <summary>
        /// Not present on the entity header; it is filled in for display and used in DisplayTitle.
        /// </summary>
        public string BreedName { get; set; } = "";
        public string CreatedBy { get; set; } = "";
        public DateTime CreatedOn { get; set; } = DateTime.Now;

        public string ShortNote { get; set; } = "";
        public string DisplayName { get; set; }
        public string DisplayTitle
        {
            // Joins DisplayName, CreatedOn as dd-MM-yyyy and BreedName in parentheses, with " - "
            // between them. DisplayName has no initializer, and a null value there comes out as
            // empty text in the interpolation.
            get => $"{this.DisplayName} - {this.CreatedOn.ToString("dd-MM-yyyy")} - ({this.BreedName})";
        }
        public virtual List<StandardDataPointsBaseLineDTO> Lines { get; set; } = new List<StandardDataPointsBaseLineDTO>();
    }

    public class StandardDataPointsBaseLineDTO
    {
        public long DetailId { get; set; }

        public long HeaderId { get; set; }
        public int Age { get; set; }


        public decimal BodyWeightFemale { get; set; } = 0;

        public decimal BodyWeightMale { get; set; } = 0;

        public decimal BodyWeightAverageWeight { get; set; } = 0;

        public decimal FeedConsumptionDaily { get; set; } = 0;

        public decimal FeedConsumptionDailyCommulative { get; set; } = 0;
        public decimal Water { get; set; } = 0;
        public decimal FCR { get; set; } = 0;

        public decimal FCR2 { get; set; } = 0;
    }


    public class StandardPointName
    {
        public long Id { get; set; }

        public string Title { get; set; } = "";
        public string BreedName { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.Now;

        /// <summary>
        /// Uses Title and the dd-MM-yyyy date, ends with a trailing " - " separator, and leaves
        /// BreedName out.
        /// </summary>
        public string DisplayTitle { get => this.Title + " - " + this.CreatedOn.ToString("dd-MM-yyyy") + " - "; }

        /// <summary>
        /// Defaults to true, so an item counts as a base standard unless it is set otherwise.
        /// </summary>
        public bool IsBaseStanadard { get; set; } =true;
    }
}
