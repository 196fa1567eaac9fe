/*
 * Carries one shed's display state for a dashboard: its dimensions and equipment, the current
 * flock's counts and metrics, CSS class names set by whoever fills it, and placement and lifting
 * flags. Each metric pairs a value with a color class and an arrow direction, and a read-only
 * ListClass property joins the two for markup. Other read-only properties derive button, icon and
 * edit states from the stored fields, so they change only when those fields are set.
 * CurrentCulling and CurrentFlockChickBrandName arrive from SiteShed through the renamed members
 * in the mapping profile.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites;
public class SiteShedDTO
{

    public long Id { get; set; }

    public bool EnableLiftingData { get; set; }
    public bool StartLiftingDataEnable { get; set; }
    public bool StopLiftingDataEnable { get; set; }
    public bool HasLiftingRequest { get; set; }

    /// <summary>
    /// Validation requires a title of 3 to 150 characters; the error messages here are what a form
    /// shows.
    /// </summary>
    [DisplayName("Display Name")]
    [Required(ErrorMessage ="Shed Display Name is required")]
    [StringLength(150,ErrorMessage = "Shed Display Name must be between 3 and 150 letters",MinimumLength = 3)]
    public string ShedTitle { get; set; } = "";

    [DisplayName("Shed Details")]
    public string ShedDescription { get; set; } = "";

    public string ShedStatus { get; set; } = "";

    public string FlockStatus { get; set; } = "";


    public string CurrentFlockChickBrandName { get; set; } = "";

    public long CurrentFlockAliveChicksCount { get; set; }

    public long CurrentFlockChicksCount { get; set; }

    /// <summary>
    /// An untyped copy of the chicks color class, defaulting to the same name.
    /// </summary>
    public object CurrentFlockChicksColorClassObject { get; set; } = "birds_ok";

    public string CurrentFlockChicksColorClass { get; set; } = "birds_ok";

    public string CurrentFlockChicksListClass
    {
        // Returns the color class, or an empty string when it has been set to null.
        get { return CurrentFlockChicksColorClass != null ? $"{CurrentFlockChicksColorClass }" : ""; }
    }

    public decimal CurrentWeight { get; set; }

    public decimal CurrentHospitalCount { get; set; }

    public string CurrentWeightColorClass { get; set; } = "avgweight_ok";

    public string CurrentWeightArrowDirection { get; set; } = "";

    public string CurrentWeightListClass
    {
        // Joins color class and arrow with a space; with the defaults this gives "avgweight_ok "
        // with a trailing space.
        get { return $"{CurrentWeightColorClass} {CurrentWeightArrowDirection}"; }
    }

    public decimal CurrentMortality { get; set; }

    public string CurrentMortalityColorClass { get; set; } = "mortality_ok";

    public string CurrentMortalityArrowDirection { get; set; } = "";

    public string CurrentMortalityValueColorClass { get; set; } = "";

    public string CurrentMortalityListClass
    {
        get { return $"{CurrentMortalityColorClass} {CurrentMortalityArrowDirection}"; }
    }

    public string FCRUnit { get; set; } = "";
    public decimal CurrentFeedConsumption { get; set; }

    public string CurrentFeedConsumptionColorClass { get; set; } = "feedconsumption_ok";

    public string CurrentFeedConsumptionArrowDirection { get; set; } = "";

    public string CurrentFeedConsumptionListClass
    {
        get { return $"{CurrentFeedConsumptionColorClass} {CurrentFeedConsumptionArrowDirection}"; }
    }

    public decimal CurrentFeedEfficiency { get; set; }

    public string CurrentFeedEfficiencyColorClass { get; set; } = "feedconversion_ok";

    public string CurrentFeedEfficiencyArrowDirection { get; set; } = "";

    public string CurrentFeedEfficiencyListClass
    {
        get { return $"{CurrentFeedEfficiencyColorClass} {CurrentFeedEfficiencyArrowDirection}"; }

    }

    public decimal CurrentCulling { get; set; }

    public string CurrentCullingColorClass { get; set; } = "culling_ok";

    public string CurrentCullingArrowDirection { get; set; } = "";

    public string CurrentCullingListClass
    {
        get { return $"{CurrentCullingColorClass} {CurrentCullingArrowDirection}"; }
    }

    public string VaccinationColorClass { get; set; } = "vaccination_ok";

    public bool IsNextDateAvailable
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(this.VaccinationNextDate))
                return true;
            return false;
        }
    }

    public string VaccinationNextDate { get; set; } = "";

    public bool IsPastDateAvailable
    {
        get
        {
            // A past date counts only when no next date is present, so at most one of the two
            // vaccination date flags is true.
            if (!string.IsNullOrWhiteSpace(this.VaccinationPassedDate) && !this.IsNextDateAvailable)
                return true;
            return false;
        }
    }

    public string VaccinationPassedDate { get; set; } = "";

    public int CurrentWarningCount { get; set; } = 0;

    public string CurrentWarningCountColorClass { get; set; } = "";

    public int CurrentAlertCount { get; set; } = 0;

    public string CurrentAlertCountColorClass { get; set; } = "";

    public string CurrentOthersListClass { get; set; } = "";

    public string CurrentFlockCode { get; set; } = "";


    /// <summary>
    /// Requires 3 to 50 characters, the limit StringLength enforces.
    /// </summary>
    [Required]
    [StringLength(50,ErrorMessage = "Shed Construction must be between 3 and 150 letters",MinimumLength = 3)]
    public string ConstructionType { get; set; } = "";

    public decimal Length { get; set; }
    public decimal Width { get; set; }
    public decimal Height { get; set; }

    /// <summary>
    /// Each fan group holds its type both as an int and as text, alongside a count and a brand.
    /// </summary>
    public string TunnelFanTypeString { get; set; } = "";
    public int TunnelFanType { get; set; }
    public int TunnelFanCount { get; set; }

    public string TunnelFanBrand { get; set; } = "";

    public string SideFanTypeString { get; set; } = "";
    public int SideFanType { get; set; }
    public int SideFanCount { get; set; }

    public string SideFanBrand { get; set; } = "";

    public decimal CoolingPadHeight { get; set; }
    public decimal CoolingPadLength { get; set; }



    public string InsulationRoofThick { get; set; } = string.Empty;
    public string InsulationRoofType { get; set; } = string.Empty;
    public string InsulationWallThickness { get; set; } = string.Empty;
    public string InsulationWallType { get; set; } = string.Empty;

    public long SiteId { get; set; }
    public bool CanCloseFlock
    {
        // Closing needs a flock aged at least 20 with no live chicks: age 25 with 0 alive allows
        // it, while age 19 or any live chick does not.
        get { return (this.CurrentFlockAge >= 20 && this.CurrentFlockAliveChicksCount == 0); }
    }

    public object MortalityShedIconStatus
    {
        get
        {
            // Maps the mortality color class to an icon class; any other value, including the
            // default mortality_ok, gives the plain icon.
            if (this.CurrentMortalityColorClass == "mortality_alert")
                return "mortality_iconalert";
            if (this.CurrentMortalityColorClass == "mortality_warning")
                return "mortality_iconwarning";

            return "mortality_icon";
        }
    }

    public object VaccinationShedIconStatus
    {
        get
        {
            // Alert and warning pass through unchanged; any other value becomes vaccination_ok.
            if (this.VaccinationColorClass == "vaccination_alert")
                return "vaccination_alert";
            if (this.VaccinationColorClass == "vaccination_warning")
                return "vaccination_warning";

            return "vaccination_ok";
        }
    }
    public object FCRShedIconStatus
    {
        get
        {
            // The FCR, weight and feed icons follow the mortality pattern: alert and warning
            // classes map to their icon variants, and anything else to the plain icon.
            if (this.CurrentFeedEfficiencyColorClass == "feedconversion_alert")
                return "fcr_iconalert";
            if (this.CurrentFeedEfficiencyColorClass == "feedconversion_warning")
                return "fcr_iconwarning";

            return "fcr_icon";
        }
    }

    public object AvgWeightIconStatus
    {
        get
        {
            if (this.CurrentWeightColorClass == "avgweight_alert")
                return "weight_iconalert";
            if (this.CurrentWeightColorClass == "avgweight_warning")
                return "weight_iconwarning";

            return "weight_icon";
        }
    }

    public object FeedIconStatus
    {
        get
        {
            if (this.CurrentFeedConsumptionColorClass == "feedconsumption_alert")
                return "feed_iconalert";
            if (this.CurrentFeedConsumptionColorClass == "feedconsumption_warning")
                return "feed_iconwarning";

            return "feed_icon";
        }
    }

    /// <summary>
    /// Always the opposite of PlacementRequired, since both read CurrentIsPlacementRequired.
    /// </summary>
    public bool NoPlacmentRequired
    {
        get
        {
            return (!CurrentIsPlacementRequired);
        }
    }
    public bool PlacementRequired
    {
        get
        {
            return (CurrentIsPlacementRequired);
        }
    }

    public bool OutOFlockButtonVisible
    {
        get
        {
            // Shed status is compared as exact, case-sensitive text.
            return (this.ShedStatus == "OutOfFlockStock");
        }
    }
    public bool NoFlockAvailable
    {
        get
        {
            return (this.ShedStatus == "NoFlock");
        }
    }
    public bool FlockAvailable
    {
        get
        {
            // True for every status other than NoFlock and OutOfFlockStock, including the empty
            // default.
            return (!NoFlockAvailable && !OutOFlockButtonVisible);
        }
    }

    public bool TodayFlockNotAdded
    {
        get
        {
            // True only when no days are missing and today's data is absent; when days are missing
            // this stays false and HasMissingDays is true instead.
            if ((this.MissingDaysCount == 0) && !(this.IsTodayFlockDataAdded))
                return true;
            return false;
        }
    }

    public bool HasMissingDays
    {
        get
        {
            return (MissingDaysCount > 0);
        }
    }
    public int CurrentFlockAge { get; set; }
    public bool IsTodayFlockDataAdded { get; set; }
    public int MissingDaysCount { get; set; }
    public bool MissingDaysAllowedToAdd { get; set; }
    /// <summary>
    /// Defaults to an empty FlockDTO and an empty list, so a new instance has no null flock
    /// references.
    /// </summary>
    public FlockDTO CurrentFlock { get; set; } = new FlockDTO();
    public ICollection<FlockDTO> Flocks { get; set; } = new List<FlockDTO>();

    #region Placement
    /// <summary>
    /// A new instance starts with placement required and the stage set to the PlacementPending
    /// name.
    /// </summary>
    public bool CurrentIsPlacementRequired { get; set; } = true;
    public string CurrentPlacementStage { get; set; } = PlacementStages.PlacementPending.ToString();
    /// <summary>
    /// UTC plus a fixed five hours, taken when the instance is created.
    /// </summary>
    public DateTime CurrentPlacementStage_Date { get; set; } = DateTime.UtcNow.AddHours(5);
    #endregion Placement

    public ShedFlockLiftingStage FlockLiftingStage { get; set; }
    public bool IsSupervisorCanLiftWithoutAcceptance { get; set; }

    public decimal LiftingPercentageCompleted { get; set; }


    public bool CanDeleteShed
    {
        get
        {
            // Deletable only with no flocks and placement still required; a new instance, with
            // FlockCount 0 and the placement default true, qualifies.
            if (FlockCount == 0 && CurrentIsPlacementRequired)
            {
                return true;
            }
            return false;
        }
    }

    public long FlockCount { get; set; }

    public long FlockDailyRecordsCount { get; set; }
    public int currentAvailableFlockInventory { get; set; }

    public bool IsFlockDetailsEditable
    {
        get
        {
            // Editable only until the first daily record exists: a count of 0 allows edits, and 1
            // or more does not.
            if (FlockDailyRecordsCount < 1)
            {
                return true;
            }
            return false;
        }
    }
}
