/*
 * Entity for one medicine entry given to a flock on a date: disease and medicine names, each with
 * a free-text Other field, who gave it, a note, and creation fields. The flock link is by code:
 * FlockCode is the foreign key behind the FlockObject navigation, not a numeric id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    public class FlockDayMedicine
    {
        [Key]
        public long Id
        {
            get;
            set;
        }

        public string DiseaseName
        {
            get;
            set;
        }

        /// <summary>
        /// When the DTO's field of this name holds non-blank text, the graph code shows it instead
        /// of DiseaseName.
        /// </summary>
        public string DiseseNameOther
        {
            get;
            set;
        }

        public string MedicineName
        {
            get;
            set;
        }

        /// <summary>
        /// When this holds non-blank text, the graph code shows it instead of MedicineName.
        /// </summary>
        public string MedicineNameOther
        {
            get;
            set;
        }

        public DateTime RecordDate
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

        public string MedicineBy
        {
            get;
            set;
        }

        public string ShortNote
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

    }
}
