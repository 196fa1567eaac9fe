/*
 * Transfer shape of a lifting request. FlockCode is Required, so null or empty fails validation,
 * and the status and CreatedOn defaults match the stored request.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class FlockLiftingRequestDTO
{

    #region properties
    public long Id { get; set; }
    public string? RequestedBy { get; set; }

    [Required]
    public string? FlockCode { get; set; }

    public string RequestStatus { get; set; } = FlockLiftingStage.Pending.ToString();
    #endregion

    #region Sync log
    public string CreatedBy {get;set;} = "";
    public DateTime CreatedOn {get;set;} = DateTime.UtcNow.AddHours(5);
    
    #endregion

}
