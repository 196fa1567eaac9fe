/*
 * Form and chart shape of one flock day record, with validation messages for the entry form and
 * defaults that avoid nulls. It carries the day's weight samples and can average them.
 * GraphDataDTO reads a list of these to build every chart series and sets PermissionIsEdit on
 * them.
 */
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites
{
    public class FlockDayRecordDTO

    {
        public long Id
        {
            get;
            set;
        }

        [Required]
        [StringLength(100, ErrorMessage = "Flock Code is a required field and must be filled out with a between 3 and 50 letters", MinimumLength = 3)]

        public string FlockCode
        {
            get;
            set;
        } = "";


        [Required]
        public DateTime FlockRecordDate
        {
            get;
            set;
        } = DateTime.Now;

        public int FlockDay
        {
            get;
            set;
        } = 0;


        public decimal DailyMortality
        {
            get;
            set;
        } = 0;


        public decimal Hospitalized
        {
            get;
            set;
        } = 0;


        public decimal Culling
        {
            get;
            set;
        } = 0;


        /// <summary>
        /// The field is a non-nullable decimal, so only the Range check can fail; with the default
        /// of 0, a new record fails until feed is entered.
        /// </summary>
        [Required(ErrorMessage = "Feed Consumption is a required field and must be filled out with a value between 1 to 9999")]
        [Range(1, 9999, ErrorMessage = "Feed Consumption is a required field and must be filled out with a value between 1 to 9999")]
        public decimal DailyFeedConsumption
        {
            get;
            set;
        } = 0;


        [Required(ErrorMessage = "Feed type is a required field and must be filled out/selected")]
        public string FeedType
        {
            get;
            set;
        } = "";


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
        } = "";


        public DateTime CreatedOn
        {
            get;
            set;
        } = DateTime.Now;


        public string CreatedBy
        {
            get;
            set;
        } = "";


        public DateTime UpdatedOn
        {
            get;
            set;
        } = DateTime.Now;


        public string UpdateBy
        {
            get;
            set;
        } = "";

        /// <summary>
        /// Each sample gives a bird count (SampleCount) and a total weight (BirdWeight); both are
        /// summed when averaging.
        /// </summary>
        public List<FlockDayWeightDTO> FlockAverageWeights
        {
            get;
            set;
        } = new List<FlockDayWeightDTO>();

        /// <summary>
        /// Divides the total BirdWeight of all samples by their total SampleCount, unrounded:
        /// samples (10, 20) and (5, 10) give 30 / 15 = 2. With no samples, or counts that add to 0,
        /// it returns 0 instead of dividing by zero. GraphDataDTO.CalcCurrentAverageWeight does the
        /// same but rounds to two places.
        /// </summary>
        public decimal CalculateAverageWeight()
        {
            int totalSampleCount = FlockAverageWeights.Sum(x => x.SampleCount);
            decimal totalsumweight = FlockAverageWeights.Sum(x => x.BirdWeight);

            if (totalSampleCount == 0)
                return 0;

            return totalsumweight / totalSampleCount; 
        }

        /// <summary>
        /// Set to true by GraphDataDTO for records inside the editing window; otherwise it stays at
        /// its default, false.
        /// </summary>
        public bool PermissionIsEdit
        {
            get;
            set;
        }

        /// <summary>
        /// The range starts at 0.01, so the default of 0 fails validation until a weight is
        /// entered.
        /// </summary>
        [Required(ErrorMessage = "Average Weight is a required field and must be filled with a value between 1 to 9999")]
        [Range(0.01, 9999, ErrorMessage = "Average Weight is a required field and must be filled with a value between 1 to 9999")]
        public decimal FlockAverageWeightValue
        {
            get;
            set;
        } = 0;


        public int ViewIndex
        {
            get;
            set;
        }
    }
}
