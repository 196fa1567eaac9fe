/*
 * Holds the record saved when a flock is closed: the flock code, the remaining and closing
 * quantity and weight, a reason, and who created it and when. ShedId and SiteId are marked
 * [NotMapped], so Entity Framework keeps them out of the table and they exist only on the object
 * in memory.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    public class FlockClosing
    {
        [Key]
        public long Id
        {
            get;
            set;
        }

        public string FlockCode
        {
            get;
            set;
        }

        public decimal RemainingWeight
        {
            get;
            set;
        }

        public decimal RemainingQuantity
        {
            get;
            set;
        }

        public decimal ClosingQuantity
        {
            get;
            set;
        }

        public decimal ClosingWeight
        {
            get;
            set;
        }

        [NotMapped]
        public long ShedId
        {
            get;
            set;
        }

        [NotMapped]
        public long SiteId
        {
            get;
            set;
        }

        public string Reason
        {
            get;
            set;
        } = "";


        public string CreatedBy
        {
            get;
            set;
        } = "";


        /// <summary>
        /// Defaults to local time (DateTime.Now, not UTC) at construction unless the caller
        /// overwrites it.
        /// </summary>
        public DateTime CreatedOn
        {
            get;
            set;
        } = DateTime.Now;

    }
}
