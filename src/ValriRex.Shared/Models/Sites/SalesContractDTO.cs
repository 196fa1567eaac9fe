/*
 * Form shape of a sales contract, validating the site, the quantities and the contract type. It
 * also carries the site name and a count of liftings that drives IsDeteleBtnVisible.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValriRex.Shared.Models.Sites;

public class SalesContractDTO
{
    [Required]
    public long Id { get; set; }

    [Required(ErrorMessage = "Site Id is required field")]
    public long SiteId { get; set; }

    /// <summary>
    /// StringLength enforces 3 to 100 characters, and Required also rejects an empty SiteName,
    /// which is its initial value.
    /// </summary>
    [Required(ErrorMessage = "Site Display Name is required field and must be filled out with value between 3 and 50 letters")]
    [StringLength(100, ErrorMessage = "Site Display Name is a required field and must be filled out with a value between 3 and 50 letters", MinimumLength = 3)]
    public string SiteName { get; set; } = "";
    public string FlockCode { get; set; } = "";
    public decimal Rate { get; set; }

    /// <summary>
    /// Range does the real check for both quantities, since a decimal is never null: 0 or 1000000
    /// fail, while 1 and 999999 pass.
    /// </summary>
    [Required(ErrorMessage = "Sales Quantity is a required field and must be filled out with a value between 1 to 999999")]
    [Range(1, 999999, ErrorMessage = "Sale Quantity is a required field and must be filled out with a value between 1 to 999999")]
    public decimal QuantityWeight { get; set; }

    [Required(ErrorMessage = "Sales Quantity is a required field and must be filled out with a value between 1 to 999999")]
    [Range(1, 999999, ErrorMessage = "Sale Quantity is a required field and must be filled out with a value between 1 to 999999")]
    public decimal QuantityBirds { get; set; }
    public string CreatedBy {get;set;} = "";
    public DateTime CreatedOn {get;set;} = DateTime.Now;

    [Required]
    public string ContractType {get;set;} = "";
    public string PartyName {get;set;} = "";
    public string PhoneNumber {get;set;} = "";

    public long FlockLiftingCount { get; set; }

    /// <summary>
    /// True only while FlockLiftingCount is 0; any lifting, or a negative count, makes it false.
    /// </summary>
    public bool IsDeteleBtnVisible
    {
        get
        {
            return FlockLiftingCount == 0;
        }
    }
}
