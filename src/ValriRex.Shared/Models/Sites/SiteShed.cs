/*
 * Stored shed of a site. It holds the current flock's running figures (weight, mortality, feed,
 * FCR, culling, and warning and alert counts) and its build details: size, fans, cooling pads and
 * insulation. It also links to its site, placements and flocks, with SiteId as the foreign key to
 * Site through SiteHead.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites;

public class SiteShed
{

    #region Site Shed Base Variable Details

    [Key]
    public long Id { get; set; }

	public string? ShedTitle { get; set; }
	public string? ShedDescription { get; set; }
	public string? ShedStatus { get; set; }
	public string? FlockStatus { get; set; }

    //This is refering to current flock brand name
    public string? CurrentFlockBrandName { get; set; }

    /// <summary>
    /// The Current fields describe the flock now in the shed, identified by CurrentFlockCode, and
    /// all start at zero.
    /// </summary>
    public decimal CurrentWeight { get; set; } = 0;

    public decimal CurrentMortality { get; set; } = 0;

    public decimal CurrentFeedConsumption { get; set; } = 0;

    //Feed Efficiency is FCR shown as 2.3 in dashboard
    public decimal CurrentFeedEfficiency { get; set; } = 0;
    public decimal CurrentCullingCount { get; set; } = 0;
    public int CurrentWarningCount {get;set;}
    public int CurrentAlertCount {get;set;}
    public string? CurrentFlockCode { get; set; }

	#endregion

	#region Site Shed Props

	/// <summary>
	/// Required and StringLength together accept 3 to 50 characters; null or empty fails.
	/// </summary>
	[Required]
	[StringLength(50, ErrorMessage = "Shed Construction must be between 3 and 150 letters", MinimumLength = 3)]
	public string? ConstructionType { get; set; }
	public decimal Length { get; set; } = 0;
	public decimal Width { get; set; } = 0;
	public decimal Height { get; set; } = 0;

	/// <summary>
	/// Each fan type is kept twice, as an int and as text, and nothing here keeps the two in step.
	/// </summary>
	public int TunnelFanType { get; set; }
	public string? TunnelFanTypeString { get; set; }
	public string? TunnelFanBrand { get; set; }
	public int TunnelFanCount { get; set; }
	public int SideFanType { get; set; }
	public string? SideFanTypeString { get; set; }
	public string? SideFanBrand { get; set; }
	public int SideFanCount { get; set; }
	public decimal CoolingPadHeight { get; set; } = 0;
	public decimal CoolingPadLength { get; set; } = 0;

	public string? InsulationRoofThick { get; set; }
	public string? InsulationRoofType { get; set; }
	public string? InsulationWallThickness { get; set; }
	public string? InsulationWallType { get; set; }

	#endregion

	#region FK

	//Parent property of site
	[ForeignKey(nameof(SiteHead))]
	public long SiteId { get; set; }
	/// <summary>
	/// Navigation for SiteId, which the ForeignKey attribute declares as its key.
	/// </summary>
	public Site? SiteHead { get; set; }


	/// <summary>
	/// SiteShedReplacements starts null while Flocks starts as an empty list, so on a new instance
	/// callers must null-check the placements but not the flocks.
	/// </summary>
	public ICollection<SiteShedPlacement>? SiteShedReplacements { get; set; }
	public ICollection<Flock>? Flocks { get; set; } = new List<Flock>();

	#endregion

}
