/*
 * Holds one row of a breed's reference curve for one flock day: mortality, bird weight, feed
 * consumption, FCR and weight gain. Each appears as an expected value with a minimum and maximum
 * bound, so a recorded figure can be placed inside or outside that band. Every measure is stored
 * as decimal(34, 6), and the row is tied to a breed only by the plain BreedId number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Standards
{
    public class StandardDataPoint
    {
        /// <summary>
        /// A long surrogate key. Rows are told apart by it, not by the FlockDayNo and BreedId pair,
        /// so nothing here stops two rows for the same day and breed.
        /// </summary>
        [Key]
        public long   Id { get; set; }
        public int FlockDayNo { get; set; }

        /// <summary>
        /// decimal(34, 6) keeps six digits after the point and up to 28 before it. A value such as
        /// 0.1234567 is rounded to six places when stored.
        /// </summary>
        [Column( TypeName = "decimal(34, 6)" )]
        public decimal DailyMortalityCount { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal DailyMortality { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal DailyMortalityMin { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal DailyMortalityMax { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal MortalityPercent { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal MortalityPercentMin { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal MortalityPercentMax { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal BirdWeightAverage { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal BirdWeightMinimum { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal BirdWeightMaximum { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionGramsPerBird { get; set; }
        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionGramsPerBirdMin { get; set; }
        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionGramsPerBirdMax { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FCRTarget { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FCRExpected { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FCRMin { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FCRMax { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumption { get; set; }
        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionMin { get; set; }
        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionMax { get; set; }


        /// <summary>
        /// Running total up to this flock day, as opposed to the per-day FeedConsumption above,
        /// with its own Min and Max bounds.
        /// </summary>
        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionCummulative { get; set; }


        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionCummulativeMin { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal FeedConsumptionCummulativeMax { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal WeightGain { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal WeightGainMin { get; set; }

        [Column( TypeName = "decimal(34, 6)" )]
        public decimal WeightGainMax { get; set; }

        /// <summary>
        /// Plain int with no navigation property or ForeignKey attribute. The link to a breed
        /// exists only as this number.
        /// </summary>
        public int BreedId { get; set; }

    }
}
