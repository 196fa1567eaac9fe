/*
 * Models flock-count subscription purchases and the inventory they feed. A Subscription row
 * records a request's flock count, charges, invoice, payment slip and SubscriptionInvoiceStatus,
 * with who changed the status and when. SubscriptionDTO adds validation, slip-upload flags, the
 * user and the chosen option for forms. SubscriptionSummaryDTO totals flocks per status for a
 * user. SubscriptionLedger rows record flocks in and out per transaction, and
 * SubscriptionLedgerSummary holds purchased, consumed and available counts per user. Each entity
 * has a DTO with the same fields.
 */
using ValriRex.Shared.Auth;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValriRex.Shared.Models.Subscriptions
{
    public class Subscription
    {
        [Key]
        public long Id { get; set; }

        public string UserId { get; set; }

        public long SubscriptionOptionId { get; set; }

        public int FlockCount { get; set; }

        public decimal Charges { get; set; }

        public string InvoiceNo { get; set; }

        public string PaymentSlip { get; set; }

        /// <summary>
        /// Current workflow state. StatusChangedOn and StatusChangedBy record the last change to
        /// it.
        /// </summary>
        public SubscriptionInvoiceStatus Status { get; set; }

        /// <summary>
        /// Nullable on the entity, so a request whose status was never changed can hold no date.
        /// The DTO's version is non-nullable and defaults to DateTime.UtcNow.
        /// </summary>
        public DateTime? StatusChangedOn { get; set; }
        public string StatusChangedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public DateTime UpdatedOn { get; set; }

        public string UpdatedBy { get; set; }
    }
    public class SubscriptionDTO
    {
        public long Id { get; set; }

        public long SubscriptionOptionId { get; set; }

        [Required]
        public string UserId { get; set; }

        [Required]
        public int FlockCount { get; set; }

        [Required]
        public decimal Charges { get; set; }

        /// <summary>
        /// Both flags compare against the exact empty string. If PaymentSlip is set to null,
        /// IsWhenPaymentSlipUpload is true and IsWhenNoPaymentSlipUpload is false.
        /// </summary>
        public bool IsWhenPaymentSlipUpload => this.PaymentSlip != "";
        public bool IsWhenNoPaymentSlipUpload => this.PaymentSlip == "";

        public string InvoiceNo { get; set; } = "";

        public string PaymentSlip { get; set; } = "";

        public SubscriptionInvoiceStatus Status { get; set; }
        public DateTime StatusChangedOn { get; set; } = DateTime.UtcNow;
        public string StatusChangedBy { get; set; } = "";

        /// <summary>
        /// Typed as object and defaulting to an empty string; it holds whatever the display layer
        /// puts in.
        /// </summary>
        public object StatusColor { get; set; } = "";
        public DateTime CreatedOn { get; set; } = DateTime.Now;

        public string CreatedBy { get; set; } = "";

        public DateTime UpdatedOn { get; set; } = DateTime.Now;

        public string UpdatedBy { get; set; } = "";

        public CurrentUser subscriptionUser { get; set; }

        public SubscriptionOptionDTO subscirptionOption {  get; set; } = new SubscriptionOptionDTO();

        /// <summary>
        /// Text the user types as a promotional code; validation rejects more than 100 characters
        /// with the given message.
        /// </summary>
        [MaxLength( 100 , ErrorMessage = "Maximum 100 characters are allowed" )]
        public string PromotionCodeByUser { get; set; } = "";
    }
    
    public class SubscriptionSummaryDTO
    {
     

        [Required]
        public string UserId { get; set; }

        [Required]
        public int FlockCount { get; set; }

        [Required]
        public decimal Charges { get; set; }


        /// <summary>
        /// Flock totals per request state for one user, next to the FlockCount and Charges fields
        /// above.
        /// </summary>
        public int totalRequestedflock { get; set; }
        public int totalPendingflock { get; set; }
        public int totalInprocessflock { get; set; }
        public int totalCancelledflock { get; set; }
        public int totalPaidflock { get; set; }

        public CurrentUser subscriptionUser { get; set; }
    }
    public class SubscriptionLedger
    {
        [Key] public long Id { get; set; }

        public string UserId { get; set; }

        /// <summary>
        /// TransId and TransFrom identify the source transaction. FlockIn and FlockOut record
        /// flocks added to or taken from the user's inventory by that entry.
        /// </summary>
        public string TransId { get; set; }

        public string TransFrom { get; set; }

        public int FlockIn { get; set; }

        public int FlockOut { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }

        /// <summary>
        /// Defaults to UTC plus five hours, the same offset DateTimeService applies. CreatedOn has
        /// no default and must be set.
        /// </summary>
        public DateTime UpdatedOn { get; set; } = DateTime.UtcNow.AddHours(5);
    }

    public class SubscriptionLedgerDTO
    {
        public long Id { get; set; }

        public string UserId { get; set; }

        public string TransId { get; set; }

        public string TransFrom { get; set; }

        public int FlockIn { get; set; }

        public int FlockOut { get; set; }

        public DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }

        public string UpdatedBy { get; set; }

        public DateTime UpdatedOn { get; set; } = DateTime.UtcNow.AddHours(5);
    }

    


    public class SubscriptionLedgerSummary
    {
        [Key] public long Id { get; set; }

        public string UserId { get; set; }

      

        /// <summary>
        /// The three counts are stored independently. Nothing in this class works out
        /// AvailableInventory from the other two.
        /// </summary>
        public int PurchasedInventory { get; set; }

        public int ConsumedInventory { get; set; }

        public int AvailableInventory { get; set; }
        public DateTime UpdatedOn { get; set; }

        public string UpdatedBy { get; set; }
    }

    public class SubscriptionLedgerSummaryDTO
    {
        public long Id { get; set; }

        public string UserId { get; set; }



        public int PurchasedInventory { get; set; }

        public int ConsumedInventory { get; set; }

        public int AvailableInventory { get; set; }
        public DateTime UpdatedOn { get; set; }

        public string UpdatedBy { get; set; }
    }

}
