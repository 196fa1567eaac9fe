/*
 * Carries a flock's average weight on a given flock day, alongside average, minimum and maximum
 * bird weights, the same three fields StandardDataPoint holds, plus the flock code, shed and
 * creator for a notification.
 */
namespace ValriRex.Shared.Models.SystemCore
{
    public class NotificationFlockWeightDTO
    {
        public long Id { get; set; }

        public string FlockCode { get; set; }
        public int FlockDay { get; set; }
        public string CreatedBy { get; set; }
        public string ShedTitle { get; set; }

        

        public decimal FlockDayAvgWeight { get; set; }

        public decimal BirdWeightAverage { get; set; }

        public decimal BirdWeightMinimum { get; set; }
        public decimal BirdWeightMaximum { get; set; }

    }
    
}
