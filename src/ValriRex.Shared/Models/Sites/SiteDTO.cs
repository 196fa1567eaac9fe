/*
 * Carries a site to the UI and rolls its Sheds up into site figures. CalculateTotals writes
 * BirdsCount, MortalityPercentage, AverageWeight, FCR and ShedMaxAge from the sheds, then calls
 * ApplySiteIconColors. That method picks the mortality, weight and FCR icons from the sheds' color
 * classes. These properties raise PropertyChanged through NotifyPropertyChanged when set, so bound
 * views can refresh. Other flags derive from ShedCount and SupervisorUserId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;

using ValriRex.Shared.Auth;

namespace ValriRex.Shared.Models.Sites;

#region Sub Class
public class SiteDTO : System.ComponentModel.INotifyPropertyChanged
{
    /// <summary>
    /// Backing fields for the icon status properties below. They start as empty strings and hold
    /// icon class names once ApplySiteIconColors runs.
    /// </summary>
    private object _mortalitySiteIconStatus = "";
    private object _fCRSiteIconStatus = "";
    private object _avgWeightIconStatus = "";
    private object _feedIconStatus = "";

	#region Properties

	//Refernce from Site object
	public long Id { get; set; }

    [Required]
    [StringLength(150, ErrorMessage ="Site Name must be between 3 and 150 letters",MinimumLength =3)]
    public string SiteTitle {get;set;} = "";

    [Required]
    [StringLength(500, ErrorMessage ="Site Address must be between 3 and 500 letters",MinimumLength =3)]
    public string SiteAddress {get;set;} = "";

    [Required]
    [StringLength(150, ErrorMessage ="Site Name must be between 3 and 150 letters",MinimumLength =3)]
    public string City {get;set;} = "";

    /// <summary>
    /// PlaceType keeps the place type as text, starting as the Owned member name, while
    /// SitePlaceType holds it as the enum; nothing here keeps the two in step.
    /// </summary>
    public string PlaceType {get;set;} = ValriRex.Shared.Models.Sites.PlaceType.Owned.ToString();


    public decimal SiteLat { get; set; }
    public decimal SiteLong {get;set;}
    public string SiteLatLong { get; set; } = "";

    public int ShedCount { get;set;}
    /// <summary>
    /// Subtracts the whole part of MortalityPercentage from BirdsCount; CalculateTotals fills
    /// MortalityPercentage with summed mortality plus culling. For example, 1000 birds and 15.0
    /// give 985.
    /// </summary>
    public long AliveBirds {get {
            return BirdsCount - (long)MortalityPercentage;
    } }
	public string FCRUnit { get; set; } = "";
    public int WarningCount {get;set;}
    public int AlertCount {get;set;}
    
    public string SupervisorUserId {get;set;} = "";
    public string SupervisorName {get;set;} = "";
    public DateTime SupervisorAssignedOn { get; set; }
    public string UserId { get; set; } = "";
    

    /// <summary>
    /// Both flags read ShedCount, not the Sheds collection, so they follow whatever count was
    /// copied in; a negative count makes both false.
    /// </summary>
    public bool IsWhenNoShedsAvailable { get { return ShedCount == 0; } }

    public bool IsWhenShedsAvailable { get { return ShedCount>0; } }

    /// <summary>
    /// These two are exact opposites, decided by whether SupervisorUserId equals the empty string.
    /// </summary>
    public bool IsShownAsignSupervisor { get { return SupervisorUserId == "" ? true : false;} }

    public bool IsShownRemoveSupervisor { get { return SupervisorUserId == "" ? false : true; } }

    [EnumDataType(typeof(PlaceType))]
    public PlaceType SitePlaceType { get; set; }

    public bool Display_IsExpanded { get; set; }
    public string Display_Class { get; set; } = "";

    public string Display_ShedClass { get; set; } = "";

    #endregion

    #region Methods
    /// <summary>
    /// Must run after Sheds is filled. It overwrites the site totals from the sheds, refreshes the
    /// icons, and rethrows any exception to the caller.
    /// </summary>
    public void CalculateTotals()
    {
        try
        {
            // Sum over an empty Sheds gives 0, so no guard is needed here, unlike the Max calls
            // below.
            BirdsCount = Sheds.Sum(dto => dto.CurrentFlockAliveChicksCount);
            // Adds each shed's mortality and culling into one count: sheds at 12 plus 3 and 5 plus
            // 0 give 20.
            MortalityPercentage = Sheds.Sum(dto => dto.CurrentMortality+dto.CurrentCulling);
            // Takes the heaviest shed, not a mean (1.8 and 2.1 give 2.1), and FCR below likewise
            // takes the highest shed. The Count checks avoid Max throwing on an empty sequence.
            AverageWeight = Sheds.Count == 0 ? 0 : Sheds.Max(dto => dto.CurrentWeight);
            FCR = Sheds.Count == 0 ? 0 : Sheds.Max(dto => dto.CurrentFeedEfficiency);

            // Oldest current flock age across the sheds, or 0 with none.
            ShedMaxAge = Sheds.Count == 0 ? 0 : Sheds.Max(x => x.CurrentFlockAge);

            ApplySiteIconColors();
        }
        catch (System.Exception ex)
        {

            throw ex;
        }
    }

    /// <summary>
    /// Sets the mortality, weight and FCR icons from the sheds' color class strings, compared
    /// lower-cased by suffix. For each measure, a shed ending in warning wins, then one ending in
    /// alert, else the plain icon. So sheds at mortality_alert and mortality_warning give
    /// mortality_iconwarning, and no sheds give the plain icons. FeedIconStatus is not set here.
    /// </summary>
    public void ApplySiteIconColors()
    {

        var mortalityShedLvlWarning = Sheds.Where(x => x.CurrentMortalityColorClass.ToLower().EndsWith("warning")).FirstOrDefault();
        var mortalityShedLvlAlert = Sheds.Where(x => x.CurrentMortalityColorClass.ToLower().EndsWith("alert")).FirstOrDefault();
        var mortalityShedLvlOk = Sheds.Where(x => x.CurrentMortalityColorClass.ToLower().EndsWith("ok")).FirstOrDefault();

        if(mortalityShedLvlWarning != null){
            MortalitySiteIconStatus = "mortality_iconwarning";
        }else if(mortalityShedLvlAlert != null){
            MortalitySiteIconStatus = "mortality_iconalert";
        }else if(mortalityShedLvlOk != null){
            MortalitySiteIconStatus = "mortality_icon";
        }else{
            MortalitySiteIconStatus = "mortality_icon";
        }



        // Same precedence for weight: a warning shed beats an alert shed.
        var weightShedLvlWarning = Sheds.Where(x => x.CurrentWeightColorClass.ToLower().EndsWith("warning")).FirstOrDefault();
        var weightShedLvlAlert = Sheds.Where(x => x.CurrentWeightColorClass.ToLower().EndsWith("alert")).FirstOrDefault();
        var weightShedLvlOk = Sheds.Where(x => x.CurrentWeightColorClass.ToLower().EndsWith("ok")).FirstOrDefault();

        if(weightShedLvlWarning != null){
            AvgWeightIconStatus = "weight_iconwarning";
        }else if(weightShedLvlAlert != null){
            AvgWeightIconStatus = "weight_iconalert";
        }else if(weightShedLvlOk != null){
            AvgWeightIconStatus = "weight_icon";
        }else{
            AvgWeightIconStatus = "weight_icon";
        }




        // Same precedence for FCR, read from each shed's feed efficiency class.
        var fcrShedLvlWarning = Sheds.Where(x => x.CurrentFeedEfficiencyColorClass.ToLower().EndsWith("warning")).FirstOrDefault();
        var fcrShedLvlAlert = Sheds.Where(x => x.CurrentFeedEfficiencyColorClass.ToLower().EndsWith("alert")).FirstOrDefault();
        var fcrShedLvlOk = Sheds.Where(x => x.CurrentFeedEfficiencyColorClass.ToLower().EndsWith("ok")).FirstOrDefault();

        if(fcrShedLvlWarning != null){
            FCRSiteIconStatus = "fcr_iconwarning";
        }else if(fcrShedLvlAlert != null){
            FCRSiteIconStatus = "fcr_iconalert";
        }else if(fcrShedLvlOk != null){
            FCRSiteIconStatus = "fcr_icon";            
        }else{
            FCRSiteIconStatus = "fcr_icon";
        }
    }

	#endregion

	#region Child Properties

	public object CurrentFlockChicksColorClassObject { get; set; } = "birds_ok";
	public string CurrentFlockChicksColorClass { get; set; } = "birds_ok";

    /// <summary>
    /// Typed object but assigned only icon class strings in this class; each set raises
    /// PropertyChanged, even for an unchanged value.
    /// </summary>
    public object MortalitySiteIconStatus
    {
        get { return _mortalitySiteIconStatus; }
        set { 
            _mortalitySiteIconStatus = value;
            NotifyPropertyChanged();
        }
    }
    public object FCRSiteIconStatus
    {
        get { return _fCRSiteIconStatus; }
        set { 
            _fCRSiteIconStatus = value;
            NotifyPropertyChanged();
        }
    }
    public object AvgWeightIconStatus
    {
        get { return _avgWeightIconStatus; }
        set { 
            _avgWeightIconStatus = value;
            NotifyPropertyChanged();
        }
    }
    public object FeedIconStatus
    {
        get { return _feedIconStatus; }
        set { 
            _feedIconStatus = value;
            NotifyPropertyChanged();
        }
    }

	/// <summary>
	/// Site-level color classes with ok defaults; ApplySiteIconColors reads the sheds' own classes,
	/// not these.
	/// </summary>
	public string CurrentWeightColorClass { get; set; } = "avgweight_ok";
	public string CurrentMortalityColorClass { get; set; } = "mortality_ok";
	public string CurrentFeedConsumptionColorClass { get; set; } = "feedconsumption_ok";
	public string CurrentFeedEfficiencyColorClass { get; set; } = "feedconversion_ok";
	public string CurrentCullingColorClass { get; set; } = "culling_ok";

	#endregion

	/// <summary>
	/// The input that CalculateTotals and ApplySiteIconColors read; CurrentSiteSheds is separate
	/// and neither method touches it.
	/// </summary>
	public ICollection<SiteShedDTO> Sheds { get; set; } = new List<SiteShedDTO>();
    public CurrentUser? SupervisorObject { get; set; } 

    public ObservableCollection<SiteShedDTO> CurrentSiteSheds { get; set;} = new ObservableCollection<SiteShedDTO>();

    private long _birdsCount;
    private decimal _averageWeight;
    private decimal _mortalityPercentage;
    private decimal _fCR;
    private int _shedMaxAge = 0;

    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// CallerMemberName fills in the calling property's name, so each setter raises PropertyChanged
    /// for itself without passing a string. With no subscribers nothing happens.
    /// </summary>
    protected void NotifyPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Each total raises PropertyChanged on every set, so one CalculateTotals call raises one event
    /// per total.
    /// </summary>
    public long BirdsCount
    {
        get
        {
            return _birdsCount;
        }
        set
        {
            _birdsCount = value;
            NotifyPropertyChanged();
        }

    }
    public decimal AverageWeight
    {
        get
        {
            return _averageWeight;
        }
        set
        {
            _averageWeight = value;
            NotifyPropertyChanged();
        }
    }
    public decimal MortalityPercentage
    {
        get
        {
            return _mortalityPercentage;
        }
        set
        {
            _mortalityPercentage = value;
            NotifyPropertyChanged();
        }
    }
    public decimal FCR
    {
        get
        {
            return _fCR;
        }
        set
        {
            _fCR = value;
            NotifyPropertyChanged();
        }
    }
    public int ShedMaxAge
    {
        get
        {
            return _shedMaxAge;
        }
        set
        {
            _shedMaxAge = value;
            NotifyPropertyChanged();
        }
    }

}
#endregion
