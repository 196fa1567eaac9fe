/*
 * Defines a target standard header holding the flock's chick count and its target age, weight,
 * mortality and FCR. Per-age lines point back to it through TargetStandardHeaderId, each with an
 * average and its own mortality and FCR targets.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Standards
{
    public class TargetStandardHeader
    {
        [Key]
        public long Id { get; set; }
        public long FlockChicksCouunt { get; set; }
        public int TargetAge { get; set; }
        public decimal TargetWeight { get; set; }
        public decimal TargetMortality { get; set; }
        public decimal TargetFCR { get; set; }

    }


    public class TargetStandardLine 
    {

        [Key]
        public long Id { get; set; }
        /// <summary>
        /// ForeignKey names the navigation property, which pairs this id with
        /// TargetStandardHeaderObject.
        /// </summary>
        [ForeignKey(nameof(TargetStandardHeaderObject))]
        public long TargetStandardHeaderId { get; set; }
        public TargetStandardHeader? TargetStandardHeaderObject { get; set; }
        public int Age { get; set; }
        public decimal Average { get; set; }
        public decimal TargetMortality { get; set; }
        public decimal TargetFCR { get; set; }
    }
}
