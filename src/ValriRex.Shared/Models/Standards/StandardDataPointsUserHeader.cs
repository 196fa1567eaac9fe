/*
 * Stores a standard that a user builds for one site and flock code. The header carries flock size,
 * target age, targets for weight, mortality, FCR and liveability, plus the percentages and swings
 * used to work them out. Its lines give, for each age, an average weight with min/max bounds,
 * mortality, live birds, cumulative feed, water and FCR bounds. Unlike the base standard, every
 * measure here is a double. BaseStandardId records which base standard it came from, as a plain
 * number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Standards
{
    public class StandardDataPointsUserHeader
    {
        [Key]
        public long Id { get; set; }
        
        public string StandardName { get; set; }

        /// <summary>
        /// SiteId together with FlockCode ties this standard to one flock at one site. Neither
        /// carries a foreign-key attribute here.
        /// </summary>
        public long SiteId { get; set; }
        public string FlockCode { get; set; }

        public int BreedId { get; set; }

        public double FlockSize { get; set; }

        public int TargetAge { get; set; }

        public double WeightTarget { get; set; }


        public double MortalityTarget { get; set; }

        public double FCRTarget { get; set; }

        public double AverageDailyLiveability { get; set; }

        public double TargetAverageDailyLivability { get; set; }


        public double CalculationAchievableWeightPercent { get; set; }
        public double CalculationAllowableSwinginWeight { get; set; }
        public double CalculationAverageDailyLiveabilityTargetPercentage { get; set; }
        public double CalculationAverageDailyLiveabilityTarget { get; set; }


        public double CalculationAverageDailyMortalityLimit { get; set; }
        public double CalculationAchicevableFCRPercent { get; set; }
        public double CalculationAvaibleSwingFCR { get; set; }
        public bool IsBaseStandard { get; set; }

        /// <summary>
        /// Plain long with no navigation property. Nothing in this class checks that it refers to
        /// an existing base header.
        /// </summary>
        public long BaseStandardId { get; set; }
        public string CreatedBy { get; set; }

        public double StandardRangePercentage { get; set; }

        public string UserId { get; set; }

        public string ShortNote {  get; set; }

        /// <summary>
        /// Initialized to an empty list, so adding lines to a new header needs no null check.
        /// </summary>
        public virtual List<StandardDataPointsUserLine> Lines { get; set; } = new List<StandardDataPointsUserLine>();

        public DateTime CreatedOn { get; set; }
    }

    public class StandardDataPointsUserLine
    {
        [Key]
        public long Id { get; set; }
        /// <summary>
        /// Links HeaderId to the HeaderObject navigation below, making each line the child of one
        /// user header.
        /// </summary>
        [ForeignKey( "HeaderObject" )]

        public long HeaderId { get; set; }
        public int Age { get; set; }

        public double BodyWeightAverageWeight { get; set; }
        public double BodyWeightAverageWeightMin { get; set; }
        public double BodyWeightAverageWeightMax { get; set; }

        public double DailyMortalityPercentage { get; set; }
        public double DailyMortality { get; set; }

        /// <summary>
        /// Whole-bird count for this age, kept as an int while the other line measures are doubles.
        /// </summary>
        public int LiveBirds { get; set; }

        public double FeedConsumptionCumulative { get; set; }
        public double FeedConsumptionCumulativePerBird { get; set; }

        public double FeedConsumptionCumulativeDailyPerBird { get; set; }
        public double FeedConsumptionCumulativeDaily { get; set; }
        public double FeedConsumptionCumulativeDailyBagsAndKg { get; set; }

        public double Water { get; set; }

        public double FCR { get; set; }

        /// <summary>
        /// FCRMin and FCRMax bound FCR for this age, in the same way BodyWeightAverageWeightMin and
        /// Max bound the weight.
        /// </summary>
        public double FCRMin { get; set; }
        public double FCRMax { get; set; }
        public double FCR2 { get; set; }


        public StandardDataPointsUserHeader? HeaderObject { get; set; }
    }
}
