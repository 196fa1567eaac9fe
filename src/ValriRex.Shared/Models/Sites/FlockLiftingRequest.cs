/*
 * Stored request to lift a flock, keyed to Flock by FlockCode, carrying a text status and creation
 * audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites;

public class FlockLiftingRequest
{
    #region properties
    [Key]
    public long Id { get; set; }
    public string? RequestedBy { get; set; }

    [ForeignKey(nameof(FlockHead))]
    public string? FlockCode { get; set; }
    public Flock? FlockHead {get;set;}

    /// <summary>
    /// Holds the enum member name as text, so every new request starts with the status Pending.
    /// </summary>
    public string RequestStatus { get; set; } = FlockLiftingStage.Pending.ToString();
    #endregion

    #region Sync log
    public string CreatedBy {get;set;} = "";
    public DateTime CreatedOn {get;set;} = DateTime.UtcNow.AddHours(5);
    
    #endregion

}
