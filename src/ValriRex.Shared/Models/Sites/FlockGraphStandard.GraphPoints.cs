/*
 * Adds chart series to the non-mapped FlockGraphStandard. Mortality and weight-detail series are
 * plain date/value points. The flock and standard weight series use points that also carry Min and
 * Max bounds, so a band can be drawn around each value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites
{
    [NotMapped]
    public partial class FlockGraphStandard
    {
        public List<FlockGraphDateXY> FlockMortalityGraphDataPoints { get; set; } = new List<FlockGraphDateXY>();
        public List<FlockGraphDateXY2> FlockWeightGraphDataPoints { get; set; } = new List<FlockGraphDateXY2>();
        public List<FlockGraphDateXY2> StandardWeightGraphDataPoints { get; set; } = new List<FlockGraphDateXY2>();
        public List<FlockGraphDateXY> FlockWeightDetailPoints { get; set; } = new List<FlockGraphDateXY>();
    }

    public class FlockGraphDateXY
    {
        /// <summary>
        /// Date is the key, so each series is expected to hold one point per date.
        /// </summary>
        [Key]
        public DateTime Date { get; set; }
        /// <summary>
        /// A new point's value starts at 0.
        /// </summary>
        public double Value { get; set; } = 0;
    }

    public class FlockGraphDateXY2
    {
        /// <summary>
        /// Min and Max bound Value at the same date, for example the lower and upper edges of a
        /// standard weight band.
        /// </summary>
        [Key]
        public DateTime Date { get; set; }
        public double Value { get; set; }
        public double Min { get; set; }
        public double Max { get; set; }
    }
}
