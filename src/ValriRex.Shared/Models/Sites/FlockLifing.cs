/*
 * Records a lifting against a sales contract for a flock code: quantity, price, weight sold, truck
 * number, owner name and mobile number, all marked Required.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class FlockLifing
{
    #region Properties
    [Key]
    public long Id { get; set; }

    [Required]
    public long SalesContractId { get; set; }

    [Required]
    public string FlockCode { get; set; } = "";

    [Required]
    public decimal Quantity {get;set;}

    [Required]
    public decimal Price { get; set; }
    [Required]
    public decimal WeightSold { get; set; }
    [Required]
    public string TruckNumber { get; set; } = "";
    [Required]
    public string OwnerName { get; set; } = "";
    [Required]
    public string MobileNumber { get; set; } = "";

    public string CreatedBy {get;set;} = "";
    /// <summary>
    /// Stamped at construction as UTC plus a fixed five hours with no daylight adjustment, rather
    /// than local machine time.
    /// </summary>
    public DateTime CreatedOn {get;set;} = DateTime.UtcNow.AddHours(5);
    #endregion
}
