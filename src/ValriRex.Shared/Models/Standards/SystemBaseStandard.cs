/*
 * Stores one age row of a breed's built-in standard, as decimals: female, male and average body
 * weight, daily and cumulative feed, FCR and water. The breed is held by both id and name, so the
 * name is a copy that is not looked up from the breed table.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Standards
{
    public class SystemBaseStandard
    {
        [Key]
        public long Id { get; set; }
        public int ChickBreedId { get; set; }
        public string ChickBreedName { get; set; }
        public int Age { get; set; }
        public decimal BodyWeightFemale { get; set; }
        public decimal BodyWeightMale { get; set; }
        public decimal BodyWeightAverage { get; set; }
        public decimal FeedConsumptionDay { get; set; }
        public decimal FeedConsumptionCumulative { get; set; }
        public decimal FCR { get; set; }
        public decimal Water { get; set; }

    }

}
