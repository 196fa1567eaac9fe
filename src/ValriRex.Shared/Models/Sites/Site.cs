/*
 * Stored site record with its location and its stored roll-up figures: bird count, average weight,
 * mortality, FCR, and warning and alert counts. It also holds the supervisor assignment and audit
 * fields, and its sheds hang off the Sheds navigation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace ValriRex.Shared.Models.Sites;


public class Site
{
    [Key]
    public long Id { get; set; }

    public string? SiteTitle { get; set; }
    public string? SiteAddress { get; set; }
    public string? City { get; set; }
    public string? PlaceType { get; set; }
	public decimal SiteLat { get; set; }
	public decimal SiteLong { get; set; }

    public int ShedCount { get;set;}
    public int BirdsCount { get; set; }
    public decimal AverageWeight { get; set; }
    public decimal MortalityPercentage { get; set; }
    public decimal FCR { get; set; }

    public int WarningCount {get;set;}
    public int AlertCount {get;set;}
    

    public string SupervisorUserId {get;set;} = "";
    public string SupervisorName {get;set;} = "";
    public DateTime SupervisorAssignedOn { get; set; }
    public string? UserId { get; set; }

    public DateTime CreatedOn { get; set; }
    public DateTime UpdatedOn { get; set; }
    public string? CreatedBy { get; set; }
    public string? UpdatedBy { get; set; }

    #region Navigation Prop

    /// <summary>
    /// Initialized to an empty list, so a new Site can take sheds without a null check.
    /// </summary>
    public ICollection<SiteShed> Sheds { get; set; } = new List<SiteShed>();

    #endregion
}
