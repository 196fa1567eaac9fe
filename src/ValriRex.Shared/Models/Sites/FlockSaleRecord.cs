/*
 * Stored sale of a flock on the Dated day, tied to Flock through the FlockCode foreign key. It
 * carries the sold weight and price with truck, owner and mobile details.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Sites;

public class FlockSaleRecord
{
    [Key]
    public long Id { get; set; }

    public DateTime Dated { get; set; }
    [ForeignKey(nameof(FlockObject))]
    public string? FlockCode { get; set; }
    public Flock? FlockObject { get; set; }

    //Weight Sold
    public decimal WeightSold { get; set; }
    public decimal SalesPrice { get; set; }

    public string? TruckNo { get; set; }
    public string? OwnerName { get; set; }
    public string? MobileNumber { get; set; }
}
