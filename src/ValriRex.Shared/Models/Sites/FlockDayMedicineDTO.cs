/*
 * Form and transfer shape of a flock medicine entry, with the same fields as FlockDayMedicine plus
 * view-only fields, and a flat FlockCode instead of a navigation. Strings default to "" and dates
 * to local now, so a new instance has no nulls; GraphDataDTO.ToMedicationData calls Trim on the
 * Other fields and depends on that.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    public class FlockDayMedicineDTO
    {
        [Key]
        public long Id
        {
            get;
            set;
        }

        /// <summary>
        /// [Required] rejects empty strings by default, so a new instance stays invalid until a
        /// disease name is set.
        /// </summary>
        [Required]
        public string DiseaseName
        {
            get;
            set;
        } = "";


        /// <summary>
        /// Kept as "" rather than null because the graph code trims it to decide whether it
        /// overrides DiseaseName.
        /// </summary>
        public string DiseseNameOther
        {
            get;
            set;
        } = "";


        [Required]
        public string MedicineName
        {
            get;
            set;
        } = "";


        public string MedicineNameOther
        {
            get;
            set;
        } = "";


        public DateTime RecordDate
        {
            get;
            set;
        } = DateTime.Now;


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


        public string MedicineBy
        {
            get;
            set;
        } = "";


        public string ShortNote
        {
            get;
            set;
        } = "";


        public string FlockCode
        {
            get;
            set;
        } = "";


        public bool PermissionIsEdit
        {
            get;
            set;
        }

        public int FlockAge
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to local now like the other dates; nothing in this class keeps it in step with
        /// RecordDate.
        /// </summary>
        public DateTime LastRecordDate
        {
            get;
            set;
        } = DateTime.Now;


    }
}
