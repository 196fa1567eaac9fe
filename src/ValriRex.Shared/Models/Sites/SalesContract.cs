/*
 * Stored sales contract for a site and an optional flock, with a rate, weight and bird quantities,
 * a contract type and party contact. SiteId and FlockCode carry no foreign key attribute here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class SalesContract
{
    [Key]
    public long Id { get;set; }
    public string? CreatedBy { get; set; }
    public DateTime CreatedOn {get;set;}
    public long SiteId { get;set; }

    public string? FlockCode { get;set; }
    public decimal Rate {get;set;}
    public decimal QuantityWeight {get;set;}
    public decimal QuantityBirds {get;set;}

    public string? ContractType {get;set;} = "";

    public string? PartyName {get;set;}
    public string? PhoneNumber {get;set;}

}
