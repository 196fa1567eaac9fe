/*
 * Entity for one day's log of a flock: the date and day number, losses (mortality, hospitalized,
 * culling), feed amount and type, humidity and temperatures, creation and update fields, and a
 * child list of weight samples. It links to Flock through the FlockCode foreign key.
 * FlockDayRecordDTO carries the same fields for forms and charts, where the samples are averaged.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    public class FlockDayRecord
    {
        [Key]
        public long Id
        {
            get;
            set;
        }

        [ForeignKey("FlockObject")]
        public string FlockCode
        {
            get;
            set;
        }

        public Flock FlockObject
        {
            get;
            set;
        }

        public DateTime FlockRecordDate
        {
            get;
            set;
        }

        /// <summary>
        /// The DTO copy of this number is used as the flock age to find the matching standard point
        /// by FlockDayNo.
        /// </summary>
        public int FlockDay
        {
            get;
            set;
        }

        public decimal DailyMortality
        {
            get;
            set;
        }

        public decimal Hospitalized
        {
            get;
            set;
        }

        public decimal Culling
        {
            get;
            set;
        }

        /// <summary>
        /// This entity allows 1 to 500, while FlockDayRecordDTO allows 1 to 9999, so a value the
        /// form accepts can fail validation here when this entity is validated.
        /// </summary>
        [Range(1, 500)]
        public decimal DailyFeedConsumption
        {
            get;
            set;
        }


        public string FeedType
        {
            get;
            set;
        }

        public decimal Humidity
        {
            get;
            set;
        }

        public decimal TemperatureSet
        {
            get;
            set;
        }

        public decimal TemperatureShedMin
        {
            get;
            set;
        }

        public decimal TemperatureShedMax
        {
            get;
            set;
        }

        public decimal TemperatureOutsideMin
        {
            get;
            set;
        }

        public decimal TemperatureOutsideMax
        {
            get;
            set;
        }

        public string UserCode
        {
            get;
            set;
        }

        public DateTime CreatedOn
        {
            get;
            set;
        }

        public string CreatedBy
        {
            get;
            set;
        }

        public DateTime UpdatedOn
        {
            get;
            set;
        }

        public string UpdateBy
        {
            get;
            set;
        }

        /// <summary>
        /// Starts as an empty list so samples can be added or summed without a null check; being
        /// virtual, it can be replaced by an Entity Framework lazy-loading proxy when that is
        /// enabled.
        /// </summary>
        public virtual ICollection<FlockDayWeight> FlockAverageWeights
        {
            get;
            set;
        } = new List<FlockDayWeight>();
    }
}
