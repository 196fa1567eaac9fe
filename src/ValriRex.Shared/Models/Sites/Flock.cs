/*
 * Models a flock as a stored entity keyed by its code, linked to a shed and holding its arrival
 * lines and daily records, plus the form-side FlockDTO and FlockLineDTO. Brand, breed and feed are
 * kept as text, each with a parallel Other field for free entry. In the DTO, setting
 * FlockStartDate calls SetLinesAttributes, which moves each line's arrival onto the start day and
 * rebuilds each line's min and max date attributes. Lines therefore have to exist before the date
 * is set, or the method has to be called again once they do.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites
{
    /// <summary>
    /// This will create a record in database
    /// </summary>
    /// 
    public class Flock
    {
        /// <summary>
        /// The key is a caller-supplied string, not a generated number, so every new flock needs a
        /// unique code before it is saved.
        /// </summary>
        [Key]
        public string FlockCode { get; set; }
        /// <summary>
        /// ForeignKey names the navigation property, which pairs this id with ShedObject.
        /// </summary>
        [ForeignKey(nameof(ShedObject))]
        public long ShedId { get; set; }
        public virtual SiteShed? ShedObject { get; set; }

        public int ChicksCount { get; set; }

        /// <summary>
        /// Both collections start empty rather than null, so callers can add to them without a null
        /// check.
        /// </summary>
        public virtual ICollection<FlockDayRecord> FlockDailyRecords { get; set; } = new List<FlockDayRecord>();

        public virtual ICollection<FlockLine> FlockLines { get; set; } = new List<FlockLine>();

        public DateTime FlockStartDate { get; set; } 

        /// <summary>
        /// Brand, breed and feed are stored as text, not as ids of the ChickBrand, ChickBreed or
        /// FeedBrand rows.
        /// </summary>
        public string? ChickBrand { get; set; }

        public string? ChickBrandOther { get; set; }
        public string? ChickBreed { get; set; }
        public string? ChickBreedOther { get; set; }

        public string? FeedBrand { get; set; }
        public string? FeedBrandOther { get; set; }

        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public bool IsFlockLiftingStarted { get; set; }
        public virtual FlockGraphStandard FlockGraphStandardObject { get; set; } = new FlockGraphStandard();  // Stored not in database

        public virtual FlockLiftingRequest? FlockLiftingRequest { get; set; }  // Stored not in database

    }

    public class FlockLine
    {
        [Key]
        public long Id { get; set; }

        /// <summary>
        /// The FlockCode string links each line back to its flock through FlockObject.
        /// </summary>
        [ForeignKey(nameof(FlockObject))]
        public string? FlockCode { get; set; }
        public Flock? FlockObject { get; set; }
        public int ChicksCount { get; set; }
        public string? VehicleNo { get; set; }
        public string? Remarks { get; set; }
        public DateTime ArrivalDateTime { get; set; }
        public DateTime CreatedOn { get; set; }

    }

    public class FlockLineDTO
    {
        public long Id { get; set; }

        /// <summary>
        /// Position of the line within its flock. SetLinesAttributes treats the line whose LineNo
        /// equals the line count as the last one, so lines should be numbered 1 to n.
        /// </summary>
        public int LineNo { get; set; } = 1;

        /// <summary>
        /// A line must hold at least one chick to pass validation.
        /// </summary>
        [Required]
        [Range(1, 9999999)]
        public int ChicksCount { get; set; }
        public string FlockCode { get; set; } = "";

        public string VehicleNo { get; set; } = "";

        public string Remarks { get; set; } = "";

        /// <summary>
        /// The default is taken when the object is constructed: the local clock moved forward five
        /// hours.
        /// </summary>
        public DateTime ArrivalDateTime { get; set; } = DateTime.Now.AddHours(5);

        public DateTime CreatedOn { get; set; } = DateTime.Now.AddHours(5);


        //---- These properties are in DTO because these are not used in database, this is mapped in inline Component FlockDatesDisplay
        #region Properties DTO only
        public Dictionary<string, object> ArrivalDateAttribute { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// Form-only switch. Nothing in these models reads it.
        /// </summary>
        public bool IsFlockDetailEnabledToEdit { get; set; } 
        #endregion


    }

    public class FlockDTO
    {

        //---- These properties are in DTO and not in Flock Model
        public int ChicksCount { get; set; }

        /// <summary>
        /// The backing field is needed because the setter has a side effect. It starts at the
        /// construction time.
        /// </summary>
        private DateTime _flockStartDate = DateTime.Now;
        [Required]
        public DateTime FlockStartDate {
            get => _flockStartDate;
            // Every assignment re-aligns the lines. If the date is set while FlockLines is still
            // the empty default list, lines added later are not adjusted until SetLinesAttributes
            // is called again.
            set
            {
                _flockStartDate = value;
                SetLinesAttributes();
            } 
        }

        

        /// <summary>
        /// For each line, keeps the line's time of day and moves it onto the start day. A line at
        /// 14:30 on any day becomes 14:30 on the start day; milliseconds are dropped and Kind
        /// becomes Unspecified. The last line, when it has zero chicks, takes the start date and
        /// time whole. The method then rebuilds the line's min and max: midnight of the day before
        /// the start through midnight of the day after, as "yyyy-MM-dd 00:00:00" text.
        /// </summary>
        public void SetLinesAttributes() // Called in 1) FlockInformation.razor File 2) Flock class property FlockStartDate
        {
            foreach (var item in FlockLines)
            {
                // Finds the last line by comparing LineNo with the list count, which only holds
                // when lines are numbered from 1 without gaps.
                if (item.LineNo == FlockLines.Count && item.ChicksCount == 0)
                {       // if Total line is set to zero

                    item.ArrivalDateTime = FlockStartDate;

                }
                else
                {
                    item.ArrivalDateTime = new DateTime(FlockStartDate.Year, FlockStartDate.Month, FlockStartDate.Day, item.ArrivalDateTime.Hour, item.ArrivalDateTime.Minute, item.ArrivalDateTime.Second);
                }

                // Clear is required because Dictionary.Add throws on a key that is already
                // present, and this method runs on every date change.
                item.ArrivalDateAttribute.Clear();
                // The bounds come from the backing field, which the setter has just assigned, so
                // they agree with FlockStartDate.
                item.ArrivalDateAttribute.Add("min", _flockStartDate.AddDays(-1).ToString("yyyy-MM-dd") + " 00:00:00");
                item.ArrivalDateAttribute.Add("max", _flockStartDate.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00");
            }
        }
        public int ChickBreedID { get; set; }


        [Required]
        [StringLength(50, MinimumLength = 3, ErrorMessage = "Chick Brand must be between 3 and 50 letters")]
        public string ChickBrand { get; set; } = "";

        [Required]
        [StringLength(50, MinimumLength = 3, ErrorMessage = "Feed Brand must be between 3 and 50 letters")]
        public string FeedBrand { get; set; } = "";

        /// <summary>
        /// Free-text companions to ChickBrand, ChickBreed and FeedBrand. They carry no validation.
        /// </summary>
        public string ChickBrandOther { get; set; } = "";

        [Required]
        [StringLength(50, MinimumLength = 3, ErrorMessage = "Feed Brand must be between 3 and 50 letters")]
        public string ChickBreed { get; set; } = "";
        public string ChickBreedOther { get; set; } = "";
        public string FeedBrandOther { get; set; } = "";


        public string FlockCode { get; set; } = "";
        public virtual SalesContractDTO? LiftingSalesContract { get; set; }

        public string CreatedBy { get; set; } = "";

        public DateTime CreatedOn { get; set; } = DateTime.Now;
        public long ShedId { get; set; }
        public bool IsFlockLiftingStarted { get; set; }

        public virtual ICollection<FlockDayRecordDTO> FlockDailyRecords { get; set; } = new List<FlockDayRecordDTO>();

        /// <summary>
        /// Required only rejects null, so the default empty list still passes validation.
        /// </summary>
        [Required]
        public virtual ICollection<FlockLineDTO> FlockLines { get; set; } = new List<FlockLineDTO>();
        /// <summary>
        /// A new DTO gets an empty graph object, so graph series can be read without a null check.
        /// </summary>
        public virtual FlockGraphStandardDTO FlockGraphStandardObject { get; set; } = new FlockGraphStandardDTO();
        public virtual FlockLiftingRequestDTO? FlockLiftingRequest { get; set; }

    }
}
